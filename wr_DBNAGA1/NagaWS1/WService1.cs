/*
 * SOAP client for one web method, Port10, which takes a byte array and returns one. Both travel as
 * base64 inside a document-literal wrapped message.
 */
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace wr_DBNAGA1.NagaWS1
{
    /// <summary>
    /// Web-reference proxy of NagaWS1/WService1.asmx (SOAP 1.1, namespace http://tempuri.org/).
    /// </summary>
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "WService1Soap", Namespace = "http://tempuri.org/")]
    public class WService1 : SoapHttpClientProtocol
    {
        public WService1()
        {
            // Default endpoint on the local machine. Callers can set Url to another server before
            // calling.
            this.Url = "http://localhost/NagaWS1/WService1.asmx";
        }

        [SoapDocumentMethod("http://tempuri.org/Port10", RequestNamespace = "http://tempuri.org/",
            ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal,
            ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElement(DataType = "base64Binary")]
        public byte[] Port10([System.Xml.Serialization.XmlElement(DataType = "base64Binary")] byte[] bData)
        {
            // Invoke serialises bData into the request, and the reply's single return value comes
            // back as the first array element.
            object[] aResults = this.Invoke("Port10", new object[] { bData });
            return (byte[])aResults[0];
        }
    }
}
