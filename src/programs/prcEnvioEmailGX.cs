/*
 * Sends one email over SMTP. The server, sender, password, port, timeout, authentication and
 * secure settings are read from the parameter procedure under the group "RECUPERAR_CONTRASEÑA".
 * Recipient lists are built from two string collections, and attachments arrive as Base64 and are
 * written under txt/ before being attached. The session then logs in, sends only if the login
 * succeeded, and always logs out; the outcome is reported through HasError and Mensaje. As in
 * other procedures, execute, executeUdp and executeSubmit each call initialize before
 * executePrivate, because initialize creates the message, file and session objects that
 * executePrivate uses.
 */
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Mail;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
namespace GeneXus.Programs {
   public class prcenvioemailgx : GXProcedure {
      public prcenvioemailgx( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true ;
         context.SetDefaultTheme("WorkWithPlusTheme");
      }

      public prcenvioemailgx( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// The outputs are reset to false and "" before the run, so the caller sees HasError false
      /// and an empty message unless a login or send step fails.
      /// </summary>
      public void execute( string aP0_TextBody ,
                           string aP1_HtmlBody ,
                           string aP2_Subject ,
                           GXBaseCollection<SdtWS_AmazonarchivosAdjuntos> aP3_WS_AmazonarchivosAdjuntos ,
                           GxSimpleCollection<string> aP4_CollectionDestinoCorreos ,
                           GxSimpleCollection<string> aP5_CollectionDestinoCorreosCCs ,
                           out bool aP6_HasError ,
                           out string aP7_Mensaje )
      {
         this.AV31TextBody = aP0_TextBody;
         this.AV22HtmlBody = aP1_HtmlBody;
         this.AV30Subject = aP2_Subject;
         this.AV33WS_AmazonarchivosAdjuntos = aP3_WS_AmazonarchivosAdjuntos;
         this.AV16CollectionDestinoCorreos = aP4_CollectionDestinoCorreos;
         this.AV17CollectionDestinoCorreosCCs = aP5_CollectionDestinoCorreosCCs;
         this.AV20HasError = false ;
         this.AV24Mensaje = "" ;
         initialize();
         executePrivate();
         aP6_HasError=this.AV20HasError;
         aP7_Mensaje=this.AV24Mensaje;
      }

      /// <summary>
      /// Same run as execute, but the message text is returned directly and HasError comes back
      /// through the out parameter.
      /// </summary>
      public string executeUdp( string aP0_TextBody ,
                                string aP1_HtmlBody ,
                                string aP2_Subject ,
                                GXBaseCollection<SdtWS_AmazonarchivosAdjuntos> aP3_WS_AmazonarchivosAdjuntos ,
                                GxSimpleCollection<string> aP4_CollectionDestinoCorreos ,
                                GxSimpleCollection<string> aP5_CollectionDestinoCorreosCCs ,
                                out bool aP6_HasError )
      {
         execute(aP0_TextBody, aP1_HtmlBody, aP2_Subject, aP3_WS_AmazonarchivosAdjuntos, aP4_CollectionDestinoCorreos, aP5_CollectionDestinoCorreosCCs, out aP6_HasError, out aP7_Mensaje);
         return AV24Mensaje ;
      }

      public void executeSubmit( string aP0_TextBody ,
                                 string aP1_HtmlBody ,
                                 string aP2_Subject ,
                                 GXBaseCollection<SdtWS_AmazonarchivosAdjuntos> aP3_WS_AmazonarchivosAdjuntos ,
                                 GxSimpleCollection<string> aP4_CollectionDestinoCorreos ,
                                 GxSimpleCollection<string> aP5_CollectionDestinoCorreosCCs ,
                                 out bool aP6_HasError ,
                                 out string aP7_Mensaje )
      {
         prcenvioemailgx objprcenvioemailgx;
         // A separate instance runs the send on a thread-pool thread, and this call returns before
         // that thread starts.
         objprcenvioemailgx = new prcenvioemailgx();
         objprcenvioemailgx.AV31TextBody = aP0_TextBody;
         objprcenvioemailgx.AV22HtmlBody = aP1_HtmlBody;
         objprcenvioemailgx.AV30Subject = aP2_Subject;
         objprcenvioemailgx.AV33WS_AmazonarchivosAdjuntos = aP3_WS_AmazonarchivosAdjuntos;
         objprcenvioemailgx.AV16CollectionDestinoCorreos = aP4_CollectionDestinoCorreos;
         objprcenvioemailgx.AV17CollectionDestinoCorreosCCs = aP5_CollectionDestinoCorreosCCs;
         objprcenvioemailgx.AV20HasError = false ;
         objprcenvioemailgx.AV24Mensaje = "" ;
         objprcenvioemailgx.context.SetSubmitInitialConfig(context);
         objprcenvioemailgx.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objprcenvioemailgx);
         aP6_HasError=this.AV20HasError;
         aP7_Mensaje=this.AV24Mensaje;
      }

