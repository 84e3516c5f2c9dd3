/*
 * Holds the values TicketID, TicketNumber and ArticleID for a ticket update, as two longs and one
 * string serialized under those element names. Each setter stores the value and passes the element
 * name to SetDirty. The string starts empty and both ids start at zero.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   [XmlRoot(ElementName = "SDTRespuestaUpdateTicket" )]
   [XmlType(TypeName =  "SDTRespuestaUpdateTicket" , Namespace = "PortalCorredores" )]
   [Serializable]
   public class SdtSDTRespuestaUpdateTicket : GxUserType
   {
      /// <summary>
      /// The two long ids keep their default of 0, so a zero id cannot be told apart from one that
      /// was never set.
      /// </summary>
      public SdtSDTRespuestaUpdateTicket( )
      {
         /* Constructor for serialization */
         gxTv_SdtSDTRespuestaUpdateTicket_Ticketnumber = "";
      }

      /// <summary>
      /// Stores the context and then calls initialize, which only sets the TicketNumber default.
      /// </summary>
      public SdtSDTRespuestaUpdateTicket( IGxContext context )
      {
         this.context = context;
         initialize( ) ;
      }

      [SoapElement( ElementName = "TicketID" )]
      [XmlElement( ElementName = "TicketID"   )]
      public long gxTpr_Ticketid
      {
         get {
            return gxTv_SdtSDTRespuestaUpdateTicket_Ticketid ;
         }
         set {
            gxTv_SdtSDTRespuestaUpdateTicket_Ticketid = value;
            SetDirty("TicketID");
         }
      }

      [SoapElement( ElementName = "TicketNumber" )]
      [XmlElement( ElementName = "TicketNumber"   )]
      public string gxTpr_Ticketnumber
      {
         get {
            return gxTv_SdtSDTRespuestaUpdateTicket_Ticketnumber ;
         }
         set {
            gxTv_SdtSDTRespuestaUpdateTicket_Ticketnumber = value;
            SetDirty("TicketNumber");
         }
      }

      [SoapElement( ElementName = "ArticleID" )]
      [XmlElement( ElementName = "ArticleID"   )]
      public long gxTpr_Articleid
      {
         get {
            return gxTv_SdtSDTRespuestaUpdateTicket_Articleid ;
         }
         set {
            gxTv_SdtSDTRespuestaUpdateTicket_Articleid = value;
            SetDirty("ArticleID");
         }
      }

      /// <summary>
      /// Resets TicketNumber only. TicketID and ArticleID are left as they are.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtSDTRespuestaUpdateTicket_Ticketnumber = "";
         return  ;
      }

      protected long gxTv_SdtSDTRespuestaUpdateTicket_Ticketid ;
      protected string gxTv_SdtSDTRespuestaUpdateTicket_Ticketnumber ;
      protected long gxTv_SdtSDTRespuestaUpdateTicket_Articleid ;
   }

}
