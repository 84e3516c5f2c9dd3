/*
 * Fetches one ticket by id from a helpdesk REST service and returns it as an SdtSDTTicket. execute
 * stores the id, and initialize creates the HTTP client. executePrivate configures the client,
 * reads the login and password through prcobtenerparametro, sends a GET, logs the raw reply with
 * logtxt and parses it into the ticket. executeSubmit runs the same steps on a thread-pool thread.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Mail;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http;
namespace GeneXus.Programs {
   public class prcobtenerticketotrs : GXProcedure
   {
      public prcobtenerticketotrs( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("WorkWithPlusTheme");
      }

      public prcobtenerticketotrs( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( long aP0_TicketId ,
                           out SdtSDTTicket aP1_SDTTicket )
      {
         this.AV9TicketId = aP0_TicketId;
         this.AV11SDTTicket = new SdtSDTTicket(context) ;
         initialize();
         executePrivate();
         aP1_SDTTicket=this.AV11SDTTicket;
      }

      public SdtSDTTicket executeUdp( long aP0_TicketId )
      {
         execute(aP0_TicketId, out aP1_SDTTicket);
         return AV11SDTTicket ;
      }

      public void executeSubmit( long aP0_TicketId ,
                                 out SdtSDTTicket aP1_SDTTicket )
      {
         prcobtenerticketotrs objprcobtenerticketotrs;
         objprcobtenerticketotrs = new prcobtenerticketotrs();
         objprcobtenerticketotrs.AV9TicketId = aP0_TicketId;
         objprcobtenerticketotrs.AV11SDTTicket = new SdtSDTTicket(context) ;
         // The queued copy gets a context of its own, and this method returns without waiting. Its
         // out argument is this instance's ticket field.
         objprcobtenerticketotrs.context.SetSubmitInitialConfig(context);
         objprcobtenerticketotrs.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objprcobtenerticketotrs);
         aP1_SDTTicket=this.AV11SDTTicket;
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((prcobtenerticketotrs)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("Upgrades for Test", e);
            throw e;
         }
      }

      void executePrivate( )
      {
         // The client targets a fixed host over HTTPS on port 443 with a JSON content type, and
         // requests are resolved under the configured BaseURL.
         AV8httpclient.Host = "helpdesk.example";
         AV8httpclient.Port = 443;
         AV8httpclient.Timeout = 0;
         AV8httpclient.BaseURL = "/otrs/nph-genericinterface.pl/Webservice/ConectorRestTicket";
         AV8httpclient.Secure = 1;
         AV8httpclient.AddHeader("Content-Type", "application/json");
         new prcobtenerparametro(context ).execute(  "OTRS",  "TicketGetUserLogin", out  AV15UserLogin) ;
         new prcobtenerparametro(context ).execute(  "OTRS",  "TicketGetPassword", out  AV16Password) ;
         // Builds the request path with the ticket id and the two credentials as query parameters.
         // LTrimStr renders the id with no decimals and no leading spaces, so 4521 becomes
         // /Ticket/4521?UserLogin=...
         AV10ws = StringUtil.Format( "/Ticket/%1?UserLogin=%2&Password=%3", StringUtil.LTrimStr( (decimal)(AV9TicketId), 10, 0), AV15UserLogin, AV16Password, "", "", "", "", "", "");
         AV8httpclient.Execute("GET", AV10ws);
         // The raw reply is logged before parsing, so the log keeps whatever body the service
         // returned.
         new logtxt(context ).execute(  AV14Pgmname, AV8httpclient.ToString()) ;
         // FromJSonString fills the ticket object created in execute, which is what the out
         // parameter and executeUdp hand back.
         AV11SDTTicket.FromJSonString(AV8httpclient.ToString(), null);
         cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         // The client must exist here, before executePrivate sets its host, port and headers.
         AV8httpclient = new GeneXus.Http.Client.GxHttpClient( context);
         AV10ws = "";
         AV14Pgmname = "";
         AV14Pgmname = "prcObtenerTicketOTRS";
         AV14Pgmname = "prcObtenerTicketOTRS";
         context.Gx_err = 0;
      }

      private long AV9TicketId ;
      private string AV14Pgmname ;
      private string AV10ws ;
      private string AV15UserLogin ;
      private string AV16Password ;
      private SdtSDTTicket aP1_SDTTicket ;
      private GeneXus.Http.Client.GxHttpClient AV8httpclient ;
      private SdtSDTTicket AV11SDTTicket ;
   }

}
