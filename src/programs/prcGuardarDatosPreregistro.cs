/*
 * Stores three pre-registration values (other systems, contact email and token) on the PCCorredor
 * row with the given id, then commits. The main procedure opens the SC3, SOF and Default data
 * stores, but only the Default helper defines a cursor, a single UPDATE at index 0. Control runs
 * execute → initialize, which builds the providers, → executePrivate, which runs the update, marks
 * the table changed in the cache and commits, → cleanup. The three helper classes give the
 * providers their cursor definitions and bind the statement parameters.
 */
using System;
using System.Data;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class prcguardardatospreregistro : GXProcedure {
      public prcguardardatospreregistro( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         // All three data stores are looked up even though the SC3 and SOF helpers define no
         // cursors.
         dsSC3 = this.context.GetDataStore("SC3");
         dsSOF = this.context.GetDataStore("SOF");
         dsDefault = this.context.GetDataStore("Default");
         IsMain = true ;
         context.SetDefaultTheme("WorkWithPlusTheme");
      }

      public prcguardardatospreregistro( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsSC3 = this.context.GetDataStore("SC3");
         dsSOF = this.context.GetDataStore("SOF");
         dsDefault = this.context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      public void execute( long aP0_PCCorredorId ,
                           string aP1_CorredorOtrosSistemas ,
                           string aP2_CorredorToken ,
                           string aP3_CorredorCorreoContacto )
      {
         this.AV11PCCorredorId = aP0_PCCorredorId;
         this.AV9CorredorOtrosSistemas = aP1_CorredorOtrosSistemas;
         this.AV10CorredorToken = aP2_CorredorToken;
         this.AV8CorredorCorreoContacto = aP3_CorredorCorreoContacto;
         initialize();
         executePrivate();
      }

      /// <summary>
      /// Takes no output; it queues the update on a thread-pool thread and returns before the
      /// update runs.
      /// </summary>
      public void executeSubmit( long aP0_PCCorredorId ,
                                 string aP1_CorredorOtrosSistemas ,
                                 string aP2_CorredorToken ,
                                 string aP3_CorredorCorreoContacto )
      {
         prcguardardatospreregistro objprcguardardatospreregistro;
         objprcguardardatospreregistro = new prcguardardatospreregistro();
         objprcguardardatospreregistro.AV11PCCorredorId = aP0_PCCorredorId;
         objprcguardardatospreregistro.AV9CorredorOtrosSistemas = aP1_CorredorOtrosSistemas;
         objprcguardardatospreregistro.AV10CorredorToken = aP2_CorredorToken;
         objprcguardardatospreregistro.AV8CorredorCorreoContacto = aP3_CorredorCorreoContacto;
         objprcguardardatospreregistro.context.SetSubmitInitialConfig(context);
         objprcguardardatospreregistro.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objprcguardardatospreregistro);
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((prcguardardatospreregistro)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("Upgrades for Test", e);
            throw ;
         }
      }

      void executePrivate( )
      {
         /* Using cursor P004G2 */
         pr_default.execute(0, new Object[] {n220CorredorOtrosSistemas, AV9CorredorOtrosSistemas, n224CorredorCorreoContacto, AV8CorredorCorreoContacto, n221CorredorToken, AV10CorredorToken, AV11PCCorredorId});
         pr_default.close(0);
         // Marks PCCorredor as changed in the smart cache, so cached reads of that table are
         // refreshed after this write.
         dsDefault.SmartCacheProvider.SetUpdated("PCCorredor");
         // The commit comes after the cursor is closed; until then the update is part of the open
         // transaction.
         context.CommitDataStores("prcguardardatospreregistro",pr_default);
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
         A220CorredorOtrosSistemas = "";
         A224CorredorCorreoContacto = "";
         A221CorredorToken = "";
         pr_sc3 = new DataStoreProvider(context, new prcguardardatospreregistro__sc3(),
            new Object[][] {
            }
         );
         pr_sof = new DataStoreProvider(context, new prcguardardatospreregistro__sof(),
            new Object[][] {
            }
         );
         // The single inner entry matches the one cursor that the Default helper returns.
         pr_default = new DataStoreProvider(context, new prcguardardatospreregistro__default(),
            new Object[][] {
                new Object[] {
               }
            }
         );
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private bool n220CorredorOtrosSistemas ;
      private bool n224CorredorCorreoContacto ;
      private bool n221CorredorToken ;
      private long AV11PCCorredorId ;
      private string AV9CorredorOtrosSistemas ;
      private string A220CorredorOtrosSistemas ;
      private string AV10CorredorToken ;
      private string AV8CorredorCorreoContacto ;
      private string A224CorredorCorreoContacto ;
      private string A221CorredorToken ;
      private IGxDataStore dsSC3 ;
      private IGxDataStore dsSOF ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private IDataStoreProvider pr_sc3 ;
      private IDataStoreProvider pr_sof ;
   }

   /// <summary>
   /// Helper for the SC3 store: it defines no cursors, so getResults and setParameters have nothing
   /// to do.
   /// </summary>
   public class prcguardardatospreregistro__sc3 : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
       };
      }

      /// <summary>
      /// def is static, built once on the first getCursors call and shared by every instance.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            def = new CursorDef[]
            {
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
      }

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
      }

      public string getDataStoreName( )
      {
         return "SC3";
      }

   }

   /// <summary>
   /// Helper for the SOF store, built the same way as the SC3 helper and likewise with no cursors.
   /// </summary>
   public class prcguardardatospreregistro__sof : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
       };
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            def = new CursorDef[]
            {
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
      }

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
      }

      public string getDataStoreName( )
      {
         return "SOF";
      }

   }

   public class prcguardardatospreregistro__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Index 0 of this array is the cursor that executePrivate runs with pr_default.execute(0,
      /// ...).
      /// </summary>
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new UpdateCursor(def[0])
       };
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP004G2;
            // Each parameter is declared with its name, SQL type and size: other systems VarChar
            // up to 2097152, contact email 100, token 400, and the id as Decimal(10,0).
            prmP004G2 = new Object[] {
            new Object[] {"@CorredorOtrosSistemas",SqlDbType.VarChar,2097152,0} ,
            new Object[] {"@CorredorCorreoContacto",SqlDbType.VarChar,100,0} ,
            new Object[] {"@CorredorToken",SqlDbType.VarChar,400,0} ,
            new Object[] {"@AV11PCCorredorId",SqlDbType.Decimal,10,0}
            };
            // Only these three columns are written; every other column of the matched row keeps
            // its value.
            def= new CursorDef[] {
                new CursorDef("P004G2", "UPDATE [PCCorredor] SET [CorredorOtrosSistemas]=@CorredorOtrosSistemas, [CorredorCorreoContacto]=@CorredorCorreoContacto, [CorredorToken]=@CorredorToken  WHERE [PCCorredorId] = @AV11PCCorredorId", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP004G2)
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
      }

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         // Only cursor 0 binds anything; any other index binds no parameters.
         switch ( cursor )
         {
               case 0 :
                  // The even slots 0, 2 and 4 are null flags, and each is followed by its value.
                  // For example, {false,"x",true,"y",false,"t",7} binds "x", NULL, "t" and 7.
                  if ( (bool)parms[0] )
                  {
                     stmt.setNull( 1 , SqlDbType.VarChar );
                  }
                  else
                  {
                     stmt.SetParameter(1, (string)parms[1]);
                  }
                  if ( (bool)parms[2] )
                  {
                     stmt.setNull( 2 , SqlDbType.VarChar );
                  }
                  else
                  {
                     stmt.SetParameter(2, (string)parms[3]);
                  }
                  if ( (bool)parms[4] )
                  {
                     stmt.setNull( 3 , SqlDbType.VarChar );
                  }
                  else
                  {
                     stmt.SetParameter(3, (string)parms[5]);
                  }
                  // The id is bound as a long into the Decimal(10,0) parameter that the WHERE
                  // clause compares with PCCorredorId.
                  stmt.SetParameter(4, (long)parms[6]);
                  break;
         }
      }

   }

}
