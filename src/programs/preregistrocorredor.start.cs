/*
 * Reads a post back into the page's fields and runs the page's start and refresh events. STRUP3U0
 * runs the start event first. Then, on a POST that is not the component's first load, it restores
 * the upload lists, control properties and every field from the request, rebuilds the integrity
 * hash written by send_integrity_footer_hashes and answers 403 when it differs. E153U2 loads the
 * file list from the session, runs S112 and binds the documents web component to that list. E163U2
 * reloads the creation data for A31PCCorredorId, refreshes the email, ticket, SOF and SC3 values,
 * and decides which sections are visible.
 */
using System;
using GeneXus.Http;
using GeneXus.Encryption;
using GeneXus.Application;
using GeneXus.Http.Client;
using GeneXus.Http.Server;
using GeneXus.Utils;
using System.Web.Services;
using System.Web.SessionState;
using System.Web;
using System.Xml.Serialization;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using GeneXus.WebControls;
using GeneXus.Programs;
using GeneXus.Reorg;

namespace GeneXus.Programs {
   public partial class preregistrocorredor : GXWebComponent, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// The start event runs first, with wbGlbDoneStart at 0 while it runs and 1 after. The event
      /// name is read next. The read-back block runs only on a POST for which GetJustCreated is
      /// false; a GET or a freshly created component goes to dynload_actions instead.
      /// </summary>
      protected void STRUP3U0( )
      {
         before_start_formulas( ) ;
         /* Execute user event: Start */
         context.wbGlbDoneStart = 0;
         E153U2 ();
         context.wbGlbDoneStart = 1;
         nDoneStart = 1;
         // _EventName is one of the empty hidden fields written by RenderHtmlOpenForm.
         sXEvt = cgiGet( "_EventName");
         if ( ! ( ( GetJustCreated( ) ) || ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") != 0 ) ) )
         {
            // The two upload lists come back from their JSON hidden fields into the same
            // collections that WB3U0 hands to the upload controls.
            ajax_req_read_hidden_sdt(cgiGet( sPrefix+"vUPLOADEDFILES"), AV23UploadedFiles);
            ajax_req_read_hidden_sdt(cgiGet( sPrefix+"vUPLOADEDFILESDOC"), AV32UploadedFilesDoc);
            // Parsed with "," and "." as separators, the same pair SendCloseFormHiddens used to
            // write it.
            wcpOA31PCCorredorId = (long)(context.localUtil.CToN( cgiGet( sPrefix+"wcpOA31PCCorredorId"), ",", "."));
            Manual_Autoupload = StringUtil.StrToBool( cgiGet( sPrefix+"MANUAL_Autoupload"));
            Manual_Maxnumberoffiles = (int)(context.localUtil.CToN( cgiGet( sPrefix+"MANUAL_Maxnumberoffiles"), ",", "."));
            Manual_Acceptedfiletypes = cgiGet( sPrefix+"MANUAL_Acceptedfiletypes");
            Manual_Customfiletypes = cgiGet( sPrefix+"MANUAL_Customfiletypes");
            Ucdocumentosrequeridos_Enableuploadedfilecanceling = StringUtil.StrToBool( cgiGet( sPrefix+"UCDOCUMENTOSREQUERIDOS_Enableuploadedfilecanceling"));
            Dvpanel_unnamedtable2_Width = cgiGet( sPrefix+"DVPANEL_UNNAMEDTABLE2_Width");
            Dvpanel_unnamedtable2_Autowidth = StringUtil.StrToBool( cgiGet( sPrefix+"DVPANEL_UNNAMEDTABLE2_Autowidth"));
            Dvpanel_unnamedtable2_Autoheight = StringUtil.StrToBool( cgiGet( sPrefix+"DVPANEL_UNNAMEDTABLE2_Autoheight"));
            Dvpanel_unnamedtable2_Cls = cgiGet( sPrefix+"DVPANEL_UNNAMEDTABLE2_Cls");
            Dvpanel_unnamedtable2_Title = cgiGet( sPrefix+"DVPANEL_UNNAMEDTABLE2_Title");
            Dvpanel_unnamedtable2_Collapsible = StringUtil.StrToBool( cgiGet( sPrefix+"DVPANEL_UNNAMEDTABLE2_Collapsible"));
            Dvpanel_unnamedtable2_Collapsed = StringUtil.StrToBool( cgiGet( sPrefix+"DVPANEL_UNNAMEDTABLE2_Collapsed"));
            Dvpanel_unnamedtable2_Showcollapseicon = StringUtil.StrToBool( cgiGet( sPrefix+"DVPANEL_UNNAMEDTABLE2_Showcollapseicon"));
            Dvpanel_unnamedtable2_Iconposition = cgiGet( sPrefix+"DVPANEL_UNNAMEDTABLE2_Iconposition");
            Dvpanel_unnamedtable2_Autoscroll = StringUtil.StrToBool( cgiGet( sPrefix+"DVPANEL_UNNAMEDTABLE2_Autoscroll"));
            Dvelop_confirmpanel_btnenviarcorreo_Title = cgiGet( sPrefix+"DVELOP_CONFIRMPANEL_BTNENVIARCORREO_Title");
            Dvelop_confirmpanel_btnenviarcorreo_Confirmationtext = cgiGet( sPrefix+"DVELOP_CONFIRMPANEL_BTNENVIARCORREO_Confirmationtext");
            Dvelop_confirmpanel_btnenviarcorreo_Yesbuttoncaption = cgiGet( sPrefix+"DVELOP_CONFIRMPANEL_BTNENVIARCORREO_Yesbuttoncaption");
            Dvelop_confirmpanel_btnenviarcorreo_Nobuttoncaption = cgiGet( sPrefix+"DVELOP_CONFIRMPANEL_BTNENVIARCORREO_Nobuttoncaption");
            Dvelop_confirmpanel_btnenviarcorreo_Cancelbuttoncaption = cgiGet( sPrefix+"DVELOP_CONFIRMPANEL_BTNENVIARCORREO_Cancelbuttoncaption");
            Dvelop_confirmpanel_btnenviarcorreo_Yesbuttonposition = cgiGet( sPrefix+"DVELOP_CONFIRMPANEL_BTNENVIARCORREO_Yesbuttonposition");
            Dvelop_confirmpanel_btnenviarcorreo_Confirmtype = cgiGet( sPrefix+"DVELOP_CONFIRMPANEL_BTNENVIARCORREO_Confirmtype");
            Dvelop_confirmpanel_btnenviarcorreo_Result = cgiGet( sPrefix+"DVELOP_CONFIRMPANEL_BTNENVIARCORREO_Result");
            // Each attribute is read from its edit, its null flag is cleared and the value is sent
            // back to the client. The rut also gets a signed token written in a prefixed hidden
            // field.
            A24CorredorCodIdentificador = cgiGet( edtCorredorCodIdentificador_Internalname);
            n24CorredorCodIdentificador = false;
            AssignAttri(sPrefix, false, "A24CorredorCodIdentificador", A24CorredorCodIdentificador);
            GxWebStd.gx_hidden_field( context, sPrefix+"gxhash_CORREDORCODIDENTIFICADOR", GetSecureSignedToken( sPrefix, StringUtil.RTrim( context.localUtil.Format( A24CorredorCodIdentificador, "")), context));
            A26CorredorNombreCompleto = cgiGet( edtCorredorNombreCompleto_Internalname);
            n26CorredorNombreCompleto = false;
            AssignAttri(sPrefix, false, "A26CorredorNombreCompleto", A26CorredorNombreCompleto);
            AV9CorredorCorreoContacto = cgiGet( edtavCorredorcorreocontacto_Internalname);
            AssignAttri(sPrefix, false, "AV9CorredorCorreoContacto", AV9CorredorCorreoContacto);
            AV20SOF = StringUtil.StrToBool( cgiGet( chkavSof_Internalname));
            AssignAttri(sPrefix, false, "AV20SOF", AV20SOF);
            AV11CuentasCorrientes = StringUtil.StrToBool( cgiGet( chkavCuentascorrientes_Internalname));
            AssignAttri(sPrefix, false, "AV11CuentasCorrientes", AV11CuentasCorrientes);
            // The ticket id must lie between 0 and 9999999999, the 10-digit width of its edit. For
            // "-5", the GXM_badnum message is added, focus moves to the ticket field, wbErr is set
            // and AV26TicketId becomes 0. For "12345" it becomes 12345.
            if ( ( context.localUtil.CToN( cgiGet( edtavTicketid_Internalname), ",", ".") < Convert.ToDecimal( 0 )) || ( context.localUtil.CToN( cgiGet( edtavTicketid_Internalname), ",", ".") > Convert.ToDecimal( 9999999999L )) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, "vTICKETID");
               GX_FocusControl = edtavTicketid_Internalname;
               AssignAttri(sPrefix, false, "GX_FocusControl", GX_FocusControl);
               wbErr = true;
               AV26TicketId = 0;
               AssignAttri(sPrefix, false, "AV26TicketId", StringUtil.LTrimStr( (decimal)(AV26TicketId), 10, 0));
            }
            else
            {
               AV26TicketId = (long)(context.localUtil.CToN( cgiGet( edtavTicketid_Internalname), ",", "."));
               AssignAttri(sPrefix, false, "AV26TicketId", StringUtil.LTrimStr( (decimal)(AV26TicketId), 10, 0));
            }
            AV28TicketTitulo = cgiGet( edtavTickettitulo_Internalname);
            AssignAttri(sPrefix, false, "AV28TicketTitulo", AV28TicketTitulo);
            // Both the combo's current value and AV30DocumentosRequeridos take the posted text.
            // Its range is checked only by Validv_Documentosrequeridos.
            cmbavDocumentosrequeridos.CurrentValue = cgiGet( cmbavDocumentosrequeridos_Internalname);
            AV30DocumentosRequeridos = cgiGet( cmbavDocumentosrequeridos_Internalname);
            AssignAttri(sPrefix, false, "AV30DocumentosRequeridos", AV30DocumentosRequeridos);
            A25CorredorCodigo = cgiGet( edtCorredorCodigo_Internalname);
            n25CorredorCodigo = false;
            AssignAttri(sPrefix, false, "A25CorredorCodigo", A25CorredorCodigo);
            // Dates are parsed with CToD and sent back with the same "99/99/99" picture WB3U0 uses
            // to show them.
            A27CorredorVigenciaDesde = context.localUtil.CToD( cgiGet( edtCorredorVigenciaDesde_Internalname), 2);
            n27CorredorVigenciaDesde = false;
            AssignAttri(sPrefix, false, "A27CorredorVigenciaDesde", context.localUtil.Format(A27CorredorVigenciaDesde, "99/99/99"));
            A28CorredorVigenciaHasta = context.localUtil.CToD( cgiGet( edtCorredorVigenciaHasta_Internalname), 2);
            n28CorredorVigenciaHasta = false;
            AssignAttri(sPrefix, false, "A28CorredorVigenciaHasta", context.localUtil.Format(A28CorredorVigenciaHasta, "99/99/99"));
            A29CorredorActivo = StringUtil.StrToBool( cgiGet( edtCorredorActivo_Internalname));
            n29CorredorActivo = false;
            AssignAttri(sPrefix, false, "A29CorredorActivo", A29CorredorActivo);
            // Timestamps are parsed with CToT and formatted back with TToC using the same
            // arguments WB3U0 uses.
            A30CorredorFechaHoraRegistro = context.localUtil.CToT( cgiGet( edtCorredorFechaHoraRegistro_Internalname));
            n30CorredorFechaHoraRegistro = false;
            AssignAttri(sPrefix, false, "A30CorredorFechaHoraRegistro", context.localUtil.TToC( A30CorredorFechaHoraRegistro, 10, 12, 0, 3, "/", ":", " "));
            A164CorredorCantidadAcceso = (int)(context.localUtil.CToN( cgiGet( edtCorredorCantidadAcceso_Internalname), ",", "."));
            n164CorredorCantidadAcceso = false;
            AssignAttri(sPrefix, false, "A164CorredorCantidadAcceso", StringUtil.LTrimStr( (decimal)(A164CorredorCantidadAcceso), 8, 0));
            A165CorredorUltimoAcceso = context.localUtil.CToT( cgiGet( edtCorredorUltimoAcceso_Internalname));
            n165CorredorUltimoAcceso = false;
            AssignAttri(sPrefix, false, "A165CorredorUltimoAcceso", context.localUtil.TToC( A165CorredorUltimoAcceso, 10, 12, 0, 3, "/", ":", " "));
            A203CorredorAceptacionConvenio = StringUtil.StrToBool( cgiGet( edtCorredorAceptacionConvenio_Internalname));
            n203CorredorAceptacionConvenio = false;
            AssignAttri(sPrefix, false, "A203CorredorAceptacionConvenio", A203CorredorAceptacionConvenio);
            A204CorredorFechaAceptacionConvenio = context.localUtil.CToT( cgiGet( edtCorredorFechaAceptacionConvenio_Internalname));
            n204CorredorFechaAceptacionConvenio = false;
            AssignAttri(sPrefix, false, "A204CorredorFechaAceptacionConvenio", context.localUtil.TToC( A204CorredorFechaAceptacionConvenio, 10, 12, 0, 3, "/", ":", " "));
            A220CorredorOtrosSistemas = cgiGet( edtCorredorOtrosSistemas_Internalname);
            n220CorredorOtrosSistemas = false;
            AssignAttri(sPrefix, false, "A220CorredorOtrosSistemas", A220CorredorOtrosSistemas);
            A221CorredorToken = cgiGet( edtCorredorToken_Internalname);
            n221CorredorToken = false;
            AssignAttri(sPrefix, false, "A221CorredorToken", A221CorredorToken);
            A222CorredorFechaEnvioBienvenida = context.localUtil.CToT( cgiGet( edtCorredorFechaEnvioBienvenida_Internalname));
            n222CorredorFechaEnvioBienvenida = false;
            AssignAttri(sPrefix, false, "A222CorredorFechaEnvioBienvenida", context.localUtil.TToC( A222CorredorFechaEnvioBienvenida, 10, 12, 0, 3, "/", ":", " "));
            A223CorredorEnvioBienvenida = StringUtil.StrToBool( cgiGet( edtCorredorEnvioBienvenida_Internalname));
            n223CorredorEnvioBienvenida = false;
            AssignAttri(sPrefix, false, "A223CorredorEnvioBienvenida", A223CorredorEnvioBienvenida);
            // Recomputes the integrity hash from the posted values, with the same key source, salt
            // and order as send_integrity_footer_hashes: rut, full name, start date, welcome flag.
            // The four attributes are read again here so the list holds exactly the posted text.
            GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ) );
            forbiddenHiddens = new GXProperties();
            forbiddenHiddens.Add("hshsalt", sPrefix+"hsh"+"PreRegistroCorredor");
            A24CorredorCodIdentificador = cgiGet( edtCorredorCodIdentificador_Internalname);
            n24CorredorCodIdentificador = false;
            AssignAttri(sPrefix, false, "A24CorredorCodIdentificador", A24CorredorCodIdentificador);
            GxWebStd.gx_hidden_field( context, sPrefix+"gxhash_CORREDORCODIDENTIFICADOR", GetSecureSignedToken( sPrefix, StringUtil.RTrim( context.localUtil.Format( A24CorredorCodIdentificador, "")), context));
            forbiddenHiddens.Add("CorredorCodIdentificador", StringUtil.RTrim( context.localUtil.Format( A24CorredorCodIdentificador, "")));
            A26CorredorNombreCompleto = cgiGet( edtCorredorNombreCompleto_Internalname);
            n26CorredorNombreCompleto = false;
            AssignAttri(sPrefix, false, "A26CorredorNombreCompleto", A26CorredorNombreCompleto);
            forbiddenHiddens.Add("CorredorNombreCompleto", StringUtil.RTrim( context.localUtil.Format( A26CorredorNombreCompleto, "")));
            A27CorredorVigenciaDesde = context.localUtil.CToD( cgiGet( edtCorredorVigenciaDesde_Internalname), 2);
            n27CorredorVigenciaDesde = false;
            AssignAttri(sPrefix, false, "A27CorredorVigenciaDesde", context.localUtil.Format(A27CorredorVigenciaDesde, "99/99/99"));
            // Uses the same "99/99/99" picture as the sending side; otherwise the same date would
            // hash as different text.
            forbiddenHiddens.Add("CorredorVigenciaDesde", context.localUtil.Format(A27CorredorVigenciaDesde, "99/99/99"));
            A223CorredorEnvioBienvenida = StringUtil.StrToBool( cgiGet( edtCorredorEnvioBienvenida_Internalname));
            n223CorredorEnvioBienvenida = false;
            AssignAttri(sPrefix, false, "A223CorredorEnvioBienvenida", A223CorredorEnvioBienvenida);
            forbiddenHiddens.Add("CorredorEnvioBienvenida", StringUtil.BoolToStr( A223CorredorEnvioBienvenida));
            hsh = cgiGet( sPrefix+"hsh");
            // When the recomputed hash does not match the posted hsh, the field values are logged
            // and GxWebError is set to 1. The response then gets status 403 with a short HTML
            // body, and the method returns without running dynload_actions.
            if ( ! GXUtil.CheckEncryptedHash( forbiddenHiddens.ToString(), hsh, GXKey) )
            {
               GXUtil.WriteLogError("preregistrocorredor:[ SecurityCheckFailed (403 Forbidden) value for]"+forbiddenHiddens.ToJSonString());
               GxWebError = 1 ;
               context.HttpContext.Response.StatusDescription = 403.ToString();
               context.HttpContext.Response.StatusCode = 403;
               context.WriteHtmlText( "<title>403 Forbidden</title>");
               context.WriteHtmlText( "<h1>403 Forbidden</h1>");
               context.WriteHtmlText( "<p /><hr />");
               GXUtil.WriteLog("send_http_error_code " + 403.ToString());
               return  ;
            }
         }
         else
         {
            // Taken on a GET, or when the component was just created, since there is no post to
            // read.
            dynload_actions( ) ;
         }
      }

      /// <summary>
      /// Runs only the start event; returnInSub, if set inside it, ends this call.
      /// </summary>
      protected void GXStart( )
      {
         /* Execute user event: Start */
         E153U2 ();
         if (returnInSub) return;
      }

      /// <summary>
      /// Start event. AV31SDTFile is filled from the SDTFile session value as JSON, the WWP context
      /// is loaded, and then S112 runs; if S112 sets returnInSub, the rest is skipped. After that
      /// the documents component is created if needed, prepared and bound with the file list, the
      /// send-mail button is enabled and the manual result caption is cleared.
      /// </summary>
      protected void E153U2( )
      {
         /* Start Routine */
         AV31SDTFile.FromJSonString( AV34WebSession.Get("SDTFile"), null);
         new GeneXus.Programs.wwpbaseobjects.loadwwpcontext(context ).execute( out  AV25WWPContext) ;
         S112 ();
         if (returnInSub) return;
         // Case-insensitive test. On the first start WebComp_Wcdocumentos_Component is still empty
         // from initialize, so the component is created and named here, and later starts reuse it.
         if ( StringUtil.StrCmp(StringUtil.Lower( WebComp_Wcdocumentos_Component), StringUtil.Lower( "WCDocumentosRequeridos")) != 0 )
         {
            WebComp_Wcdocumentos = getWebComponent(GetType(), "GeneXus.Programs", "wcdocumentosrequeridos", new Object[] {context} );
            WebComp_Wcdocumentos.ComponentInit();
            WebComp_Wcdocumentos.Name = "WCDocumentosRequeridos";
            WebComp_Wcdocumentos_Component = "WCDocumentosRequeridos";
         }
         // Always true after the block above, so preparation and binding run on every start.
         if ( StringUtil.Len( WebComp_Wcdocumentos_Component) != 0 )
         {
            WebComp_Wcdocumentos.setjustcreated();
            // The component's prefix is sPrefix plus W0097, the same name used for its hidden
            // field and wrapper when WB3U0 draws it. It also receives an empty string and the
            // current file list.
            WebComp_Wcdocumentos.componentprepare(new Object[] {(String)sPrefix+"W0097",(string)"",AV31SDTFile});
            WebComp_Wcdocumentos.componentbind(new Object[] {(string)""});
         }
         // Enabled on every start, whatever the welcome flag; E163U2 hides the whole Tablevalidar
         // instead once the welcome was sent.
         bttBtnenviarcorreo_Enabled = 1;
         AssignProp(sPrefix, false, bttBtnenviarcorreo_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(bttBtnenviarcorreo_Enabled), 5, 0), true);
         lblTxtresultadomanual_Caption = "";
         AssignProp(sPrefix, false, lblTxtresultadomanual_Internalname, "Caption", lblTxtresultadomanual_Caption, true);
      }

      protected void nextLoad( )
      {
      }

      /// <summary>
      /// Refresh handler for the documents component. prcobtenercreacioncorredor returns the file
      /// list and creation data for A31PCCorredorId. The contact email and ticket id are copied
      /// from that data and the component is rebound to the new list. Then the SOF and SC3 flags
      /// are fetched for the rut, the 14 auxiliary edits are hidden, and section visibility is set
      /// from the id and the welcome flag.
      /// </summary>
      protected void E163U2( )
      {
         /* Wcdocumentos_Refresh Routine */
         new prcobtenercreacioncorredor(context ).execute(  A31PCCorredorId, out  AV31SDTFile, out  AV42SDTCreacionCorredor) ;
         AV9CorredorCorreoContacto = AV42SDTCreacionCorredor.gxTpr_Creacioncorredorcorreo;
         AssignAttri(sPrefix, false, "AV9CorredorCorreoContacto", AV9CorredorCorreoContacto);
         AV26TicketId = AV42SDTCreacionCorredor.gxTpr_Creacioncorredorticketid;
         AssignAttri(sPrefix, false, "AV26TicketId", StringUtil.LTrimStr( (decimal)(AV26TicketId), 10, 0));
         // The same case-insensitive create-if-needed test as in E153U2, so the component exists
         // before it is prepared here.
         if ( StringUtil.StrCmp(StringUtil.Lower( WebComp_Wcdocumentos_Component), StringUtil.Lower( "WCDocumentosRequeridos")) != 0 )
         {
            WebComp_Wcdocumentos = getWebComponent(GetType(), "GeneXus.Programs", "wcdocumentosrequeridos", new Object[] {context} );
            WebComp_Wcdocumentos.ComponentInit();
            WebComp_Wcdocumentos.Name = "WCDocumentosRequeridos";
            WebComp_Wcdocumentos_Component = "WCDocumentosRequeridos";
         }
         if ( StringUtil.Len( WebComp_Wcdocumentos_Component) != 0 )
         {
            WebComp_Wcdocumentos.setjustcreated();
            WebComp_Wcdocumentos.componentprepare(new Object[] {(String)sPrefix+"W0097",(string)"",AV31SDTFile});
            WebComp_Wcdocumentos.componentbind(new Object[] {(string)""});
         }
         // In full Ajax mode the component is redrawn at once inside gxHTMLWrpW0097, the wrapper
         // WB3U0 writes, so the new file list reaches the client in this response.
         if ( isFullAjaxMode( ) )
         {
            context.httpAjaxContext.ajax_rspStartCmp(sPrefix+"gxHTMLWrpW0097"+"");
            WebComp_Wcdocumentos.componentdraw();
            context.httpAjaxContext.ajax_rspEndCmp();
         }
         // GXt_boolean1 is a shared temporary. It is seeded with the current flag, overwritten by
         // the procedure's out value and then copied back. The same temporary is reused for SC3
         // below.
         GXt_boolean1 = AV20SOF;
         new prcobtenercorredoractivosof(context ).execute(  A24CorredorCodIdentificador, out  GXt_boolean1) ;
         AV20SOF = GXt_boolean1;
         AssignAttri(sPrefix, false, "AV20SOF", AV20SOF);
         GXt_boolean1 = AV11CuentasCorrientes;
         new prcobtenercorredoractivosc3(context ).execute(  A24CorredorCodIdentificador, out  GXt_boolean1) ;
         AV11CuentasCorrientes = GXt_boolean1;
         AssignAttri(sPrefix, false, "AV11CuentasCorrientes", AV11CuentasCorrientes);
         // Each of the 14 auxiliary edits gets Visible 0, both in its field and on the client.
         edtPCCorredorId_Visible = 0;
         AssignProp(sPrefix, false, edtPCCorredorId_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(edtPCCorredorId_Visible), 5, 0), true);
         edtCorredorCodigo_Visible = 0;
         AssignProp(sPrefix, false, edtCorredorCodigo_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(edtCorredorCodigo_Visible), 5, 0), true);
         edtCorredorVigenciaDesde_Visible = 0;
         AssignProp(sPrefix, false, edtCorredorVigenciaDesde_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(edtCorredorVigenciaDesde_Visible), 5, 0), true);
         edtCorredorVigenciaHasta_Visible = 0;
         AssignProp(sPrefix, false, edtCorredorVigenciaHasta_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(edtCorredorVigenciaHasta_Visible), 5, 0), true);
         edtCorredorActivo_Visible = 0;
         AssignProp(sPrefix, false, edtCorredorActivo_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(edtCorredorActivo_Visible), 5, 0), true);
         edtCorredorFechaHoraRegistro_Visible = 0;
         AssignProp(sPrefix, false, edtCorredorFechaHoraRegistro_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(edtCorredorFechaHoraRegistro_Visible), 5, 0), true);
         edtCorredorCantidadAcceso_Visible = 0;
         AssignProp(sPrefix, false, edtCorredorCantidadAcceso_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(edtCorredorCantidadAcceso_Visible), 5, 0), true);
         edtCorredorUltimoAcceso_Visible = 0;
         AssignProp(sPrefix, false, edtCorredorUltimoAcceso_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(edtCorredorUltimoAcceso_Visible), 5, 0), true);
         edtCorredorAceptacionConvenio_Visible = 0;
         AssignProp(sPrefix, false, edtCorredorAceptacionConvenio_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(edtCorredorAceptacionConvenio_Visible), 5, 0), true);
         edtCorredorFechaAceptacionConvenio_Visible = 0;
         AssignProp(sPrefix, false, edtCorredorFechaAceptacionConvenio_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(edtCorredorFechaAceptacionConvenio_Visible), 5, 0), true);
         edtCorredorOtrosSistemas_Visible = 0;
         AssignProp(sPrefix, false, edtCorredorOtrosSistemas_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(edtCorredorOtrosSistemas_Visible), 5, 0), true);
         edtCorredorToken_Visible = 0;
         AssignProp(sPrefix, false, edtCorredorToken_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(edtCorredorToken_Visible), 5, 0), true);
         edtCorredorFechaEnvioBienvenida_Visible = 0;
         AssignProp(sPrefix, false, edtCorredorFechaEnvioBienvenida_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(edtCorredorFechaEnvioBienvenida_Visible), 5, 0), true);
         edtCorredorEnvioBienvenida_Visible = 0;
         AssignProp(sPrefix, false, edtCorredorEnvioBienvenida_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(edtCorredorEnvioBienvenida_Visible), 5, 0), true);
         // An id of 0 hides Unnamedtable1, and with it both Tablevalidar and Tablemensaje, since
         // both sit inside it.
         divUnnamedtable1_Visible = ((0==A31PCCorredorId) ? 0 : 1);
         AssignProp(sPrefix, false, divUnnamedtable1_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(divUnnamedtable1_Visible), 5, 0), true);
         // Exactly one of Tablevalidar and Tablemensaje is visible. With
         // A223CorredorEnvioBienvenida false, Tablevalidar is 1 and Tablemensaje is 0; with it
         // true, the two values swap.
         divTablevalidar_Visible = (A223CorredorEnvioBienvenida ? 0 : 1);
         AssignProp(sPrefix, false, divTablevalidar_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(divTablevalidar_Visible), 5, 0), true);
         divTablemensaje_Visible = (A223CorredorEnvioBienvenida ? 1 : 0);
         AssignProp(sPrefix, false, divTablemensaje_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(divTablemensaje_Visible), 5, 0), true);
      }
   }
}
