/*
 * Describes one entry of the Sistema list in SDTCreacionCorredor: a long id, a name string, two
 * independent flags, CreacionCorredorSistemaExiste and CreacionCorredorSistemaCreacion, and a
 * creation date. It serializes as SDTCreacionCorredor.SistemaItem, and the parent's array names
 * each element SistemaItem. Each setter stores the value and passes its element name to SetDirty.
 * The name starts empty, the date starts at DateTime.MinValue, and the id and both flags start at
 * zero and false.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   [XmlRoot(ElementName = "SDTCreacionCorredor.SistemaItem" )]
   [XmlType(TypeName =  "SDTCreacionCorredor.SistemaItem" , Namespace = "PortalCorredores" )]
   [Serializable]
   public class SdtSDTCreacionCorredor_SistemaItem : GxUserType
   {
      public SdtSDTCreacionCorredor_SistemaItem( )
      {
         /* Constructor for serialization */
         gxTv_SdtSDTCreacionCorredor_SistemaItem_Creacioncorredorsistemanombre = "";
         // DateTime.MinValue marks the creation date as unset. It is also the value the struct
         // field would hold without this line, so the two cases look the same.
         gxTv_SdtSDTCreacionCorredor_SistemaItem_Creacioncorredorsistemafechacreacion = (DateTime)(DateTime.MinValue);
      }

      /// <summary>
      /// Stores the context and then calls initialize, so the name and date defaults match the
      /// parameterless constructor.
      /// </summary>
      public SdtSDTCreacionCorredor_SistemaItem( IGxContext context )
      {
         this.context = context;
         initialize( ) ;
      }

      [SoapElement( ElementName = "CreacionCorredorSistemaId" )]
      [XmlElement( ElementName = "CreacionCorredorSistemaId"   )]
      public long gxTpr_Creacioncorredorsistemaid
      {
         get {
            return gxTv_SdtSDTCreacionCorredor_SistemaItem_Creacioncorredorsistemaid ;
         }
         set {
            gxTv_SdtSDTCreacionCorredor_SistemaItem_Creacioncorredorsistemaid = value;
            SetDirty("CreacionCorredorSistemaId");
         }
      }

      [SoapElement( ElementName = "CreacionCorredorSistemaNombre" )]
      [XmlElement( ElementName = "CreacionCorredorSistemaNombre"   )]
      public string gxTpr_Creacioncorredorsistemanombre
      {
         get {
            return gxTv_SdtSDTCreacionCorredor_SistemaItem_Creacioncorredorsistemanombre ;
         }
         set {
            gxTv_SdtSDTCreacionCorredor_SistemaItem_Creacioncorredorsistemanombre = value;
            SetDirty("CreacionCorredorSistemaNombre");
         }
      }

      /// <summary>
      /// This flag and CreacionCorredorSistemaCreacion below are set independently. No code here
      /// keeps them consistent with each other or with the date.
      /// </summary>
      [SoapElement( ElementName = "CreacionCorredorSistemaExiste" )]
      [XmlElement( ElementName = "CreacionCorredorSistemaExiste"   )]
      public bool gxTpr_Creacioncorredorsistemaexiste
      {
         get {
            return gxTv_SdtSDTCreacionCorredor_SistemaItem_Creacioncorredorsistemaexiste ;
         }
         set {
            gxTv_SdtSDTCreacionCorredor_SistemaItem_Creacioncorredorsistemaexiste = value;
            SetDirty("CreacionCorredorSistemaExiste");
         }
      }

      [SoapElement( ElementName = "CreacionCorredorSistemaCreacion" )]
      [XmlElement( ElementName = "CreacionCorredorSistemaCreacion"   )]
      public bool gxTpr_Creacioncorredorsistemacreacion
      {
         get {
            return gxTv_SdtSDTCreacionCorredor_SistemaItem_Creacioncorredorsistemacreacion ;
         }
         set {
            gxTv_SdtSDTCreacionCorredor_SistemaItem_Creacioncorredorsistemacreacion = value;
            SetDirty("CreacionCorredorSistemaCreacion");
         }
      }

      /// <summary>
      /// Its XML element is CreacionCorredorSistemaFechaCreacion, which is the name serialized data
      /// must use.
      /// </summary>
      [SoapElement( ElementName = "CreacionCorredorSistemaFechaCreacion" )]
      [XmlElement( ElementName = "CreacionCorredorSistemaFechaCreacion"   )]
      public DateTime gxTpr_Creacioncorredorsistemafechacreacion
      {
         get {
            return gxTv_SdtSDTCreacionCorredor_SistemaItem_Creacioncorredorsistemafechacreacion ;
         }
         set {
            gxTv_SdtSDTCreacionCorredor_SistemaItem_Creacioncorredorsistemafechacreacion = value;
            SetDirty("CreacionCorredorSistemaFechaCreacion");
         }
      }

      /// <summary>
      /// Resets the name and date only. The id and both flags keep their current values, and
      /// SetDirty is not called.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtSDTCreacionCorredor_SistemaItem_Creacioncorredorsistemanombre = "";
         gxTv_SdtSDTCreacionCorredor_SistemaItem_Creacioncorredorsistemafechacreacion = (DateTime)(DateTime.MinValue);
         return  ;
      }

      protected long gxTv_SdtSDTCreacionCorredor_SistemaItem_Creacioncorredorsistemaid ;
      protected string gxTv_SdtSDTCreacionCorredor_SistemaItem_Creacioncorredorsistemanombre ;
      protected bool gxTv_SdtSDTCreacionCorredor_SistemaItem_Creacioncorredorsistemaexiste ;
      protected bool gxTv_SdtSDTCreacionCorredor_SistemaItem_Creacioncorredorsistemacreacion ;
      protected DateTime gxTv_SdtSDTCreacionCorredor_SistemaItem_Creacioncorredorsistemafechacreacion ;
   }

}
