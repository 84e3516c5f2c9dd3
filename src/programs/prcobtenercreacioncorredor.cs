/*
 * Reads one row of PCCreacionCorredor by its CrearCorredorId, plus its child rows from
 * PCCreacionCorredorSistema and PCCreacionCorredorDocumento, into an SdtSDTCreacionCorredor. It
 * also builds a separate list of SdtSDTFile_SDTFileItem entries, one per document row. The execute
 * entry points store the id, create empty outputs, call initialize to build the cursor provider
 * and its one-slot result buffers, and then run executePrivate. executePrivate walks the three
 * cursors defined in prcobtenercreacioncorredor__default. That helper's getResults fills the
 * shared buffers, which executePrivate copies into the SDTs before cleanup closes everything.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using System;
using System.Threading;
using System.Xml.Serialization;
namespace GeneXus.Programs {
   /// <summary>
   /// Cursor 0 supplies the header fields, while cursors 1 and 2 are nested inside its first row
   /// and keyed by that row's CrearCorredorId. Every output is built up in the AV fields and handed
   /// back through out parameters.
   /// </summary>
   public class prcobtenercreacioncorredor : GeneXus.Procedure.GXProcedure {
      /// <summary>
      /// Stand-alone construction: it makes its own context and loads the data stores itself.
      /// Setting IsMain to true makes cleanup close the context's connections when the run ends.
      /// </summary>
      public prcobtenercreacioncorredor( )
      {
         context = new GeneXus.Application.GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsSC3 = context.GetDataStore("SC3");
         dsSOF = context.GetDataStore("SOF");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("WorkWithPlusTheme");
      }

      /// <summary>
      /// Used when another program calls this one. The caller's context and its open connections
      /// are shared, so IsMain is false and cleanup leaves the connections open for the caller.
      /// </summary>
      public prcobtenercreacioncorredor( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsSC3 = context.GetDataStore("SC3");
         dsSOF = context.GetDataStore("SOF");
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      /// <summary>
      /// Synchronous entry point. initialize must run before executePrivate because it creates
      /// pr_default and the buffers the cursors write into. If no header row matches, both outputs
      /// come back as freshly constructed, empty objects.
      /// </summary>
      public void execute( long aP0_CrearCorredorId ,
                           out GXBaseCollection<SdtSDTFile_SDTFileItem> aP1_SDTFile ,
                           out SdtSDTCreacionCorredor aP2_SDTCreacionCorredor )
      {
         this.AV8CrearCorredorId = aP0_CrearCorredorId;
         this.AV15SDTFile = new GXBaseCollection<SdtSDTFile_SDTFileItem>( context, "SDTFileItem", "PortalCorredores") ;
         this.AV9SDTCreacionCorredor = new SdtSDTCreacionCorredor(context) ;
         initialize();
         executePrivate();
         // The out parameters are assigned only after executePrivate returns, so the caller gets
         // the fully filled objects. For a header with two system rows and three document rows,
         // the SDT holds 2 Sistema items and 3 Documento items, and the file list holds 3 items.
         aP1_SDTFile=this.AV15SDTFile;
         aP2_SDTCreacionCorredor=this.AV9SDTCreacionCorredor;
      }

      /// <summary>
      /// Same as execute, except the SDT is returned as the method result instead of through a
      /// second out parameter.
      /// </summary>
      public SdtSDTCreacionCorredor executeUdp( long aP0_CrearCorredorId ,
                                                out GXBaseCollection<SdtSDTFile_SDTFileItem> aP1_SDTFile )
      {
         // The second out argument goes into this instance's own aP2_SDTCreacionCorredor field.
         // The returned value is AV9SDTCreacionCorredor, which execute has just filled.
         execute(aP0_CrearCorredorId, out aP1_SDTFile, out aP2_SDTCreacionCorredor);
         return AV9SDTCreacionCorredor ;
      }

      /// <summary>
      /// Runs the query on a thread-pool thread, using a separate instance built with the
      /// parameterless constructor. That instance owns its context, and SetSubmitInitialConfig
      /// copies its starting configuration from this context.
      /// </summary>
      public void executeSubmit( long aP0_CrearCorredorId ,
                                 out GXBaseCollection<SdtSDTFile_SDTFileItem> aP1_SDTFile ,
                                 out SdtSDTCreacionCorredor aP2_SDTCreacionCorredor )
      {
         prcobtenercreacioncorredor objprcobtenercreacioncorredor;
         objprcobtenercreacioncorredor = new prcobtenercreacioncorredor();
         objprcobtenercreacioncorredor.AV8CrearCorredorId = aP0_CrearCorredorId;
         objprcobtenercreacioncorredor.AV15SDTFile = new GXBaseCollection<SdtSDTFile_SDTFileItem>( context, "SDTFileItem", "PortalCorredores") ;
         objprcobtenercreacioncorredor.AV9SDTCreacionCorredor = new SdtSDTCreacionCorredor(context) ;
         objprcobtenercreacioncorredor.context.SetSubmitInitialConfig(context);
         // initialize is called here, before queuing, because executePrivateCatch calls only
         // executePrivate on the worker thread.
         objprcobtenercreacioncorredor.initialize();
         // PropagateCulture wraps the callback so the worker thread runs under the caller's
         // culture settings. The new instance is passed as the state object that
         // executePrivateCatch casts back.
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objprcobtenercreacioncorredor);
         aP1_SDTFile=this.AV15SDTFile;
         aP2_SDTCreacionCorredor=this.AV9SDTCreacionCorredor;
      }

      /// <summary>
      /// Thread-pool callback for executeSubmit. Any exception from the background run is written
      /// to the event log under the given source name and then thrown again.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((prcobtenercreacioncorredor)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("Upgrades for Test", e);
            throw e;
         }
      }

      /// <summary>
      /// Reads the header row, then its system rows and its document rows, in that order. Each
      /// child cursor is closed before the next one opens, and cursor 0 is closed last.
      /// </summary>
      void executePrivate( )
      {
         /* Using cursor P006F2 */
         pr_default.execute(0, new Object[] {AV8CrearCorredorId});
         // A status of 101 from the provider ends every read loop here. An id with no header row
         // skips the body entirely, leaving the outputs empty.
         while ( (pr_default.getStatus(0) != 101) )
         {
            // getResults has just written the current row into index 0 of each P006F2 buffer.
            // These lines copy those values out before the next cursor runs.
            A310CrearCorredorId = P006F2_A310CrearCorredorId[0];
            A311CreacionCorredorFecha = P006F2_A311CreacionCorredorFecha[0];
            n311CreacionCorredorFecha = P006F2_n311CreacionCorredorFecha[0];
            A312CreacionCorredorCorreo = P006F2_A312CreacionCorredorCorreo[0];
            n312CreacionCorredorCorreo = P006F2_n312CreacionCorredorCorreo[0];
            A313CreacionCorredorManual = P006F2_A313CreacionCorredorManual[0];
            n313CreacionCorredorManual = P006F2_n313CreacionCorredorManual[0];
            A315CreacionCorredorTicketId = P006F2_A315CreacionCorredorTicketId[0];
            n315CreacionCorredorTicketId = P006F2_n315CreacionCorredorTicketId[0];
            // The n-prefixed null flags are read but never used here. A null column therefore
            // reaches the SDT as whatever value the buffer holds, not as a separate null marker.
            AV9SDTCreacionCorredor.gxTpr_Crearcorredorid = A310CrearCorredorId;
            AV9SDTCreacionCorredor.gxTpr_Creacioncorredorfecha = A311CreacionCorredorFecha;
            AV9SDTCreacionCorredor.gxTpr_Creacioncorredorcorreo = A312CreacionCorredorCorreo;
            AV9SDTCreacionCorredor.gxTpr_Creacioncorredormanual = A313CreacionCorredorManual;
            AV9SDTCreacionCorredor.gxTpr_Creacioncorredorticketid = A315CreacionCorredorTicketId;
            /* Using cursor P006F3 */
            pr_default.execute(1, new Object[] {A310CrearCorredorId});
            while ( (pr_default.getStatus(1) != 101) )
            {
               A320CreacionCorredorSistemaId = P006F3_A320CreacionCorredorSistemaId[0];
               A321CreacionCorredorSistemaNombre = P006F3_A321CreacionCorredorSistemaNombre[0];
               n321CreacionCorredorSistemaNombre = P006F3_n321CreacionCorredorSistemaNombre[0];
               A322CreacionCorredorSistemaExiste = P006F3_A322CreacionCorredorSistemaExiste[0];
               n322CreacionCorredorSistemaExiste = P006F3_n322CreacionCorredorSistemaExiste[0];
               A323CreacionCorredorSistemaCreacion = P006F3_A323CreacionCorredorSistemaCreacion[0];
               n323CreacionCorredorSistemaCreacion = P006F3_n323CreacionCorredorSistemaCreacion[0];
               A324CreacionCorredorSistemaFechaCreacion = P006F3_A324CreacionCorredorSistemaFechaCreacion[0];
               n324CreacionCorredorSistemaFechaCreacion = P006F3_n324CreacionCorredorSistemaFechaCreacion[0];
               // A new item is created for each row. Reusing one object would leave every entry in
               // the collection pointing to the same values.
               AV10SDTCreacionCorredorSistema = new SdtSDTCreacionCorredor_SistemaItem(context);
               AV10SDTCreacionCorredorSistema.gxTpr_Creacioncorredorsistemaid = A320CreacionCorredorSistemaId;
               AV10SDTCreacionCorredorSistema.gxTpr_Creacioncorredorsistemanombre = A321CreacionCorredorSistemaNombre;
               AV10SDTCreacionCorredorSistema.gxTpr_Creacioncorredorsistemaexiste = A322CreacionCorredorSistemaExiste;
               AV10SDTCreacionCorredorSistema.gxTpr_Creacioncorredorsistemacreacion = A323CreacionCorredorSistemaCreacion;
               AV10SDTCreacionCorredorSistema.gxTpr_Creacioncorredorsistemafechacreacion = A324CreacionCorredorSistemaFechaCreacion;
               // The SQL orders rows by CreacionCorredorSistemaId, so items are added in ascending
               // id order.
               AV9SDTCreacionCorredor.gxTpr_Sistema.Add(AV10SDTCreacionCorredorSistema, 0);
               pr_default.readNext(1);
            }
            // The cursor is closed before the document cursor opens. Because the loop below
            // breaks, each child cursor is opened only once per call.
            pr_default.close(1);
            /* Using cursor P006F4 */
            pr_default.execute(2, new Object[] {A310CrearCorredorId});
            while ( (pr_default.getStatus(2) != 101) )
            {
               A316CreacionCorredorDocumentoId = P006F4_A316CreacionCorredorDocumentoId[0];
               A317CreacionCorredorDocumentoTipo = P006F4_A317CreacionCorredorDocumentoTipo[0];
               n317CreacionCorredorDocumentoTipo = P006F4_n317CreacionCorredorDocumentoTipo[0];
               A318CreacionCorredorDocumentoRuta = P006F4_A318CreacionCorredorDocumentoRuta[0];
               n318CreacionCorredorDocumentoRuta = P006F4_n318CreacionCorredorDocumentoRuta[0];
               A319CreacionCorredorDocumentoS3 = P006F4_A319CreacionCorredorDocumentoS3[0];
               n319CreacionCorredorDocumentoS3 = P006F4_n319CreacionCorredorDocumentoS3[0];
               // Each document row yields two objects: a Documento item for the SDT, and a file
               // item in the separate AV15SDTFile list.
               AV11SDTCreacionCorredorDoc = new SdtSDTCreacionCorredor_DocumentoItem(context);
               AV11SDTCreacionCorredorDoc.gxTpr_Creacioncorredordocumentoid = A316CreacionCorredorDocumentoId;
               AV11SDTCreacionCorredorDoc.gxTpr_Creacioncorredordocumentotipo = A317CreacionCorredorDocumentoTipo;
               AV11SDTCreacionCorredorDoc.gxTpr_Creacioncorredordocumentoruta = A318CreacionCorredorDocumentoRuta;
               AV11SDTCreacionCorredorDoc.gxTpr_Creacioncorredordocumentos3 = A319CreacionCorredorDocumentoS3;
               AV16item = new SdtSDTFile_SDTFileItem(context);
               // The file item takes its name from the document's Ruta column. Its Tipo and S3
               // values are copied unchanged.
               AV16item.gxTpr_Name = A318CreacionCorredorDocumentoRuta;
               AV16item.gxTpr_Tipo = A317CreacionCorredorDocumentoTipo;
               AV16item.gxTpr_S3 = A319CreacionCorredorDocumentoS3;
               // The Tipodescripcion value comes from the gxdomaindomtipodocumento domain, looked
               // up by the row's Tipo code.
               AV16item.gxTpr_Tipodescripcion = gxdomaindomtipodocumento.getDescription(context,A317CreacionCorredorDocumentoTipo);
               AV15SDTFile.Add(AV16item, 0);
               AV9SDTCreacionCorredor.gxTpr_Documento.Add(AV11SDTCreacionCorredorDoc, 0);
               pr_default.readNext(2);
            }
            pr_default.close(2);
            // The loop stops after the first header row, so readNext is never called on cursor 0.
            // At most one header row feeds the outputs.
            break;
         }
         pr_default.close(0);
         // cleanup runs here as the last step of every completed executePrivate call, for both
         // synchronous and background runs.
         cleanup();
      }

      /// <summary>
      /// The order is fixed: cursors first, then connections (only when this instance created its
      /// own context), then exitApplication.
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

      /// <summary>
      /// Creates the one-element arrays that the data store writes each fetched row into, and
      /// resets the scalar fields to empty defaults. Within each inner Object array of pr_default,
      /// the order of the arrays must match the buf indexes used in getResults and the column order
      /// of the matching SELECT. A mismatch would put values into the wrong fields or fail the
      /// casts.
      /// </summary>
      public override void initialize( )
      {
         scmdbuf = "";
         // An array created with new long[1] starts with its single element at 0, just as the
         // explicit {false}, {""} and MinValue initializers set defaults for the other buffers.
         P006F2_A310CrearCorredorId = new long[1] ;
         P006F2_A311CreacionCorredorFecha = new DateTime[] {DateTime.MinValue} ;
         P006F2_n311CreacionCorredorFecha = new bool[] {false} ;
         P006F2_A312CreacionCorredorCorreo = new string[] {""} ;
         P006F2_n312CreacionCorredorCorreo = new bool[] {false} ;
         P006F2_A313CreacionCorredorManual = new bool[] {false} ;
         P006F2_n313CreacionCorredorManual = new bool[] {false} ;
         P006F2_A315CreacionCorredorTicketId = new long[1] ;
         P006F2_n315CreacionCorredorTicketId = new bool[] {false} ;
         A311CreacionCorredorFecha = DateTime.MinValue;
         A312CreacionCorredorCorreo = "";
         P006F3_A310CrearCorredorId = new long[1] ;
         P006F3_A320CreacionCorredorSistemaId = new long[1] ;
         P006F3_A321CreacionCorredorSistemaNombre = new string[] {""} ;
         P006F3_n321CreacionCorredorSistemaNombre = new bool[] {false} ;
         P006F3_A322CreacionCorredorSistemaExiste = new bool[] {false} ;
         P006F3_n322CreacionCorredorSistemaExiste = new bool[] {false} ;
         P006F3_A323CreacionCorredorSistemaCreacion = new bool[] {false} ;
         P006F3_n323CreacionCorredorSistemaCreacion = new bool[] {false} ;
         P006F3_A324CreacionCorredorSistemaFechaCreacion = new DateTime[] {DateTime.MinValue} ;
         P006F3_n324CreacionCorredorSistemaFechaCreacion = new bool[] {false} ;
         A321CreacionCorredorSistemaNombre = "";
         A324CreacionCorredorSistemaFechaCreacion = DateTime.MinValue;
         AV10SDTCreacionCorredorSistema = new SdtSDTCreacionCorredor_SistemaItem(context);
         P006F4_A310CrearCorredorId = new long[1] ;
         P006F4_A316CreacionCorredorDocumentoId = new long[1] ;
         P006F4_A317CreacionCorredorDocumentoTipo = new string[] {""} ;
         P006F4_n317CreacionCorredorDocumentoTipo = new bool[] {false} ;
         P006F4_A318CreacionCorredorDocumentoRuta = new string[] {""} ;
         P006F4_n318CreacionCorredorDocumentoRuta = new bool[] {false} ;
         P006F4_A319CreacionCorredorDocumentoS3 = new bool[] {false} ;
         P006F4_n319CreacionCorredorDocumentoS3 = new bool[] {false} ;
         A317CreacionCorredorDocumentoTipo = "";
         A318CreacionCorredorDocumentoRuta = "";
         AV11SDTCreacionCorredorDoc = new SdtSDTCreacionCorredor_DocumentoItem(context);
         AV16item = new SdtSDTFile_SDTFileItem(context);
         // The three inner arrays are matched by position to cursors 0, 1 and 2 of the helper
         // class. pr_default.execute(n, ...) selects a cursor by that index.
         pr_default = new DataStoreProvider(context, new prcobtenercreacioncorredor__default(),
            new Object[][] {
                new Object[] {
               P006F2_A310CrearCorredorId, P006F2_A311CreacionCorredorFecha, P006F2_n311CreacionCorredorFecha, P006F2_A312CreacionCorredorCorreo, P006F2_n312CreacionCorredorCorreo, P006F2_A313CreacionCorredorManual, P006F2_n313CreacionCorredorManual, P006F2_A315CreacionCorredorTicketId, P006F2_n315CreacionCorredorTicketId
               }
               , new Object[] {
               P006F3_A310CrearCorredorId, P006F3_A320CreacionCorredorSistemaId, P006F3_A321CreacionCorredorSistemaNombre, P006F3_n321CreacionCorredorSistemaNombre, P006F3_A322CreacionCorredorSistemaExiste, P006F3_n322CreacionCorredorSistemaExiste, P006F3_A323CreacionCorredorSistemaCreacion, P006F3_n323CreacionCorredorSistemaCreacion, P006F3_A324CreacionCorredorSistemaFechaCreacion, P006F3_n324CreacionCorredorSistemaFechaCreacion
               }
               , new Object[] {
               P006F4_A310CrearCorredorId, P006F4_A316CreacionCorredorDocumentoId, P006F4_A317CreacionCorredorDocumentoTipo, P006F4_n317CreacionCorredorDocumentoTipo, P006F4_A318CreacionCorredorDocumentoRuta, P006F4_n318CreacionCorredorDocumentoRuta, P006F4_A319CreacionCorredorDocumentoS3, P006F4_n319CreacionCorredorDocumentoS3
               }
            }
         );
         // Clears any error code left on the context before the run starts.
         context.Gx_err = 0;
      }

      /// <summary>
      /// The requested id, taken from the caller. It is bound to the header query only.
      /// </summary>
      private long AV8CrearCorredorId ;
      /// <summary>
      /// The header row's id, reused as the parameter for both child queries.
      /// </summary>
      private long A310CrearCorredorId ;
      private long A315CreacionCorredorTicketId ;
      private long A320CreacionCorredorSistemaId ;
      private long A316CreacionCorredorDocumentoId ;
      private string scmdbuf ;
      private DateTime A311CreacionCorredorFecha ;
      private DateTime A324CreacionCorredorSistemaFechaCreacion ;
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
      private string A312CreacionCorredorCorreo ;
      private string A321CreacionCorredorSistemaNombre ;
      private string A317CreacionCorredorDocumentoTipo ;
      private string A318CreacionCorredorDocumentoRuta ;
      private IGxDataStore dsSC3 ;
      private IGxDataStore dsSOF ;
      private IGxDataStore dsDefault ;
      /// <summary>
      /// The cursor provider. It is created in initialize, so every execute path must call
      /// initialize before executePrivate.
      /// </summary>
      private IDataStoreProvider pr_default ;
      /// <summary>
      /// One-element buffers shared by reference with pr_default. getResults overwrites index 0 on
      /// each fetch, so a value must be copied out before the next read.
      /// </summary>
      private long[] P006F2_A310CrearCorredorId ;
      private DateTime[] P006F2_A311CreacionCorredorFecha ;
      private bool[] P006F2_n311CreacionCorredorFecha ;
      private string[] P006F2_A312CreacionCorredorCorreo ;
      private bool[] P006F2_n312CreacionCorredorCorreo ;
      private bool[] P006F2_A313CreacionCorredorManual ;
      private bool[] P006F2_n313CreacionCorredorManual ;
      private long[] P006F2_A315CreacionCorredorTicketId ;
      private bool[] P006F2_n315CreacionCorredorTicketId ;
      private long[] P006F3_A310CrearCorredorId ;
      private long[] P006F3_A320CreacionCorredorSistemaId ;
      private string[] P006F3_A321CreacionCorredorSistemaNombre ;
      private bool[] P006F3_n321CreacionCorredorSistemaNombre ;
      private bool[] P006F3_A322CreacionCorredorSistemaExiste ;
      private bool[] P006F3_n322CreacionCorredorSistemaExiste ;
      private bool[] P006F3_A323CreacionCorredorSistemaCreacion ;
      private bool[] P006F3_n323CreacionCorredorSistemaCreacion ;
      private DateTime[] P006F3_A324CreacionCorredorSistemaFechaCreacion ;
      private bool[] P006F3_n324CreacionCorredorSistemaFechaCreacion ;
      private long[] P006F4_A310CrearCorredorId ;
      private long[] P006F4_A316CreacionCorredorDocumentoId ;
      private string[] P006F4_A317CreacionCorredorDocumentoTipo ;
      private bool[] P006F4_n317CreacionCorredorDocumentoTipo ;
      private string[] P006F4_A318CreacionCorredorDocumentoRuta ;
      private bool[] P006F4_n318CreacionCorredorDocumentoRuta ;
      private bool[] P006F4_A319CreacionCorredorDocumentoS3 ;
      private bool[] P006F4_n319CreacionCorredorDocumentoS3 ;
      private GXBaseCollection<SdtSDTFile_SDTFileItem> aP1_SDTFile ;
      private SdtSDTCreacionCorredor aP2_SDTCreacionCorredor ;
      /// <summary>
      /// Output lists filled by executePrivate. AV15SDTFile gets one entry per document row,
      /// parallel to the SDT's Documento collection.
      /// </summary>
      private GXBaseCollection<SdtSDTFile_SDTFileItem> AV15SDTFile ;
      private SdtSDTCreacionCorredor AV9SDTCreacionCorredor ;
      private SdtSDTCreacionCorredor_SistemaItem AV10SDTCreacionCorredorSistema ;
      private SdtSDTCreacionCorredor_DocumentoItem AV11SDTCreacionCorredorDoc ;
      private SdtSDTFile_SDTFileItem AV16item ;
   }

   /// <summary>
   /// Holds the SQL and parameter definitions for the three cursors, and maps each fetched row into
   /// the buffers supplied by pr_default.
   /// </summary>
   public class prcobtenercreacioncorredor__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// The cursor definitions are rebuilt on each call. The position in the returned array is the
      /// cursor number used by executePrivate.
      /// </summary>
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
         ,new ForEachCursor(def[2])
       };
    }

    /// <summary>
    /// The field is static, so all instances share it, and each getCursors call replaces it.
    /// </summary>
    private static CursorDef[] def;
    private void cursorDefinitions( )
    {
       Object[] prmP006F2;
       // Each ParDef name matches the colon placeholder in its SQL text and is declared as a
       // 64-bit integer parameter.
       prmP006F2 = new Object[] {
       new ParDef("AV8CrearCorredorId",GXType.Int64,10,0)
       };
       Object[] prmP006F3;
       prmP006F3 = new Object[] {
       new ParDef("CrearCorredorId",GXType.Int64,10,0)
       };
       Object[] prmP006F4;
       prmP006F4 = new Object[] {
       new ParDef("CrearCorredorId",GXType.Int64,10,0)
       };
       // All three queries use NO LOCK. The header query also carries OPTIMIZE FOR 1 ROW, and the
       // child queries are ordered by their own id after CrearCorredorId.
       def= new CursorDef[] {
           new CursorDef("P006F2", "SELECT CrearCorredorId, CreacionCorredorFecha, CreacionCorredorCorreo, CreacionCorredorManual, CreacionCorredorTicketId FROM PCCreacionCorredor WHERE CrearCorredorId = :AV8CrearCorredorId ORDER BY CrearCorredorId  NO LOCK  OPTIMIZE FOR 1 ROW",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP006F2,1, GxCacheFrequency.OFF ,true,true )
          ,new CursorDef("P006F3", "SELECT CrearCorredorId, CreacionCorredorSistemaId, CreacionCorredorSistemaNombre, CreacionCorredorSistemaExiste, CreacionCorredorSistemaCreacion, CreacionCorredorSistemaFechaCreacion FROM PCCreacionCorredorSistema WHERE CrearCorredorId = :CrearCorredorId ORDER BY CrearCorredorId, CreacionCorredorSistemaId  NO LOCK ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP006F3,100, GxCacheFrequency.OFF ,true,false )
          ,new CursorDef("P006F4", "SELECT CrearCorredorId, CreacionCorredorDocumentoId, CreacionCorredorDocumentoTipo, CreacionCorredorDocumentoRuta, CreacionCorredorDocumentoS3 FROM PCCreacionCorredorDocumento WHERE CrearCorredorId = :CrearCorredorId ORDER BY CrearCorredorId, CreacionCorredorDocumentoId  NO LOCK ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP006F4,100, GxCacheFrequency.OFF ,true,false )
       };
    }

    /// <summary>
    /// Column numbers in rslt start at 1, while buf indexes start at 0. Each wasNull call follows
    /// the getter for the same column, so it reports on that column.
    /// </summary>
    public void getResults( int cursor ,
                            IFieldGetter rslt ,
                            Object[] buf )
    {
       switch ( cursor )
       {
             // The header row: id, date, mail, the Manual flag and the ticket id. These map to buf
             // 0 to 8 in the order set in initialize.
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
             // The system rows: the header id, then the system id, name, two flags and the
             // creation date, each value followed by its null flag.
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
             // The document rows: the header id, then the document id, Tipo, Ruta and the S3 flag.
             // Column 4 is read into buf 4, the Ruta buffer that executePrivate uses for the file
             // name.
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
       }
    }

 }

}
