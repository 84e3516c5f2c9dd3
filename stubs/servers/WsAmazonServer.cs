// Stand-in for the WS_Amazon web service (ASMX, SOAP 1.1, namespace http://tempuri.org/) that stores files in S3:
// operation subirarchivo(bucket, subDirectory, archivosAdjuntos, accessKeyId, secretAccessKey) writes each
// archivo's bytes to <varFolder>/s3/<bucket>/<subDirectory>/<archivoNombre> and answers
// subirarchivoResult {codigo (0 = ok), mensaje}. A malformed request gets a SOAP Fault.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security;
using System.Xml;

namespace StandIns
{
   public class WsAmazonServer
   {
      const string Tns = "http://tempuri.org/";
      const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
      readonly int port;
      readonly string folder;

      public WsAmazonServer(int port, string folder)
      {
         this.port = port; this.folder = folder;
         Directory.CreateDirectory(folder);
      }

      public void Start()
      {
         var listener = new HttpListener();
         listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
         listener.Start();
         Program.Serve(listener, Handle);
      }

      void Handle(HttpListenerContext ctx)
      {
         if (!ctx.Request.Url.AbsolutePath.Equals("/WS_Amazon.asmx", StringComparison.OrdinalIgnoreCase))
         {
            Program.Answer(ctx, 404, "text/plain", "Not found\n");
            return;
         }
         if (ctx.Request.HttpMethod != "POST")
         {
            Program.Answer(ctx, 200, "text/plain", "WS_Amazon stand-in: POST a SOAP 1.1 subirarchivo request here.\n");
            return;
         }
         string action = (ctx.Request.Headers["SOAPAction"] ?? "").Trim('"');
         if (action != "" && action != Tns + "subirarchivo")
         {
            Fault(ctx, "soap:Client", "Server did not recognize the value of HTTP Header SOAPAction: " + action + ".");
            return;
         }
         var doc = new XmlDocument();
         var ns = new XmlNamespaceManager(doc.NameTable);
         ns.AddNamespace("soap", SoapNs);
         ns.AddNamespace("t", Tns);
         XmlElement op;
         try
         {
            doc.Load(ctx.Request.InputStream);
            op = doc.SelectSingleNode("/soap:Envelope/soap:Body/t:subirarchivo", ns) as XmlElement;
         }
         catch (XmlException e)
         {
            Fault(ctx, "soap:Client", "Malformed XML: " + e.Message);
            return;
         }
         if (op == null)
         {
            Fault(ctx, "soap:Client", "Expected a SOAP 1.1 envelope whose Body holds {" + Tns + "}subirarchivo.");
            return;
         }
         // Only bucket, subDirectory and the archivos are read from the request, so accessKeyId
         // and secretAccessKey are ignored and any credentials succeed here, while S3 itself
         // rejects a request signed with a wrong key pair.
         string bucket = Text(op, "bucket", ns), subDirectory = Text(op, "subDirectory", ns);
         var archivos = new List<KeyValuePair<string, byte[]>>();
         try
         {
            if (string.IsNullOrEmpty(bucket)) throw new FormatException("bucket is missing.");
            SafePath(bucket); SafePath(subDirectory ?? "");
            foreach (XmlElement a in op.SelectNodes("t:archivosAdjuntos/t:archivosAdjuntos", ns))
            {
               string name = Text(a, "archivoNombre", ns);
               if (string.IsNullOrEmpty(name)) throw new FormatException("archivoNombre is missing.");
               SafePath(name);
               archivos.Add(new KeyValuePair<string, byte[]>(name, Convert.FromBase64String(Text(a, "archivoBase64", ns) ?? "")));
            }
         }
         catch (FormatException e)
         {
            Fault(ctx, "soap:Client", "Invalid subirarchivo request: " + e.Message);
            return;
         }
         int codigo = 0;
         string mensaje;
         try
         {
            string dir = Path.Combine(folder, bucket, subDirectory ?? "");
            foreach (var a in archivos)
            {
               string file = Path.Combine(dir, a.Key);
               Directory.CreateDirectory(Path.GetDirectoryName(file));
               File.WriteAllBytes(file, a.Value);
               Console.WriteLine("ws_amazon: stored " + file + " (" + a.Value.Length + " bytes)");
            }
            mensaje = archivos.Count + " archivo(s) subido(s) a " + bucket + "/" + subDirectory;
         }
         catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
         {
            codigo = 1;
            mensaje = "Error al subir archivo: " + e.Message;
         }
         Program.Answer(ctx, 200, "text/xml; charset=utf-8", Envelope(
            "<subirarchivoResponse xmlns=\"" + Tns + "\"><subirarchivoResult><codigo>" + codigo + "</codigo><mensaje>" +
            SecurityElement.Escape(mensaje) + "</mensaje></subirarchivoResult></subirarchivoResponse>"));
      }

      static string Text(XmlElement parent, string name, XmlNamespaceManager ns)
      {
         XmlNode n = parent.SelectSingleNode("t:" + name, ns);
         return n == null ? null : n.InnerText;
      }

      // Names are kept inside the storage folder: no rooted paths, no ".." segments.
      static void SafePath(string p)
      {
         if (Path.IsPathRooted(p) || p.StartsWith("/") || p.StartsWith("\\")) throw new FormatException("'" + p + "' is not a relative name.");
         foreach (string seg in p.Split('/', '\\'))
            if (seg == "..") throw new FormatException("'" + p + "' leaves its folder.");
      }

      static string Envelope(string body)
      {
         return "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + SoapNs +
            "\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><soap:Body>" +
            body + "</soap:Body></soap:Envelope>";
      }

      static void Fault(HttpListenerContext ctx, string code, string message)
      {
         Program.Answer(ctx, 500, "text/xml; charset=utf-8", Envelope("<soap:Fault><faultcode>" + code + "</faultcode><faultstring>" +
            SecurityElement.Escape(message) + "</faultstring><detail /></soap:Fault>"));
      }
   }
}
