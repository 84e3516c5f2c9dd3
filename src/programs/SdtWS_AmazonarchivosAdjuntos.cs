/*
               File: SdtWS_AmazonarchivosAdjuntos
        Description: archivosAdjuntos of the imported web service WS_Amazon (an item of subirarchivo's archivosAdjuntos)
*/
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>
   /// Describes one attachment for subirarchivo, which writes each item as an archivosAdjuntos
   /// element holding archivoNombre, archivoExtension and archivoBase64 in that order, through
   /// XmlWriter rather than through these attributes.
   /// </summary>
   [XmlRoot(ElementName = "archivosAdjuntos", Namespace = "http://tempuri.org/")]
   [XmlType(TypeName = "archivosAdjuntos", Namespace = "http://tempuri.org/")]
   [Serializable]
   public class SdtWS_AmazonarchivosAdjuntos : GxUserType
   {
      /// <summary>
      /// Fields start as empty strings, so an item that was never filled is sent with three empty
      /// elements.
      /// </summary>
      public SdtWS_AmazonarchivosAdjuntos( )
      {
         /* Constructor for serialization */
         gxTv_SdtWS_AmazonarchivosAdjuntos_Archivonombre = "";
         gxTv_SdtWS_AmazonarchivosAdjuntos_Archivoextension = "";
         gxTv_SdtWS_AmazonarchivosAdjuntos_Archivobase64 = "";
      }

      /// <summary>
      /// With a context, initialize sets the same empty strings and the context is kept.
      /// </summary>
      public SdtWS_AmazonarchivosAdjuntos( IGxContext context )
      {
         this.context = context;
         initialize( ) ;
      }

      [SoapElement(ElementName = "archivoNombre")]
      [XmlElement(ElementName = "archivoNombre")]
      public string gxTpr_Archivonombre
      {
         get {
            return gxTv_SdtWS_AmazonarchivosAdjuntos_Archivonombre ;
         }

         // Each setter marks its property dirty by name; initialize and the constructors write the
         // fields directly and mark nothing.
         set {
            gxTv_SdtWS_AmazonarchivosAdjuntos_Archivonombre = value;
            SetDirty("Archivonombre");
         }

      }

      [SoapElement(ElementName = "archivoExtension")]
      [XmlElement(ElementName = "archivoExtension")]
      public string gxTpr_Archivoextension
      {
         get {
            return gxTv_SdtWS_AmazonarchivosAdjuntos_Archivoextension ;
         }

         set {
            gxTv_SdtWS_AmazonarchivosAdjuntos_Archivoextension = value;
            SetDirty("Archivoextension");
         }

      }

      /// <summary>
      /// The text is written into the request as it stands; nothing here encodes it or checks it as
      /// Base64.
      /// </summary>
      [SoapElement(ElementName = "archivoBase64")]
      [XmlElement(ElementName = "archivoBase64")]
      public string gxTpr_Archivobase64
      {
         get {
            return gxTv_SdtWS_AmazonarchivosAdjuntos_Archivobase64 ;
         }

         set {
            gxTv_SdtWS_AmazonarchivosAdjuntos_Archivobase64 = value;
            SetDirty("Archivobase64");
         }

      }

      public void initialize( )
      {
         gxTv_SdtWS_AmazonarchivosAdjuntos_Archivonombre = "";
         gxTv_SdtWS_AmazonarchivosAdjuntos_Archivoextension = "";
         gxTv_SdtWS_AmazonarchivosAdjuntos_Archivobase64 = "";
         return  ;
      }

      /// <summary>
      /// Backing fields; subirarchivo reads them through the properties and writes an empty element
      /// when one is null.
      /// </summary>
      protected string gxTv_SdtWS_AmazonarchivosAdjuntos_Archivonombre ;
      protected string gxTv_SdtWS_AmazonarchivosAdjuntos_Archivoextension ;
      protected string gxTv_SdtWS_AmazonarchivosAdjuntos_Archivobase64 ;
   }

}
