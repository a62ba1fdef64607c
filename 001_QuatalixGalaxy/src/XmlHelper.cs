/*
 * Converts objects to XML text and back using XmlSerializer. Every call builds a new serializer
 * for the given type through _CreateXmlSerializer, so the two public methods share no state and
 * can be called in any order. GetXmlFromObject writes its output without an XML declaration.
 * GetObjectFromXml needs the caller to name the target type.
 */
using System;
using System.Xml;
using System.IO;
using System.Xml.XPath;
using System.Windows.Forms;
namespace Quatalix.Galaxy
{
    public class XmlHelper
    {

        public static object GetObjectFromXml(string xml, Type type)
        {
            object returnValue;

            System.IO.StringReader stringReader = null;

            try
            {
                stringReader = new System.IO.StringReader(xml);
                System.Xml.Serialization.XmlSerializer xmlSerializer = _CreateXmlSerializer(type);
                returnValue = xmlSerializer.Deserialize(stringReader);
            }
            catch (Exception e)
            {
                // Any failure, including a null string, malformed XML or a type mismatch, is
                // rethrown as a plain Exception. It keeps the same message and the caught
                // exception's own InnerException, so the caught exception's type and stack trace
                // are lost.
                throw new Exception(e.Message, e.InnerException);
            }
            finally
            {
                // The reader is null here only when the StringReader constructor itself threw, as
                // it does for null input.
                if (stringReader != null)
                {
                    stringReader.Close();
                    stringReader = null;
                }
            }

            return returnValue;
        }

        public static string GetXmlFromObject(object obj)
        {
            string returnValue;

            System.Xml.XmlWriterSettings xmlWriterSettings = new System.Xml.XmlWriterSettings();

            System.IO.StringWriter stringWriter = new System.IO.StringWriter();
            stringWriter.NewLine = string.Empty;

            System.Xml.Serialization.XmlSerializer xmlSerializer;
            System.Xml.Serialization.XmlSerializerNamespaces ns;
            try
            {
                // to create XML without an always-default namespace attribute
                ns = new System.Xml.Serialization.XmlSerializerNamespaces();
                ns.Add("", "");

                // to omit the xml declaration
                xmlWriterSettings.OmitXmlDeclaration = true;
                System.Xml.XmlWriter xmlWriter = System.Xml.XmlWriter.Create(stringWriter, xmlWriterSettings);

                // Serialization uses the object's runtime type, so a null obj throws here. Because
                // there is no catch, that exception leaves the method unchanged.
                xmlSerializer = _CreateXmlSerializer(obj.GetType());
                xmlSerializer.Serialize(xmlWriter, obj, ns);

                returnValue = stringWriter.ToString();
            }
            finally
            {
                if (stringWriter != null)
                {
                    stringWriter.Close();
                    stringWriter = null;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Create a serializer to convert XML to/from objects
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private static System.Xml.Serialization.XmlSerializer _CreateXmlSerializer(System.Type type)
        {
            System.Xml.Serialization.XmlSerializer xmlSerializer = null;
            xmlSerializer = new System.Xml.Serialization.XmlSerializer(type);
            return xmlSerializer;
        }
    }
}
