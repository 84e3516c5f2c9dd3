/*
               File: SdtWS_AmazonRespuesta
        Description: Respuesta of the imported web service WS_Amazon (subirarchivoResult: codigo 0 = ok, mensaje)
*/
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>
   /// Carries what subirarchivo hands back: codigo is -1 for a missing address, a transport or XML
   /// error, a SOAP fault or an unrecognised reply, and is otherwise the service's value, or 0 when
   /// that value is absent or not an integer.
   /// </summary>
   [XmlRoot(ElementName = "Respuesta", Namespace = "http://tempuri.org/")]
   [XmlType(TypeName = "Respuesta", Namespace = "http://tempuri.org/")]
   [Serializable]
   public class SdtWS_AmazonRespuesta : GxUserType
   {
      /// <summary>
      /// The parameterless form leaves context unset and codigo at 0.
      /// </summary>
      public SdtWS_AmazonRespuesta( )
      {
         /* Constructor for serialization */
         gxTv_SdtWS_AmazonRespuesta_Mensaje = "";
      }

      public SdtWS_AmazonRespuesta( IGxContext context )
      {
         this.context = context;
         initialize( ) ;
      }

      [SoapElement(ElementName = "codigo")]
      [XmlElement(ElementName = "codigo")]
      public int gxTpr_Codigo
      {
         get {
            return gxTv_SdtWS_AmazonRespuesta_Codigo ;
         }

         // The setter records the change through SetDirty; initialize writes the fields directly
         // and marks nothing.
         set {
            gxTv_SdtWS_AmazonRespuesta_Codigo = value;
            SetDirty("Codigo");
         }

      }

      [SoapElement(ElementName = "mensaje")]
      [XmlElement(ElementName = "mensaje")]
      public string gxTpr_Mensaje
      {
         get {
            return gxTv_SdtWS_AmazonRespuesta_Mensaje ;
         }

         set {
            gxTv_SdtWS_AmazonRespuesta_Mensaje = value;
            SetDirty("Mensaje");
         }

      }

      /// <summary>
      /// Resets to codigo 0 and an empty mensaje, the state a new Respuesta has before subirarchivo
      /// fills it.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtWS_AmazonRespuesta_Codigo = 0;
         gxTv_SdtWS_AmazonRespuesta_Mensaje = "";
         return  ;
      }

      protected int gxTv_SdtWS_AmazonRespuesta_Codigo ;
      protected string gxTv_SdtWS_AmazonRespuesta_Mensaje ;
   }

}
