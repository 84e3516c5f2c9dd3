/*
 * Holds one uploaded file as three strings, Name, Extension and File, which serialize to and from
 * XML and SOAP under those element names inside FileUploadData in the PortalCorredores namespace.
 * Each setter stores the value and then passes the element name to SetDirty. Both constructors
 * leave all three strings empty rather than null.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   [XmlRoot(ElementName = "FileUploadData" )]
   [XmlType(TypeName =  "FileUploadData" , Namespace = "PortalCorredores" )]
   [Serializable]
   public class SdtFileUploadData : GxUserType
   {
      /// <summary>
      /// Leaves the inherited context unassigned. Any member that needs a context should get the
      /// instance from the other constructor.
      /// </summary>
      public SdtFileUploadData( )
      {
         /* Constructor for serialization */
         gxTv_SdtFileUploadData_Name = "";
         gxTv_SdtFileUploadData_Extension = "";
         gxTv_SdtFileUploadData_File = "";
      }

      /// <summary>
      /// Stores the context first and then calls initialize, so an instance built this way gets the
      /// same empty-string defaults as one built with the parameterless constructor.
      /// </summary>
      public SdtFileUploadData( IGxContext context )
      {
         this.context = context;
         initialize( ) ;
      }

      [SoapElement( ElementName = "Name" )]
      [XmlElement( ElementName = "Name"   )]
      public string gxTpr_Name
      {
         get {
            return gxTv_SdtFileUploadData_Name ;
         }
         set {
            gxTv_SdtFileUploadData_Name = value;
            SetDirty("Name");
         }
      }

      [SoapElement( ElementName = "Extension" )]
      [XmlElement( ElementName = "Extension"   )]
      public string gxTpr_Extension
      {
         get {
            return gxTv_SdtFileUploadData_Extension ;
         }
         set {
            gxTv_SdtFileUploadData_Extension = value;
            SetDirty("Extension");
         }
      }

      [SoapElement( ElementName = "File" )]
      [XmlElement( ElementName = "File"   )]
      public string gxTpr_File
      {
         get {
            return gxTv_SdtFileUploadData_File ;
         }
         set {
            gxTv_SdtFileUploadData_File = value;
            SetDirty("File");
         }
      }

      /// <summary>
      /// Sets all three strings back to empty but does not call SetDirty, so a reset through this
      /// method is not reported the way the setters report changes.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtFileUploadData_Name = "";
         gxTv_SdtFileUploadData_Extension = "";
         gxTv_SdtFileUploadData_File = "";
         return  ;
      }

      protected string gxTv_SdtFileUploadData_Name ;
      protected string gxTv_SdtFileUploadData_Extension ;
      protected string gxTv_SdtFileUploadData_File ;
   }

}