      /// <summary>
      /// Background entry point: any exception is written to the event log and then rethrown.
      /// </summary>
      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((prcenvioemailgx)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("Upgrades for Test", e);
            throw ;
         }
      }

      void executePrivate( )
      {
         // GXt_char1 is a shared buffer: it is passed as the out argument and then copied into the
         // field that should hold the value.
         GXt_char1 = AV19correoFrom;
         new prcobtenerparametro(context ).execute(  "RECUPERAR_CONTRASEÑA", "CorreoDesde", out  GXt_char1) ;
         AV19correoFrom = GXt_char1;
         GXt_char1 = AV26PasswordCorreoFrom;
         new prcobtenerparametro(context ).execute(  "RECUPERAR_CONTRASEÑA", "PasswordCorreoFrom", out  GXt_char1) ;
         AV26PasswordCorreoFrom = GXt_char1;
         GXt_char1 = AV21Host;
         new prcobtenerparametro(context ).execute(  "RECUPERAR_CONTRASEÑA", "Host", out  GXt_char1) ;
         AV21Host = GXt_char1;
         // The buffer is cleared before each numeric key. Each text value is then read as a number
         // with "." as the decimal point and narrowed to short, so "587" gives port 587.
         GXt_char1 = "";
         new prcobtenerparametro(context ).execute(  "RECUPERAR_CONTRASEÑA", "Port", out  GXt_char1) ;
         AV27Port = (short)(NumberUtil.Val( GXt_char1, "."));
         GXt_char1 = "";
         new prcobtenerparametro(context ).execute(  "RECUPERAR_CONTRASEÑA", "Timeout", out  GXt_char1) ;
         AV32Timeout = (short)(NumberUtil.Val( GXt_char1, "."));
         GXt_char1 = "";
         new prcobtenerparametro(context ).execute(  "RECUPERAR_CONTRASEÑA", "Authentication", out  GXt_char1) ;
         AV15Authentication = (short)(NumberUtil.Val( GXt_char1, "."));
         GXt_char1 = "";
         new prcobtenerparametro(context ).execute(  "RECUPERAR_CONTRASEÑA", "Secure", out  GXt_char1) ;
         AV29Secure = (short)(NumberUtil.Val( GXt_char1, "."));
         // Logs the sender address and both recipient lists as JSON before the message is built.
         new logtxt(context ).execute(  AV36Pgmname,  AV19correoFrom) ;
         new logtxt(context ).execute(  AV36Pgmname,  AV16CollectionDestinoCorreos.ToJSonString(false)) ;
         new logtxt(context ).execute(  AV36Pgmname,  AV17CollectionDestinoCorreosCCs.ToJSonString(false)) ;
         // The message object is created fresh in initialize, so clearing To here only matters
         // when the same instance runs again.
         AV11MailMessage.To.Clear();
         AV37GXV1 = 1;
         // The collections are 1-based (GetString(1) through GetString(Count)). Each address is
         // also used as the display name, and an empty collection adds no recipients.
         while ( AV37GXV1 <= AV16CollectionDestinoCorreos.Count )
         {
            AV18Correo = AV16CollectionDestinoCorreos.GetString(AV37GXV1);
            AV12MailRecipient = new GeneXus.Mail.GXMailRecipient();
            AV12MailRecipient.Address = AV18Correo;
            AV12MailRecipient.Name = AV18Correo;
            AV11MailMessage.To.Add(AV12MailRecipient);
            AV37GXV1 = (int)(AV37GXV1+1);
         }
         AV38GXV2 = 1;
         while ( AV38GXV2 <= AV17CollectionDestinoCorreosCCs.Count )
         {
            AV18Correo = AV17CollectionDestinoCorreosCCs.GetString(AV38GXV2);
            AV12MailRecipient = new GeneXus.Mail.GXMailRecipient();
            AV12MailRecipient.Address = AV18Correo;
            AV12MailRecipient.Name = AV18Correo;
            AV11MailMessage.CC.Add(AV12MailRecipient);
            AV38GXV2 = (int)(AV38GXV2+1);
         }
         AV11MailMessage.Subject = AV30Subject;
         AV11MailMessage.Text = AV31TextBody;
         AV11MailMessage.HTMLText = AV22HtmlBody;
         AV39GXV3 = 1;
         // Each attachment follows the same steps: decode the Base64 into a file, copy it to txt/
         // plus the base file name, then attach the copy by its absolute path. For example, an
         // attachment named docs/informe.pdf ends up as txt/informe.pdf. Two attachments with the
         // same base name share one target path.
         while ( AV39GXV3 <= AV33WS_AmazonarchivosAdjuntos.Count )
         {
            AV8adjuntos = ((SdtWS_AmazonarchivosAdjuntos)AV33WS_AmazonarchivosAdjuntos.Item(AV39GXV3));
            AV9Blob = context.FileFromBase64( AV8adjuntos.gxTpr_Archivobase64);
            AV14Attach = AV9Blob;
            // Source first points to the decoded file so Copy reads it. It is then repointed to
            // the copy, so GetAbsoluteName returns the path of the copied file.
            AV10File.Source = AV14Attach;
            AV10File.Copy("txt/" + NombreArchivoAdjunto( AV8adjuntos.gxTpr_Archivonombre));
            AV10File.Close();
            AV10File.Source = "txt/" + NombreArchivoAdjunto( AV8adjuntos.gxTpr_Archivonombre);
            new logtxt(context ).execute(  AV36Pgmname,  AV10File.GetAbsoluteName()) ;
            AV11MailMessage.Attachments.Add(AV10File.GetAbsoluteName());
            AV10File.Close();
            AV39GXV3 = (int)(AV39GXV3+1);
         }
         // The session uses the parameter values read above; the sender address also serves as the
         // SMTP user name.
         AV13SMTPSession.Host = AV21Host;
         AV13SMTPSession.Port = AV27Port;
         AV13SMTPSession.Timeout = AV32Timeout;
         AV13SMTPSession.Sender.Name = AV30Subject;
         AV13SMTPSession.Sender.Address = AV19correoFrom;
         AV13SMTPSession.Authentication = AV15Authentication;
         AV13SMTPSession.Secure = AV29Secure;
         AV13SMTPSession.UserName = AV19correoFrom;
         AV13SMTPSession.Password = AV26PasswordCorreoFrom;
         // Login reports failure through ErrCode; a nonzero code skips Send and records a message
         // instead.
         AV13SMTPSession.Login();
         AV20HasError = false ;
         if ( AV13SMTPSession.ErrCode != 0 )
         {
            AV20HasError = true ;
            AV24Mensaje = "Ocurrio un error al momento del login: " ;
            // Str pads the error code to 10 characters with 2 decimals, so code 5 appears as 5.00
            // with leading spaces.
            AV24Mensaje = AV24Mensaje + AV13SMTPSession.ErrDescription + ", ErrCode: " + StringUtil.Str( (decimal)(AV13SMTPSession.ErrCode), 10, 2);
            new logtxt(context ).execute(  AV36Pgmname,  AV24Mensaje) ;
         }
         else
         {
            // ErrCode is checked again after Send, because Login and Send report errors
            // separately.
            AV13SMTPSession.Send(AV11MailMessage);
            if ( AV13SMTPSession.ErrCode != 0 )
            {
               AV20HasError = true ;
               AV24Mensaje = "Ocurrio un error al momento de enviar el correo: " ;
               AV24Mensaje += AV13SMTPSession.ErrDescription;
               new logtxt(context ).execute(  AV36Pgmname,  AV24Mensaje) ;
            }
            else
            {
               AV20HasError = false ;
            }
         }
         // Logout runs whether the login or the send succeeded or failed, and cleanup runs after
         // it.
         AV13SMTPSession.Logout();
         cleanup();
      }

