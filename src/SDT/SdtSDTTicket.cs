/*
 * Wraps a single list of TicketItem entries, serialized as an XML array named Ticket. The list is
 * created with the instance's context on the first read of the property. Assigning a list through
 * the setter stores it by reference and passes Ticket to SetDirty.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   [XmlRoot(ElementName = "SDTTicket" )]
   [XmlType(TypeName =  "SDTTicket" , Namespace = "PortalCorredores" )]
   [Serializable]
   public class SdtSDTTicket : GxUserType
   {
      public SdtSDTTicket( )
      {
         /* Constructor for serialization */
      }

      /// <summary>
      /// Stores the context that a lazily created list will receive. initialize has nothing to set
      /// here.
      /// </summary>
      public SdtSDTTicket( IGxContext context )
      {
         this.context = context;
         initialize( ) ;
      }

      [SoapElement( ElementName = "Ticket" )]
      [XmlArray( ElementName = "Ticket"  )]
      [XmlArrayItemAttribute( ElementName= "TicketItem" , IsNullable=false )]
      public GXBaseCollection<SdtSDTTicket_TicketItem> gxTpr_Ticket
      {
         get {
            // A null field, whether it is new or was set to null, is replaced by an empty list, so
            // readers never get null.
            if ( gxTv_SdtSDTTicket_Ticket == null )
            {
               gxTv_SdtSDTTicket_Ticket = new GXBaseCollection<SdtSDTTicket_TicketItem>( context, "TicketItem", "PortalCorredores");
            }
            return gxTv_SdtSDTTicket_Ticket ;
         }
         set {
            gxTv_SdtSDTTicket_Ticket = value;
            SetDirty("Ticket");
         }
      }

      /// <summary>
      /// Does nothing and does not clear the list.
      /// </summary>
      public void initialize( )
      {
         return  ;
      }

      protected GXBaseCollection<SdtSDTTicket_TicketItem> gxTv_SdtSDTTicket_Ticket ;
   }

}
