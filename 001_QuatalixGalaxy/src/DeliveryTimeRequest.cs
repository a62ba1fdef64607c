/*
 * Looks up a delivery time in days for a mail class by posting an XML-serialized request to a web
 * service. The constructor fills the origin and destination ZIPs from Form1's static state, and
 * GetCommitmentTime sets the mail class on a new request and serializes it into a form field. It
 * then posts the request, reads the reply into a string and deserializes it into
 * DeliveryTimeResponse. Missing input or any failure during the exchange yields an empty string.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Xml.Serialization;
using System.IO;
using System.Text;
using System.Xml;

namespace Quatalix.Galaxy
{
	public class DeliveryTimeRequest
	{
		#region Properties

		public string MailClass { get; set; }
		public string ZipFrom { get; set; }
		public string ZipTo { get; set; }

		#endregion

		#region Constructors

		/// <summary>
		/// Form1.orderLookUpRecord is dereferenced in every mode, and Form1.ActiveProfile in the
		/// four listed modes, so both must be set first. GetCommitmentTime builds this object
		/// outside its try block, so an exception here reaches its caller.
		/// </summary>
		public DeliveryTimeRequest()
		{
			Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\Label Desk\\vpm");

			if (Form1.AppMode == "ELS" || Form1.AppMode == "Walmart" || Form1.AppMode == "CNSBP" || Form1.AppMode == "CNSBPCAT")
			{
				if (Form1.ActiveProfile.ElsPOZipCode != null)
				{
					ZipFrom = Form1.ActiveProfile.ElsPOZipCode;
				}
				else
				{
					// A null ZIP becomes "" so that the empty check in GetCommitmentTime catches
					// it.
					ZipFrom = "";
				}
			}
			else
			{
				if (Form1.OriginZip != null && Form1.OriginZip != "")
				{
					ZipFrom = Form1.OriginZip;
				}
				else
				{
					ZipFrom = "";
				}
			}
			if (Form1.orderLookUpRecord.PostalCode != null)
			{
				ZipTo = Form1.orderLookUpRecord.PostalCode;
			}
			else
			{
				ZipTo = "";
			}
		}

		#endregion

		public static string GetCommitmentTime(string mailClass)
		{
			/** Set Endpoint URL **/
			string endpoint = System.Configuration.ConfigurationManager.AppSettings["Quatalix.Galaxy.DeliveryTimeRequest.CommitmentsService"]
				?? "https://labelserver.example/LabelService/CommitmentsService.asmx/GetDeliveryTimeXML";

			DeliveryTimeRequest dtRequest = new DeliveryTimeRequest();
			dtRequest.MailClass = mailClass;
			byte[] postData;
			System.Net.WebRequest req;
			System.Net.WebResponse resp = null;
			System.IO.Stream resStream = null;
			System.IO.StreamReader sr = null;
			System.Text.StringBuilder strBuilder = null;
			System.Text.Encoding enc = System.Text.Encoding.GetEncoding("utf-8");
			string contentType = "application/x-www-form-urlencoded";

			// Skips the network call when the mail class, origin or destination is empty.
			if (dtRequest.MailClass == "" || dtRequest.ZipFrom == "" || dtRequest.ZipTo == "")
			{
				return "";
			}

			XmlSerializer x = new XmlSerializer(typeof(DeliveryTimeRequest));
			System.IO.StringWriter writer = new System.IO.StringWriter();
			x.Serialize(writer, dtRequest);
			// The whole object, with its MailClass, ZipFrom and ZipTo elements, travels as the
			// single form field deliveryTimeRequestXML.
			string requestData = "deliveryTimeRequestXML=" + writer.ToString();
			try
			{
				req = System.Net.WebRequest.Create(endpoint);
				req.Method = "POST";
				req.ContentType = contentType;
				// The timeout is in milliseconds.
				req.Timeout = 2000; // 2 seconds
				req.Headers.Add("USER-NAME", "test");
				req.Headers.Add("USER-SECRET", "test");
				postData = enc.GetBytes(requestData);
				// The length counts UTF-8 bytes rather than characters, so it is taken from
				// postData.
				req.ContentLength = postData.Length;
				using(System.IO.Stream reqStream = req.GetRequestStream())
					reqStream.Write(postData, 0, postData.Length);
				resp = req.GetResponse();
				resStream = resp.GetResponseStream();
				sr = new StreamReader(resStream, enc);
				char[] cbuf = new char[256];
				// Reads in chunks of up to 256 characters until Read returns 0 at the end of the
				// stream.
				int c = sr.Read(cbuf, 0, cbuf.Length);
				strBuilder = new System.Text.StringBuilder(string.Empty, 1024);
				while (c > 0)
				{
					strBuilder.Append(cbuf, 0, c);
					c = sr.Read(cbuf, 0, cbuf.Length);
				}
				// A reply that does not parse as DeliveryTimeResponse in the namespace given below
				// throws and ends in the catch block.
				string responseBuffer = strBuilder.ToString();
				//init deliverytimeresponse object
				DeliveryTimeResponse dtResponse = new DeliveryTimeResponse();
				//form a serializer
				XmlSerializer responseSerializer = new XmlSerializer(typeof(DeliveryTimeResponse), "www.labelservice.example/LabelService");
				//form a string reader
				StringReader sreader = new StringReader(responseBuffer);
				//deserialize results
				dtResponse = (DeliveryTimeResponse)responseSerializer.Deserialize(sreader);
				return dtResponse.DeliveryTimeDays;
			}
			catch (Exception)
			{
				// Every exception, including a timeout, is turned into an empty result.
				return string.Empty;
			}
			finally
			{
				// Closed, so its connection is free for the program's next call to the same server
				if (resp != null)
					resp.Close();
			}
		}
	}

	[Serializable]
	[XmlRoot("DeliveryTimeResponse")]
	public class DeliveryTimeResponse
	{
		#region Properties

		[XmlElement()]
		public string Status { get; set; }
		[XmlElement()]
		public string DeliveryTimeDays { get; set; }

		#endregion

		#region Constructors

		/// <summary>
		/// XmlSerializer needs this parameterless constructor to create the object during
		/// deserialization.
		/// </summary>
		public DeliveryTimeResponse()
		{

		}

		#endregion
	}
}
