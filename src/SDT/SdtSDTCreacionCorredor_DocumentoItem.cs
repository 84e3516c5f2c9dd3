/*
 * Describes one entry of the Documento list in SDTCreacionCorredor: a long
 * CreacionCorredorDocumentoId, two strings, CreacionCorredorDocumentoTipo and
 * CreacionCorredorDocumentoRuta, and a bool CreacionCorredorDocumentoS3. Its XML type name is
 * SDTCreacionCorredor.DocumentoItem, while the parent's array names each element DocumentoItem.
 * Setters store the value and pass the element name to SetDirty. The strings start empty, and the
 * id and the flag start at zero and false.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   [XmlRoot(ElementName = "SDTCreacionCorredor.DocumentoItem" )]
   [XmlType(TypeName =  "SDTCreacionCorredor.DocumentoItem" , Namespace = "PortalCorredores" )]
   [Serializable]
   public class SdtSDTCreacionCorredor_DocumentoItem : GxUserType
   {
      /// <summary>
      /// The id and the S3 flag are not touched here and keep the language defaults of 0 and false.
      /// </summary>
      public SdtSDTCreacionCorredor_DocumentoItem( )
      {
         /* Constructor for serialization */
         gxTv_SdtSDTCreacionCorredor_DocumentoItem_Creacioncorredordocumentotipo = "";
         gxTv_SdtSDTCreacionCorredor_DocumentoItem_Creacioncorredordocumentoruta = "";
      }

      /// <summary>
      /// Stores the context and then applies the empty-string defaults through initialize, matching
      /// the parameterless constructor.
      /// </summary>
      public SdtSDTCreacionCorredor_DocumentoItem( IGxContext context )
      {
         this.context = context;
         initialize( ) ;
      }

      [SoapElement( ElementName = "CreacionCorredorDocumentoId" )]
      [XmlElement( ElementName = "CreacionCorredorDocumentoId"   )]
      public long gxTpr_Creacioncorredordocumentoid
      {
         get {
            return gxTv_SdtSDTCreacionCorredor_DocumentoItem_Creacioncorredordocumentoid ;
         }
         set {
            gxTv_SdtSDTCreacionCorredor_DocumentoItem_Creacioncorredordocumentoid = value;
            SetDirty("CreacionCorredorDocumentoId");
         }
      }

      [SoapElement( ElementName = "CreacionCorredorDocumentoTipo" )]
      [XmlElement( ElementName = "CreacionCorredorDocumentoTipo"   )]
      public string gxTpr_Creacioncorredordocumentotipo
      {
         get {
            return gxTv_SdtSDTCreacionCorredor_DocumentoItem_Creacioncorredordocumentotipo ;
         }
         set {
            gxTv_SdtSDTCreacionCorredor_DocumentoItem_Creacioncorredordocumentotipo = value;
            SetDirty("CreacionCorredorDocumentoTipo");
         }
      }

      [SoapElement( ElementName = "CreacionCorredorDocumentoRuta" )]
      [XmlElement( ElementName = "CreacionCorredorDocumentoRuta"   )]
      public string gxTpr_Creacioncorredordocumentoruta
      {
         get {
            return gxTv_SdtSDTCreacionCorredor_DocumentoItem_Creacioncorredordocumentoruta ;
         }
         set {
            gxTv_SdtSDTCreacionCorredor_DocumentoItem_Creacioncorredordocumentoruta = value;
            SetDirty("CreacionCorredorDocumentoRuta");
         }
      }

      /// <summary>
      /// A separate flag. Nothing in this type links it to the Ruta or Tipo strings, so callers
      /// must keep any such rule themselves.
      /// </summary>
      [SoapElement( ElementName = "CreacionCorredorDocumentoS3" )]
      [XmlElement( ElementName = "CreacionCorredorDocumentoS3"   )]
      public bool gxTpr_Creacioncorredordocumentos3
      {
         get {
            return gxTv_SdtSDTCreacionCorredor_DocumentoItem_Creacioncorredordocumentos3 ;
         }
         set {
            gxTv_SdtSDTCreacionCorredor_DocumentoItem_Creacioncorredordocumentos3 = value;
            SetDirty("CreacionCorredorDocumentoS3");
         }
      }

      /// <summary>
      /// Touches only the two strings. Calling it again on a filled item leaves the id and the S3
      /// flag unchanged.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtSDTCreacionCorredor_DocumentoItem_Creacioncorredordocumentotipo = "";
         gxTv_SdtSDTCreacionCorredor_DocumentoItem_Creacioncorredordocumentoruta = "";
         return  ;
      }

      protected long gxTv_SdtSDTCreacionCorredor_DocumentoItem_Creacioncorredordocumentoid ;
      protected string gxTv_SdtSDTCreacionCorredor_DocumentoItem_Creacioncorredordocumentotipo ;
      protected string gxTv_SdtSDTCreacionCorredor_DocumentoItem_Creacioncorredordocumentoruta ;
      protected bool gxTv_SdtSDTCreacionCorredor_DocumentoItem_Creacioncorredordocumentos3 ;
   }

}
