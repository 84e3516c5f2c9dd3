/*
 * Looks up the record in PCCreacionCorredor whose CrearCorredorId matches the input and, when one
 * exists, returns it in an SdtSDTCreacionCorredor together with its rows from
 * PCCreacionCorredorSistema and PCCreacionCorredorDocumento. When no such record exists, it
 * inserts the header row, one system row named "SOF", one named "SC3" and one document row per
 * entry of the supplied file collection, then commits. The execute, executeUdp and executeSubmit
 * entries copy their inputs into instance fields and call initialize, which builds the row buffers
 * and the provider whose cursors 0 to 8 are defined in prcguardarcreacioncorredor__default, before
 * executePrivate runs. The S111 and S121 subroutines compute each child id as the stored maximum
 * for the same CrearCorredorId plus one. Each insert updates context.Gx_err and Gx_emsg from its
 * cursor status.
 */
using System;
using GeneXus.Utils;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;

namespace GeneXus.Programs {
   /// <summary>
   /// Procedure object whose fields carry state between executePrivate, S111 and S121 instead of
   /// passing parameters: inputs, the values of the row currently read or written (each n-field
   /// beside a value holds that column's null flag), the next child ids and the result object.
   /// </summary>
   public class prcguardarcreacioncorredor : GXProcedure
   {
      /// <summary>
      /// Standalone constructor: creates its own GxContext, loads the data stores and fetches the
      /// three used here, and sets IsMain so that cleanup later closes the connections this
      /// instance opened. It also sets the default theme on the new context.
      /// </summary>
      public prcguardarcreacioncorredor( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsSC3 = context.GetDataStore("SC3") ;
         dsSOF = context.GetDataStore("SOF") ;
         dsDefault = context.GetDataStore("Default") ;
         IsMain = true;
         context.SetDefaultTheme("WorkWithPlusTheme");
      }

      /// <summary>
      /// Constructor for running inside a caller's context: the context and its connections are
      /// shared, so IsMain is false and cleanup leaves the connections open for the caller.
      /// </summary>
      public prcguardarcreacioncorredor( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsSC3 = context.GetDataStore("SC3") ;
         dsSOF = context.GetDataStore("SOF") ;
         dsDefault = context.GetDataStore("Default") ;
      }

      /// <summary>
      /// Does nothing; connections are handled in cleanup.
      /// </summary>
      public void release( )
      {
      }

      /// <summary>
      /// Synchronous entry point: copies every argument into its field, runs the find-or-create
      /// logic and returns the result object through the out parameter.
      /// </summary>
      public void execute( long aP0_CrearCorredorId ,
                           string aP1_CreacionCorredorCorreo ,
                           bool aP2_CreacionCorredorManual ,
                           long aP3_CreacionCorredorTicketId ,
                           bool aP4_SOFCreacionCorredorSistemaExiste ,
                           bool aP5_SOFCreacionCorredorSistemaCreacion ,
                           DateTime aP6_SOFCreacionCorredorSistemaFechaCreacion ,
                           bool aP7_SC3CreacionCorredorSistemaExiste ,
                           bool aP8_SC3CreacionCorredorSistemaCreacion ,
                           DateTime aP9_SC3CreacionCorredorSistemaFechaCreacion ,
                           GXBaseCollection<SdtSDTFile_SDTFileItem> aP10_SDTFile ,
                           out SdtSDTCreacionCorredor aP11_SDTCreacionCorredor )
      {
         this.AV8CrearCorredorId = aP0_CrearCorredorId;
         this.AV12CreacionCorredorCorreo = aP1_CreacionCorredorCorreo;
         this.AV13CreacionCorredorManual = aP2_CreacionCorredorManual;
         this.AV14CreacionCorredorTicketId = aP3_CreacionCorredorTicketId;
         this.AV24SOFCreacionCorredorSistemaExiste = aP4_SOFCreacionCorredorSistemaExiste;
         this.AV25SOFCreacionCorredorSistemaCreacion = aP5_SOFCreacionCorredorSistemaCreacion;
         this.AV23SOFCreacionCorredorSistemaFechaCreacion = aP6_SOFCreacionCorredorSistemaFechaCreacion;
         this.AV26SC3CreacionCorredorSistemaExiste = aP7_SC3CreacionCorredorSistemaExiste;
         this.AV27SC3CreacionCorredorSistemaCreacion = aP8_SC3CreacionCorredorSistemaCreacion;
         this.AV28SC3CreacionCorredorSistemaFechaCreacion = aP9_SC3CreacionCorredorSistemaFechaCreacion;
         this.AV15SDTFile = aP10_SDTFile;
         // A fresh result object is made per call because executePrivate only appends to its
         // Sistema and Documento lists, so rows from an earlier call on the same instance would
         // otherwise remain.
         this.AV9SDTCreacionCorredor = new SdtSDTCreacionCorredor(context) ;
         // Must run before executePrivate: it creates pr_default and the one-element buffers that
         // the cursors fill.
         initialize();
         executePrivate();
         // After the lookup branch this holds the stored header, systems and documents; after the
         // insert branch it is still the empty object created above, because that branch never
         // writes to it.
         aP11_SDTCreacionCorredor=this.AV9SDTCreacionCorredor;
      }

      /// <summary>
      /// Same work as execute, but returns the result object instead of using an out parameter; the
      /// out value goes to the private field aP11_SDTCreacionCorredor, which refers to the same
      /// object as AV9SDTCreacionCorredor.
      /// </summary>
      public SdtSDTCreacionCorredor executeUdp( long aP0_CrearCorredorId ,
                                                string aP1_CreacionCorredorCorreo ,
                                                bool aP2_CreacionCorredorManual ,
                                                long aP3_CreacionCorredorTicketId ,
                                                bool aP4_SOFCreacionCorredorSistemaExiste ,
                                                bool aP5_SOFCreacionCorredorSistemaCreacion ,
                                                DateTime aP6_SOFCreacionCorredorSistemaFechaCreacion ,
                                                bool aP7_SC3CreacionCorredorSistemaExiste ,
                                                bool aP8_SC3CreacionCorredorSistemaCreacion ,
                                                DateTime aP9_SC3CreacionCorredorSistemaFechaCreacion ,
                                                GXBaseCollection<SdtSDTFile_SDTFileItem> aP10_SDTFile )
      {
         execute(aP0_CrearCorredorId, aP1_CreacionCorredorCorreo, aP2_CreacionCorredorManual, aP3_CreacionCorredorTicketId, aP4_SOFCreacionCorredorSistemaExiste, aP5_SOFCreacionCorredorSistemaCreacion, aP6_SOFCreacionCorredorSistemaFechaCreacion, aP7_SC3CreacionCorredorSistemaExiste, aP8_SC3CreacionCorredorSistemaCreacion, aP9_SC3CreacionCorredorSistemaFechaCreacion, aP10_SDTFile, out aP11_SDTCreacionCorredor);
         return AV9SDTCreacionCorredor ;
      }

