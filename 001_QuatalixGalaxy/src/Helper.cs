/*
 * Reads the DescriptionAttribute text of an enum member through reflection and falls back to the
 * member name. A value that names no single field, such as combined flags or an undefined number,
 * makes GetField return null.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace Quatalix.Galaxy
{
	public class Helper
	{
		/// <summary>
		/// Displays Description of the custom enumaration object
		/// </summary>
		/// <param name="enumValue"></param>
		/// <returns></returns>
		public static string GetEnumDescription(Enum enumValue)
		{
			string value = enumValue.ToString();

			FieldInfo fieldInfo = enumValue.GetType().GetField(value);

			DescriptionAttribute[] attributes =
				(DescriptionAttribute[])fieldInfo.GetCustomAttributes(typeof(DescriptionAttribute),false);

			if(attributes.Length > 0)
				return attributes[0].Description;
			else
				return value;
		}
	}
}
