/*
 * Looks up one row of the Corredor table in the SOF data store by its CorredorCodIdentificador and
 * reports that row's CorredorActivo flag, or false when no row matches. execute stores the code,
 * calls initialize to build the one-slot buffers and the DataStoreProvider, and then
 * executePrivate runs cursor P005T2 through the helper class below, copies the first row's flag
 * and ends with cleanup. The helper holds the SQL definition, binds the code as its only parameter
 * and maps the two result columns into the buffers registered in initialize.
 */
using System;
using System.Data;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class prcobtenercorredoractivosof : GXProcedure {
      /// <summary>
      /// Standalone use: creates its own context, loads the data stores, binds the SOF store and
      /// sets IsMain so that cleanup closes the connections this instance opened.
      /// </summary>
      public prcobtenercorredoractivosof( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsSOF = this.context.GetDataStore("SOF");
         IsMain = true ;
         context.SetDefaultTheme("WorkWithPlusTheme");
      }

      /// <summary>
      /// Shares the caller's context and SOF store. IsMain is false, so cleanup leaves the caller's
      /// connections open.
      /// </summary>
      public prcobtenercorredoractivosof( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsSOF = this.context.GetDataStore("SOF");
      }

      public void release( )
      {
      }

      /// <summary>
      /// initialize must run before executePrivate, because it creates pr_sof and the buffers the
      /// query fills. The result starts false, so a code with no matching row yields false.
      /// </summary>
      public void execute( string aP0_CodIdentificador ,
                           out bool aP1_Activo )
      {
         this.AV8CodIdentificador = aP0_CodIdentificador;
         this.AV9Activo = false ;
         initialize();
         executePrivate();
         aP1_Activo=this.AV9Activo;
      }

      /// <summary>
      /// Runs the same lookup and returns the flag as a value. The out argument goes into a field,
      /// and AV9Activo holds the same result.
      /// </summary>
      public bool executeUdp( string aP0_CodIdentificador )
      {
         execute(aP0_CodIdentificador, out aP1_Activo);
         return AV9Activo ;
      }

      /// <summary>
      /// Builds a separate instance, gives it the code, applies this context's submit configuration
      /// to its context and initializes it. It then queues that instance's executePrivate on the
      /// thread pool through executePrivateCatch, wrapped by PropagateCulture. QueueUserWorkItem
      /// returns without waiting for the queued work.
      /// </summary>
      public void executeSubmit( string aP0_CodIdentificador ,
                                 out bool aP1_Activo )
      {
         prcobtenercorredoractivosof objprcobtenercorredoractivosof;
         objprcobtenercorredoractivosof = new prcobtenercorredoractivosof();
         objprcobtenercorredoractivosof.AV8CodIdentificador = aP0_CodIdentificador;
         objprcobtenercorredoractivosof.AV9Activo = false ;
         objprcobtenercorredoractivosof.context.SetSubmitInitialConfig(context);
         objprcobtenercorredoractivosof.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objprcobtenercorredoractivosof);
         aP1_Activo=this.AV9Activo;
      }

      /// <summary>
      /// Runs on a pool thread. Any exception from the query is passed to GXUtil.SaveToEventLog and
      /// then rethrown unchanged.
      /// </summary>
      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((prcobtenercorredoractivosof)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("Upgrades for Test", e);
            throw ;
         }
      }

      /// <summary>
      /// Resets the result to false, runs cursor 0 with the code as its single parameter and uses
      /// at most one row, because the loop breaks after the first. Example: a Corredor row with
      /// code C001 and CorredorActivo true gives Activo true. For an unknown code the loop body
      /// never runs and Activo stays false.
      /// </summary>
      void executePrivate( )
      {
         AV9Activo = false;
         /* Using cursor P005T2 */
         pr_sof.execute(0, new Object[] {AV8CodIdentificador});
         while ( (pr_sof.getStatus(0) != 101) )
         {
            // Copies the values out of slot 0 of the buffers that getResults filled for the
            // current row.
            A24CorredorCodIdentificador = P005T2_A24CorredorCodIdentificador[0];
            A29CorredorActivo = P005T2_A29CorredorActivo[0];
            n29CorredorActivo = P005T2_n29CorredorActivo[0];
            AV9Activo = A29CorredorActivo;
            /* Exiting from a For First loop. */
            if (true) break;
         }
         // Closes the cursor before cleanup. cleanup is called from inside executePrivate, so both
         // the direct path and the queued path end through it.
         pr_sof.close(0);
         cleanup();
      }

      /// <summary>
      /// Connections are closed only when this instance created its own context (IsMain true).
      /// exitApplication runs in either case.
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
         scmdbuf = "";
         // Each buffer has one slot because getResults writes every row into index 0.
         P005T2_A24CorredorCodIdentificador = new string[] {""} ;
         P005T2_A29CorredorActivo = new bool[] {false} ;
         P005T2_n29CorredorActivo = new bool[] {false} ;
         A24CorredorCodIdentificador = "";
         // The inner array lists the three buffers in the order getResults fills buf[0], buf[1]
         // and buf[2] for cursor 0. Changing the order on one side only would put values in the
         // wrong arrays or make the casts fail.
         pr_sof = new DataStoreProvider(context, new prcobtenercorredoractivosof__sof(),
            new Object[][] {
                new Object[] {
               P005T2_A24CorredorCodIdentificador, P005T2_A29CorredorActivo, P005T2_n29CorredorActivo
               }
            }
         );
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private string scmdbuf ;
      private bool AV9Activo ;
      private bool A29CorredorActivo ;
      private bool n29CorredorActivo ;
      private string AV8CodIdentificador ;
      private string A24CorredorCodIdentificador ;
      private IGxDataStore dsSOF ;
      private IDataStoreProvider pr_sof ;
      private string[] P005T2_A24CorredorCodIdentificador ;
      private bool[] P005T2_A29CorredorActivo ;
      private bool[] P005T2_n29CorredorActivo ;
      private bool aP1_Activo ;
   }

   /// <summary>
   /// Supplies the cursor for the lookup above: its SQL and parameter definition, how the code is
   /// bound and how result columns are copied into the buffers. Its data store name must match the
   /// SOF store that the procedure binds.
   /// </summary>
   public class prcobtenercorredoractivosof__sof : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         // Returns one ForEachCursor. Its position 0 is the cursor number used by execute,
         // getStatus, close, getResults and setParameters.
         return new Cursor[] {
          new ForEachCursor(def[0])
       };
      }

      /// <summary>
      /// Static, so the definitions are built on the first getCursors call and then shared by every
      /// helper instance. The only guard is the null check.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP005T2;
            // Declares the single parameter as VarChar of length 20, named after the procedure's
            // code variable.
            prmP005T2 = new Object[] {
            new Object[] {"@AV8CodIdentificador",SqlDbType.VarChar,20,0}
            };
            // Selects on an exact match of CorredorCodIdentificador. Column 1 is the code and
            // column 2 is the active flag, the order getResults reads them in.
            def= new CursorDef[] {
                new CursorDef("P005T2", "SELECT [CorredorCodIdentificador], [CorredorActivo] FROM [Corredor] WHERE [CorredorCodIdentificador] = @AV8CodIdentificador ORDER BY [CorredorCodIdentificador] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP005T2,1, GxCacheFrequency.OFF ,false,true )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Columns are 1-based. Column 1 goes to the code buffer and column 2 to the flag
               // buffer, and wasNull(2) records whether that column was NULL in the row.
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getVarchar(1);
                  ((bool[]) buf[1])[0] = rslt.getBool(2);
                  ((bool[]) buf[2])[0] = rslt.wasNull(2);
                  return;
         }
      }

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         switch ( cursor )
         {
               // Binds parms[0], the code passed to pr_sof.execute, to the first statement
               // parameter.
               case 0 :
                  stmt.SetParameter(1, (string)parms[0]);
                  return;
         }
      }

      /// <summary>
      /// Must return the same store name, SOF, that the procedure's constructors pass to
      /// GetDataStore.
      /// </summary>
      public string getDataStoreName( )
      {
         return "SOF";
      }

   }

}
