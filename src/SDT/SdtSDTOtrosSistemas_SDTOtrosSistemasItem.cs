/*
 * Pairs a Sistema string with an Existe flag and serializes them as SDTOtrosSistemasItem. Each
 * setter stores the value and passes the element name to SetDirty. The string starts empty and the
 * flag starts false.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   [XmlRoot(ElementName = "SDTOtrosSistemasItem" )]
   [XmlType(TypeName =  "SDTOtrosSistemasItem" , Namespace = "PortalCorredores" )]
   [Serializable]
   public class SdtSDTOtrosSistemas_SDTOtrosSistemasItem : GxUserType
   {
      public SdtSDTOtrosSistemas_SDTOtrosSistemasItem( )
      {
         /* Constructor for serialization */
         gxTv_SdtSDTOtrosSistemas_SDTOtrosSistemasItem_Sistema = "";
      }

      /// <summary>
      /// Stores the context and then calls initialize to set the string default.
      /// </summary>
      public SdtSDTOtrosSistemas_SDTOtrosSistemasItem( IGxContext context )
      {
         this.context = context;
         initialize( ) ;
      }

      [SoapElement( ElementName = "Sistema" )]
      [XmlElement( ElementName = "Sistema"   )]
      public string gxTpr_Sistema
      {
         get {
            return gxTv_SdtSDTOtrosSistemas_SDTOtrosSistemasItem_Sistema ;
         }
         set {
            gxTv_SdtSDTOtrosSistemas_SDTOtrosSistemasItem_Sistema = value;
            SetDirty("Sistema");
         }
      }

      [SoapElement( ElementName = "Existe" )]
      [XmlElement( ElementName = "Existe"   )]
      public bool gxTpr_Existe
      {
         get {
            return gxTv_SdtSDTOtrosSistemas_SDTOtrosSistemasItem_Existe ;
         }
         set {
            gxTv_SdtSDTOtrosSistemas_SDTOtrosSistemasItem_Existe = value;
            SetDirty("Existe");
         }
      }

      /// <summary>
      /// Clears only the Sistema string. Existe keeps its current value.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtSDTOtrosSistemas_SDTOtrosSistemasItem_Sistema = "";
         return  ;
      }

      protected string gxTv_SdtSDTOtrosSistemas_SDTOtrosSistemasItem_Sistema ;
      protected bool gxTv_SdtSDTOtrosSistemas_SDTOtrosSistemasItem_Existe ;
   }

}
