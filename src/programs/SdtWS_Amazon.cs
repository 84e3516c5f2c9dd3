/*
               File: SdtWS_Amazon
        Description: Proxy of the imported web service WS_Amazon (SOAP 1.1, namespace http://tempuri.org/).
                     Its address is the location "WS_Amazon" (SoapParm.getlocation, setting WS_Amazon).
                     A failed call does not throw: the Respuesta gets codigo -1 and the error as mensaje.
*/
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>
   /// Builds the SOAP 1.1 request for subirarchivo by hand with XmlWriter, posts it with
   /// HttpWebRequest and reads the reply with XPath, so the serialization attributes on the two
   /// data types play no part in this call; every outcome comes back as a Respuesta.
   /// </summary>
   public class SdtWS_Amazon
   {
      /// <summary>
      /// Tns is both the namespace of every body element and the prefix of the SOAPAction header,
      /// so changing it changes both.
      /// </summary>
      const string Tns = "http://tempuri.org/";
      const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";

      /// <summary>
      /// The context is kept to create the Respuesta and to look up the location on each call.
      /// </summary>
      public SdtWS_Amazon( IGxContext context )
      {
         this.context = context;
      }

      public SdtWS_AmazonRespuesta subirarchivo( string bucket ,
                                                 string subDirectory ,
                                                 GXBaseCollection<SdtWS_AmazonarchivosAdjuntos> archivosAdjuntos ,
                                                 string accessKeyId ,
                                                 string secretAccessKey )
      {
         SdtWS_AmazonRespuesta respuesta = new SdtWS_AmazonRespuesta(context);
         // The address and timeout are looked up on every call; an empty address returns -1 before
         // any XML is built.
         GxLocation location = SoapParm.getlocation(context, "WS_Amazon");
         if ( String.IsNullOrEmpty(location.Url) )
         {
            respuesta.gxTpr_Codigo = -1;
            respuesta.gxTpr_Mensaje = "WS_Amazon: the location has no address (setting WS_Amazon)";
            return respuesta ;
         }
         try
         {
            var ms = new MemoryStream();
            // UTF8Encoding(false) keeps a byte order mark out of the body, matching the
            // charset=utf-8 content type sent below.
            using ( XmlWriter w = XmlWriter.Create(ms, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }) )
            {
               w.WriteStartElement("soap", "Envelope", SoapNs);
               w.WriteStartElement("Body", SoapNs);
               w.WriteStartElement("subirarchivo", Tns);
               // Null strings are written as empty elements rather than left out, so the request
               // always has every parameter.
               w.WriteElementString("bucket", Tns, bucket ?? "");
               w.WriteElementString("subDirectory", Tns, subDirectory ?? "");
               w.WriteStartElement("archivosAdjuntos", Tns);
               // Items are read from index 1 up to Count; a null collection leaves the
               // archivosAdjuntos wrapper empty, and each item is nested inside it as an element
               // of the same name.
               for ( int i = 1 ; archivosAdjuntos != null && i <= archivosAdjuntos.Count ; i++ )
               {
                  SdtWS_AmazonarchivosAdjuntos archivo = archivosAdjuntos.Item(i);
                  w.WriteStartElement("archivosAdjuntos", Tns);
                  w.WriteElementString("archivoNombre", Tns, archivo.gxTpr_Archivonombre ?? "");
                  w.WriteElementString("archivoExtension", Tns, archivo.gxTpr_Archivoextension ?? "");
                  w.WriteElementString("archivoBase64", Tns, archivo.gxTpr_Archivobase64 ?? "");
                  w.WriteEndElement();
               }
               w.WriteEndElement();
               w.WriteElementString("accessKeyId", Tns, accessKeyId ?? "");
               w.WriteElementString("secretAccessKey", Tns, secretAccessKey ?? "");
               // These three closes end subirarchivo, Body and Envelope in that order; disposing
               // the writer then flushes it into ms before ToArray.
               w.WriteEndElement();
               w.WriteEndElement();
               w.WriteEndElement();
            }
            byte[] body = ms.ToArray();
            var req = (HttpWebRequest)WebRequest.Create(location.Url);
            req.Method = "POST";
            req.ContentType = "text/xml; charset=utf-8";
            req.Headers["SOAPAction"] = "\"" + Tns + "subirarchivo\"";
            // Timeout is taken as seconds and turned into milliseconds for both Timeout and
            // ReadWriteTimeout: a location timeout of 30 gives 30000 ms, and 0 or less falls back
            // to 100 seconds.
            req.Timeout = req.ReadWriteTimeout = (location.Timeout > 0 ? location.Timeout : 100) * 1000;
            req.ContentLength = body.Length;
            using ( Stream s = req.GetRequestStream() )
               s.Write(body, 0, body.Length);
            HttpWebResponse resp;
            try
            {
               // GetResponse throws WebException for HTTP error statuses such as 500; the filter
               // keeps that response so a SOAP fault sent with an error status is still parsed,
               // while a failure with no response goes to the outer catch.
               resp = (HttpWebResponse)req.GetResponse();
            }
            catch ( WebException e ) when ( e.Response is HttpWebResponse )
            {
               resp = (HttpWebResponse)e.Response;
            }
            var doc = new XmlDocument();
            int status = (int)resp.StatusCode;
            using ( resp )
            using ( Stream s = resp.GetResponseStream() )
               doc.Load(s);
            var ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("soap", SoapNs);
            ns.AddNamespace("t", Tns);
            XmlNode fault = doc.SelectSingleNode("/soap:Envelope/soap:Body/soap:Fault", ns);
            XmlNode result = doc.SelectSingleNode("/soap:Envelope/soap:Body/t:subirarchivoResponse/t:subirarchivoResult", ns);
            if ( fault != null )
            {
               // faultstring is looked up without a namespace prefix, as SOAP 1.1 leaves it
               // unqualified; without it the whole fault text becomes the message.
               XmlNode text = fault.SelectSingleNode("faultstring");
               respuesta.gxTpr_Codigo = -1;
               respuesta.gxTpr_Mensaje = "WS_Amazon: " + (text != null ? text.InnerText : fault.InnerText);
            }
            else if ( result != null )
            {
               XmlNode codigo = result.SelectSingleNode("t:codigo", ns);
               XmlNode mensaje = result.SelectSingleNode("t:mensaje", ns);
               int value;
               // codigo is trimmed and parsed as an invariant-culture integer: ' 2 ' gives 2,
               // while a missing element or text such as '2.5' gives 0.
               respuesta.gxTpr_Codigo = (codigo != null && int.TryParse(codigo.InnerText.Trim(), System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out value)) ? value : 0;
               respuesta.gxTpr_Mensaje = mensaje != null ? mensaje.InnerText : "";
            }
            else
            {
               respuesta.gxTpr_Codigo = -1;
               respuesta.gxTpr_Mensaje = "WS_Amazon: unexpected answer (HTTP " + status + ")";
            }
         }
         catch ( Exception e ) when ( e is WebException || e is IOException || e is XmlException || e is UriFormatException || e is NotSupportedException )
         {
            // Only the exception types in the filter reach this point and become -1 with the
            // exception message; any other exception leaves the method.
            respuesta.gxTpr_Codigo = -1;
            respuesta.gxTpr_Mensaje = "WS_Amazon: " + e.Message;
         }
         return respuesta ;
      }

      protected IGxContext context ;
   }

}