      /// <summary>
      /// Returns the text after the last '/' or '\', so a/b\c.pdf gives c.pdf. A name with no
      /// separator is returned unchanged, a trailing separator gives "", and null is returned as
      /// null.
      /// </summary>
      private static string NombreArchivoAdjunto( string nombre )
      {
         if ( nombre == null )
         {
            return nombre;
         }
         int pos = nombre.LastIndexOfAny(new char[] {'/', '\\'});
         return (pos >= 0) ? nombre.Substring(pos + 1) : nombre;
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
         AV19correoFrom = "";
         AV26PasswordCorreoFrom = "";
         AV21Host = "";
         GXt_char1 = "";
         AV36Pgmname = "";
         // The message, recipient, file and session objects are created here, with the file and
         // session tied to the application's physical path.
         AV11MailMessage = new GeneXus.Mail.GXMailMessage();
         AV18Correo = "";
         AV12MailRecipient = new GeneXus.Mail.GXMailRecipient();
         AV8adjuntos = new SdtWS_AmazonarchivosAdjuntos(context);
         AV9Blob = "";
         AV14Attach = "";
         AV10File = new GxFile( context.GetPhysicalPath( ));
         AV13SMTPSession = new GeneXus.Mail.GXSMTPSession( context.GetPhysicalPath( ));
         AV36Pgmname = "prcEnvioEmailGX";
         /* GeneXus formulas. */
         AV36Pgmname = "prcEnvioEmailGX";
         context.Gx_err = 0;
      }

