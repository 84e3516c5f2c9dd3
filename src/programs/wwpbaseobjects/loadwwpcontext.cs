/*
 * Loads the per-session WWPContext. On the first call in a session it creates an empty context
 * (user id 0, empty name) and saves it in the session as XML under the key WWPContext. Later calls
 * read that XML back into the object. execute creates a fresh object, resets the error code, runs
 * executePrivate and hands the object out, while executeUdp returns it as a value instead.
 * executePrivate always finishes with cleanup, which closes connections only when this instance
 * created its own context.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs.wwpbaseobjects {
   public class loadwwpcontext : GXProcedure
   {
      /// <summary>
      /// Standalone entry point: it builds its own context and sets IsMain, so cleanup closes the
      /// connections that this instance opened.
      /// </summary>
      public loadwwpcontext( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("WorkWithPlusTheme");
      }

      /// <summary>
      /// Called from another program: it shares the caller's context, and IsMain stays false so
      /// cleanup leaves the caller's connections open.
      /// </summary>
      public loadwwpcontext( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( out SdtWWPContext aP0_WWPContext )
      {
         // A fresh object for every call, so no values carry over from an earlier run;
         // executePrivate either fills it or replaces it.
         this.AV8WWPContext = new SdtWWPContext(context) ;
         initialize();
         executePrivate();
         aP0_WWPContext=this.AV8WWPContext;
      }

      public SdtWWPContext executeUdp( )
      {
         // The private field only serves as the out target. The value returned is AV8WWPContext,
         // the same object that execute assigned to it.
         execute(out aP0_WWPContext);
         return AV8WWPContext ;
      }

      public void executeSubmit( out SdtWWPContext aP0_WWPContext )
      {
         // The work runs on a separate instance made with the parameterless constructor. That
         // instance has IsMain set and closes the connections it opens itself, and this method
         // returns without waiting for it.
         loadwwpcontext objloadwwpcontext;
         objloadwwpcontext = new loadwwpcontext();
         objloadwwpcontext.AV8WWPContext = new SdtWWPContext(context) ;
         objloadwwpcontext.context.SetSubmitInitialConfig(context);
         objloadwwpcontext.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objloadwwpcontext);
         aP0_WWPContext=this.AV8WWPContext;
      }

      /// <summary>
      /// Runs on the pool thread. Any exception is written to the event log and then rethrown.
      /// </summary>
      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((loadwwpcontext)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("Upgrades for Test", e);
            throw ;
         }
      }

      void executePrivate( )
      {
         AV9Session = context.GetSession();
         // An empty session value means that no context has been stored yet for this session.
         if ( StringUtil.StrCmp(AV9Session.Get("WWPContext"), "") == 0 )
         {
            AV8WWPContext = new SdtWWPContext(context);
            AV8WWPContext.gxTpr_Userid = 0;
            AV8WWPContext.gxTpr_Username = "";
            // Saves the default object straight away, so later calls in the same session take the
            // else branch and read it back.
            AV9Session.Set("WWPContext", AV8WWPContext.ToXml(false, true, "WWPContext", "PortalCorredores"));
         }
         else
         {
            // Fills the object that execute created, matching XML elements by the names
            // SdtWWPContext declares, UserId and UserName.
            AV8WWPContext.FromXml(AV9Session.Get("WWPContext"), null, "WWPContext", "PortalCorredores");
         }
         cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         // Only an instance that created its own context closes its connections; exitApplication
         // runs in both cases.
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
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private IGxSession AV9Session ;
      private SdtWWPContext aP0_WWPContext ;
      private SdtWWPContext AV8WWPContext ;
   }

}
