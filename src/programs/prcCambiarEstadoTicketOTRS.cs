/*
 * Sends a partial (PATCH) update for one ticket to a remote ticket web service over HTTPS. The
 * update sets the ticket's state from the numeric code passed in and adds a fixed agent article.
 * The JSON reply is parsed into a response object for the caller. Callers use execute, which
 * returns the result through an out parameter, executeUdp, which returns it directly, or
 * executeSubmit, which queues the work on a thread-pool thread. In every path initialize runs
 * before executePrivate, because initialize creates the HTTP client and resets the string fields
 * that executePrivate fills.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using System.Security.Authentication;
using GeneXus.Http.Client;
namespace GeneXus.Programs {
   public class prccambiarestadoticketotrs : GXProcedure {
      /// <summary>
      /// Builds its own context and marks the instance as main, so cleanup later closes the
      /// connections this instance opened.
      /// </summary>
      public prccambiarestadoticketotrs( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true ;
         context.SetDefaultTheme("WorkWithPlusTheme");
      }

      /// <summary>
      /// Used when another procedure calls this one: it shares the caller's context and clears
      /// IsMain, so cleanup leaves the caller's connections open.
      /// </summary>
      public prccambiarestadoticketotrs( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( long aP0_TicketId ,
                           short aP1_DomEstadoTicketOTRS ,
                           out SdtSDTRespuestaUpdateTicket aP2_SDTRespuestaUpdateTicket )
      {
         this.AV9TicketId = aP0_TicketId;
         this.AV8DomEstadoTicketOTRS = aP1_DomEstadoTicketOTRS;
         // The response object exists before executePrivate runs, so a ticket id of 0, which sends
         // nothing, still returns a non-null, empty response.
         this.AV13SDTRespuestaUpdateTicket = new SdtSDTRespuestaUpdateTicket(context) ;
         initialize();
         executePrivate();
         aP2_SDTRespuestaUpdateTicket=this.AV13SDTRespuestaUpdateTicket;
      }

      public SdtSDTRespuestaUpdateTicket executeUdp( long aP0_TicketId ,
                                                      short aP1_DomEstadoTicketOTRS )
      {
         // The out argument goes into a spare field; the value returned is the same response
         // object, read back from AV13SDTRespuestaUpdateTicket.
         execute(aP0_TicketId, aP1_DomEstadoTicketOTRS, out aP2_SDTRespuestaUpdateTicket);
         return AV13SDTRespuestaUpdateTicket ;
      }

      public void executeSubmit( long aP0_TicketId ,
                                 short aP1_DomEstadoTicketOTRS ,
                                 out SdtSDTRespuestaUpdateTicket aP2_SDTRespuestaUpdateTicket )
      {
         prccambiarestadoticketotrs objprccambiarestadoticketotrs;
         // The background run uses a fresh instance, so its fields and context are its own;
         // SetSubmitInitialConfig gives that new context the caller's settings.
         objprccambiarestadoticketotrs = new prccambiarestadoticketotrs();
         objprccambiarestadoticketotrs.AV9TicketId = aP0_TicketId;
         objprccambiarestadoticketotrs.AV8DomEstadoTicketOTRS = aP1_DomEstadoTicketOTRS;
         objprccambiarestadoticketotrs.AV13SDTRespuestaUpdateTicket = new SdtSDTRespuestaUpdateTicket(context) ;
         objprccambiarestadoticketotrs.context.SetSubmitInitialConfig(context);
         objprccambiarestadoticketotrs.initialize();
         // QueueUserWorkItem returns at once; the worker thread later runs executePrivate on the
         // new instance through executePrivateCatch.
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objprccambiarestadoticketotrs);
         aP2_SDTRespuestaUpdateTicket=this.AV13SDTRespuestaUpdateTicket;
      }

      /// <summary>
      /// Runs on the worker thread: any exception is written to the event log and then rethrown.
      /// </summary>
      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((prccambiarestadoticketotrs)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("Upgrades for Test", e);
            throw ;
         }
      }

      void executePrivate( )
      {
         // A ticket id of 0 means "no ticket": no request is sent and the response stays empty,
         // but cleanup still runs.
         if ( ! ( 0 == AV9TicketId ) )
         {
            AV10httpclient.Host = "helpdesk.example";
            AV10httpclient.Port = 443;
            AV10httpclient.Timeout = 0;
            AV10httpclient.BaseURL = "/otrs/nph-genericinterface.pl/Webservice/ConectorRestTicket";
            AV10httpclient.Secure = 1;
            // The state code is trimmed to at most 4 integer digits with no decimals, so code 2
            // yields "StateID": 2. Every other field of the body is fixed text.
            AV12body = "{ \"Ticket\": { \"StateID\": " + StringUtil.LTrimStr( (decimal)(AV8DomEstadoTicketOTRS), 4, 0) + ", \"OwnerID\" :   9 }, \t\"Article\" : {\t\"SenderType\" : \"agent\", \"IsVisibleForCustomer\" : 1, \"From\" : \"support@helpdesk.example\", \"To\" : \"agent@brokerportal.example\",\t\"CommunicationChannel\" : \"Email\", \"CommunicationChannelID\" : 1,\t\"Subject\" : \"[PORTAL CORREDOR] Correo de bienvenida enviado \",\t\"Body\" : \"Correo de bienvenida enviado a corredor\",\t\"ContentType\" : \"text/plain; charset=ISO-8859-15\" \t} }";
            AV10httpclient.AddString(AV12body);
            AV10httpclient.AddHeader("Content-Type", "application/json");
            // Reads the login name and password from the parameter procedure, one value per key.
            new prcobtenerparametro(context ).execute(  "OTRS",  "TicketUpdateUserLogin", out  AV17UserLogin) ;
            new prcobtenerparametro(context ).execute(  "OTRS",  "TicketUpdatePassword", out  AV18Password) ;
            // %1 to %3 are replaced in order, with the ticket id allowed up to 10 digits. For
            // example, ticket 1234 with login u and password p gives
            // /Ticket/1234?UserLogin=u&Password=p, which is appended to BaseURL.
            AV11ws = StringUtil.Format( "/Ticket/%1?UserLogin=%2&Password=%3", StringUtil.LTrimStr( (decimal)(AV9TicketId), 10, 0), AV17UserLogin, AV18Password, "", "", "", "", "", "");
            // Sends the body and Content-Type header added above with the PATCH verb.
            AV10httpclient.Execute("PATCH", AV11ws);
            // The raw reply text is logged under the program name before it is parsed into the
            // response object.
            new logtxt(context ).execute(  AV16Pgmname,  AV10httpclient.ToString()) ;
            AV13SDTRespuestaUpdateTicket.FromJSonString(AV10httpclient.ToString(), null);
         }
         cleanup();
      }

      /// <summary>
      /// Connections are closed only when this instance owns its context (IsMain); exitApplication
      /// runs in both cases.
      /// </summary>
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
         // A new client is made on every initialize, so body and headers from an earlier run of
         // the same instance do not carry over.
         AV10httpclient = new GxHttpClient( context);
         AV12body = "";
         AV11ws = "";
         AV16Pgmname = "";
         /* GeneXus formulas. */
         AV16Pgmname = "prcCambiarEstadoTicketOTRS";
         AV16Pgmname = "prcCambiarEstadoTicketOTRS";
         context.Gx_err = 0;
      }

      private short AV8DomEstadoTicketOTRS ;
      private long AV9TicketId ;
      private string AV16Pgmname ;
      private string AV12body ;
      private string AV11ws ;
      private string AV17UserLogin ;
      private string AV18Password ;
      private SdtSDTRespuestaUpdateTicket aP2_SDTRespuestaUpdateTicket ;
      private GxHttpClient AV10httpclient ;
      private SdtSDTRespuestaUpdateTicket AV13SDTRespuestaUpdateTicket ;
   }

}
