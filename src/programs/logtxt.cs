/*
 * Appends one line to txt/logtxt.txt holding the current time, a program name and an input text
 * joined by comma and space. execute writes on the calling thread; executeSubmit copies both
 * arguments into a new instance with its own context, initializes it and queues executePrivate on
 * the thread pool, where any exception is written to the event log and rethrown. Each run ends in
 * cleanup, which closes connections only for an instance created without a context.
 */
using System;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Application;
using GeneXus.Data.NTier;
namespace GeneXus.Programs {
   public class logtxt : GXProcedure
   {
      public logtxt( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("WorkWithPlusTheme");
      }

      public logtxt( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( string aP0_Programname ,
                           string aP1_Input )
      {
         this.AV8Programname = aP0_Programname;
         this.AV9Input = aP1_Input;
         initialize();
         executePrivate();
      }

      public void executeSubmit( string aP0_Programname ,
                                 string aP1_Input )
      {
         logtxt objlogtxt;
         objlogtxt = new logtxt();
         objlogtxt.AV8Programname = aP0_Programname;
         objlogtxt.AV9Input = aP1_Input;
         objlogtxt.context.SetSubmitInitialConfig(context);
         objlogtxt.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objlogtxt);
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((logtxt)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("Upgrades for Test", e);
            throw ;
         }
      }

      void executePrivate( )
      {
         AV10FechaHora = DateTimeUtil.Now( context);
         /* csharp: date and time as yyyy-MM-dd HH:mm:ss */
         AV11Fecha = AV10FechaHora.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
         // Nothing is escaped, so commas or line breaks in the name or input go into the line as
         // they are.
         AV12Linea = AV11Fecha + ", " + AV8Programname + ", " + AV9Input;
         AV13File.Source = "txt/logtxt.txt";
         // The trailing newline makes each call a line of its own.
         AV13File.AppendAllText(AV12Linea+StringUtil.NewLine( ), "");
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
         AV10FechaHora = (DateTime)(DateTime.MinValue);
         AV11Fecha = "";
         AV12Linea = "";
         // The file object is created with the context's physical path; Source is later given as a
         // relative path.
         AV13File = new GxFile( context.GetPhysicalPath( ));
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private string AV8Programname ;
      private string AV9Input ;
      private string AV11Fecha ;
      private string AV12Linea ;
      private DateTime AV10FechaHora ;
      private GxFile AV13File ;
   }

}