      private short AV27Port ;
      private short AV32Timeout ;
      private short AV15Authentication ;
      private short AV29Secure ;
      /// <summary>
      /// Loop counters for the To, CC and attachment loops in executePrivate.
      /// </summary>
      private int AV37GXV1 ;
      private int AV38GXV2 ;
      private int AV39GXV3 ;
      private string AV31TextBody ;
      private string AV22HtmlBody ;
      private string AV30Subject ;
      private string AV19correoFrom ;
      private string GXt_char1 ;
      private string AV36Pgmname ;
      private bool AV20HasError ;
      private string AV24Mensaje ;
      private string AV26PasswordCorreoFrom ;
      private string AV21Host ;
      private string AV18Correo ;
      private string AV14Attach ;
      private string AV9Blob ;
      private bool aP6_HasError ;
      private string aP7_Mensaje ;
      private GxSimpleCollection<string> AV16CollectionDestinoCorreos ;
      private GxSimpleCollection<string> AV17CollectionDestinoCorreosCCs ;
      private GXMailMessage AV11MailMessage ;
      private GXMailRecipient AV12MailRecipient ;
      private GXSMTPSession AV13SMTPSession ;
      private GXBaseCollection<SdtWS_AmazonarchivosAdjuntos> AV33WS_AmazonarchivosAdjuntos ;
      private GxFile AV10File ;
      private SdtWS_AmazonarchivosAdjuntos AV8adjuntos ;
   }

}
