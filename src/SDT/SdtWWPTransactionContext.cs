/*
 * Holds the strings CallerObject, CallerURL and TransactionName plus a CallerOnDelete flag,
 * serialized under those element names as WWPTransactionContext. Each setter stores the value and
 * passes the element name to SetDirty. The three strings start empty and the flag starts false.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   [XmlRoot(ElementName = "WWPTransactionContext" )]
   [XmlType(TypeName =  "WWPTransactionContext" , Namespace = "PortalCorredores" )]
   [Serializable]
   public class SdtWWPTransactionContext : GxUserType
   {
      /// <summary>
      /// The three strings start empty. CallerOnDelete keeps its default of false.
      /// </summary>
      public SdtWWPTransactionContext( )
      {
         /* Constructor for serialization */
         gxTv_SdtWWPTransactionContext_Callerobject = "";
         gxTv_SdtWWPTransactionContext_Callerurl = "";
         gxTv_SdtWWPTransactionContext_Transactionname = "";
      }

      /// <summary>
      /// Stores the context and then calls initialize, which sets the same three empty strings.
      /// </summary>
      public SdtWWPTransactionContext( IGxContext context )
      {
         this.context = context;
         initialize( ) ;
      }

      [SoapElement( ElementName = "CallerObject" )]
      [XmlElement( ElementName = "CallerObject"   )]
      public string gxTpr_Callerobject
      {
         get {
            return gxTv_SdtWWPTransactionContext_Callerobject ;
         }
         set {
            gxTv_SdtWWPTransactionContext_Callerobject = value;
            SetDirty("CallerObject");
         }
      }

      /// <summary>
      /// The only non-string member. It is serialized as CallerOnDelete and is not reset by
      /// initialize.
      /// </summary>
      [SoapElement( ElementName = "CallerOnDelete" )]
      [XmlElement( ElementName = "CallerOnDelete"   )]
      public bool gxTpr_Callerondelete
      {
         get {
            return gxTv_SdtWWPTransactionContext_Callerondelete ;
         }
         set {
            gxTv_SdtWWPTransactionContext_Callerondelete = value;
            SetDirty("CallerOnDelete");
         }
      }

      /// <summary>
      /// The URL is kept as a plain string. The setter does not parse or check it.
      /// </summary>
      [SoapElement( ElementName = "CallerURL" )]
      [XmlElement( ElementName = "CallerURL"   )]
      public string gxTpr_Callerurl
      {
         get {
            return gxTv_SdtWWPTransactionContext_Callerurl ;
         }
         set {
            gxTv_SdtWWPTransactionContext_Callerurl = value;
            SetDirty("CallerURL");
         }
      }

      [SoapElement( ElementName = "TransactionName" )]
      [XmlElement( ElementName = "TransactionName"   )]
      public string gxTpr_Transactionname
      {
         get {
            return gxTv_SdtWWPTransactionContext_Transactionname ;
         }
         set {
            gxTv_SdtWWPTransactionContext_Transactionname = value;
            SetDirty("TransactionName");
         }
      }

      /// <summary>
      /// Clears the three strings only. A CallerOnDelete value set earlier survives this call.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtWWPTransactionContext_Callerobject = "";
         gxTv_SdtWWPTransactionContext_Callerurl = "";
         gxTv_SdtWWPTransactionContext_Transactionname = "";
         return  ;
      }

      protected string gxTv_SdtWWPTransactionContext_Callerobject ;
      protected bool gxTv_SdtWWPTransactionContext_Callerondelete ;
      protected string gxTv_SdtWWPTransactionContext_Callerurl ;
      protected string gxTv_SdtWWPTransactionContext_Transactionname ;
   }

}
