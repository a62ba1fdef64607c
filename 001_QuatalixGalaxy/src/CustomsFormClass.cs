/*
 * Holds one customs form's data: form and content type options, a CustomsDataSet, and five fixed
 * item slots, each with description, quantity, weight, value and country. Text fields start empty
 * and numeric fields at zero.
 */
using System;
using TalleRel.Common;

namespace Quatalix.Galaxy
{
	public class CustomsFormClass
	{
		public Int32 RowCount;
		public CustomsFormTypeOption CustomsFormType;
		public CustomsContentTypeOption CustomsContentType;
		public CustomsDataSet CustomsDataSet;
		public String Description1 = string.Empty;
		public Int32 Quantity1;
		public Int32 Weight1;
		public Decimal Value1;
		public String Country1 = string.Empty;
		public String Description2 = string.Empty;
		public Int32 Quantity2;
		public Int32 Weight2;
		public Decimal Value2;
		public String Country2 = string.Empty;
		public String Description3 = string.Empty;
		public Int32 Quantity3;
		public Int32 Weight3;
		public Decimal Value3;
		public String Country3 = string.Empty;
		public String Description4 = string.Empty;
		public Int32 Quantity4;
		public Int32 Weight4;
		public Decimal Value4;
		public String Country4 = string.Empty;
		public String Description5 = string.Empty;
		public Int32 Quantity5;
		public Int32 Weight5;
		public Decimal Value5;
		public String Country5 = string.Empty;
		/// <summary>
		/// CustomsDataSet is created here, so it is non-null on a new instance. The two option
		/// fields keep their default values.
		/// </summary>
		public CustomsFormClass()
		{
			this.CustomsDataSet = new CustomsDataSet();
		}
	}
}
