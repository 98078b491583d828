// Stand-in for the OWSSubirDocumento web service: answers each upload from what it received.
using System;
using System.Linq;
using System.Net;
using System.Threading;
using System.Xml.Linq;
public static class OWSSubirDocumento
{
   public static void Main(string[] args)
   {
      Start(args.Length > 0 ? args[0] : "http://localhost:8081/");
      Thread.Sleep(-1);
   }

   public static void Start(string prefix)
   {
      var listener = new HttpListener();
      listener.Prefixes.Add(prefix);
      listener.Start();
      new Thread(() => { while (true) Answer(listener.GetContext()); }) { IsBackground = true }.Start();
   }

   static void Answer(HttpListenerContext call)
   {
      var request = XElement.Load(call.Request.InputStream);
      string ruc = (string)request.Descendants("EmpresaRUC").First(), sobre = (string)request.Descendants("ContenidoSobre").First();
      bool error = sobre == "";
      Console.WriteLine($"EmpresaRUC {ruc}, ContenidoSobre of {sobre.Length} characters");
      XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/";
      new XElement(soap + "Envelope", new XElement(soap + "Body", new XElement("Response",
         new XElement("outXML", error ? "" : $"<Recibo EmpresaRUC=\"{ruc}\" Largo=\"{sobre.Length}\"/>"),
         new XElement("SincErrorMsg", error ? "ContenidoSobre is empty" : ""),
         new XElement("error", error)))).Save(call.Response.OutputStream);
      call.Response.Close();
   }
}
