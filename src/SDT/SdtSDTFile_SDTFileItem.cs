/*
 * Models one file entry as the strings Name, Tipo, TipoDescripcion, Base64 and Ext plus a bool S3,
 * serialized as SDTFileItem in the PortalCorredores namespace. Each setter stores its value
 * unchanged and passes the element name to SetDirty. Both construction paths leave all five
 * strings empty and the flag false.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   [XmlRoot(ElementName = "SDTFileItem" )]
   [XmlType(TypeName =  "SDTFileItem" , Namespace = "PortalCorredores" )]
   [Serializable]
   public class SdtSDTFile_SDTFileItem : GxUserType
   {
      /// <summary>
      /// Sets all five strings to empty so that serialization and string operations do not meet
      /// null. S3 keeps its default of false.
      /// </summary>
      public SdtSDTFile_SDTFileItem( )
      {
         /* Constructor for serialization */
         gxTv_SdtSDTFile_SDTFileItem_Name = "";
         gxTv_SdtSDTFile_SDTFileItem_Tipo = "";
         gxTv_SdtSDTFile_SDTFileItem_Tipodescripcion = "";
         gxTv_SdtSDTFile_SDTFileItem_Base64 = "";
         gxTv_SdtSDTFile_SDTFileItem_Ext = "";
      }

      /// <summary>
      /// Stores the context and then calls initialize, which applies the same five empty strings.
      /// </summary>
      public SdtSDTFile_SDTFileItem( IGxContext context )
      {
         this.context = context;
         initialize( ) ;
      }

      [SoapElement( ElementName = "Name" )]
      [XmlElement( ElementName = "Name"   )]
      public string gxTpr_Name
      {
         get {
            return gxTv_SdtSDTFile_SDTFileItem_Name ;
         }
         set {
            gxTv_SdtSDTFile_SDTFileItem_Name = value;
            SetDirty("Name");
         }
      }

      [SoapElement( ElementName = "Tipo" )]
      [XmlElement( ElementName = "Tipo"   )]
      public string gxTpr_Tipo
      {
         get {
            return gxTv_SdtSDTFile_SDTFileItem_Tipo ;
         }
         set {
            gxTv_SdtSDTFile_SDTFileItem_Tipo = value;
            SetDirty("Tipo");
         }
      }

      [SoapElement( ElementName = "TipoDescripcion" )]
      [XmlElement( ElementName = "TipoDescripcion"   )]
      public string gxTpr_Tipodescripcion
      {
         get {
            return gxTv_SdtSDTFile_SDTFileItem_Tipodescripcion ;
         }
         set {
            gxTv_SdtSDTFile_SDTFileItem_Tipodescripcion = value;
            SetDirty("TipoDescripcion");
         }
      }

      /// <summary>
      /// A standalone flag. Nothing in this type checks it against whether Base64 holds any text.
      /// </summary>
      [SoapElement( ElementName = "S3" )]
      [XmlElement( ElementName = "S3"   )]
      public bool gxTpr_S3
      {
         get {
            return gxTv_SdtSDTFile_SDTFileItem_S3 ;
         }
         set {
            gxTv_SdtSDTFile_SDTFileItem_S3 = value;
            SetDirty("S3");
         }
      }

      /// <summary>
      /// Plain text storage. The setter neither validates nor decodes the content, so any string,
      /// including an empty one, is stored as given.
      /// </summary>
      [SoapElement( ElementName = "Base64" )]
      [XmlElement( ElementName = "Base64"   )]
      public string gxTpr_Base64
      {
         get {
            return gxTv_SdtSDTFile_SDTFileItem_Base64 ;
         }
         set {
            gxTv_SdtSDTFile_SDTFileItem_Base64 = value;
            SetDirty("Base64");
         }
      }

      [SoapElement( ElementName = "Ext" )]
      [XmlElement( ElementName = "Ext"   )]
      public string gxTpr_Ext
      {
         get {
            return gxTv_SdtSDTFile_SDTFileItem_Ext ;
         }
         set {
            gxTv_SdtSDTFile_SDTFileItem_Ext = value;
            SetDirty("Ext");
         }
      }

      /// <summary>
      /// Clears every string field but leaves S3 as it was, so a reused item can carry an old flag
      /// value.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtSDTFile_SDTFileItem_Name = "";
         gxTv_SdtSDTFile_SDTFileItem_Tipo = "";
         gxTv_SdtSDTFile_SDTFileItem_Tipodescripcion = "";
         gxTv_SdtSDTFile_SDTFileItem_Base64 = "";
         gxTv_SdtSDTFile_SDTFileItem_Ext = "";
         return  ;
      }

      protected string gxTv_SdtSDTFile_SDTFileItem_Name ;
      protected string gxTv_SdtSDTFile_SDTFileItem_Tipo ;
      protected string gxTv_SdtSDTFile_SDTFileItem_Tipodescripcion ;
      protected bool gxTv_SdtSDTFile_SDTFileItem_S3 ;
      protected string gxTv_SdtSDTFile_SDTFileItem_Base64 ;
      protected string gxTv_SdtSDTFile_SDTFileItem_Ext ;
   }

}
