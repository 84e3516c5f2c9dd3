/*
 * Holds one ticket entry as two strings, TicketNumber and Title, serialized as
 * SDTTicket.TicketItem. The SDTTicket array names each entry TicketItem. Each setter stores the
 * value and passes the element name to SetDirty, and both strings start empty.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   [XmlRoot(ElementName = "SDTTicket.TicketItem" )]
   [XmlType(TypeName =  "SDTTicket.TicketItem" , Namespace = "PortalCorredores" )]
   [Serializable]
   public class SdtSDTTicket_TicketItem : GxUserType
   {
      public SdtSDTTicket_TicketItem( )
      {
         /* Constructor for serialization */
         gxTv_SdtSDTTicket_TicketItem_Ticketnumber = "";
         gxTv_SdtSDTTicket_TicketItem_Title = "";
      }

      /// <summary>
      /// Stores the context and then calls initialize, so both strings start empty here as well.
      /// </summary>
      public SdtSDTTicket_TicketItem( IGxContext context )
      {
         this.context = context;
         initialize( ) ;
      }

      [SoapElement( ElementName = "TicketNumber" )]
      [XmlElement( ElementName = "TicketNumber"   )]
      public string gxTpr_Ticketnumber
      {
         get {
            return gxTv_SdtSDTTicket_TicketItem_Ticketnumber ;
         }
         set {
            gxTv_SdtSDTTicket_TicketItem_Ticketnumber = value;
            SetDirty("TicketNumber");
         }
      }

      [SoapElement( ElementName = "Title" )]
      [XmlElement( ElementName = "Title"   )]
      public string gxTpr_Title
      {
         get {
            return gxTv_SdtSDTTicket_TicketItem_Title ;
         }
         set {
            gxTv_SdtSDTTicket_TicketItem_Title = value;
            SetDirty("Title");
         }
      }

      /// <summary>
      /// Sets both strings back to empty without calling SetDirty.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtSDTTicket_TicketItem_Ticketnumber = "";
         gxTv_SdtSDTTicket_TicketItem_Title = "";
         return  ;
      }

      protected string gxTv_SdtSDTTicket_TicketItem_Ticketnumber ;
      protected string gxTv_SdtSDTTicket_TicketItem_Title ;
   }

}
