/*
 * Posts a SOAP envelope carrying EmpresaRUC and ContenidoSobre to the location that
 * SoapParm.getlocation holds for the context, then copies the first outXML, SincErrorMsg and error
 * elements found anywhere in the answer into the ref arguments. Whatever location the caller has
 * set on that context is where the request goes.
 */
using System.Linq;
using System.Net.Http;
using System.Xml.Linq;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class SdtO_WSSubirDocumento
   {
      public SdtO_WSSubirDocumento( IGxContext context )
      {
         this.context = context;
      }

      public void execute( long EmpresaRUC , string ContenidoSobre , ref string outXML , ref string SincErrorMsg , ref bool error )
      {
         XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/";
         HttpContent envelope = new StringContent(new XElement(soap + "Envelope", new XElement(soap + "Body", new XElement("OWSSubirDocumento.Execute", new XElement("EmpresaRUC", EmpresaRUC), new XElement("ContenidoSobre", ContenidoSobre)))).ToString(), null, "text/xml");
         // A refused connection from Send or a non-success status from EnsureSuccessStatusCode
         // throws here, before any ref argument is assigned, so the caller keeps its old values.
         XElement answer = XElement.Load(client.Send(new HttpRequestMessage(HttpMethod.Post, SoapParm.getlocation(context, "OWSSubirDocumento").Uri) { Content = envelope }).EnsureSuccessStatusCode().Content.ReadAsStream());
         // First throws if the answer has no such element, and later ref arguments are then left
         // unassigned.
         outXML = (string)answer.Descendants("outXML").First();
         SincErrorMsg = (string)answer.Descendants("SincErrorMsg").First();
         error = (bool)answer.Descendants("error").First();
      }

      private IGxContext context ;
      /// <summary>
      /// Static, so every instance shares one HttpClient.
      /// </summary>
      private static HttpClient client = new HttpClient();
   }

}
