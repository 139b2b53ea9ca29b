/*
 * Binary content that writes an indented UTF-8 XML document with one Root element, whose Url
 * attribute is the request's absolute URI, and then ends the response.
 */
using System.Text;
using System.Xml;
using Galbenia.Web.Script;

namespace Galbenia.UITests.TestSpeed
{
	/// <summary>
	/// 输出当前请求地址的 XML
	/// </summary>
	public class MakeXML : BinaryContent
	{
		public override void Initialize()
		{
			base.Initialize();
			Response.ContentType = "text/xml";
			Response.ContentEncoding = Encoding.UTF8;

			// Leaving the using block disposes the writer, which flushes the document before End()
			// is called.
			using(XmlTextWriter writer = new XmlTextWriter(Response.Output))
			{
				writer.Formatting = Formatting.Indented;
				writer.WriteStartDocument();
				writer.WriteStartElement("Root");
				writer.WriteAttributeString("Url", Request.Url.AbsoluteUri);
				writer.WriteEndElement();
				writer.WriteEndDocument();
			}

			End();
		}
	}
}
