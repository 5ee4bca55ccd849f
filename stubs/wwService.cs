// Stand-in for the remote web service that CreateSession calls: it reads the request as XML
// and answers an <External> reply naming each Function received. No network call.
using System.Xml;

namespace LanvoVo.FNFQAWebService
{
    public class wwService
    {
        public string CallwwService(string externalString)
        {
            XmlDocument request = new XmlDocument();
            request.LoadXml(externalString);
            XmlDocument reply = new XmlDocument();
            XmlElement external = reply.CreateElement("External");
            reply.AppendChild(external);
            foreach (XmlElement function in request.SelectNodes("//Function"))
            {
                XmlElement received = reply.CreateElement("Function");
                received.SetAttribute("name", function.GetAttribute("name"));
                received.SetAttribute("status", "received");
                external.AppendChild(received);
            }
            return reply.OuterXml;
        }
    }
}
