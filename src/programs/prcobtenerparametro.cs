/*
 * Returns the ParametroValor stored in the Parametro table of the Default data store for a
 * ParametroGrupo and ParametroClave pair, or an empty string when no row matches. initialize
 * builds a DataStoreProvider that pairs cursor 0 of the helper class with the P001K2 buffer
 * arrays; executePrivate runs that cursor with group and key, copies at most the first row and
 * closes the cursor. execute returns the value through its out parameter and executeUdp as its
 * result, while executeSubmit runs a new instance on a thread-pool thread.
 */
using System;
using System.Data;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
namespace GeneXus.Programs {
   public class prcobtenerparametro : GXProcedure
   {
      public prcobtenerparametro( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("WorkWithPlusTheme");
      }

      public prcobtenerparametro( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      /// <summary>
      /// The output is set to an empty string before initialize and executePrivate run, so a
      /// missing row gives an empty result.
      /// </summary>
      public void execute( string aP0_ParametroGrupo ,
                           string aP1_ParametroClave ,
                           out string aP2_ParametroValor )
      {
         this.AV8ParametroGrupo = aP0_ParametroGrupo;
         this.AV9ParametroClave = aP1_ParametroClave;
         this.AV10ParametroValor = "" ;
         initialize();
         executePrivate();
         aP2_ParametroValor=this.AV10ParametroValor;
      }

      public string executeUdp( string aP0_ParametroGrupo ,
                                string aP1_ParametroClave )
      {
         // aP2_ParametroValor only receives the out argument; the value returned is
         // AV10ParametroValor.
         execute(aP0_ParametroGrupo, aP1_ParametroClave, out aP2_ParametroValor);
         return AV10ParametroValor ;
      }

      public void executeSubmit( string aP0_ParametroGrupo ,
                                 string aP1_ParametroClave ,
                                 out string aP2_ParametroValor )
      {
         prcobtenerparametro objprcobtenerparametro;
         objprcobtenerparametro = new prcobtenerparametro();
         objprcobtenerparametro.AV8ParametroGrupo = aP0_ParametroGrupo;
         objprcobtenerparametro.AV9ParametroClave = aP1_ParametroClave;
         objprcobtenerparametro.AV10ParametroValor = "" ;
         objprcobtenerparametro.context.SetSubmitInitialConfig(context);
         objprcobtenerparametro.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objprcobtenerparametro);
         aP2_ParametroValor=this.AV10ParametroValor;
      }

      /// <summary>
      /// The thread-pool callback casts the state back to the queued instance; exceptions are
      /// logged and rethrown on that thread.
      /// </summary>
      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((prcobtenerparametro)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("Upgrades for Test", e);
            throw ;
         }
      }

      void executePrivate( )
      {
         // Cleared again here, so the result is empty whenever the loop body does not run.
         AV10ParametroValor = "";
         /* Using cursor P001K2 */
         pr_default.execute(0, new Object[] {AV8ParametroGrupo, AV9ParametroClave});
         // Group and key are bound as parameters 1 and 2, each VarChar 40; for example group 'G1'
         // and key 'K1' match only the row whose ParametroGrupo is 'G1' and whose ParametroClave
         // is 'K1'.
         while ( (pr_default.getStatus(0) != 101) )
         {
            // The select lists ParametroClave before ParametroGrupo, so buffer 0 holds the key and
            // buffer 1 the group, the reverse of the parameter order.
            A301ParametroClave = P001K2_A301ParametroClave[0];
            A300ParametroGrupo = P001K2_A300ParametroGrupo[0];
            A302ParametroValor = P001K2_A302ParametroValor[0];
            // n302ParametroValor records whether the value column was NULL; AV10ParametroValor is
            // copied from A302ParametroValor either way.
            n302ParametroValor = P001K2_n302ParametroValor[0];
            AV10ParametroValor = A302ParametroValor;
            /* Exiting from a For First loop. */
            if (true) break;
         }
         pr_default.close(0);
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
         scmdbuf = "";
         // One-element arrays that getResults fills at index 0; the order in the provider list
         // below has to stay key, group, value, null marker to match buf[0] through buf[3].
         P001K2_A301ParametroClave = new string[] {""} ;
         P001K2_A300ParametroGrupo = new string[] {""} ;
         P001K2_A302ParametroValor = new string[] {""} ;
         P001K2_n302ParametroValor = new bool[] {false} ;
         A301ParametroClave = "";
         A300ParametroGrupo = "";
         A302ParametroValor = "";
         pr_default = new DataStoreProvider(context, new prcobtenerparametro__default(),
            new Object[][] {
                new Object[] {
               P001K2_A301ParametroClave, P001K2_A300ParametroGrupo, P001K2_A302ParametroValor, P001K2_n302ParametroValor
               }
            }
         );
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private string scmdbuf ;
      private bool n302ParametroValor ;
      private string AV8ParametroGrupo ;
      private string AV9ParametroClave ;
      private string AV10ParametroValor ;
      private string A301ParametroClave ;
      private string A300ParametroGrupo ;
      private string A302ParametroValor ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private string[] P001K2_A301ParametroClave ;
      private string[] P001K2_A300ParametroGrupo ;
      private string[] P001K2_A302ParametroValor ;
      private bool[] P001K2_n302ParametroValor ;
      private string aP2_ParametroValor ;
   }

   public class prcobtenerparametro__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
       };
      }

      /// <summary>
      /// Static, so the definitions are built on the first getCursors call and then shared by every
      /// helper instance.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP001K2;
            prmP001K2 = new Object[] {
            new Object[] {"@AV8ParametroGrupo",SqlDbType.VarChar,40,0} ,
            new Object[] {"@AV9ParametroClave",SqlDbType.VarChar,40,0}
            };
            // Both ORDER BY columns are fixed by the WHERE clause, so when several rows match, the
            // procedure takes whichever one the database returns first.
            def= new CursorDef[] {
                new CursorDef("P001K2", "SELECT [ParametroClave], [ParametroGrupo], [ParametroValor] FROM [Parametro] WHERE [ParametroGrupo] = @AV8ParametroGrupo and [ParametroClave] = @AV9ParametroClave ORDER BY [ParametroGrupo], [ParametroClave] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP001K2,1, GxCacheFrequency.OFF ,false,true )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Columns are 1-based in select order: 1 is the key, 2 the group and 3 the value,
               // and wasNull(3) flags a NULL value.
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getVarchar(1);
                  ((string[]) buf[1])[0] = rslt.getVarchar(2);
                  ((string[]) buf[2])[0] = rslt.getVarchar(3);
                  ((bool[]) buf[3])[0] = rslt.wasNull(3);
                  return;
         }
      }

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         switch ( cursor )
         {
               // parms is the array passed to execute: parms[0] is the group and parms[1] the key,
               // in the same order as the @ parameters in the SQL.
               case 0 :
                  stmt.SetParameter(1, (string)parms[0]);
                  stmt.SetParameter(2, (string)parms[1]);
                  return;
         }
      }

   }

}