      /// <summary>
      /// Asynchronous entry point: builds a second instance with its own context (IsMain true),
      /// copies the arguments into its fields and queues its executePrivate on the thread pool,
      /// returning without waiting for the database work.
      /// </summary>
      public void executeSubmit( long aP0_CrearCorredorId ,
                                 string aP1_CreacionCorredorCorreo ,
                                 bool aP2_CreacionCorredorManual ,
                                 long aP3_CreacionCorredorTicketId ,
                                 bool aP4_SOFCreacionCorredorSistemaExiste ,
                                 bool aP5_SOFCreacionCorredorSistemaCreacion ,
                                 DateTime aP6_SOFCreacionCorredorSistemaFechaCreacion ,
                                 bool aP7_SC3CreacionCorredorSistemaExiste ,
                                 bool aP8_SC3CreacionCorredorSistemaCreacion ,
                                 DateTime aP9_SC3CreacionCorredorSistemaFechaCreacion ,
                                 GXBaseCollection<SdtSDTFile_SDTFileItem> aP10_SDTFile ,
                                 out SdtSDTCreacionCorredor aP11_SDTCreacionCorredor )
      {
         prcguardarcreacioncorredor executor = new prcguardarcreacioncorredor();
         executor.AV8CrearCorredorId = aP0_CrearCorredorId;
         executor.AV12CreacionCorredorCorreo = aP1_CreacionCorredorCorreo;
         executor.AV13CreacionCorredorManual = aP2_CreacionCorredorManual;
         executor.AV14CreacionCorredorTicketId = aP3_CreacionCorredorTicketId;
         executor.AV24SOFCreacionCorredorSistemaExiste = aP4_SOFCreacionCorredorSistemaExiste;
         executor.AV25SOFCreacionCorredorSistemaCreacion = aP5_SOFCreacionCorredorSistemaCreacion;
         executor.AV23SOFCreacionCorredorSistemaFechaCreacion = aP6_SOFCreacionCorredorSistemaFechaCreacion;
         executor.AV26SC3CreacionCorredorSistemaExiste = aP7_SC3CreacionCorredorSistemaExiste;
         executor.AV27SC3CreacionCorredorSistemaCreacion = aP8_SC3CreacionCorredorSistemaCreacion;
         executor.AV28SC3CreacionCorredorSistemaFechaCreacion = aP9_SC3CreacionCorredorSistemaFechaCreacion;
         executor.AV15SDTFile = aP10_SDTFile;
         executor.AV9SDTCreacionCorredor = new SdtSDTCreacionCorredor(context) ;
         executor.context.SetSubmitInitialConfig(context);
         // initialize runs on the new instance so that its buffers and pr_default are bound to
         // that instance's context, not to this one's.
         executor.initialize();
         // The executor is passed as the state object and cast back in executePrivateCatch, so the
         // background run reads and writes only the executor's fields.
         System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),executor);
         aP11_SDTCreacionCorredor=this.AV9SDTCreacionCorredor;
      }

      /// <summary>
      /// Thread-pool callback: runs executePrivate on the instance passed as state; any exception
      /// is written to the event log under a fixed source label and then rethrown with "throw;",
      /// which keeps the original stack trace.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((prcguardarcreacioncorredor)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("Upgrades for Test", e);
            throw ;
         }
      }

      /// <summary>
      /// Find-or-create body. The outer loop over cursor 0 reads matching header rows, and for each
      /// one the nested cursors 1 and 2 append its system and document rows to the result. Only
      /// when that loop read no row does the insert branch run. Every exit, including the early
      /// returns, goes through cleanup.
      /// </summary>
      private void executePrivate( )
      {
         // Acts as a found flag: it is set to 1 on the first header row read and stays 0 when
         // nothing matches, and 0 is what selects the insert branch below.
         AV31GXLvl1 = 0;
         /* Using cursor P006E2 */
         pr_default.execute(0, new Object[] {AV8CrearCorredorId});
         // Repeats until the status of cursor 0 becomes 101 after execute or readNext; when no row
         // matches the input id, the body never runs.
         while ( (pr_default.getStatus(0) != 101) )
         {
            // Copies the values that getResults case 0 placed in the one-element P006E2 buffers
            // into the row fields; each n-field receives the wasNull flag of the column before it.
            A310CrearCorredorId = P006E2_A310CrearCorredorId[0];
            A311CreacionCorredorFecha = P006E2_A311CreacionCorredorFecha[0];
            n311CreacionCorredorFecha = P006E2_n311CreacionCorredorFecha[0];
            A312CreacionCorredorCorreo = P006E2_A312CreacionCorredorCorreo[0];
            n312CreacionCorredorCorreo = P006E2_n312CreacionCorredorCorreo[0];
            A313CreacionCorredorManual = P006E2_A313CreacionCorredorManual[0];
            n313CreacionCorredorManual = P006E2_n313CreacionCorredorManual[0];
            A315CreacionCorredorTicketId = P006E2_A315CreacionCorredorTicketId[0];
            n315CreacionCorredorTicketId = P006E2_n315CreacionCorredorTicketId[0];
            AV31GXLvl1 = 1;
            // Header values are assigned, not appended, so if several header rows matched, each
            // later row would overwrite these fields while the system and document lists kept
            // growing.
            AV9SDTCreacionCorredor.gxTpr_Crearcorredorid = A310CrearCorredorId;
            AV9SDTCreacionCorredor.gxTpr_Creacioncorredorfecha = A311CreacionCorredorFecha;
            AV9SDTCreacionCorredor.gxTpr_Creacioncorredorcorreo = A312CreacionCorredorCorreo;
            AV9SDTCreacionCorredor.gxTpr_Creacioncorredormanual = A313CreacionCorredorManual;
            AV9SDTCreacionCorredor.gxTpr_Creacioncorredorticketid = A315CreacionCorredorTicketId;
            /* Using cursor P006E3 */
            pr_default.execute(1, new Object[] {A310CrearCorredorId});
            // Inner loop over the system rows that share this header's CrearCorredorId; it ends
            // when the status of cursor 1 becomes 101.
            while ( (pr_default.getStatus(1) != 101) )
            {
               A320CreacionCorredorSistemaId = P006E3_A320CreacionCorredorSistemaId[0];
               A321CreacionCorredorSistemaNombre = P006E3_A321CreacionCorredorSistemaNombre[0];
               n321CreacionCorredorSistemaNombre = P006E3_n321CreacionCorredorSistemaNombre[0];
               A322CreacionCorredorSistemaExiste = P006E3_A322CreacionCorredorSistemaExiste[0];
               n322CreacionCorredorSistemaExiste = P006E3_n322CreacionCorredorSistemaExiste[0];
               A323CreacionCorredorSistemaCreacion = P006E3_A323CreacionCorredorSistemaCreacion[0];
               n323CreacionCorredorSistemaCreacion = P006E3_n323CreacionCorredorSistemaCreacion[0];
               A324CreacionCorredorSistemaFechaCreacion = P006E3_A324CreacionCorredorSistemaFechaCreacion[0];
               n324CreacionCorredorSistemaFechaCreacion = P006E3_n324CreacionCorredorSistemaFechaCreacion[0];
               // Each system row becomes a new SistemaItem built from the copied fields and
               // appended to the result's Sistema list, in the order the cursor returns the rows.
               AV10SDTCreacionCorredorSistema = new SdtSDTCreacionCorredor_SistemaItem(context);
               AV10SDTCreacionCorredorSistema.gxTpr_Creacioncorredorsistemaid = A320CreacionCorredorSistemaId;
               AV10SDTCreacionCorredorSistema.gxTpr_Creacioncorredorsistemanombre = A321CreacionCorredorSistemaNombre;
               AV10SDTCreacionCorredorSistema.gxTpr_Creacioncorredorsistemaexiste = A322CreacionCorredorSistemaExiste;
               AV10SDTCreacionCorredorSistema.gxTpr_Creacioncorredorsistemacreacion = A323CreacionCorredorSistemaCreacion;
               AV10SDTCreacionCorredorSistema.gxTpr_Creacioncorredorsistemafechacreacion = A324CreacionCorredorSistemaFechaCreacion;
               AV9SDTCreacionCorredor.gxTpr_Sistema.Add(AV10SDTCreacionCorredorSistema, 0);
               pr_default.readNext(1);
            }
            // Cursor 1 is closed before cursor 2 opens and before cursor 0 advances, so the nested
            // reads stay within the current header row.
            pr_default.close(1);
            /* Using cursor P006E4 */
            pr_default.execute(2, new Object[] {A310CrearCorredorId});
            // Same pattern for PCCreacionCorredorDocumento: cursor 2 is filled through getResults
            // case 2 and each row becomes a DocumentoItem in the result's Documento list.
            while ( (pr_default.getStatus(2) != 101) )
            {
               A316CreacionCorredorDocumentoId = P006E4_A316CreacionCorredorDocumentoId[0];
               A317CreacionCorredorDocumentoTipo = P006E4_A317CreacionCorredorDocumentoTipo[0];
               n317CreacionCorredorDocumentoTipo = P006E4_n317CreacionCorredorDocumentoTipo[0];
               A318CreacionCorredorDocumentoRuta = P006E4_A318CreacionCorredorDocumentoRuta[0];
               n318CreacionCorredorDocumentoRuta = P006E4_n318CreacionCorredorDocumentoRuta[0];
               A319CreacionCorredorDocumentoS3 = P006E4_A319CreacionCorredorDocumentoS3[0];
               n319CreacionCorredorDocumentoS3 = P006E4_n319CreacionCorredorDocumentoS3[0];
               AV11SDTCreacionCorredorDoc = new SdtSDTCreacionCorredor_DocumentoItem(context);
               AV11SDTCreacionCorredorDoc.gxTpr_Creacioncorredordocumentoid = A316CreacionCorredorDocumentoId;
               AV11SDTCreacionCorredorDoc.gxTpr_Creacioncorredordocumentotipo = A317CreacionCorredorDocumentoTipo;
               AV11SDTCreacionCorredorDoc.gxTpr_Creacioncorredordocumentoruta = A318CreacionCorredorDocumentoRuta;
               AV11SDTCreacionCorredorDoc.gxTpr_Creacioncorredordocumentos3 = A319CreacionCorredorDocumentoS3;
               AV9SDTCreacionCorredor.gxTpr_Documento.Add(AV11SDTCreacionCorredorDoc, 0);
               pr_default.readNext(2);
            }
            pr_default.close(2);
            // The header cursor advances only after both child cursors are closed.
            pr_default.readNext(0);
         }
         pr_default.close(0);
         // Insert branch. It runs only when the lookup found nothing, so a second call with the
         // same id returns the stored data instead of writing a second header.
         if ( AV31GXLvl1 == 0 )
         {
            /*
               INSERT RECORD ON TABLE PCCreacionCorredor

            */
            A310CrearCorredorId = AV8CrearCorredorId;
            // The creation time comes from DateTimeUtil.NowMS at insert time, not from any
            // argument. Each n-flag set to false below makes the insert write the value rather
            // than NULL.
            A311CreacionCorredorFecha = DateTimeUtil.NowMS( context);
            n311CreacionCorredorFecha = false;
            A312CreacionCorredorCorreo = AV12CreacionCorredorCorreo;
            n312CreacionCorredorCorreo = false;
            A313CreacionCorredorManual = AV13CreacionCorredorManual;
            n313CreacionCorredorManual = false;
            A315CreacionCorredorTicketId = AV14CreacionCorredorTicketId;
            n315CreacionCorredorTicketId = false;
            /* Using cursor P006E5 */
            pr_default.execute(3, new Object[] {A310CrearCorredorId, n311CreacionCorredorFecha, A311CreacionCorredorFecha, n312CreacionCorredorCorreo, A312CreacionCorredorCorreo, n313CreacionCorredorManual, A313CreacionCorredorManual, n315CreacionCorredorTicketId, A315CreacionCorredorTicketId});
            // Cursor 3 (P006E5) ran the header INSERT. Its argument array passes each nullable
            // column as a null flag followed by the value, which lines up with the doubled ParDef
            // entries of prmP006E5.
            pr_default.close(3);
            // Records PCCreacionCorredor as updated in the default store's smart cache provider
            // after the write.
            dsDefault.SmartCacheProvider.SetUpdated("PCCreacionCorredor");
            // A status of 1 from the insert sets Gx_err to 1 and Gx_emsg to the text looked up by
            // the key GXM_noupdate; any other status resets both. Each later insert repeats this,
            // so after the run they reflect only the last insert.
            if ( (pr_default.getStatus(3) == 1) )
            {
               context.Gx_err = 1;
               Gx_emsg = (string)(context.GetMessage( "GXM_noupdate", ""));
            }
            else
            {
               context.Gx_err = 0;
               Gx_emsg = "";
            }
            // The system name is stored here and read by the insert that follows S111.
            AV22CreacionCorredorSistemaNombre = "SOF";
            // Example: when no system row exists yet for this id, S111 yields 0 + 0 + 1 = 1 for
            // SOF, and the second call below sees that row and yields 2 for SC3.
            S111 ();
            // Leaves through cleanup, without reaching the commit, when returnInSub is set after
            // the subroutine.
            if ( returnInSub )
            {
               cleanup();
               return  ;
            }
            /*
               INSERT RECORD ON TABLE PCCreacionCorredorSistema

            */
            A320CreacionCorredorSistemaId = AV21CreacionCorredorSistemaId;
            // The SOF row takes its existence flag, creation flag and creation date from the aP4
            // to aP6 arguments; cursor 4 (P006E6) inserts it with the same flag-and-value argument
            // layout as the header.
            A321CreacionCorredorSistemaNombre = AV22CreacionCorredorSistemaNombre;
            n321CreacionCorredorSistemaNombre = false;
            A322CreacionCorredorSistemaExiste = AV24SOFCreacionCorredorSistemaExiste;
            n322CreacionCorredorSistemaExiste = false;
            A323CreacionCorredorSistemaCreacion = AV25SOFCreacionCorredorSistemaCreacion;
            n323CreacionCorredorSistemaCreacion = false;
            A324CreacionCorredorSistemaFechaCreacion = AV23SOFCreacionCorredorSistemaFechaCreacion;
            n324CreacionCorredorSistemaFechaCreacion = false;
            /* Using cursor P006E6 */
            pr_default.execute(4, new Object[] {A310CrearCorredorId, A320CreacionCorredorSistemaId, n321CreacionCorredorSistemaNombre, A321CreacionCorredorSistemaNombre, n322CreacionCorredorSistemaExiste, A322CreacionCorredorSistemaExiste, n323CreacionCorredorSistemaCreacion, A323CreacionCorredorSistemaCreacion, n324CreacionCorredorSistemaFechaCreacion, A324CreacionCorredorSistemaFechaCreacion});
            pr_default.close(4);
            // Same smart-cache update as for the header, now for the system table.
            dsDefault.SmartCacheProvider.SetUpdated("PCCreacionCorredorSistema");
            // Same status handling as after the header insert, applied to cursor 4.
            if ( (pr_default.getStatus(4) == 1) )
            {
               context.Gx_err = 1;
               Gx_emsg = (string)(context.GetMessage( "GXM_noupdate", ""));
            }
            else
            {
               context.Gx_err = 0;
               Gx_emsg = "";
            }
            // The second system row reuses the same fields. S111 has to run again because its id
            // must follow the SOF row inserted just above.
            AV22CreacionCorredorSistemaNombre = "SC3";
            S111 ();
            if ( returnInSub )
            {
               cleanup();
               return  ;
            }
            /*
               INSERT RECORD ON TABLE PCCreacionCorredorSistema

            */
            A320CreacionCorredorSistemaId = AV21CreacionCorredorSistemaId;
            // The SC3 row takes its values from the aP7 to aP9 arguments and is written through
            // cursor 5 (P006E7), which has the same SQL as cursor 4.
            A321CreacionCorredorSistemaNombre = AV22CreacionCorredorSistemaNombre;
            n321CreacionCorredorSistemaNombre = false;
            A322CreacionCorredorSistemaExiste = AV26SC3CreacionCorredorSistemaExiste;
            n322CreacionCorredorSistemaExiste = false;
            A323CreacionCorredorSistemaCreacion = AV27SC3CreacionCorredorSistemaCreacion;
            n323CreacionCorredorSistemaCreacion = false;
            A324CreacionCorredorSistemaFechaCreacion = AV28SC3CreacionCorredorSistemaFechaCreacion;
            n324CreacionCorredorSistemaFechaCreacion = false;
            /* Using cursor P006E7 */
            pr_default.execute(5, new Object[] {A310CrearCorredorId, A320CreacionCorredorSistemaId, n321CreacionCorredorSistemaNombre, A321CreacionCorredorSistemaNombre, n322CreacionCorredorSistemaExiste, A322CreacionCorredorSistemaExiste, n323CreacionCorredorSistemaCreacion, A323CreacionCorredorSistemaCreacion, n324CreacionCorredorSistemaFechaCreacion, A324CreacionCorredorSistemaFechaCreacion});
            pr_default.close(5);
            // Marks the system table as updated again after the second insert.
            dsDefault.SmartCacheProvider.SetUpdated("PCCreacionCorredorSistema");
            // Status handling for cursor 5, as for the earlier inserts.
            if ( (pr_default.getStatus(5) == 1) )
            {
               context.Gx_err = 1;
               Gx_emsg = (string)(context.GetMessage( "GXM_noupdate", ""));
            }
            else
            {
               context.Gx_err = 0;
               Gx_emsg = "";
            }
            // Walks the file collection with a 1-based index. An empty collection inserts no
            // document rows but still reaches the commit below.
            AV34GXV1 = 1;
            while ( AV34GXV1 <= AV15SDTFile.Count )
            {
               // Casts the current entry to SdtSDTFile_SDTFileItem; its Tipo, Name and S3 values
               // fill the document row.
               AV16item = ((SdtSDTFile_SDTFileItem)AV15SDTFile.Item(AV34GXV1));
               // S121 reads the maximum document id again before every insert, so ids rise by one
               // per file. Example: with no stored documents and three files, the rows get ids 1,
               // 2 and 3.
               S121 ();
               if ( returnInSub )
               {
                  cleanup();
                  return  ;
               }
               /*
                  INSERT RECORD ON TABLE PCCreacionCorredorDocumento

               */
               A316CreacionCorredorDocumentoId = AV20CreacionCorredorDocumentoId;
               // The file's Name is written to the CreacionCorredorDocumentoRuta column, which
               // prmP006E8 declares as VarChar of 100, and its Tipo to a VarChar of 10.
               AV17CreacionCorredorDocumentoTipo = AV16item.gxTpr_Tipo;
               A317CreacionCorredorDocumentoTipo = AV17CreacionCorredorDocumentoTipo;
               n317CreacionCorredorDocumentoTipo = false;
               A318CreacionCorredorDocumentoRuta = AV16item.gxTpr_Name;
               n318CreacionCorredorDocumentoRuta = false;
               A319CreacionCorredorDocumentoS3 = AV16item.gxTpr_S3;
               n319CreacionCorredorDocumentoS3 = false;
               /* Using cursor P006E8 */
               pr_default.execute(6, new Object[] {A310CrearCorredorId, A316CreacionCorredorDocumentoId, n317CreacionCorredorDocumentoTipo, A317CreacionCorredorDocumentoTipo, n318CreacionCorredorDocumentoRuta, A318CreacionCorredorDocumentoRuta, n319CreacionCorredorDocumentoS3, A319CreacionCorredorDocumentoS3});
               pr_default.close(6);
               // Marks the document table as updated after each document insert.
               dsDefault.SmartCacheProvider.SetUpdated("PCCreacionCorredorDocumento");
               // Status handling for cursor 6, repeated once per file.
               if ( (pr_default.getStatus(6) == 1) )
               {
                  context.Gx_err = 1;
                  Gx_emsg = (string)(context.GetMessage( "GXM_noupdate", ""));
               }
               else
               {
                  context.Gx_err = 0;
                  Gx_emsg = "";
               }
               // Advances to the next file; the loop ends once the index passes Count.
               AV34GXV1 = (int)(AV34GXV1+1);
            }
            // Commits all rows of the insert branch together under this procedure's name; the
            // lookup branch writes nothing and commits nothing.
            context.CommitDataStores("prcguardarcreacioncorredor", pr_default);
         }
         // Both branches end here: cursors, connections when IsMain, then exitApplication.
         cleanup();
      }

      /// <summary>
      /// Sets AV21CreacionCorredorSistemaId to one more than the largest system id stored for the
      /// input CrearCorredorId. Cursor 7 (P006E9) returns a single value, 0 through COALESCE when
      /// no row exists. The query also sees rows inserted earlier in this run, which is why SOF and
      /// SC3 get different ids.
      /// </summary>
      protected void S111( )
      {
         // Reset so that the two additions below start from zero on each call.
         AV21CreacionCorredorSistemaId = 0;
         /* Using cursor P006E9 */
         pr_default.execute(7, new Object[] {AV8CrearCorredorId});
         // Takes the single aggregate value from the buffer filled by getResults case 7; the
         // cursor is closed right after.
         cV21CreacionCorredorSistemaId = P006E9_AV21CreacionCorredorSistemaId[0];
         pr_default.close(7);
         // Example: with stored ids 1 and 2 the maximum is 2, so the id becomes 0 + 2 and then 2 +
         // 1 = 3.
         AV21CreacionCorredorSistemaId = (long)(AV21CreacionCorredorSistemaId+cV21CreacionCorredorSistemaId);
         AV21CreacionCorredorSistemaId = (long)(AV21CreacionCorredorSistemaId+1);
      }

      /// <summary>
      /// Same calculation for documents: one more than the largest CreacionCorredorDocumentoId
      /// stored for the input id, read through cursor 8 (P006E10), 1 when none exist.
      /// </summary>
      protected void S121( )
      {
         AV20CreacionCorredorDocumentoId = 0;
         /* Using cursor P006E10 */
         pr_default.execute(8, new Object[] {AV8CrearCorredorId});
         // Single value from getResults case 8, 0 when the table holds no document for this id.
         cV20CreacionCorredorDocumentoId = P006E10_AV20CreacionCorredorDocumentoId[0];
         pr_default.close(8);
         // Example: with no documents stored the result is 0 + 0 + 1 = 1.
         AV20CreacionCorredorDocumentoId = (long)(AV20CreacionCorredorDocumentoId+cV20CreacionCorredorDocumentoId);
         AV20CreacionCorredorDocumentoId = (long)(AV20CreacionCorredorDocumentoId+1);
      }

      /// <summary>
      /// Shared exit used by every return path of executePrivate.
      /// </summary>
      public override void cleanup( )
      {
         CloseOpenCursors();
         // Only an instance that created its own context (parameterless constructor or
         // executeSubmit) closes the connections; one that shares a caller's context leaves them
         // open for the caller.
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      /// <summary>
      /// Empty: every cursor used in executePrivate and the subroutines is closed right after its
      /// last read or write.
      /// </summary>
      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Creates the one-element arrays used as row buffers, resets the row and work fields, and
      /// builds the three DataStoreProviders. Must run before any cursor is executed.
      /// </summary>
      public override void initialize( )
      {
         // Buffers for cursor 0. Their order must match the buf indexes written in getResults case
         // 0.
         P006E2_A310CrearCorredorId = new long[1] ;
         P006E2_A311CreacionCorredorFecha = new DateTime[] {DateTime.MinValue} ;
         P006E2_n311CreacionCorredorFecha = new bool[] {false} ;
         P006E2_A312CreacionCorredorCorreo = new string[] {""} ;
         P006E2_n312CreacionCorredorCorreo = new bool[] {false} ;
         P006E2_A313CreacionCorredorManual = new bool[] {false} ;
         P006E2_n313CreacionCorredorManual = new bool[] {false} ;
         P006E2_A315CreacionCorredorTicketId = new long[1] ;
         P006E2_n315CreacionCorredorTicketId = new bool[] {false} ;
         A311CreacionCorredorFecha = (DateTime)(DateTime.MinValue);
         A312CreacionCorredorCorreo = "";
         // Buffers for cursor 1, in the order of getResults case 1.
         P006E3_A310CrearCorredorId = new long[1] ;
         P006E3_A320CreacionCorredorSistemaId = new long[1] ;
         P006E3_A321CreacionCorredorSistemaNombre = new string[] {""} ;
         P006E3_n321CreacionCorredorSistemaNombre = new bool[] {false} ;
         P006E3_A322CreacionCorredorSistemaExiste = new bool[] {false} ;
         P006E3_n322CreacionCorredorSistemaExiste = new bool[] {false} ;
         P006E3_A323CreacionCorredorSistemaCreacion = new bool[] {false} ;
         P006E3_n323CreacionCorredorSistemaCreacion = new bool[] {false} ;
         P006E3_A324CreacionCorredorSistemaFechaCreacion = new DateTime[] {DateTime.MinValue} ;
         P006E3_n324CreacionCorredorSistemaFechaCreacion = new bool[] {false} ;
         A321CreacionCorredorSistemaNombre = "";
         A324CreacionCorredorSistemaFechaCreacion = (DateTime)(DateTime.MinValue);
         // Placeholder items; the loops in executePrivate create a new item for every row read.
         AV10SDTCreacionCorredorSistema = new SdtSDTCreacionCorredor_SistemaItem(context);
         // Buffers for cursor 2, in the order of getResults case 2.
         P006E4_A310CrearCorredorId = new long[1] ;
         P006E4_A316CreacionCorredorDocumentoId = new long[1] ;
         P006E4_A317CreacionCorredorDocumentoTipo = new string[] {""} ;
         P006E4_n317CreacionCorredorDocumentoTipo = new bool[] {false} ;
         P006E4_A318CreacionCorredorDocumentoRuta = new string[] {""} ;
         P006E4_n318CreacionCorredorDocumentoRuta = new bool[] {false} ;
         P006E4_A319CreacionCorredorDocumentoS3 = new bool[] {false} ;
         P006E4_n319CreacionCorredorDocumentoS3 = new bool[] {false} ;
         A317CreacionCorredorDocumentoTipo = "";
         A318CreacionCorredorDocumentoRuta = "";
         AV11SDTCreacionCorredorDoc = new SdtSDTCreacionCorredor_DocumentoItem(context);
         Gx_emsg = "";
         AV22CreacionCorredorSistemaNombre = "";
         AV16item = new SdtSDTFile_SDTFileItem(context);
         AV17CreacionCorredorDocumentoTipo = "";
         // Buffers for the single aggregate values of cursors 7 and 8.
         P006E9_AV21CreacionCorredorSistemaId = new long[1] ;
         P006E10_AV20CreacionCorredorDocumentoId = new long[1] ;
         // The SC3 and SOF providers are built from helpers whose getCursors returns an empty
         // array, so they receive no buffer sets.
         pr_sc3 = new DataStoreProvider(context, new prcguardarcreacioncorredor__sc3(),
            new Object[][] {
            }
         );
         pr_sof = new DataStoreProvider(context, new prcguardarcreacioncorredor__sof(),
            new Object[][] {
            }
         );
         // The position in this outer array equals the cursor number passed to pr_default.execute:
         // 0 to 2 are the lookups, 3 to 6 the inserts with empty buffer sets because they return
         // no rows, and 7 and 8 the MAX queries.
         pr_default = new DataStoreProvider(context, new prcguardarcreacioncorredor__default(),
            new Object[][] {
                new Object[] {
               P006E2_A310CrearCorredorId, P006E2_A311CreacionCorredorFecha, P006E2_n311CreacionCorredorFecha, P006E2_A312CreacionCorredorCorreo, P006E2_n312CreacionCorredorCorreo, P006E2_A313CreacionCorredorManual, P006E2_n313CreacionCorredorManual, P006E2_A315CreacionCorredorTicketId, P006E2_n315CreacionCorredorTicketId
               }
               , new Object[] {
               P006E3_A310CrearCorredorId, P006E3_A320CreacionCorredorSistemaId, P006E3_A321CreacionCorredorSistemaNombre, P006E3_n321CreacionCorredorSistemaNombre, P006E3_A322CreacionCorredorSistemaExiste, P006E3_n322CreacionCorredorSistemaExiste, P006E3_A323CreacionCorredorSistemaCreacion, P006E3_n323CreacionCorredorSistemaCreacion, P006E3_A324CreacionCorredorSistemaFechaCreacion, P006E3_n324CreacionCorredorSistemaFechaCreacion
               }
               , new Object[] {
               P006E4_A310CrearCorredorId, P006E4_A316CreacionCorredorDocumentoId, P006E4_A317CreacionCorredorDocumentoTipo, P006E4_n317CreacionCorredorDocumentoTipo, P006E4_A318CreacionCorredorDocumentoRuta, P006E4_n318CreacionCorredorDocumentoRuta, P006E4_A319CreacionCorredorDocumentoS3, P006E4_n319CreacionCorredorDocumentoS3
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               P006E9_AV21CreacionCorredorSistemaId
               }
               , new Object[] {
               P006E10_AV20CreacionCorredorDocumentoId
               }
            }
         );
         // Starts with no error recorded; the inserts in executePrivate update it.
         context.Gx_err = 0;
      }

      /// <summary>
      /// Found flag of the lookup, 0 or 1.
      /// </summary>
      private short AV31GXLvl1 ;
      /// <summary>
      /// 1-based position in AV15SDTFile during the document loop.
      /// </summary>
      private int AV34GXV1 ;
      /// <summary>
      /// Input key; it filters cursor 0 and both MAX queries.
      /// </summary>
      private long AV8CrearCorredorId ;
      private long AV14CreacionCorredorTicketId ;
      /// <summary>
      /// Key of the current row; it is copied into every insert, so all child rows share the
      /// header's id.
      /// </summary>
      private long A310CrearCorredorId ;
      private long A315CreacionCorredorTicketId ;
      private long A320CreacionCorredorSistemaId ;
      private long A316CreacionCorredorDocumentoId ;
      /// <summary>
      /// Next system id, set by S111 and read by the system inserts.
      /// </summary>
      private long AV21CreacionCorredorSistemaId ;
      /// <summary>
      /// Next document id, set by S121 and read by each document insert.
      /// </summary>
      private long AV20CreacionCorredorDocumentoId ;
      /// <summary>
      /// Raw maximum returned by cursor 7, before adding one.
      /// </summary>
      private long cV21CreacionCorredorSistemaId ;
      /// <summary>
      /// Raw maximum returned by cursor 8, before adding one.
      /// </summary>
      private long cV20CreacionCorredorDocumentoId ;
      /// <summary>
      /// Message set next to context.Gx_err after each insert: empty on success, the GXM_noupdate
      /// text when the status is 1.
      /// </summary>
      private string Gx_emsg ;
      private DateTime AV23SOFCreacionCorredorSistemaFechaCreacion ;
      private DateTime AV28SC3CreacionCorredorSistemaFechaCreacion ;
      private DateTime A311CreacionCorredorFecha ;
      private DateTime A324CreacionCorredorSistemaFechaCreacion ;
      private bool AV13CreacionCorredorManual ;
      private bool AV24SOFCreacionCorredorSistemaExiste ;
      private bool AV25SOFCreacionCorredorSistemaCreacion ;
      private bool AV26SC3CreacionCorredorSistemaExiste ;
      private bool AV27SC3CreacionCorredorSistemaCreacion ;
      /// <summary>
      /// Null flags: filled from wasNull when reading, and set to false before inserts so that the
      /// values are written.
      /// </summary>
      private bool n311CreacionCorredorFecha ;
      private bool n312CreacionCorredorCorreo ;
      private bool A313CreacionCorredorManual ;
      private bool n313CreacionCorredorManual ;
      private bool n315CreacionCorredorTicketId ;
      private bool n321CreacionCorredorSistemaNombre ;
      private bool A322CreacionCorredorSistemaExiste ;
      private bool n322CreacionCorredorSistemaExiste ;
      private bool A323CreacionCorredorSistemaCreacion ;
      private bool n323CreacionCorredorSistemaCreacion ;
      private bool n324CreacionCorredorSistemaFechaCreacion ;
      private bool n317CreacionCorredorDocumentoTipo ;
      private bool n318CreacionCorredorDocumentoRuta ;
      private bool A319CreacionCorredorDocumentoS3 ;
      private bool n319CreacionCorredorDocumentoS3 ;
      /// <summary>
      /// Tested after every S111 and S121 call to decide whether executePrivate returns early.
      /// </summary>
      private bool returnInSub ;
      private string AV12CreacionCorredorCorreo ;
      private string A312CreacionCorredorCorreo ;
      private string A321CreacionCorredorSistemaNombre ;
      private string A317CreacionCorredorDocumentoTipo ;
      private string A318CreacionCorredorDocumentoRuta ;
      private string AV22CreacionCorredorSistemaNombre ;
      private string AV17CreacionCorredorDocumentoTipo ;
      /// <summary>
      /// Data store handles looked up by the constructors under the names SC3, SOF and Default.
      /// </summary>
      private IGxDataStore dsSC3 ;
      private IGxDataStore dsSOF ;
      private IGxDataStore dsDefault ;
      /// <summary>
      /// Provider for the default store. All nine cursors used by executePrivate and the
      /// subroutines go through it.
      /// </summary>
      private IDataStoreProvider pr_default ;
      /// <summary>
      /// One-element arrays that getResults fills for the current row of each cursor.
      /// </summary>
      private long[] P006E2_A310CrearCorredorId ;
      private DateTime[] P006E2_A311CreacionCorredorFecha ;
      private bool[] P006E2_n311CreacionCorredorFecha ;
      private string[] P006E2_A312CreacionCorredorCorreo ;
      private bool[] P006E2_n312CreacionCorredorCorreo ;
      private bool[] P006E2_A313CreacionCorredorManual ;
      private bool[] P006E2_n313CreacionCorredorManual ;
      private long[] P006E2_A315CreacionCorredorTicketId ;
      private bool[] P006E2_n315CreacionCorredorTicketId ;
      private long[] P006E3_A310CrearCorredorId ;
      private long[] P006E3_A320CreacionCorredorSistemaId ;
      private string[] P006E3_A321CreacionCorredorSistemaNombre ;
      private bool[] P006E3_n321CreacionCorredorSistemaNombre ;
      private bool[] P006E3_A322CreacionCorredorSistemaExiste ;
      private bool[] P006E3_n322CreacionCorredorSistemaExiste ;
      private bool[] P006E3_A323CreacionCorredorSistemaCreacion ;
      private bool[] P006E3_n323CreacionCorredorSistemaCreacion ;
      private DateTime[] P006E3_A324CreacionCorredorSistemaFechaCreacion ;
      private bool[] P006E3_n324CreacionCorredorSistemaFechaCreacion ;
      private long[] P006E4_A310CrearCorredorId ;
      private long[] P006E4_A316CreacionCorredorDocumentoId ;
      private string[] P006E4_A317CreacionCorredorDocumentoTipo ;
      private bool[] P006E4_n317CreacionCorredorDocumentoTipo ;
      private string[] P006E4_A318CreacionCorredorDocumentoRuta ;
      private bool[] P006E4_n318CreacionCorredorDocumentoRuta ;
      private bool[] P006E4_A319CreacionCorredorDocumentoS3 ;
      private bool[] P006E4_n319CreacionCorredorDocumentoS3 ;
      private long[] P006E9_AV21CreacionCorredorSistemaId ;
      private long[] P006E10_AV20CreacionCorredorDocumentoId ;
      /// <summary>
      /// Receives the out value in executeUdp; it refers to the same object as
      /// AV9SDTCreacionCorredor.
      /// </summary>
      private SdtSDTCreacionCorredor aP11_SDTCreacionCorredor ;
      private IDataStoreProvider pr_sc3 ;
      private IDataStoreProvider pr_sof ;
      /// <summary>
      /// File list supplied by the caller; each entry produces one document row in the insert
      /// branch.
      /// </summary>
      private GXBaseCollection<SdtSDTFile_SDTFileItem> AV15SDTFile ;
      /// <summary>
      /// Result object, created fresh by execute and filled only by the lookup branch.
      /// </summary>
      private SdtSDTCreacionCorredor AV9SDTCreacionCorredor ;
      private SdtSDTCreacionCorredor_SistemaItem AV10SDTCreacionCorredorSistema ;
      private SdtSDTCreacionCorredor_DocumentoItem AV11SDTCreacionCorredorDoc ;
      private SdtSDTFile_SDTFileItem AV16item ;
   }

   /// <summary>
   /// Holds the SQL and parameter definitions for the default store and copies the result columns
   /// into the procedure's buffers.
   /// </summary>
   public class prcguardarcreacioncorredor__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// The position in the returned array is the cursor number: ForEachCursor for the five
      /// SELECTs and UpdateCursor for the four INSERTs.
      /// </summary>
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
         ,new ForEachCursor(def[2])
         ,new UpdateCursor(def[3])
         ,new UpdateCursor(def[4])
         ,new UpdateCursor(def[5])
         ,new UpdateCursor(def[6])
         ,new ForEachCursor(def[7])
         ,new ForEachCursor(def[8])
       };
    }

    /// <summary>
    /// Static, so all instances share it, and it is rebuilt on every getCursors call.
    /// </summary>
    private static CursorDef[] def;
    private void cursorDefinitions( )
    {
       Object[] prmP006E2;
       // Lookup of the header by the input id.
       prmP006E2 = new Object[] {
       new ParDef("AV8CrearCorredorId",GXType.Int64,10,0)
       };
       Object[] prmP006E3;
       // Child lookups bind the header row's CrearCorredorId rather than the input field.
       prmP006E3 = new Object[] {
       new ParDef("CrearCorredorId",GXType.Int64,10,0)
       };
       Object[] prmP006E4;
       prmP006E4 = new Object[] {
       new ParDef("CrearCorredorId",GXType.Int64,10,0)
       };
       Object[] prmP006E5;
       // Each nullable column appears twice, to line up with the null flag and value pair the
       // procedure passes for it; the key column has a single entry.
       prmP006E5 = new Object[] {
       new ParDef("CrearCorredorId",GXType.Int64,10,0) ,
       new ParDef("CreacionCorredorFecha",GXType.DateTime,8,5) ,
       new ParDef("CreacionCorredorFecha",GXType.DateTime,8,5) ,
       new ParDef("CreacionCorredorCorreo",GXType.VarChar,50,0) ,
       new ParDef("CreacionCorredorCorreo",GXType.VarChar,50,0) ,
       new ParDef("CreacionCorredorManual",GXType.Boolean,4,0) ,
       new ParDef("CreacionCorredorManual",GXType.Boolean,4,0) ,
       new ParDef("CreacionCorredorTicketId",GXType.Int64,10,0) ,
       new ParDef("CreacionCorredorTicketId",GXType.Int64,10,0)
       };
       Object[] prmP006E6;
       // Same layout for the system insert; the name is declared as VarChar of 3, which fits "SOF"
       // and "SC3".
       prmP006E6 = new Object[] {
       new ParDef("CrearCorredorId",GXType.Int64,10,0) ,
       new ParDef("CreacionCorredorSistemaId",GXType.Int64,10,0) ,
       new ParDef("CreacionCorredorSistemaNombre",GXType.VarChar,3,0) ,
       new ParDef("CreacionCorredorSistemaNombre",GXType.VarChar,3,0) ,
       new ParDef("CreacionCorredorSistemaExiste",GXType.Boolean,4,0) ,
       new ParDef("CreacionCorredorSistemaExiste",GXType.Boolean,4,0) ,
       new ParDef("CreacionCorredorSistemaCreacion",GXType.Boolean,4,0) ,
       new ParDef("CreacionCorredorSistemaCreacion",GXType.Boolean,4,0) ,
       new ParDef("CreacionCorredorSistemaFechaCreacion",GXType.DateTime,8,5) ,
       new ParDef("CreacionCorredorSistemaFechaCreacion",GXType.DateTime,8,5)
       };
       Object[] prmP006E7;
       // Identical to prmP006E6; cursor 5 writes the SC3 row with the same statement.
       prmP006E7 = new Object[] {
       new ParDef("CrearCorredorId",GXType.Int64,10,0) ,
       new ParDef("CreacionCorredorSistemaId",GXType.Int64,10,0) ,
       new ParDef("CreacionCorredorSistemaNombre",GXType.VarChar,3,0) ,
       new ParDef("CreacionCorredorSistemaNombre",GXType.VarChar,3,0) ,
       new ParDef("CreacionCorredorSistemaExiste",GXType.Boolean,4,0) ,
       new ParDef("CreacionCorredorSistemaExiste",GXType.Boolean,4,0) ,
       new ParDef("CreacionCorredorSistemaCreacion",GXType.Boolean,4,0) ,
       new ParDef("CreacionCorredorSistemaCreacion",GXType.Boolean,4,0) ,
       new ParDef("CreacionCorredorSistemaFechaCreacion",GXType.DateTime,8,5) ,
       new ParDef("CreacionCorredorSistemaFechaCreacion",GXType.DateTime,8,5)
       };
       Object[] prmP006E8;
       // Document insert parameters, again doubled for each nullable column.
       prmP006E8 = new Object[] {
       new ParDef("CrearCorredorId",GXType.Int64,10,0) ,
       new ParDef("CreacionCorredorDocumentoId",GXType.Int64,10,0) ,
       new ParDef("CreacionCorredorDocumentoTipo",GXType.VarChar,10,0) ,
       new ParDef("CreacionCorredorDocumentoTipo",GXType.VarChar,10,0) ,
       new ParDef("CreacionCorredorDocumentoRuta",GXType.VarChar,100,0) ,
       new ParDef("CreacionCorredorDocumentoRuta",GXType.VarChar,100,0) ,
       new ParDef("CreacionCorredorDocumentoS3",GXType.Boolean,4,0) ,
       new ParDef("CreacionCorredorDocumentoS3",GXType.Boolean,4,0)
       };
       Object[] prmP006E9;
       // The MAX queries bind the input id, as the header lookup does.
       prmP006E9 = new Object[] {
       new ParDef("AV8CrearCorredorId",GXType.Int64,10,0)
       };
       Object[] prmP006E10;
       prmP006E10 = new Object[] {
       new ParDef("AV8CrearCorredorId",GXType.Int64,10,0)
       };
       // The SQL uses :name placeholders. The two MAX queries always return one row because
       // COALESCE turns an empty result into 0.
       def= new CursorDef[] {
           new CursorDef("P006E2", "SELECT CrearCorredorId, CreacionCorredorFecha, CreacionCorredorCorreo, CreacionCorredorManual, CreacionCorredorTicketId FROM PCCreacionCorredor WHERE CrearCorredorId = :AV8CrearCorredorId ORDER BY CrearCorredorId  NO LOCK  OPTIMIZE FOR 1 ROW",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP006E2,1, GxCacheFrequency.OFF ,true,true )
          ,new CursorDef("P006E3", "SELECT CrearCorredorId, CreacionCorredorSistemaId, CreacionCorredorSistemaNombre, CreacionCorredorSistemaExiste, CreacionCorredorSistemaCreacion, CreacionCorredorSistemaFechaCreacion FROM PCCreacionCorredorSistema WHERE CrearCorredorId = :CrearCorredorId ORDER BY CrearCorredorId  NO LOCK ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP006E3,100, GxCacheFrequency.OFF ,true,false )
          ,new CursorDef("P006E4", "SELECT CrearCorredorId, CreacionCorredorDocumentoId, CreacionCorredorDocumentoTipo, CreacionCorredorDocumentoRuta, CreacionCorredorDocumentoS3 FROM PCCreacionCorredorDocumento WHERE CrearCorredorId = :CrearCorredorId ORDER BY CrearCorredorId  NO LOCK ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP006E4,100, GxCacheFrequency.OFF ,true,false )
          ,new CursorDef("P006E5", "INSERT INTO PCCreacionCorredor(CrearCorredorId, CreacionCorredorFecha, CreacionCorredorCorreo, CreacionCorredorManual, CreacionCorredorTicketId) VALUES(:CrearCorredorId, :CreacionCorredorFecha, :CreacionCorredorCorreo, :CreacionCorredorManual, :CreacionCorredorTicketId)", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, prmP006E5)
          ,new CursorDef("P006E6", "INSERT INTO PCCreacionCorredorSistema(CrearCorredorId, CreacionCorredorSistemaId, CreacionCorredorSistemaNombre, CreacionCorredorSistemaExiste, CreacionCorredorSistemaCreacion, CreacionCorredorSistemaFechaCreacion) VALUES(:CrearCorredorId, :CreacionCorredorSistemaId, :CreacionCorredorSistemaNombre, :CreacionCorredorSistemaExiste, :CreacionCorredorSistemaCreacion, :CreacionCorredorSistemaFechaCreacion)", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, prmP006E6)
          ,new CursorDef("P006E7", "INSERT INTO PCCreacionCorredorSistema(CrearCorredorId, CreacionCorredorSistemaId, CreacionCorredorSistemaNombre, CreacionCorredorSistemaExiste, CreacionCorredorSistemaCreacion, CreacionCorredorSistemaFechaCreacion) VALUES(:CrearCorredorId, :CreacionCorredorSistemaId, :CreacionCorredorSistemaNombre, :CreacionCorredorSistemaExiste, :CreacionCorredorSistemaCreacion, :CreacionCorredorSistemaFechaCreacion)", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, prmP006E7)
          ,new CursorDef("P006E8", "INSERT INTO PCCreacionCorredorDocumento(CrearCorredorId, CreacionCorredorDocumentoId, CreacionCorredorDocumentoTipo, CreacionCorredorDocumentoRuta, CreacionCorredorDocumentoS3) VALUES(:CrearCorredorId, :CreacionCorredorDocumentoId, :CreacionCorredorDocumentoTipo, :CreacionCorredorDocumentoRuta, :CreacionCorredorDocumentoS3)", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, prmP006E8)
          ,new CursorDef("P006E9", "SELECT COALESCE( MAX(CreacionCorredorSistemaId), 0) AS CreacionCorredorSistemaId FROM PCCreacionCorredorSistema WHERE CrearCorredorId = :AV8CrearCorredorId ORDER BY CrearCorredorId ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP006E9,1, GxCacheFrequency.OFF ,true,true )
          ,new CursorDef("P006E10", "SELECT COALESCE( MAX(CreacionCorredorDocumentoId), 0) AS CreacionCorredorDocumentoId FROM PCCreacionCorredorDocumento WHERE CrearCorredorId = :AV8CrearCorredorId ORDER BY CrearCorredorId ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP006E10,1, GxCacheFrequency.OFF ,true,true )
       };
    }

    /// <summary>
    /// Called with the cursor number and the current row. Column positions are 1-based, buf indexes
    /// follow the order set in initialize, and each wasNull result goes into the flag that follows
    /// its value.
    /// </summary>
    public void getResults( int cursor ,
                            IFieldGetter rslt ,
                            Object[] buf )
    {
       switch ( cursor )
       {
             // Header row: the five columns go to buf 0 to 8, interleaved with the null flags of
             // the four nullable columns.
             case 0 :
                ((long[]) buf[0])[0] = rslt.getLong(1);
                ((DateTime[]) buf[1])[0] = rslt.getGXDateTime(2, true);
                ((bool[]) buf[2])[0] = rslt.wasNull(2);
                ((string[]) buf[3])[0] = rslt.getVarchar(3);
                ((bool[]) buf[4])[0] = rslt.wasNull(3);
                ((bool[]) buf[5])[0] = rslt.getBool(4);
                ((bool[]) buf[6])[0] = rslt.wasNull(4);
                ((long[]) buf[7])[0] = rslt.getLong(5);
                ((bool[]) buf[8])[0] = rslt.wasNull(5);
                return;
             // System row: the key and the system id have no null flag; the other four columns
             // each have one.
             case 1 :
                ((long[]) buf[0])[0] = rslt.getLong(1);
                ((long[]) buf[1])[0] = rslt.getLong(2);
                ((string[]) buf[2])[0] = rslt.getVarchar(3);
                ((bool[]) buf[3])[0] = rslt.wasNull(3);
                ((bool[]) buf[4])[0] = rslt.getBool(4);
                ((bool[]) buf[5])[0] = rslt.wasNull(4);
                ((bool[]) buf[6])[0] = rslt.getBool(5);
                ((bool[]) buf[7])[0] = rslt.wasNull(5);
                ((DateTime[]) buf[8])[0] = rslt.getGXDateTime(6, true);
                ((bool[]) buf[9])[0] = rslt.wasNull(6);
                return;
             // Document row: the key and the document id, then three columns each followed by its
             // null flag.
             case 2 :
                ((long[]) buf[0])[0] = rslt.getLong(1);
                ((long[]) buf[1])[0] = rslt.getLong(2);
                ((string[]) buf[2])[0] = rslt.getVarchar(3);
                ((bool[]) buf[3])[0] = rslt.wasNull(3);
                ((string[]) buf[4])[0] = rslt.getVarchar(4);
                ((bool[]) buf[5])[0] = rslt.wasNull(4);
                ((bool[]) buf[6])[0] = rslt.getBool(5);
                ((bool[]) buf[7])[0] = rslt.wasNull(5);
                return;
             // Cursors 7 and 8 return only the aggregated id. Insert cursors 3 to 6 have no case
             // because they produce no rows.
             case 7 :
                ((long[]) buf[0])[0] = rslt.getLong(1);
                return;
             case 8 :
                ((long[]) buf[0])[0] = rslt.getLong(1);
                return;
       }
    }

 }

}

namespace GeneXus.Programs {
 /// <summary>
 /// Helper for the SC3 data store. cursorDefinitions defines nothing, so getCursors returns an
 /// empty array.
 /// </summary>
 public class prcguardarcreacioncorredor__sc3 : DataStoreHelperBase, IDataStoreHelper
{
   public ICursor[] getCursors( )
   {
      cursorDefinitions();
      return new Cursor[] {
       };
   }

   private void cursorDefinitions( )
   {
   }
}

 /// <summary>
 /// Helper for the SOF data store, built the same way as the SC3 helper, with an empty cursor list.
 /// </summary>
 public class prcguardarcreacioncorredor__sof : DataStoreHelperBase, IDataStoreHelper
{
   public ICursor[] getCursors( )
   {
      cursorDefinitions();
      return new Cursor[] {
       };
   }

   private void cursorDefinitions( )
   {
   }
}

}
