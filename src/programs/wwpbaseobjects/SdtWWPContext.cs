/*
 * Holds a user id and a user name as a GeneXus structured type that serializes to XML and SOAP as
 * the elements UserId and UserName in the PortalCorredores namespace. Each property setter stores
 * its value and then calls SetDirty with that element name.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs.wwpbaseobjects {
   [XmlRoot(ElementName = "WWPContext" )]
   [XmlType(TypeName =  "WWPContext" , Namespace = "PortalCorredores" )]
   [Serializable]
   public class SdtWWPContext : GxUserType
   {
      /// <summary>
      /// Used by serializers without a context; the name starts as an empty string so it is never
      /// null, while Userid keeps the default 0.
      /// </summary>
      public SdtWWPContext( )
      {
         /* Constructor for serialization */
         gxTv_SdtWWPContext_Username = "";
      }

      /// <summary>
      /// Keeps the caller's context so that nested objects and JSON reads can use it; initialize
      /// sets the same empty name that the parameterless constructor sets.
      /// </summary>
      public SdtWWPContext( IGxContext context )
      {
         this.context = context;
         initialize( ) ;
      }

      [SoapElement( ElementName = "UserId" )]
      [XmlElement( ElementName = "UserId"   )]
      public short gxTpr_Userid
      {
         get {
            return gxTv_SdtWWPContext_Userid ;
         }
         set {
            gxTv_SdtWWPContext_Userid = value;
            SetDirty("UserId");
         }
      }

      [SoapElement( ElementName = "UserName" )]
      [XmlElement( ElementName = "UserName"   )]
      public string gxTpr_Username
      {
         get {
            return gxTv_SdtWWPContext_Username ;
         }
         set {
            gxTv_SdtWWPContext_Username = value;
            SetDirty("UserName");
         }
      }

      public void initialize( )
      {
         gxTv_SdtWWPContext_Username = "";
         return  ;
      }

      /// <summary>
      /// A short, so an id must lie between -32768 and 32767.
      /// </summary>
      protected short gxTv_SdtWWPContext_Userid ;
      protected string gxTv_SdtWWPContext_Username ;
   }

}
