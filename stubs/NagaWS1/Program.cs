// Stand-in for the remote web service NagaWS1/WService1.asmx and for the SQL Server behind it:
// it answers the SOAP 1.1 call Port10 on 127.0.0.1:8090 and runs the requests on PostgreSQL.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;

namespace NagaWS1
{
    class Program
    {
        static void Main(string[] args)
        {
            string cPrefix = args.Length > 0 ? args[0] : "http://127.0.0.1:8090/";
            HttpListener mListener = new HttpListener();
            mListener.Prefixes.Add(cPrefix);
            mListener.Start();
            Console.WriteLine("NagaWS1 stand-in listening on " + cPrefix);
            while (true)
            {
                HttpListenerContext mContext = mListener.GetContext();
                ThreadPool.QueueUserWorkItem(o => Answer(mContext));
            }
        }

        static void Answer(HttpListenerContext mContext)
        {
            try
            {
                byte[] bReply = new byte[0];
                if (mContext.Request.HttpMethod == "POST")
                {
                    XmlDocument xDoc = new XmlDocument();
                    xDoc.Load(mContext.Request.InputStream);
                    // Every POST is read as a Port10 call, whatever its path or SOAPAction header,
                    // whereas an ASMX service picks the method by SOAPAction.
                    XmlNodeList aNodes = xDoc.GetElementsByTagName("bData", "http://tempuri.org/");
                    byte[] bData = Convert.FromBase64String(aNodes.Count > 0 ? aNodes[0].InnerText : "");
                    string cResult = Convert.ToBase64String(new WService1().Port10(bData));
                    bReply = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?>"
                        + "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                        + "<Port10Response xmlns=\"http://tempuri.org/\"><Port10Result>" + cResult
                        + "</Port10Result></Port10Response></soap:Body></soap:Envelope>");
                    mContext.Response.ContentType = "text/xml; charset=utf-8";
                }
                mContext.Response.OutputStream.Write(bReply, 0, bReply.Length);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error: " + ex.Message);
                // A failure gives status 500 with an empty body here, whereas an ASMX service
                // answers a failing call with 500 and a SOAP Fault envelope.
                mContext.Response.StatusCode = 500;
            }
            mContext.Response.Close();
        }
    }
}
