/*
 * Uploads one attachment through the SdtWS_Amazon web service and returns its
 * SdtWS_AmazonRespuesta reply. execute copies the inputs into fields, and initialize resets the
 * working state. executePrivate reads the bucket and both access keys through prcobtenerparametro
 * under the S3_PortalCorredores group, wraps the attachment in a collection, calls subirarchivo,
 * and logs the subdirectory, the attachment and the reply through logtxt. executeSubmit runs the
 * same steps on a thread-pool thread using a separate instance.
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
namespace GeneXus.Programs {
   public class prcguardararchivos3 : GXProcedure
   {
      /// <summary>
      /// Standalone entry: builds its own context and loads the data stores, and IsMain set to true
      /// makes cleanup close the connections.
      /// </summary>
      public prcguardararchivos3( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("WorkWithPlusTheme");
      }

      /// <summary>
      /// Nested entry: reuses the caller's context, and IsMain set to false keeps its connections
      /// open for the caller.
      /// </summary>
      public prcguardararchivos3( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( string aP0_subDirectory ,
                           SdtWS_AmazonarchivosAdjuntos aP1_itemWS_AmazonarchivosAdjuntos ,
                           out SdtWS_AmazonRespuesta aP2_WS_AmazonRespuesta )
      {
         this.AV18subDirectory = aP0_subDirectory;
         this.AV17itemWS_AmazonarchivosAdjuntos = aP1_itemWS_AmazonarchivosAdjuntos;
         this.AV14WS_AmazonRespuesta = new SdtWS_AmazonRespuesta(context) ;
         // initialize must run before executePrivate, which relies on the collection, the service
         // object and the program name that initialize sets up. It leaves the inputs and the
         // response field untouched.
         initialize();
         executePrivate();
         aP2_WS_AmazonRespuesta=this.AV14WS_AmazonRespuesta;
      }

      public SdtWS_AmazonRespuesta executeUdp( string aP0_subDirectory ,
                                               SdtWS_AmazonarchivosAdjuntos aP1_itemWS_AmazonarchivosAdjuntos )
      {
         // The out argument lands in a field, while the return value is read back from
         // AV14WS_AmazonRespuesta.
         execute(aP0_subDirectory, aP1_itemWS_AmazonarchivosAdjuntos, out aP2_WS_AmazonRespuesta);
         return AV14WS_AmazonRespuesta ;
      }

      public void executeSubmit( string aP0_subDirectory ,
                                 SdtWS_AmazonarchivosAdjuntos aP1_itemWS_AmazonarchivosAdjuntos ,
                                 out SdtWS_AmazonRespuesta aP2_WS_AmazonRespuesta )
      {
         prcguardararchivos3 objprcguardararchivos3;
         objprcguardararchivos3 = new prcguardararchivos3();
         objprcguardararchivos3.AV18subDirectory = aP0_subDirectory;
         objprcguardararchivos3.AV17itemWS_AmazonarchivosAdjuntos = aP1_itemWS_AmazonarchivosAdjuntos;
         objprcguardararchivos3.AV14WS_AmazonRespuesta = new SdtWS_AmazonRespuesta(context) ;
         // The new instance gets a context of its own, set up from the caller's by
         // SetSubmitInitialConfig, before initialize runs on it. The work is then queued, and this
         // method returns without waiting.
         objprcguardararchivos3.context.SetSubmitInitialConfig(context);
         objprcguardararchivos3.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objprcguardararchivos3);
         aP2_WS_AmazonRespuesta=this.AV14WS_AmazonRespuesta;
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((prcguardararchivos3)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // Failures on the pool thread are written to the event log before being rethrown,
            // since no caller waits on this thread.
            GXUtil.SaveToEventLog("Upgrades for Test", e);
            throw e;
         }
      }

      void executePrivate( )
      {
         AV15Location = SoapParm.getlocation(context, "WS_Amazon");
         AV15Location.CancelOnError = 2;
         // subirarchivo takes a collection, so the single attachment is wrapped in one.
         AV9WS_AmazonarchivosAdjuntos.Add(AV17itemWS_AmazonarchivosAdjuntos, 0);
         new logtxt(context ).execute(  AV22Pgmname, "&subDirectoryInBucket: " + AV18subDirectory) ;
         new logtxt(context ).execute(  AV22Pgmname, "&WS_AmazonarchivosAdjuntos: " + AV9WS_AmazonarchivosAdjuntos.ToJSonString(false)) ;
         // Each parameter is read into GXt_char1 through the out argument and then copied to its
         // field. The value assigned to GXt_char1 just before each call is always overwritten,
         // because an out parameter must be set by the callee.
         GXt_char1 = AV10bucketName;
         new prcobtenerparametro(context ).execute( "S3_PortalCorredores", "carpeta_portal", out  GXt_char1) ;
         AV10bucketName = GXt_char1;
         GXt_char1 = AV12awsAccessKeyId;
         new prcobtenerparametro(context ).execute( "S3_PortalCorredores", "AccessKeyId", out  GXt_char1) ;
         AV12awsAccessKeyId = GXt_char1;
         GXt_char1 = AV13awsSecretAccessKey;
         new prcobtenerparametro(context ).execute( "S3_PortalCorredores", "SecretAccessKey", out  GXt_char1) ;
         AV13awsSecretAccessKey = GXt_char1;
         // The service reply replaces the response object created in execute.
         AV14WS_AmazonRespuesta = AV8WS_Amazon.subirarchivo(AV10bucketName, AV18subDirectory, AV9WS_AmazonarchivosAdjuntos, AV12awsAccessKeyId, AV13awsSecretAccessKey);
         new logtxt(context ).execute(  AV22Pgmname, AV14WS_AmazonRespuesta.ToJSonString(false, true)) ;
         // cleanup runs as the last step of every run that reaches this point, and closes
         // connections only when IsMain is set.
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
         AV15Location = new GeneXus.Utils.GxLocation();
         AV9WS_AmazonarchivosAdjuntos = new GXBaseCollection<SdtWS_AmazonarchivosAdjuntos>( context, "archivosAdjuntos", "http://tempuri.org/");
         AV22Pgmname = "";
         AV10bucketName = "";
         AV12awsAccessKeyId = "";
         AV13awsSecretAccessKey = "";
         GXt_char1 = "";
         AV8WS_Amazon = new SdtWS_Amazon(context);
         AV22Pgmname = "prcGuardarArchivoS3";
         AV22Pgmname = "prcGuardarArchivoS3";
         context.Gx_err = 0;
      }

      private GeneXus.Utils.GxLocation AV15Location ;
      private GXBaseCollection<SdtWS_AmazonarchivosAdjuntos> AV9WS_AmazonarchivosAdjuntos ;
      private string AV22Pgmname ;
      private string AV10bucketName ;
      private string AV12awsAccessKeyId ;
      private string AV13awsSecretAccessKey ;
      private string GXt_char1 ;
      private string AV18subDirectory ;
      private SdtWS_AmazonRespuesta AV14WS_AmazonRespuesta ;
      private SdtWS_Amazon AV8WS_Amazon ;
      private SdtWS_AmazonRespuesta aP2_WS_AmazonRespuesta ;
      private SdtWS_AmazonarchivosAdjuntos AV17itemWS_AmazonarchivosAdjuntos ;
   }

}
