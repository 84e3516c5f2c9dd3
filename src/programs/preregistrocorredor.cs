/*
               File: PreRegistroCorredor
        Description: Pre Registro Corredor
             Author: GeneXus C# Generator version 16_0_10-142546
       Generated on: 4/26/2021 11:20:32.89
       Program type: Callable routine
          Main DBMS: SQL Server
*/
using System;
using System.Data;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Encryption;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Utils;
using GeneXus.WebControls;
namespace GeneXus.Programs {
   public partial class preregistrocorredor : GXWebComponent, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Builds a standalone page. It creates its own GxContext, loads the data stores into it and
      /// takes the one named Default, which is also the name the cursor helper at the end of this
      /// file reports. IsMain is set to true and the WorkWithPlus theme is chosen only in this
      /// constructor. The constructor that receives a context does neither.
      /// </summary>
      public preregistrocorredor( )
      {
         context = new GxContext(  );
         // The stores are loaded into the new context before the lookup below asks it for Default.
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("WorkWithPlusTheme");
      }

      /// <summary>
      /// Used when a caller already owns a context. That context is shared instead of created and
      /// IsMain is false. Only the Default store is looked up, so no data stores are loaded and no
      /// theme is set here.
      /// </summary>
      public preregistrocorredor( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// The body is empty, so calling release changes no field of this object.
      /// </summary>
      public void release( )
      {
      }

      /// <summary>
      /// Entry point for a caller that passes the id. The value is stored in A31PCCorredorId before
      /// the full web cycle runs. During that cycle INITWEB can overwrite it: when sPrefix is
      /// empty, nGotPars is 0 and the request is in neither Ajax mode, the first request parameter
      /// is parsed into the same field.
      /// </summary>
      public void execute( long aP0_PCCorredorId )
      {
         this.A31PCCorredorId = aP0_PCCorredorId;
         executePrivate();
      }

      /// <summary>
      /// Delegates to webExecute, so an id set through execute goes through the same lifecycle as a
      /// direct web request.
      /// </summary>
      void executePrivate( )
      {
         webExecute();
      }

      /// <summary>
      /// Creates the two checkboxes and the combo box that WB3U0 renders and STRUP3U0 fills from
      /// the post. webExecute calls this only while initialized is 0 and before initialize, so
      /// these controls are built once per instance.
      /// </summary>
      protected override void createObjects( )
      {
         chkavSof = new GXCheckbox();
         chkavCuentascorrientes = new GXCheckbox();
         cmbavDocumentosrequeridos = new GXCombobox();
      }

      /// <summary>
      /// Reads the page parameter and classifies the request. Only a top-level page (empty sPrefix)
      /// that has not yet taken parameters (nGotPars 0) looks at the request, where the first
      /// parameter is either an event marker or the id. A failed IsValidAjaxCall sets GxWebError to
      /// 1 and returns at once. webExecute then skips the formulas, WS3U2 and WE3U2 for this
      /// request.
      /// </summary>
      protected void INITWEB( )
      {
         // Runs on every call, including calls that later return early on an invalid Ajax check.
         initialize_properties( ) ;
         if ( StringUtil.Len( sPrefix) == 0 )
         {
            if ( nGotPars == 0 )
            {
               entryPointCalled = false;
               gxfirstwebparm = GetFirstPar( "PCCorredorId");
               // The raw value is kept because two of the three branches below put it back after
               // decryption, so a plain id in the URL is parsed as it was sent.
               gxfirstwebparm_bkp = gxfirstwebparm;
               // The decrypted value is only compared with the gxajaxEvt and gxfullajaxEvt markers
               // below.
               gxfirstwebparm = DecryptAjaxCall( gxfirstwebparm);
               toggleJsOutput = isJsOutputEnabled( );
               // For SPA requests JavaScript output is turned off while parameters are read.
               // toggleJsOutput remembers whether it was on, so the block at the end of this
               // method can turn it back on.
               if ( context.isSpaRequest( ) )
               {
                  disableJsOutput();
               }
               // Event mode: the first parameter is the marker, not the id, so after the call is
               // validated the parameter is read again.
               if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxEvt") == 0 )
               {
                  setAjaxEventMode();
                  // The check is made with true here and in the full Ajax branch, and with false
                  // for a plain request. A failure in any branch stops INITWEB with GxWebError set
                  // to 1.
                  if ( ! IsValidAjaxCall( true) )
                  {
                     GxWebError = 1;
                     return  ;
                  }
                  gxfirstwebparm = GetFirstPar( "PCCorredorId");
               }
               else if ( StringUtil.StrCmp(gxfirstwebparm, "gxfullajaxEvt") == 0 )
               {
                  if ( ! IsValidAjaxCall( true) )
                  {
                     GxWebError = 1;
                     return  ;
                  }
                  // In full Ajax mode the undecrypted first parameter is put back. Whether it is
                  // parsed depends on the mode tests that follow.
                  gxfirstwebparm = gxfirstwebparm_bkp;
               }
               else
               {
                  if ( ! IsValidAjaxCall( false) )
                  {
                     GxWebError = 1;
                     return  ;
                  }
                  // Plain request: the undecrypted value is restored so that it can be parsed as
                  // the id below.
                  gxfirstwebparm = gxfirstwebparm_bkp;
               }
               // The id is taken from the request only outside Ajax and full Ajax modes. Event
               // posts keep the value already held in A31PCCorredorId.
               if ( ! entryPointCalled && ! ( isAjaxCallMode( ) || isFullAjaxMode( ) ) )
               {
                  // Parsed with "." as the decimal separator and cast to long, so a parameter of
                  // "42" gives 42.
                  A31PCCorredorId = (long)(NumberUtil.Val( gxfirstwebparm, "."));
                  // Sends the id to the client state as left-trimmed text of at most 10 digits.
                  // This is the same width as the Decimal(10,0) parameter of the H003U2 cursor.
                  AssignAttri(sPrefix, false, "A31PCCorredorId", StringUtil.LTrimStr( (decimal)(A31PCCorredorId), 10, 0));
               }
               // Undoes the disableJsOutput above for SPA requests, but only if output was enabled
               // when INITWEB started.
               if ( toggleJsOutput )
               {
                  if ( context.isSpaRequest( ) )
                  {
                     enableJsOutput();
                  }
               }
            }
         }
         // Only when the client lacks local storage is the current URL pushed onto the context.
         if ( ! context.IsLocalStorageSupported( ) )
         {
            context.PushCurrentUrl();
         }
      }

      /// <summary>
      /// Drives one request. It does first-time setup, reads parameters in INITWEB, and then for
      /// non-Ajax calls runs PA3U2. Only if GxWebError is still 0 does it run the formulas, WS3U2
      /// and WE3U2. cleanup runs at the end of every path, including the early exits of INITWEB,
      /// because those only return from INITWEB itself.
      /// </summary>
      public override void webExecute( )
      {
         // initialize sets initialized to 1 at its end, so the controls and collections are built
         // once and reused when this instance handles further calls.
         if ( initialized == 0 )
         {
            createObjects();
            initialize();
         }
         INITWEB( ) ;
         // Ajax calls skip SPA validation, PA3U2 and all rendering here and go straight to
         // cleanup.
         if ( ! isAjaxCallMode( ) )
         {
            if ( StringUtil.Len( sPrefix) == 0 )
            {
               // Only a top-level page validates the SPA request; an embedded component with a
               // non-empty sPrefix skips it.
               ValidateSpaRequest();
            }
            PA3U2( ) ;
            // GxWebError is set by a failed Ajax check in INITWEB or by the 403 path of the
            // integrity check in STRUP3U0. Either one stops the formulas and the page body from
            // being produced.
            if ( ( GxWebError == 0 ) && ! isAjaxCallMode( ) )
            {
               /* GeneXus formulas. */
               AV54Pgmname = "PreRegistroCorredor";
               // The date is recomputed on every rendered request, so it does not keep the value
               // taken in initialize.
               Gx_date = DateTimeUtil.Today( context);
               context.Gx_err = 0;
               // The ticket title field is forced read-only on every rendered request, and the
               // Enabled value 0 is also sent to the client.
               edtavTickettitulo_Enabled = 0;
               AssignProp(sPrefix, false, edtavTickettitulo_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavTickettitulo_Enabled), 5, 0), true);
               WS3U2( ) ;
               if ( ! isAjaxCallMode( ) )
               {
                  // WE3U2 runs only if the request is still not in Ajax call mode after WS3U2.
                  WE3U2( ) ;
               }
            }
         }
         // Reached on every path through webExecute, including Ajax calls and requests where
         // GxWebError was set.
         cleanup();
      }

      /// <summary>
      /// Writes the document head only when nGXWrapped is 0. WB3U0 calls this only for a top-level
      /// page, so an embedded component never writes its own html or head tags.
      /// </summary>
      protected void RenderHtmlHeaders( )
      {
         if ( nGXWrapped == 0 )
         {
            context.WriteHtmlTextNl( "<!DOCTYPE html>") ;
            context.WriteHtmlTextNl( "<html>") ;
            context.WriteHtmlTextNl( "<head>") ;
            context.WriteHtmlTextNl( "<meta charset=\"utf-8\">") ;
            context.WriteHtmlTextNl( "<meta name=\"viewport\" content=\"width=device-width, initial-scale=1\">") ;
         }
      }

      /// <summary>
      /// Opens the page body. A top-level page writes the title, the client script, the body tag
      /// and a post form whose action carries the id. An embedded component writes only a wrapper
      /// div whose id and data-gx-prefix carry sPrefix. RenderHtmlCloseForm3U2 closes whichever was
      /// opened, using the same sPrefix test.
      /// </summary>
      protected void RenderHtmlOpenForm( )
      {
         if ( StringUtil.Len( sPrefix) == 0 )
         {
            if ( context.isSpaRequest( ) )
            {
               // In an SPA request, output is on for the title, script and body block and is
               // turned off again before the form tag.
               enableOutput();
            }
            if ( nGXWrapped == 0 )
            {
               context.WriteHtmlText( "<title>") ;
               context.WriteHtmlText( Form.Caption) ;
               context.WriteHtmlTextNl( "</title>") ;
               context.AddJavascriptSource("gxclient.js", "?"+GetCacheInvalidationToken( ), false, true);
               context.WriteHtmlTextNl( "</head>") ;
               context.WriteHtmlTextNl( "<body class=\"form-horizontal Form\">") ;
            }
            if ( context.isSpaRequest( ) )
            {
               // From here on, in SPA requests, the form tag and the hidden event fields below are
               // written while output is disabled.
               disableOutput();
            }
            // The form posts back to this page with the URL-encoded id as the whole query string.
            // For id 42 the action ends in preregistrocorredor.aspx?42, so the post reaches
            // INITWEB with the same first parameter.
            context.WriteHtmlTextNl( "<form id=\"MAINFORM\" autocomplete=\"off\" name=\"MAINFORM\" method=\"post\" tabindex=-1  class=\"form-horizontal Form\" data-gx-class=\"form-horizontal Form\" novalidate action=\""+formatLink("preregistrocorredor.aspx") + "?" + UrlEncode(StringUtil.LTrimStr(A31PCCorredorId,10,0))+"\">") ;
            // These three hidden fields start empty; STRUP3U0 reads _EventName back from the post
            // into sXEvt.
            GxWebStd.gx_hidden_field( context, "_EventName", "");
            GxWebStd.gx_hidden_field( context, "_EventGridId", "");
            GxWebStd.gx_hidden_field( context, "_EventRowId", "");
            context.WriteHtmlText( "<input type=\"submit\" title=\"submit\" style=\"display:none\" disabled>") ;
            AssignProp(sPrefix, false, "FORM", "Class", "form-horizontal Form", true);
         }
         else
         {
            // Embedded case: the prefixed id and data-gx-prefix keep this component's markup
            // distinct from the host page's markup.
            context.WriteHtmlText( "<div class=\"gxwebcomponent-body form-horizontal Form\" id=\""+sPrefix+"gxwebcomponent-body"+"\" data-gx-prefix=\""+sPrefix+"\">") ;
         }
         // Same pattern as in INITWEB: JavaScript output is suspended for SPA requests. It is
         // restored at the end of RenderHtmlCloseForm3U2 if it was on.
         toggleJsOutput = isJsOutputEnabled( );
         if ( context.isSpaRequest( ) )
         {
            disableJsOutput();
         }
      }

      /// <summary>
      /// Closes what RenderHtmlOpenForm opened. Hidden values, the focus control, styles and the
      /// security token are written first in both cases. A top-level page then adds the encryption
      /// key, component objects, server commands and state inside the form before closing it and
      /// the document. An embedded component sends its own state and closes its wrapper div.
      /// </summary>
      protected void RenderHtmlCloseForm3U2( )
      {
         // Must run before the form is closed: these hidden fields, including the integrity hash,
         // have to be inside the form to come back in the next post.
         SendCloseFormHiddens( ) ;
         GxWebStd.gx_hidden_field( context, sPrefix+"GX_FocusControl", GX_FocusControl);
         define_styles( ) ;
         SendSecurityToken(sPrefix);
         if ( StringUtil.Len( sPrefix) == 0 )
         {
            SendAjaxEncryptionKey();
            SendComponentObjects();
            SendServerCommands();
            SendState();
            // In SPA requests only the closing form tag is written with output disabled; output is
            // switched on again before the scripts.
            if ( context.isSpaRequest( ) )
            {
               disableOutput();
            }
            context.WriteHtmlTextNl( "</form>") ;
            if ( context.isSpaRequest( ) )
            {
               enableOutput();
            }
            include_jscripts( ) ;
            // html and body are closed only under the same nGXWrapped == 0 test that opened them
            // in RenderHtmlHeaders and RenderHtmlOpenForm.
            if ( nGXWrapped == 0 )
            {
               context.WriteHtmlTextNl( "</body>") ;
               context.WriteHtmlTextNl( "</html>") ;
            }
         }
         else
         {
            // An embedded component sends its state instead of the page-level state and closes the
            // div opened with the same prefix.
            SendWebComponentState();
            context.WriteHtmlText( "</div>") ;
         }
         // Restores the JavaScript output that was turned off at the end of RenderHtmlOpenForm.
         if ( toggleJsOutput )
         {
            if ( context.isSpaRequest( ) )
            {
               enableJsOutput();
            }
         }
      }

      /// <summary>
      /// Writes the values that must survive the round trip to the browser. The integrity hash
      /// comes first, then the saved id, the result, the flags, the collections as JSON and the
      /// properties of the upload, panel and confirmation controls. STRUP3U0 reads back
      /// wcpOA31PCCorredorId, both upload collections and every control property written here, so a
      /// field name changed on one side must change on the other.
      /// </summary>
      protected void SendCloseFormHiddens( )
      {
         /* Send hidden variables. */
         /* Send saved values. */
         send_integrity_footer_hashes( ) ;
         send_integrity_lvl_hashes3U2( ) ;
         // The id is written as trimmed digits with at most 10 positions. STRUP3U0 parses it with
         // CToN using the same "," and "." pair.
         GxWebStd.gx_hidden_field( context, sPrefix+"wcpOA31PCCorredorId", StringUtil.LTrim( StringUtil.NToC( (decimal)(wcpOA31PCCorredorId), 10, 0, ",", "")));
         // AV45Resultado goes out as trimmed digits with at most 8 positions.
         GxWebStd.gx_hidden_field( context, sPrefix+"vRESULTADO", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV45Resultado), 8, 0, ",", "")));
         GxWebStd.gx_boolean_hidden_field( context, sPrefix+"vCREACIONCORREDORMANUAL", AV41CreacionCorredorManual);
         GxWebStd.gx_boolean_hidden_field( context, sPrefix+"vARCHIVOSREQUERIDOS", AV48ArchivosRequeridos);
         GxWebStd.gx_hidden_field( context, sPrefix+"vSDTFILE", AV31SDTFile.ToJSonString(false));
         GxWebStd.gx_hidden_field( context, sPrefix+"vSDTOTROSSISTEMAS", AV8SDTOtrosSistemas.ToJSonString(false));
         GxWebStd.gx_hidden_field( context, sPrefix+"vWS_AMAZONARCHIVOSADJUNTOS", AV24WS_AmazonarchivosAdjuntos.ToJSonString(false));
         // The collections travel as JSON text. STRUP3U0 parses vUPLOADEDFILES and
         // vUPLOADEDFILESDOC back into their collections before the upload controls are rendered
         // again.
         GxWebStd.gx_hidden_field( context, sPrefix+"vUPLOADEDFILES", AV23UploadedFiles.ToJSonString(false));
         GxWebStd.gx_hidden_field( context, sPrefix+"vUPLOADEDFILESDOC", AV32UploadedFilesDoc.ToJSonString(false));
         // Control properties go out as text: booleans through BoolToStr, numbers as trimmed
         // digits and strings right-trimmed. STRUP3U0 turns them back with StrToBool, CToN and
         // plain reads.
         GxWebStd.gx_hidden_field( context, sPrefix+"MANUAL_Autoupload", StringUtil.BoolToStr( Manual_Autoupload));
         GxWebStd.gx_hidden_field( context, sPrefix+"MANUAL_Maxnumberoffiles", StringUtil.LTrim( StringUtil.NToC( (decimal)(Manual_Maxnumberoffiles), 9, 0, ",", "")));
         GxWebStd.gx_hidden_field( context, sPrefix+"MANUAL_Acceptedfiletypes", StringUtil.RTrim( Manual_Acceptedfiletypes));
         GxWebStd.gx_hidden_field( context, sPrefix+"MANUAL_Customfiletypes", StringUtil.RTrim( Manual_Customfiletypes));
         GxWebStd.gx_hidden_field( context, sPrefix+"UCDOCUMENTOSREQUERIDOS_Enableuploadedfilecanceling", StringUtil.BoolToStr( Ucdocumentosrequeridos_Enableuploadedfilecanceling));
         GxWebStd.gx_hidden_field( context, sPrefix+"DVPANEL_UNNAMEDTABLE2_Width", StringUtil.RTrim( Dvpanel_unnamedtable2_Width));
         GxWebStd.gx_hidden_field( context, sPrefix+"DVPANEL_UNNAMEDTABLE2_Autowidth", StringUtil.BoolToStr( Dvpanel_unnamedtable2_Autowidth));
         GxWebStd.gx_hidden_field( context, sPrefix+"DVPANEL_UNNAMEDTABLE2_Autoheight", StringUtil.BoolToStr( Dvpanel_unnamedtable2_Autoheight));
         GxWebStd.gx_hidden_field( context, sPrefix+"DVPANEL_UNNAMEDTABLE2_Cls", StringUtil.RTrim( Dvpanel_unnamedtable2_Cls));
         GxWebStd.gx_hidden_field( context, sPrefix+"DVPANEL_UNNAMEDTABLE2_Title", StringUtil.RTrim( Dvpanel_unnamedtable2_Title));
         GxWebStd.gx_hidden_field( context, sPrefix+"DVPANEL_UNNAMEDTABLE2_Collapsible", StringUtil.BoolToStr( Dvpanel_unnamedtable2_Collapsible));
         GxWebStd.gx_hidden_field( context, sPrefix+"DVPANEL_UNNAMEDTABLE2_Collapsed", StringUtil.BoolToStr( Dvpanel_unnamedtable2_Collapsed));
         GxWebStd.gx_hidden_field( context, sPrefix+"DVPANEL_UNNAMEDTABLE2_Showcollapseicon", StringUtil.BoolToStr( Dvpanel_unnamedtable2_Showcollapseicon));
         GxWebStd.gx_hidden_field( context, sPrefix+"DVPANEL_UNNAMEDTABLE2_Iconposition", StringUtil.RTrim( Dvpanel_unnamedtable2_Iconposition));
         GxWebStd.gx_hidden_field( context, sPrefix+"DVPANEL_UNNAMEDTABLE2_Autoscroll", StringUtil.BoolToStr( Dvpanel_unnamedtable2_Autoscroll));
         GxWebStd.gx_hidden_field( context, sPrefix+"DVELOP_CONFIRMPANEL_BTNENVIARCORREO_Title", StringUtil.RTrim( Dvelop_confirmpanel_btnenviarcorreo_Title));
         GxWebStd.gx_hidden_field( context, sPrefix+"DVELOP_CONFIRMPANEL_BTNENVIARCORREO_Confirmationtext", StringUtil.RTrim( Dvelop_confirmpanel_btnenviarcorreo_Confirmationtext));
         GxWebStd.gx_hidden_field( context, sPrefix+"DVELOP_CONFIRMPANEL_BTNENVIARCORREO_Yesbuttoncaption", StringUtil.RTrim( Dvelop_confirmpanel_btnenviarcorreo_Yesbuttoncaption));
         GxWebStd.gx_hidden_field( context, sPrefix+"DVELOP_CONFIRMPANEL_BTNENVIARCORREO_Nobuttoncaption", StringUtil.RTrim( Dvelop_confirmpanel_btnenviarcorreo_Nobuttoncaption));
         GxWebStd.gx_hidden_field( context, sPrefix+"DVELOP_CONFIRMPANEL_BTNENVIARCORREO_Cancelbuttoncaption", StringUtil.RTrim( Dvelop_confirmpanel_btnenviarcorreo_Cancelbuttoncaption));
         GxWebStd.gx_hidden_field( context, sPrefix+"DVELOP_CONFIRMPANEL_BTNENVIARCORREO_Yesbuttonposition", StringUtil.RTrim( Dvelop_confirmpanel_btnenviarcorreo_Yesbuttonposition));
         GxWebStd.gx_hidden_field( context, sPrefix+"DVELOP_CONFIRMPANEL_BTNENVIARCORREO_Confirmtype", StringUtil.RTrim( Dvelop_confirmpanel_btnenviarcorreo_Confirmtype));
         GxWebStd.gx_hidden_field( context, sPrefix+"DVELOP_CONFIRMPANEL_BTNENVIARCORREO_Result", StringUtil.RTrim( Dvelop_confirmpanel_btnenviarcorreo_Result));
      }

      /// <summary>
      /// Produces the integrity hash over four corredor attributes. The key is the GX_SESSION_ID
      /// cookie decrypted with the server key. The list starts with a salt, then adds the rut, full
      /// name, start date and welcome flag. STRUP3U0 rebuilds the same list in the same order and
      /// formats and answers 403 when the hashes differ, so an entry added, removed or reformatted
      /// here must be changed there as well.
      /// </summary>
      protected void send_integrity_footer_hashes( )
      {
         GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
         forbiddenHiddens = new GXProperties();
         // The salt includes sPrefix, so for a top-level page it is hshPreRegistroCorredor, and
         // two embedded copies with different prefixes hash under different salts.
         forbiddenHiddens.Add("hshsalt", sPrefix+"hsh"+"PreRegistroCorredor");
         forbiddenHiddens.Add("CorredorCodIdentificador", StringUtil.RTrim( context.localUtil.Format( A24CorredorCodIdentificador, "")));
         forbiddenHiddens.Add("CorredorNombreCompleto", StringUtil.RTrim( context.localUtil.Format( A26CorredorNombreCompleto, "")));
         // The date uses the "99/99/99" picture, the same one STRUP3U0 uses. A different picture
         // on either side would change the hashed text and fail the check.
         forbiddenHiddens.Add("CorredorVigenciaDesde", context.localUtil.Format(A27CorredorVigenciaDesde, "99/99/99"));
         forbiddenHiddens.Add("CorredorEnvioBienvenida", StringUtil.BoolToStr( A223CorredorEnvioBienvenida));
         // The hidden field name is prefixed, matching the cgiGet(sPrefix+"hsh") read in STRUP3U0.
         GxWebStd.gx_hidden_field( context, sPrefix+"hsh", GetEncryptedHash( forbiddenHiddens.ToString(), GXKey));
      }

      /// <summary>
      /// Renders the page markup. When wbLoad is false, the full layout is written inside the form
      /// or wrapper opened by RenderHtmlOpenForm; otherwise only wb_table1_124_3U2 runs, with
      /// false. Every gx_div_start is matched by a gx_div_end further down. Adding or removing a
      /// control must keep the starts and ends balanced, or later sections nest inside the wrong
      /// container.
      /// </summary>
      protected void WB3U0( )
      {
         // For Ajax requests output is disabled before rendering, so the markup below is not sent
         // even though the code still runs.
         if ( context.isAjaxRequest( ) )
         {
            disableOutput();
         }
         if ( ! wbLoad )
         {
            if ( StringUtil.Len( sPrefix) == 0 )
            {
               // The head tags are written only for a top-level page.
               RenderHtmlHeaders( ) ;
            }
            RenderHtmlOpenForm( ) ;
            if ( StringUtil.Len( sPrefix) != 0 )
            {
               // An embedded copy records its program name in a prefixed hidden field.
               GxWebStd.gx_hidden_field( context, sPrefix+"_CMPPGM", "preregistrocorredor.aspx");
            }
            // The message list is written before the layout, so messages added by the Validv_
            // checks appear ahead of the fields.
            GxWebStd.gx_msg_list( context, sPrefix);
            /* Div Control */
            GxWebStd.gx_div_start( context, divLayoutmaintable_Internalname, 1, 0, "px", 0, "px", "Table", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "row", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-12", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, divUnnamedtable1_Internalname, divUnnamedtable1_Visible, 0, "px", 0, "px", "Table", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "row", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-12", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, divTablevalidar_Internalname, divTablevalidar_Visible, 0, "px", 0, "px", "Table", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "row", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-12", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, divTransactiondetail_tableattributes_Internalname, 1, 0, "px", 0, "px", "Table", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "row", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-12", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, divUnnamedsection3_Internalname, 1, 0, "px", 0, "px", "Section", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "row", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-12", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "form-group gx-form-group", "left", "top", " data-gx-for=\""+edtCorredorCodIdentificador_Internalname+"\"", "", "div");
            /* Attribute/Variable Label */
            GxWebStd.gx_label_element( context, edtCorredorCodIdentificador_Internalname, "Rut corredor", "col-sm-3 AttributeLabel", 1);
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-sm-9 gx-attribute", "left", "top", "", "", "div");
            /* Single line edit */
            GxWebStd.gx_single_line_edit( context, edtCorredorCodIdentificador_Internalname, A24CorredorCodIdentificador, StringUtil.RTrim( context.localUtil.Format( A24CorredorCodIdentificador, "")), "Attribute", 1, edtCorredorCodIdentificador_Enabled, "text", 20);
            // The rut edit above allows 20 characters and is enabled by
            // edtCorredorCodIdentificador_Enabled. These four ends close its label column, form
            // group, column and row, leaving the Unnamedsection3 section open for the next two
            // fields.
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "row", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-12", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "form-group gx-form-group", "left", "top", " data-gx-for=\""+edtCorredorNombreCompleto_Internalname+"\"", "", "div");
            /* Attribute/Variable Label */
            GxWebStd.gx_label_element( context, edtCorredorNombreCompleto_Internalname, "Nombre corredor", "col-sm-3 AttributeLabel", 1);
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-sm-9 gx-attribute", "left", "top", "", "", "div");
            /* Single line edit */
            GxWebStd.gx_single_line_edit( context, edtCorredorNombreCompleto_Internalname, A26CorredorNombreCompleto, StringUtil.RTrim( context.localUtil.Format( A26CorredorNombreCompleto, "")), "Attribute", 1, edtCorredorNombreCompleto_Enabled, "text", 100);
            // The same four closes for the full-name edit, which allows 100 characters.
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "row", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-12", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "form-group gx-form-group", "left", "top", " data-gx-for=\""+edtavCorredorcorreocontacto_Internalname+"\"", "", "div");
            /* Attribute/Variable Label */
            GxWebStd.gx_label_element( context, edtavCorredorcorreocontacto_Internalname, "Correo de contacto", "col-sm-3 AttributeLabel", 1);
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-sm-9 gx-attribute", "left", "top", "", "", "div");
            /* Single line edit */
            GxWebStd.gx_single_line_edit( context, edtavCorredorcorreocontacto_Internalname, AV9CorredorCorreoContacto, StringUtil.RTrim( context.localUtil.Format( AV9CorredorCorreoContacto, "")), "Attribute", 1, edtavCorredorcorreocontacto_Enabled, "email", 100);
            // The contact email edit uses the email input type with 100 characters and is checked
            // on the server by Validv_Corredorcorreocontacto. The seven ends close its four
            // wrappers, the Unnamedsection3 section and the row and column around it, returning to
            // Transactiondetail_tableattributes.
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "row", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-12", "left", "top", "", "", "div");
            /* User Defined Control */
            ucDvpanel_unnamedtable2.SetProperty("Width", Dvpanel_unnamedtable2_Width);
            // The panel's properties come from fields that SendCloseFormHiddens writes and
            // STRUP3U0 reads back, so any posted values are reapplied on the next render.
            ucDvpanel_unnamedtable2.SetProperty("AutoWidth", Dvpanel_unnamedtable2_Autowidth);
            ucDvpanel_unnamedtable2.SetProperty("AutoHeight", Dvpanel_unnamedtable2_Autoheight);
            ucDvpanel_unnamedtable2.SetProperty("Cls", Dvpanel_unnamedtable2_Cls);
            ucDvpanel_unnamedtable2.SetProperty("Title", Dvpanel_unnamedtable2_Title);
            ucDvpanel_unnamedtable2.SetProperty("Collapsible", Dvpanel_unnamedtable2_Collapsible);
            ucDvpanel_unnamedtable2.SetProperty("Collapsed", Dvpanel_unnamedtable2_Collapsed);
            ucDvpanel_unnamedtable2.SetProperty("ShowCollapseIcon", Dvpanel_unnamedtable2_Showcollapseicon);
            ucDvpanel_unnamedtable2.SetProperty("IconPosition", Dvpanel_unnamedtable2_Iconposition);
            ucDvpanel_unnamedtable2.SetProperty("AutoScroll", Dvpanel_unnamedtable2_Autoscroll);
            // The panel renders into a prefixed container. The raw div written next, not opened
            // through gx_div_start, holds the panel's children and is closed by the raw close
            // written after the documents section.
            ucDvpanel_unnamedtable2.Render(context, "dvelop.gxbootstrap.panel_al", Dvpanel_unnamedtable2_Internalname, sPrefix+"DVPANEL_UNNAMEDTABLE2Container");
            context.WriteHtmlText( "<div class=\"gx_usercontrol_child\" id=\""+sPrefix+"DVPANEL_UNNAMEDTABLE2Container"+"UnnamedTable2"+"\">") ;
            /* Div Control */
            GxWebStd.gx_div_start( context, divUnnamedtable2_Internalname, 1, 0, "px", 0, "px", "Table", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "row", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-12", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, divUnnamedtable4_Internalname, 1, 0, "px", 0, "px", "Table", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "row", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-12", "left", "top", "", "", "div");
            /* Text block */
            GxWebStd.gx_label_ctrl( context, lblTxtadjuntarmanual_Internalname, "Manual del corredor (PDF)", "TextBlock", 1);
            // The manual label sits in its own row and column inside Unnamedtable4, and these two
            // ends close them.
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "row", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-12", "left", "top", "", "", "div");
            /* User Defined Control */
            ucManual.SetProperty("AutoUpload", Manual_Autoupload);
            // The upload control is configured from fields that round-trip through hidden inputs.
            // Its list of uploaded files is AV23UploadedFiles, which STRUP3U0 restores from
            // vUPLOADEDFILES on each post.
            ucManual.SetProperty("TooltipText", Manual_Tooltiptext);
            ucManual.SetProperty("MaxNumberOfFiles", Manual_Maxnumberoffiles);
            ucManual.SetProperty("AcceptedFileTypes", Manual_Acceptedfiletypes);
            ucManual.SetProperty("CustomFileTypes", Manual_Customfiletypes);
            ucManual.SetProperty("UploadedFiles", AV23UploadedFiles);
            // Rendered as a fileupload control in a container named with the prefix.
            ucManual.Render(context, "fileupload", Manual_Internalname, sPrefix+"MANUALContainer");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "row", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-12", "left", "top", "", "", "div");
            /* Text block */
            GxWebStd.gx_label_ctrl( context, lblTxtresultadomanual_Internalname, lblTxtresultadomanual_Caption, "TextBlock", 1);
            // The result label's caption comes from lblTxtresultadomanual_Caption, which E153U2
            // clears on start. The five ends close its row and column, Unnamedtable4, and the row
            // and column of the panel's child table.
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "row", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-12 col-sm-6", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, divUnnamedtable5_Internalname, 1, 0, "px", 0, "px", "Table", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "row", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-12", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "form-group gx-form-group", "left", "top", " data-gx-for=\""+chkavSof_Internalname+"\"", "", "div");
            /* Attribute/Variable Label */
            GxWebStd.gx_label_element( context, chkavSof_Internalname, "SOF", "col-sm-3 AttributeLabel", 1);
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-sm-9 gx-attribute", "left", "top", "", "", "div");
            /* Check box */
            GxWebStd.gx_checkbox_ctrl( context, chkavSof, chkavSof_Internalname, StringUtil.BoolToStr( AV20SOF), chkavSof.Caption, "Attribute", 1, chkavSof.Enabled);
            // The SOF checkbox shows AV20SOF, which E163U2 sets from prcobtenercorredoractivosof
            // for the current rut. These four ends close its label column, form group, column and
            // row.
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "row", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-12", "left", "top", "", "", "div");
            /* Button */
            GxWebStd.gx_button_ctrl( context, bttBtnvalidarsof_Internalname, "Validar SOF", "E'DOVALIDARSOF'.", "Button", 1, 1);
            /* Button */
            GxWebStd.gx_button_ctrl( context, bttBtncrearcorredorsof_Internalname, "Crear corredor SOF", "E'DOCREARCORREDORSOF'.", "Button", 1, 1);
            // Each button posts the event named in it, here DOVALIDARSOF and DOCREARCORREDORSOF.
            // These four ends close the button row and column, Unnamedtable5 and the left
            // half-width column.
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-12 col-sm-6", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, divUnnamedtable6_Internalname, 1, 0, "px", 0, "px", "Table", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "row", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-12", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "form-group gx-form-group", "left", "top", " data-gx-for=\""+chkavCuentascorrientes_Internalname+"\"", "", "div");
            /* Attribute/Variable Label */
            GxWebStd.gx_label_element( context, chkavCuentascorrientes_Internalname, "SC3", "col-sm-3 AttributeLabel", 1);
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-sm-9 gx-attribute", "left", "top", "", "", "div");
            /* Check box */
            GxWebStd.gx_checkbox_ctrl( context, chkavCuentascorrientes, chkavCuentascorrientes_Internalname, StringUtil.BoolToStr( AV11CuentasCorrientes), chkavCuentascorrientes.Caption, "Attribute", 1, chkavCuentascorrientes.Enabled);
            // The SC3 checkbox mirrors AV11CuentasCorrientes, which E163U2 sets from
            // prcobtenercorredoractivosc3 for the same rut.
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "row", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-12", "left", "top", "", "", "div");
            /* Button */
            GxWebStd.gx_button_ctrl( context, bttBtnvalidarsc3_Internalname, "Validar SC3", "E'DOVALIDARSC3'.", "Button", 1, 1);
            // Five ends close the button row and column, Unnamedtable6, the right half-width
            // column and the row that held both halves.
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "row", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-12", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, divUnnamedsection7_Internalname, 1, 0, "px", 0, "px", "Section", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "row", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-12 col-sm-6", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "form-group gx-form-group", "left", "top", " data-gx-for=\""+edtavTicketid_Internalname+"\"", "", "div");
            /* Attribute/Variable Label */
            GxWebStd.gx_label_element( context, edtavTicketid_Internalname, "Ticket", "col-sm-3 AttributeLabel", 1);
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-sm-9 gx-attribute", "left", "top", "", "", "div");
            /* Single line edit */
            GxWebStd.gx_single_line_edit( context, edtavTicketid_Internalname, StringUtil.LTrim( StringUtil.NToC( (decimal)(AV26TicketId), 10, 0, ",", "")), StringUtil.LTrimStr( (decimal)(AV26TicketId), 10, 0), "Attribute", 1, edtavTicketid_Enabled, "text", 10);
            // The ticket edit shows AV26TicketId as up to 10 digits, and STRUP3U0 accepts only 0
            // to 9999999999 for it. Three ends close the label column, the form group and the left
            // half column, leaving the row open for the search button.
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-12 col-sm-6", "left", "top", "", "", "div");
            /* Button */
            GxWebStd.gx_button_ctrl( context, bttBtnbuscarticket_Internalname, "Buscar", "E'DOBUSCARTICKET'.", "Button", 1, 1);
            // The search button posts DOBUSCARTICKET; these two ends close its column and the
            // shared row.
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "row", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-12", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "form-group gx-form-group", "left", "top", " data-gx-for=\""+edtavTickettitulo_Internalname+"\"", "", "div");
            /* Attribute/Variable Label */
            GxWebStd.gx_label_element( context, edtavTickettitulo_Internalname, "Titulo", "col-sm-3 AttributeLabel", 1);
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-sm-9 gx-attribute", "left", "top", "", "", "div");
            /* Single line edit */
            GxWebStd.gx_single_line_edit( context, edtavTickettitulo_Internalname, AV28TicketTitulo, StringUtil.RTrim( context.localUtil.Format( AV28TicketTitulo, "")), edtavTickettitulo_Class, 1, edtavTickettitulo_Enabled, "text", 200);
            // The ticket title takes its style class from edtavTickettitulo_Class and allows 200
            // characters. It is read-only because webExecute and initialize set
            // edtavTickettitulo_Enabled to 0. The seven ends close its wrappers, the
            // Unnamedsection7 section and the row and column around it.
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "row", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-12", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, divTbldocumentos_Internalname, 1, 0, "px", 0, "px", "Table", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "row", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-12", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, divUnnamedtable8_Internalname, 1, 0, "px", 0, "px", "Table", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "row", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-12 col-sm-6", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "form-group gx-form-group", "left", "top", " data-gx-for=\""+cmbavDocumentosrequeridos_Internalname+"\"", "", "div");
            /* Attribute/Variable Label */
            GxWebStd.gx_label_element( context, cmbavDocumentosrequeridos_Internalname, "Documento requerido", "col-sm-3 AttributeLabel", 1);
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-sm-9 gx-attribute", "left", "top", "", "", "div");
            /* ComboBox */
            GxWebStd.gx_combobox_ctrl1( context, cmbavDocumentosrequeridos, cmbavDocumentosrequeridos_Internalname, StringUtil.RTrim( AV30DocumentosRequeridos), "Attribute", 1, cmbavDocumentosrequeridos.Enabled);
            // The posted value is set again as the combo's current value, and its option list is
            // sent to the client through the Values property. Validv_Documentosrequeridos accepts
            // only CV, RC or CAC.
            cmbavDocumentosrequeridos.CurrentValue = StringUtil.RTrim( AV30DocumentosRequeridos);
            AssignProp(sPrefix, false, cmbavDocumentosrequeridos_Internalname, "Values", (string)(cmbavDocumentosrequeridos.ToJavascriptSource()), true);
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-12 col-sm-6", "left", "top", "", "", "div");
            /* User Defined Control */
            ucUcdocumentosrequeridos.SetProperty("TooltipText", Ucdocumentosrequeridos_Tooltiptext);
            // The documents upload control binds to AV32UploadedFilesDoc, which is restored from
            // vUPLOADEDFILESDOC in STRUP3U0. Whether uploaded files can be cancelled follows the
            // posted flag.
            ucUcdocumentosrequeridos.SetProperty("EnableUploadedFileCanceling", Ucdocumentosrequeridos_Enableuploadedfilecanceling);
            ucUcdocumentosrequeridos.SetProperty("UploadedFiles", AV32UploadedFilesDoc);
            ucUcdocumentosrequeridos.Render(context, "fileupload", Ucdocumentosrequeridos_Internalname, sPrefix+"UCDOCUMENTOSREQUERIDOSContainer");
            // Five ends close the upload column, the row, Unnamedtable8 and the column and row
            // around it, returning to Tbldocumentos.
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "row", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-12", "left", "top", "", "", "div");
            /* Button */
            GxWebStd.gx_button_ctrl( context, bttBtnguardar_Internalname, "Guardar", "E'DOGUARDAR'.", "Button", 1, 1);
            // The save button posts DOGUARDAR; two ends close its row and column.
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "row", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-12", "left", "top", "", "", "div");
            /* WebComponent */
            GxWebStd.gx_hidden_field( context, sPrefix+"W0097"+"", StringUtil.RTrim( WebComp_Wcdocumentos_Component));
            // The hidden W0097 field above carries the embedded component's name. This wrapper's
            // id, gxHTMLWrpW0097, is the one E163U2 targets when it redraws the component in full
            // Ajax mode.
            context.WriteHtmlText( "<div class=\"gxwebcomponent\" id=\""+sPrefix+"gxHTMLWrpW0097"+"\">") ;
            // Nothing is drawn while no component name is set; E153U2 and E163U2 set it to
            // WCDocumentosRequeridos.
            if ( StringUtil.Len( WebComp_Wcdocumentos_Component) != 0 )
            {
               // The names are compared ignoring case. When the name differs from OldWcdocumentos,
               // for example empty before and WCDocumentosRequeridos now, the draw is wrapped in
               // an Ajax component response for the wrapper. With the same name it is drawn
               // without that wrapping.
               if ( StringUtil.StrCmp(StringUtil.Lower( OldWcdocumentos), StringUtil.Lower( WebComp_Wcdocumentos_Component)) != 0 )
               {
                  context.httpAjaxContext.ajax_rspStartCmp(sPrefix+"gxHTMLWrpW0097"+"");
               }
               WebComp_Wcdocumentos.componentdraw();
               if ( StringUtil.StrCmp(StringUtil.Lower( OldWcdocumentos), StringUtil.Lower( WebComp_Wcdocumentos_Component)) != 0 )
               {
                  context.httpAjaxContext.ajax_rspEndCmp();
               }
            }
            // Closes the raw wrapper div. The six ends after it close the row and column,
            // Tbldocumentos, and the row, column and Unnamedtable2 inside the panel.
            context.WriteHtmlText( "</div>") ;
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            // Closes the panel's child div, which was opened as raw HTML right after the panel was
            // rendered.
            context.WriteHtmlText( "</div>") ;
            // These five ends close the row and column that held the panel,
            // Transactiondetail_tableattributes, and the row and column above it. The send-mail
            // button below therefore still sits inside Tablevalidar.
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "row", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-12", "left", "top", "", "", "div");
            /* Button */
            GxWebStd.gx_button_ctrl( context, bttBtnenviarcorreo_Internalname, "Enviar correo", "E'DOENVIARCORREO'.", "Button", 1, bttBtnenviarcorreo_Enabled);
            // The send-mail button uses bttBtnenviarcorreo_Enabled, which E153U2 sets to 1, and
            // posts DOENVIARCORREO. The five ends close its row and column, then Tablevalidar with
            // its row and column. Everything from the rut field to this button is therefore shown
            // or hidden together by divTablevalidar_Visible.
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "row", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-12", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, divTablemensaje_Internalname, divTablemensaje_Visible, 0, "px", 0, "px", "Table", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "row", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-12", "left", "top", "", "", "div");
            /* Text block */
            GxWebStd.gx_label_ctrl( context, lblTxtmensaje_Internalname, "Se ha enviado el correo de bienvenida al corredor, con el enlace para activar su cuenta.", "TextBlock", 1);
            // Tablemensaje holds only this fixed confirmation text. E163U2 shows it exactly when
            // A223CorredorEnvioBienvenida is true, the reverse of Tablevalidar. The eight ends
            // close it and every container up to the main layout table, including Unnamedtable1,
            // which E163U2 hides when the id is 0.
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "row", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-12", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, divHtml_bottomauxiliarcontrols_Internalname, 1, 0, "px", 0, "px", "Section", "left", "top", "", "", "div");
            /* Single line edit */
            GxWebStd.gx_single_line_edit( context, edtPCCorredorId_Internalname, StringUtil.LTrim( StringUtil.NToC( (decimal)(A31PCCorredorId), 10, 0, ",", "")), StringUtil.LTrimStr( (decimal)(A31PCCorredorId), 10, 0), "Attribute", edtPCCorredorId_Visible, 0, "text", 10);
            /* Single line edit */
            GxWebStd.gx_single_line_edit( context, edtCorredorCodigo_Internalname, A25CorredorCodigo, StringUtil.RTrim( context.localUtil.Format( A25CorredorCodigo, "")), "Attribute", edtCorredorCodigo_Visible, 0, "text", 20);
            /* Single line edit */
            GxWebStd.gx_single_line_edit( context, edtCorredorVigenciaDesde_Internalname, context.localUtil.Format(A27CorredorVigenciaDesde, "99/99/99"), context.localUtil.Format( A27CorredorVigenciaDesde, "99/99/99"), "Attribute", edtCorredorVigenciaDesde_Visible, 0, "text", 8);
            /* Single line edit */
            GxWebStd.gx_single_line_edit( context, edtCorredorVigenciaHasta_Internalname, context.localUtil.Format(A28CorredorVigenciaHasta, "99/99/99"), context.localUtil.Format( A28CorredorVigenciaHasta, "99/99/99"), "Attribute", edtCorredorVigenciaHasta_Visible, 0, "text", 8);
            /* Single line edit */
            GxWebStd.gx_single_line_edit( context, edtCorredorActivo_Internalname, StringUtil.BoolToStr( A29CorredorActivo), StringUtil.BoolToStr( A29CorredorActivo), "Attribute", edtCorredorActivo_Visible, 0, "text", 5);
            /* Single line edit */
            GxWebStd.gx_single_line_edit( context, edtCorredorFechaHoraRegistro_Internalname, context.localUtil.TToC( A30CorredorFechaHoraRegistro, 10, 12, 0, 3, "/", ":", " "), context.localUtil.TToC( A30CorredorFechaHoraRegistro, 10, 12, 0, 3, "/", ":", " "), "Attribute", edtCorredorFechaHoraRegistro_Visible, 0, "text", 23);
            /* Single line edit */
            GxWebStd.gx_single_line_edit( context, edtCorredorCantidadAcceso_Internalname, StringUtil.LTrim( StringUtil.NToC( (decimal)(A164CorredorCantidadAcceso), 8, 0, ",", "")), StringUtil.LTrimStr( (decimal)(A164CorredorCantidadAcceso), 8, 0), "Attribute", edtCorredorCantidadAcceso_Visible, 0, "text", 8);
            /* Single line edit */
            GxWebStd.gx_single_line_edit( context, edtCorredorUltimoAcceso_Internalname, context.localUtil.TToC( A165CorredorUltimoAcceso, 10, 12, 0, 3, "/", ":", " "), context.localUtil.TToC( A165CorredorUltimoAcceso, 10, 12, 0, 3, "/", ":", " "), "Attribute", edtCorredorUltimoAcceso_Visible, 0, "text", 23);
            /* Single line edit */
            GxWebStd.gx_single_line_edit( context, edtCorredorAceptacionConvenio_Internalname, StringUtil.BoolToStr( A203CorredorAceptacionConvenio), StringUtil.BoolToStr( A203CorredorAceptacionConvenio), "Attribute", edtCorredorAceptacionConvenio_Visible, 0, "text", 5);
            /* Single line edit */
            GxWebStd.gx_single_line_edit( context, edtCorredorFechaAceptacionConvenio_Internalname, context.localUtil.TToC( A204CorredorFechaAceptacionConvenio, 10, 12, 0, 3, "/", ":", " "), context.localUtil.TToC( A204CorredorFechaAceptacionConvenio, 10, 12, 0, 3, "/", ":", " "), "Attribute", edtCorredorFechaAceptacionConvenio_Visible, 0, "text", 23);
            /* Single line edit */
            GxWebStd.gx_single_line_edit( context, edtCorredorOtrosSistemas_Internalname, A220CorredorOtrosSistemas, StringUtil.RTrim( context.localUtil.Format( A220CorredorOtrosSistemas, "")), "Attribute", edtCorredorOtrosSistemas_Visible, 0, "text", 2097152);
            /* Single line edit */
            GxWebStd.gx_single_line_edit( context, edtCorredorToken_Internalname, A221CorredorToken, StringUtil.RTrim( context.localUtil.Format( A221CorredorToken, "")), "Attribute", edtCorredorToken_Visible, 0, "text", 400);
            /* Single line edit */
            GxWebStd.gx_single_line_edit( context, edtCorredorFechaEnvioBienvenida_Internalname, context.localUtil.TToC( A222CorredorFechaEnvioBienvenida, 10, 12, 0, 3, "/", ":", " "), context.localUtil.TToC( A222CorredorFechaEnvioBienvenida, 10, 12, 0, 3, "/", ":", " "), "Attribute", edtCorredorFechaEnvioBienvenida_Visible, 0, "text", 23);
            /* Single line edit */
            GxWebStd.gx_single_line_edit( context, edtCorredorEnvioBienvenida_Internalname, StringUtil.BoolToStr( A223CorredorEnvioBienvenida), StringUtil.BoolToStr( A223CorredorEnvioBienvenida), "Attribute", edtCorredorEnvioBienvenida_Visible, 0, "text", 5);
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "Section", "left", "top", "", "", "div");
            // The auxiliary edits above are always disabled, and their visibility comes from the
            // _Visible fields that E163U2 sets to 0. They are still written into the form, which
            // is where STRUP3U0 reads their posted values, including the four hashed ones. The
            // full render ends by calling wb_table1_124_3U2 with true.
            wb_table1_124_3U2( true) ;
         }
         else
         {
            // On a reload only wb_table1_124_3U2 runs, with false, and none of the layout above is
            // written.
            wb_table1_124_3U2( false) ;
         }
      }

      public void Validv_Corredorcorreocontacto( )
      {
         if ( ! ( System.Text.RegularExpressions.Regex.IsMatch(AV9CorredorCorreoContacto,"^((\\w+([-+.']\\w+)*@\\w+([-.]\\w+)*\\.\\w+([-.]\\w+)*)|(\\s*))$") ) )
         {
            GX_msglist.addItem("El valor de Corredor Correo Contacto no coincide con el patrón especificado", "OutOfRange", 1, "vCORREDORCORREOCONTACTO");
            AnyError = 1;
            GX_FocusControl = edtavCorredorcorreocontacto_Internalname;
            AssignAttri(sPrefix, false, "GX_FocusControl", GX_FocusControl);
         }
         // Runs whether the check passed or failed.
         dynload_actions( ) ;
         /*  Sending validation outputs */
      }

      /// <summary>
      /// Accepts exactly CV, RC or CAC, compared with StrCmp. Anything else, including an empty
      /// selection, adds the out-of-range message, sets AnyError to 1 and focuses the combo.
      /// </summary>
      public void Validv_Documentosrequeridos( )
      {
         if ( ! ( ( StringUtil.StrCmp(AV30DocumentosRequeridos, "CV") == 0 ) || ( StringUtil.StrCmp(AV30DocumentosRequeridos, "RC") == 0 ) || ( StringUtil.StrCmp(AV30DocumentosRequeridos, "CAC") == 0 ) ) )
         {
            GX_msglist.addItem("Campo Documentos Requeridos fuera de rango", "OutOfRange", 1, "vDOCUMENTOSREQUERIDOS");
            AnyError = 1;
            GX_FocusControl = cmbavDocumentosrequeridos_Internalname;
            AssignAttri(sPrefix, false, "GX_FocusControl", GX_FocusControl);
         }
         dynload_actions( ) ;
         /*  Sending validation outputs */
      }

      /// <summary>
      /// The id gets no value check; only dynload_actions runs.
      /// </summary>
      public void Valid_Pccorredorid( )
      {
         dynload_actions( ) ;
         /*  Sending validation outputs */
      }

      /// <summary>
      /// Resets every field to an empty value and builds the objects the page needs: the form and
      /// its caption, the message list, the collections, both session handles, the user controls
      /// and the H003U2 fetch buffers wired into pr_default. It ends by computing the formulas and
      /// setting initialized to 1. That flag stops webExecute from repeating createObjects and
      /// initialize on this instance.
      /// </summary>
      public override void initialize( )
      {
         // Starting with an empty sPrefix is what makes INITWEB, RenderHtmlOpenForm and
         // RenderHtmlCloseForm3U2 take their top-level branches.
         sPrefix = "";
         sCompPrefix = "";
         sSFPrefix = "";
         sDynURL = "";
         gxfirstwebparm = "";
         gxfirstwebparm_bkp = "";
         wcpOA31PCCorredorId = 0;
         Form = new GXWebForm();
         Form.Caption = "Pre Registro Corredor";
         LclMsgLst = new msglist();
         sXEvt = "";
         sEvt = "";
         sEvtType = "";
         EvtGridId = "";
         EvtRowId = "";
         // Both names start empty. On first start E153U2 therefore finds the current name
         // different from WCDocumentosRequeridos and creates the component, and WB3U0 wraps its
         // first draw as a changed component.
         OldWcdocumentos = "";
         WebComp_Wcdocumentos_Component = "";
         GXKey = "";
         hsh = "";
         forbiddenHiddens = new GXProperties();
         gxcookieaux = "";
         GX_FocusControl = "";
         sStyleString = "";
         sCtrlA31PCCorredorId = "";
         Gx_date = DateTime.MinValue;
         A24CorredorCodIdentificador = "";
         A25CorredorCodigo = "";
         A26CorredorNombreCompleto = "";
         A27CorredorVigenciaDesde = DateTime.MinValue;
         A28CorredorVigenciaHasta = DateTime.MinValue;
         A30CorredorFechaHoraRegistro = (DateTime)(DateTime.MinValue);
         A165CorredorUltimoAcceso = (DateTime)(DateTime.MinValue);
         A204CorredorFechaAceptacionConvenio = (DateTime)(DateTime.MinValue);
         A220CorredorOtrosSistemas = "";
         A221CorredorToken = "";
         A222CorredorFechaEnvioBienvenida = (DateTime)(DateTime.MinValue);
         A325CorredorTipo = "";
         AV5CorredorOtrosSistemas = "";
         AV7itemWS_AmazonarchivosAdjuntos = new SdtWS_AmazonarchivosAdjuntos(context);
         AV8SDTOtrosSistemas = new GXBaseCollection<SdtSDTOtrosSistemas_SDTOtrosSistemasItem>( context, "SDTOtrosSistemasItem", "PortalCorredores");
         AV9CorredorCorreoContacto = "";
         AV12FileUploadData = new SdtFileUploadData(context);
         AV13HTTPRequest = new GxHttpRequest( context);
         AV15itemSDTOtrosSistemas = new SdtSDTOtrosSistemas_SDTOtrosSistemasItem(context);
         AV16Key = "";
         AV17MensajeError = "";
         // AV19Session and AV34WebSession are both taken from context.GetSession; E153U2 reads the
         // SDTFile JSON through AV34WebSession.
         AV19Session = context.GetSession();
         AV21TrnContext = new SdtWWPTransactionContext(context);
         AV23UploadedFiles = new GXBaseCollection<SdtFileUploadData>( context, "FileUploadData", "PortalCorredores");
         AV24WS_AmazonarchivosAdjuntos = new GXBaseCollection<SdtWS_AmazonarchivosAdjuntos>( context, "archivosAdjuntos", "http://tempuri.org/");
         AV25WWPContext = new GeneXus.Programs.wwpbaseobjects.SdtWWPContext(context);
         AV27SDTTicket = new SdtSDTTicket(context);
         AV28TicketTitulo = "";
         AV29SDTRespuestaUpdateTicket = new SdtSDTRespuestaUpdateTicket(context);
         AV30DocumentosRequeridos = "";
         AV31SDTFile = new GXBaseCollection<SdtSDTFile_SDTFileItem>( context, "SDTFileItem", "PortalCorredores");
         AV32UploadedFilesDoc = new GXBaseCollection<SdtFileUploadData>( context, "FileUploadData", "PortalCorredores");
         AV33itemSDTFile = new SdtSDTFile_SDTFileItem(context);
         AV34WebSession = context.GetSession();
         AV40blob = "";
         AV42SDTCreacionCorredor = new SdtSDTCreacionCorredor(context);
         AV43Sistema = "";
         AV46WS_AmazonRespuesta = new SdtWS_AmazonRespuesta(context);
         GXt_SdtSDTCreacionCorredor2 = new SdtSDTCreacionCorredor(context);
         GXt_SdtWS_AmazonRespuesta5 = new SdtWS_AmazonRespuesta(context);
         GXt_dtime3 = (DateTime)(DateTime.MinValue);
         GXt_dtime4 = (DateTime)(DateTime.MinValue);
         lblTxtresultadomanual_Caption = "";
         edtavTickettitulo_Class = "";
         Manual_Acceptedfiletypes = "";
         Manual_Customfiletypes = "";
         Manual_Tooltiptext = "";
         Ucdocumentosrequeridos_Tooltiptext = "";
         Dvpanel_unnamedtable2_Width = "";
         Dvpanel_unnamedtable2_Cls = "";
         Dvpanel_unnamedtable2_Title = "";
         Dvpanel_unnamedtable2_Iconposition = "";
         Dvelop_confirmpanel_btnenviarcorreo_Title = "";
         Dvelop_confirmpanel_btnenviarcorreo_Confirmationtext = "";
         Dvelop_confirmpanel_btnenviarcorreo_Yesbuttoncaption = "";
         Dvelop_confirmpanel_btnenviarcorreo_Nobuttoncaption = "";
         Dvelop_confirmpanel_btnenviarcorreo_Cancelbuttoncaption = "";
         Dvelop_confirmpanel_btnenviarcorreo_Yesbuttonposition = "";
         Dvelop_confirmpanel_btnenviarcorreo_Confirmtype = "";
         Dvelop_confirmpanel_btnenviarcorreo_Result = "";
         edtCorredorCodIdentificador_Jsonclick = "";
         edtavCorredorcorreocontacto_Jsonclick = "";
         edtavTicketid_Jsonclick = "";
         cmbavDocumentosrequeridos_Jsonclick = "";
         edtPCCorredorId_Jsonclick = "";
         edtCorredorCodigo_Jsonclick = "";
         edtCorredorVigenciaDesde_Jsonclick = "";
         edtCorredorVigenciaHasta_Jsonclick = "";
         edtCorredorActivo_Jsonclick = "";
         edtCorredorFechaHoraRegistro_Jsonclick = "";
         edtCorredorCantidadAcceso_Jsonclick = "";
         edtCorredorUltimoAcceso_Jsonclick = "";
         edtCorredorAceptacionConvenio_Jsonclick = "";
         edtCorredorFechaAceptacionConvenio_Jsonclick = "";
         edtCorredorFechaEnvioBienvenida_Jsonclick = "";
         edtCorredorEnvioBienvenida_Jsonclick = "";
         ucManual = new GXUserControl();
         ucUcdocumentosrequeridos = new GXUserControl();
         ucDvpanel_unnamedtable2 = new GXUserControl();
         ucDvelop_confirmpanel_btnenviarcorreo = new GXUserControl();
         scmdbuf = "";
         // Each H003U2 array holds a single column value of the fetched row, and each n-prefixed
         // array holds that column's null flag. The cursor helper writes into them by position.
         H003U2_A325CorredorTipo = new string[] {""} ;
         H003U2_n325CorredorTipo = new bool[] {false} ;
         H003U2_A223CorredorEnvioBienvenida = new bool[] {false} ;
         H003U2_n223CorredorEnvioBienvenida = new bool[] {false} ;
         H003U2_A222CorredorFechaEnvioBienvenida = new DateTime[] {DateTime.MinValue} ;
         H003U2_n222CorredorFechaEnvioBienvenida = new bool[] {false} ;
         H003U2_A221CorredorToken = new string[] {""} ;
         H003U2_n221CorredorToken = new bool[] {false} ;
         H003U2_A220CorredorOtrosSistemas = new string[] {""} ;
         H003U2_n220CorredorOtrosSistemas = new bool[] {false} ;
         H003U2_A204CorredorFechaAceptacionConvenio = new DateTime[] {DateTime.MinValue} ;
         H003U2_n204CorredorFechaAceptacionConvenio = new bool[] {false} ;
         H003U2_A203CorredorAceptacionConvenio = new bool[] {false} ;
         H003U2_n203CorredorAceptacionConvenio = new bool[] {false} ;
         H003U2_A165CorredorUltimoAcceso = new DateTime[] {DateTime.MinValue} ;
         H003U2_n165CorredorUltimoAcceso = new bool[] {false} ;
         H003U2_A164CorredorCantidadAcceso = new int[1] ;
         H003U2_n164CorredorCantidadAcceso = new bool[] {false} ;
         H003U2_A30CorredorFechaHoraRegistro = new DateTime[] {DateTime.MinValue} ;
         H003U2_n30CorredorFechaHoraRegistro = new bool[] {false} ;
         H003U2_A29CorredorActivo = new bool[] {false} ;
         H003U2_n29CorredorActivo = new bool[] {false} ;
         H003U2_A28CorredorVigenciaHasta = new DateTime[] {DateTime.MinValue} ;
         H003U2_n28CorredorVigenciaHasta = new bool[] {false} ;
         H003U2_A27CorredorVigenciaDesde = new DateTime[] {DateTime.MinValue} ;
         H003U2_n27CorredorVigenciaDesde = new bool[] {false} ;
         H003U2_A25CorredorCodigo = new string[] {""} ;
         H003U2_n25CorredorCodigo = new bool[] {false} ;
         H003U2_A26CorredorNombreCompleto = new string[] {""} ;
         H003U2_n26CorredorNombreCompleto = new bool[] {false} ;
         H003U2_A24CorredorCodIdentificador = new string[] {""} ;
         H003U2_n24CorredorCodIdentificador = new bool[] {false} ;
         H003U2_A31PCCorredorId = new long[1] ;
         // The order of buffers in this array must match the buf indexes in
         // preregistrocorredor__default.getResults. Index 0 is CorredorTipo, 1 is its null flag,
         // and so on up to 32, PCCorredorId, which has no null flag. Moving one entry would put a
         // column into the wrong array or fail its cast.
         pr_default = new DataStoreProvider(context, new preregistrocorredor__default(),
            new Object[][] {
                new Object[] {
               H003U2_A325CorredorTipo, H003U2_n325CorredorTipo, H003U2_A223CorredorEnvioBienvenida, H003U2_n223CorredorEnvioBienvenida, H003U2_A222CorredorFechaEnvioBienvenida, H003U2_n222CorredorFechaEnvioBienvenida, H003U2_A221CorredorToken, H003U2_n221CorredorToken, H003U2_A220CorredorOtrosSistemas, H003U2_n220CorredorOtrosSistemas,
               H003U2_A204CorredorFechaAceptacionConvenio, H003U2_n204CorredorFechaAceptacionConvenio, H003U2_A203CorredorAceptacionConvenio, H003U2_n203CorredorAceptacionConvenio, H003U2_A165CorredorUltimoAcceso, H003U2_n165CorredorUltimoAcceso, H003U2_A164CorredorCantidadAcceso, H003U2_n164CorredorCantidadAcceso, H003U2_A30CorredorFechaHoraRegistro, H003U2_n30CorredorFechaHoraRegistro,
               H003U2_A29CorredorActivo, H003U2_n29CorredorActivo, H003U2_A28CorredorVigenciaHasta, H003U2_n28CorredorVigenciaHasta, H003U2_A27CorredorVigenciaDesde, H003U2_n27CorredorVigenciaDesde, H003U2_A25CorredorCodigo, H003U2_n25CorredorCodigo, H003U2_A26CorredorNombreCompleto, H003U2_n26CorredorNombreCompleto,
               H003U2_A24CorredorCodIdentificador, H003U2_n24CorredorCodIdentificador, H003U2_A31PCCorredorId
               }
            }
         );
         AV54Pgmname = "PreRegistroCorredor";
         /* GeneXus formulas. */
         AV54Pgmname = "PreRegistroCorredor";
         // The date and error state set here are set again on each rendered request in webExecute.
         Gx_date = DateTimeUtil.Today( context);
         context.Gx_err = 0;
         edtavTickettitulo_Enabled = 0;
         // From here on webExecute skips createObjects and initialize for this instance.
         initialized = 1;
      }

      /// <summary>
      /// Becomes 1 at the end of initialize; while it is 0, webExecute runs createObjects and
      /// initialize first.
      /// </summary>
      private short initialized ;
      /// <summary>
      /// Tested by INITWEB; parameters are read from the request only while this is 0.
      /// </summary>
      private short nGotPars ;
      /// <summary>
      /// Nonzero after a failed Ajax check in INITWEB or a failed integrity check in STRUP3U0.
      /// webExecute then skips the formulas and rendering.
      /// </summary>
      private short GxWebError ;
      private short nDynComponent ;
      private short nGXWrapped ;
      private short wbEnd ;
      private short wbStart ;
      private short nDraw ;
      private short nDoneStart ;
      private short nDonePA ;
      private short nCmpId ;
      /// <summary>
      /// Set to 1 by the Validv_ checks when they reject a value.
      /// </summary>
      private short AnyError ;
      private short AV35cv ;
      private short AV36cac ;
      private short AV37prc ;
      private short AV38existe ;
      private short AV39cant ;
      private int AV45Resultado ;
      private int A164CorredorCantidadAcceso ;
      private int AV52GXV1 ;
      private int AV53GXV2 ;
      private int AV55GXV3 ;
      private int AV56GXV4 ;
      private int Manual_Maxnumberoffiles ;
      private int edtCorredorCodIdentificador_Enabled ;
      private int edtCorredorNombreCompleto_Enabled ;
      private int edtavCorredorcorreocontacto_Enabled ;
      private int edtavTicketid_Enabled ;
      private int edtavTickettitulo_Enabled ;
      private int bttBtnenviarcorreo_Enabled ;
      private int divUnnamedtable1_Visible ;
      private int divTablevalidar_Visible ;
      private int divTablemensaje_Visible ;
      private int edtPCCorredorId_Visible ;
      private int edtCorredorCodigo_Visible ;
      private int edtCorredorVigenciaDesde_Visible ;
      private int edtCorredorVigenciaHasta_Visible ;
      private int edtCorredorActivo_Visible ;
      private int edtCorredorFechaHoraRegistro_Visible ;
      private int edtCorredorCantidadAcceso_Visible ;
      private int edtCorredorUltimoAcceso_Visible ;
      private int edtCorredorAceptacionConvenio_Visible ;
      private int edtCorredorFechaAceptacionConvenio_Visible ;
      private int edtCorredorOtrosSistemas_Visible ;
      private int edtCorredorToken_Visible ;
      private int edtCorredorFechaEnvioBienvenida_Visible ;
      private int edtCorredorEnvioBienvenida_Visible ;
      private int idxLst ;
      /// <summary>
      /// Key of the corredor row. It is passed to execute or parsed from the request, placed in the
      /// form action, used by E163U2, and a value of 0 hides Unnamedtable1.
      /// </summary>
      private long A31PCCorredorId ;
      /// <summary>
      /// Written to the wcpOA31PCCorredorId hidden field and read back in STRUP3U0 on each post.
      /// </summary>
      private long wcpOA31PCCorredorId ;
      /// <summary>
      /// Limited to 0 through 9999999999 when the post is read; an out-of-range value is replaced
      /// by 0.
      /// </summary>
      private long AV26TicketId ;
      private string gxfirstwebparm ;
      private string gxfirstwebparm_bkp ;
      private string sPrefix ;
      private string sCompPrefix ;
      private string sSFPrefix ;
      private string sDynURL ;
      private string sXEvt ;
      private string sEvt ;
      private string sEvtType ;
      private string EvtGridId ;
      private string EvtRowId ;
      /// <summary>
      /// Name of the component last drawn. WB3U0 compares it with WebComp_Wcdocumentos_Component,
      /// ignoring case, to decide whether to wrap the draw.
      /// </summary>
      private string OldWcdocumentos ;
      private string WebComp_Wcdocumentos_Component ;
      /// <summary>
      /// Set from the decrypted GX_SESSION_ID cookie both when the hash is written and when it is
      /// checked, so both sides use the same key for one session.
      /// </summary>
      private string GXKey ;
      private string hsh ;
      private string gxcookieaux ;
      private string GX_FocusControl ;
      private string sStyleString ;
      private string sCtrlA31PCCorredorId ;
      private string scmdbuf ;
      private string AV54Pgmname ;
      private string AV16Key ;
      private string A325CorredorTipo ;
      private string Manual_Tooltiptext ;
      private string Manual_Acceptedfiletypes ;
      private string Manual_Customfiletypes ;
      private string Ucdocumentosrequeridos_Tooltiptext ;
      private string Dvpanel_unnamedtable2_Width ;
      private string Dvpanel_unnamedtable2_Cls ;
      private string Dvpanel_unnamedtable2_Title ;
      private string Dvpanel_unnamedtable2_Iconposition ;
      private string Dvelop_confirmpanel_btnenviarcorreo_Title ;
      private string Dvelop_confirmpanel_btnenviarcorreo_Confirmationtext ;
      private string Dvelop_confirmpanel_btnenviarcorreo_Yesbuttoncaption ;
      private string Dvelop_confirmpanel_btnenviarcorreo_Nobuttoncaption ;
      private string Dvelop_confirmpanel_btnenviarcorreo_Cancelbuttoncaption ;
      private string Dvelop_confirmpanel_btnenviarcorreo_Yesbuttonposition ;
      private string Dvelop_confirmpanel_btnenviarcorreo_Confirmtype ;
      private string Dvelop_confirmpanel_btnenviarcorreo_Result ;
      private string lblTxtresultadomanual_Caption ;
      private string edtavTickettitulo_Class ;
      private string edtCorredorCodIdentificador_Internalname ;
      private string edtCorredorCodIdentificador_Jsonclick ;
      private string edtCorredorNombreCompleto_Internalname ;
      private string edtavCorredorcorreocontacto_Internalname ;
      private string edtavCorredorcorreocontacto_Jsonclick ;
      private string divUnnamedsection3_Internalname ;
      private string lblTxtadjuntarmanual_Internalname ;
      private string Manual_Internalname ;
      private string lblTxtresultadomanual_Internalname ;
      private string divUnnamedtable4_Internalname ;
      private string chkavSof_Internalname ;
      private string bttBtnvalidarsof_Internalname ;
      private string bttBtncrearcorredorsof_Internalname ;
      private string divUnnamedtable5_Internalname ;
      private string chkavCuentascorrientes_Internalname ;
      private string bttBtnvalidarsc3_Internalname ;
      private string divUnnamedtable6_Internalname ;
      private string edtavTicketid_Internalname ;
      private string edtavTicketid_Jsonclick ;
      private string bttBtnbuscarticket_Internalname ;
      private string edtavTickettitulo_Internalname ;
      private string divUnnamedsection7_Internalname ;
      private string cmbavDocumentosrequeridos_Internalname ;
      private string cmbavDocumentosrequeridos_Jsonclick ;
      private string Ucdocumentosrequeridos_Internalname ;
      private string divUnnamedtable8_Internalname ;
      private string bttBtnguardar_Internalname ;
      private string divTbldocumentos_Internalname ;
      private string divUnnamedtable2_Internalname ;
      private string Dvpanel_unnamedtable2_Internalname ;
      private string divTransactiondetail_tableattributes_Internalname ;
      private string bttBtnenviarcorreo_Internalname ;
      private string divTablevalidar_Internalname ;
      private string lblTxtmensaje_Internalname ;
      private string divTablemensaje_Internalname ;
      private string divUnnamedtable1_Internalname ;
      private string edtPCCorredorId_Internalname ;
      private string edtPCCorredorId_Jsonclick ;
      private string edtCorredorCodigo_Internalname ;
      private string edtCorredorCodigo_Jsonclick ;
      private string edtCorredorVigenciaDesde_Internalname ;
      private string edtCorredorVigenciaDesde_Jsonclick ;
      private string edtCorredorVigenciaHasta_Internalname ;
      private string edtCorredorVigenciaHasta_Jsonclick ;
      private string edtCorredorActivo_Internalname ;
      private string edtCorredorActivo_Jsonclick ;
      private string edtCorredorFechaHoraRegistro_Internalname ;
      private string edtCorredorFechaHoraRegistro_Jsonclick ;
      private string edtCorredorCantidadAcceso_Internalname ;
      private string edtCorredorCantidadAcceso_Jsonclick ;
      private string edtCorredorUltimoAcceso_Internalname ;
      private string edtCorredorUltimoAcceso_Jsonclick ;
      private string edtCorredorAceptacionConvenio_Internalname ;
      private string edtCorredorAceptacionConvenio_Jsonclick ;
      private string edtCorredorFechaAceptacionConvenio_Internalname ;
      private string edtCorredorFechaAceptacionConvenio_Jsonclick ;
      private string edtCorredorOtrosSistemas_Internalname ;
      private string edtCorredorToken_Internalname ;
      private string edtCorredorFechaEnvioBienvenida_Internalname ;
      private string edtCorredorFechaEnvioBienvenida_Jsonclick ;
      private string edtCorredorEnvioBienvenida_Internalname ;
      private string edtCorredorEnvioBienvenida_Jsonclick ;
      private string Dvelop_confirmpanel_btnenviarcorreo_Internalname ;
      private string tblTabledvelop_confirmpanel_btnenviarcorreo_Internalname ;
      private string divHtml_bottomauxiliarcontrols_Internalname ;
      private string divLayoutmaintable_Internalname ;
      private DateTime GXt_dtime3 ;
      private DateTime GXt_dtime4 ;
      private DateTime A30CorredorFechaHoraRegistro ;
      private DateTime A165CorredorUltimoAcceso ;
      private DateTime A204CorredorFechaAceptacionConvenio ;
      private DateTime A222CorredorFechaEnvioBienvenida ;
      private DateTime Gx_date ;
      private DateTime A27CorredorVigenciaDesde ;
      private DateTime A28CorredorVigenciaHasta ;
      /// <summary>
      /// Set to false in INITWEB. While it is false, outside Ajax modes, the id is parsed from the
      /// first request parameter.
      /// </summary>
      private bool entryPointCalled ;
      /// <summary>
      /// Remembers whether JavaScript output was on before an SPA request turned it off, so it is
      /// turned back on only in that case.
      /// </summary>
      private bool toggleJsOutput ;
      /// <summary>
      /// When false, WB3U0 writes the full layout; when true, only wb_table1_124_3U2 runs.
      /// </summary>
      private bool wbLoad ;
      private bool wbErr ;
      private bool Rfr0gs ;
      private bool gxdyncontrolsrefreshing ;
      /// <summary>
      /// Checked after S112 in E153U2 and after E153U2 in GXStart; when true, the start event ends
      /// early.
      /// </summary>
      private bool returnInSub ;
      private bool Manual_Autoupload ;
      private bool Ucdocumentosrequeridos_Enableuploadedfilecanceling ;
      private bool Dvpanel_unnamedtable2_Autowidth ;
      private bool Dvpanel_unnamedtable2_Autoheight ;
      private bool Dvpanel_unnamedtable2_Collapsible ;
      private bool Dvpanel_unnamedtable2_Collapsed ;
      private bool Dvpanel_unnamedtable2_Showcollapseicon ;
      private bool Dvpanel_unnamedtable2_Autoscroll ;
      private bool n24CorredorCodIdentificador ;
      private bool n25CorredorCodigo ;
      private bool n26CorredorNombreCompleto ;
      private bool n27CorredorVigenciaDesde ;
      private bool n28CorredorVigenciaHasta ;
      private bool A29CorredorActivo ;
      private bool n29CorredorActivo ;
      private bool n30CorredorFechaHoraRegistro ;
      private bool n164CorredorCantidadAcceso ;
      private bool n165CorredorUltimoAcceso ;
      private bool A203CorredorAceptacionConvenio ;
      private bool n203CorredorAceptacionConvenio ;
      private bool n204CorredorFechaAceptacionConvenio ;
      private bool n220CorredorOtrosSistemas ;
      private bool n221CorredorToken ;
      private bool n222CorredorFechaEnvioBienvenida ;
      /// <summary>
      /// Drives visibility in E163U2: true shows Tablemensaje and hides Tablevalidar. It is also
      /// one of the four hashed values.
      /// </summary>
      private bool A223CorredorEnvioBienvenida ;
      private bool n223CorredorEnvioBienvenida ;
      private bool n325CorredorTipo ;
      private bool AV20SOF ;
      private bool AV11CuentasCorrientes ;
      private bool AV41CreacionCorredorManual ;
      private bool AV48ArchivosRequeridos ;
      private bool AV6HasError ;
      private bool GXt_boolean1 ;
      private string AV5CorredorOtrosSistemas ;
      private string A220CorredorOtrosSistemas ;
      private string AV17MensajeError ;
      private string AV40blob ;
      private string AV9CorredorCorreoContacto ;
      private string AV28TicketTitulo ;
      private string AV30DocumentosRequeridos ;
      private string AV43Sistema ;
      private string A24CorredorCodIdentificador ;
      private string A25CorredorCodigo ;
      private string A26CorredorNombreCompleto ;
      private string A221CorredorToken ;
      /// <summary>
      /// Holds the salt and the hashed attribute values in insertion order; its text form is what
      /// gets hashed and compared.
      /// </summary>
      private GXProperties forbiddenHiddens ;
      private GXWebComponent WebComp_Wcdocumentos ;
      private GXUserControl ucManual ;
      private GXUserControl ucUcdocumentosrequeridos ;
      private GXUserControl ucDvpanel_unnamedtable2 ;
      private GXUserControl ucDvelop_confirmpanel_btnenviarcorreo ;
      private msglist BackMsgLst ;
      private msglist LclMsgLst ;
      private GXCheckbox chkavSof ;
      private GXCheckbox chkavCuentascorrientes ;
      private GXCombobox cmbavDocumentosrequeridos ;
      private IGxDataStore dsDefault ;
      /// <summary>
      /// Provider over the single H003U2 cursor; its fetched values land in the H003U2 arrays.
      /// </summary>
      private IDataStoreProvider pr_default ;
      private string[] H003U2_A325CorredorTipo ;
      private bool[] H003U2_n325CorredorTipo ;
      private bool[] H003U2_A223CorredorEnvioBienvenida ;
      private bool[] H003U2_n223CorredorEnvioBienvenida ;
      private DateTime[] H003U2_A222CorredorFechaEnvioBienvenida ;
      private bool[] H003U2_n222CorredorFechaEnvioBienvenida ;
      private string[] H003U2_A221CorredorToken ;
      private bool[] H003U2_n221CorredorToken ;
      private string[] H003U2_A220CorredorOtrosSistemas ;
      private bool[] H003U2_n220CorredorOtrosSistemas ;
      private DateTime[] H003U2_A204CorredorFechaAceptacionConvenio ;
      private bool[] H003U2_n204CorredorFechaAceptacionConvenio ;
      private bool[] H003U2_A203CorredorAceptacionConvenio ;
      private bool[] H003U2_n203CorredorAceptacionConvenio ;
      private DateTime[] H003U2_A165CorredorUltimoAcceso ;
      private bool[] H003U2_n165CorredorUltimoAcceso ;
      private int[] H003U2_A164CorredorCantidadAcceso ;
      private bool[] H003U2_n164CorredorCantidadAcceso ;
      private DateTime[] H003U2_A30CorredorFechaHoraRegistro ;
      private bool[] H003U2_n30CorredorFechaHoraRegistro ;
      private bool[] H003U2_A29CorredorActivo ;
      private bool[] H003U2_n29CorredorActivo ;
      private DateTime[] H003U2_A28CorredorVigenciaHasta ;
      private bool[] H003U2_n28CorredorVigenciaHasta ;
      private DateTime[] H003U2_A27CorredorVigenciaDesde ;
      private bool[] H003U2_n27CorredorVigenciaDesde ;
      private string[] H003U2_A25CorredorCodigo ;
      private bool[] H003U2_n25CorredorCodigo ;
      private string[] H003U2_A26CorredorNombreCompleto ;
      private bool[] H003U2_n26CorredorNombreCompleto ;
      private string[] H003U2_A24CorredorCodIdentificador ;
      private bool[] H003U2_n24CorredorCodIdentificador ;
      private long[] H003U2_A31PCCorredorId ;
      private IGxSession AV34WebSession ;
      private IGxSession AV19Session ;
      private GxHttpRequest AV13HTTPRequest ;
      private GXBaseCollection<SdtSDTFile_SDTFileItem> AV31SDTFile ;
      private GXBaseCollection<SdtFileUploadData> AV23UploadedFiles ;
      private GXBaseCollection<SdtFileUploadData> AV32UploadedFilesDoc ;
      private GXBaseCollection<SdtWS_AmazonarchivosAdjuntos> AV24WS_AmazonarchivosAdjuntos ;
      private GXBaseCollection<SdtSDTOtrosSistemas_SDTOtrosSistemasItem> AV8SDTOtrosSistemas ;
      private SdtSDTFile_SDTFileItem AV33itemSDTFile ;
      private SdtFileUploadData AV12FileUploadData ;
      private SdtWS_AmazonarchivosAdjuntos AV7itemWS_AmazonarchivosAdjuntos ;
      private SdtSDTOtrosSistemas_SDTOtrosSistemasItem AV15itemSDTOtrosSistemas ;
      private SdtWWPTransactionContext AV21TrnContext ;
      private GeneXus.Programs.wwpbaseobjects.SdtWWPContext AV25WWPContext ;
      private SdtSDTTicket AV27SDTTicket ;
      private SdtSDTRespuestaUpdateTicket AV29SDTRespuestaUpdateTicket ;
      private SdtSDTCreacionCorredor AV42SDTCreacionCorredor ;
      private SdtSDTCreacionCorredor GXt_SdtSDTCreacionCorredor2 ;
      private SdtWS_AmazonRespuesta AV46WS_AmazonRespuesta ;
      private SdtWS_AmazonRespuesta GXt_SdtWS_AmazonRespuesta5 ;
   }

   /// <summary>
   /// Describes the one database query, H003U2, which reads the PCCorredor row with a given id.
   /// getCursors wraps the definition in a ForEachCursor and setParameters binds the id. getResults
   /// copies each column and its null flag into the buffers that initialize wired into pr_default.
   /// </summary>
   public class preregistrocorredor__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         // A single cursor at index 0; cursor number 0 in getResults and setParameters refers to
         // it.
         return new Cursor[] {
          new ForEachCursor(def[0])
       };
      }

      /// <summary>
      /// Static, so the definition is shared by every instance; cursorDefinitions builds it only
      /// while it is still null.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmH003U2;
            prmH003U2 = new Object[] {
            new Object[] {"@PCCorredorId",SqlDbType.Decimal,10,0}
            };
            // Reads 17 columns for the given id, with a Decimal parameter of 10 digits and 0
            // decimals. Positions 1 to 17 in this SELECT list are the positions getResults reads,
            // so reordering the list means reordering getResults too.
            def= new CursorDef[] {
                new CursorDef("H003U2", "SELECT [CorredorTipo], [CorredorEnvioBienvenida], [CorredorFechaEnvioBienvenida], [CorredorToken], [CorredorOtrosSistemas], [CorredorFechaAceptacionConvenio], [CorredorAceptacionConvenio], [CorredorUltimoAcceso], [CorredorCantidadAcceso], [CorredorFechaHoraRegistro], [CorredorActivo], [CorredorVigenciaHasta], [CorredorVigenciaDesde], [CorredorCodigo], [CorredorNombreCompleto], [CorredorCodIdentificador], [PCCorredorId] FROM [PCCorredor] WHERE [PCCorredorId] = @PCCorredorId ORDER BY [PCCorredorId] ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH003U2,1, GxCacheFrequency.OFF ,true,true )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Columns land in pairs: column n goes to buf[2n-2] and its null flag to buf[2n-1].
               // For example, column 9, CorredorCantidadAcceso, fills buf[16] and buf[17]. The two
               // vigencia columns use getGXDate; the other date columns use getGXDateTime.
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getVarchar(1);
                  ((bool[]) buf[1])[0] = rslt.wasNull(1);
                  ((bool[]) buf[2])[0] = rslt.getBool(2);
                  ((bool[]) buf[3])[0] = rslt.wasNull(2);
                  ((DateTime[]) buf[4])[0] = rslt.getGXDateTime(3);
                  ((bool[]) buf[5])[0] = rslt.wasNull(3);
                  ((string[]) buf[6])[0] = rslt.getVarchar(4);
                  ((bool[]) buf[7])[0] = rslt.wasNull(4);
                  ((string[]) buf[8])[0] = rslt.getLongVarchar(5);
                  ((bool[]) buf[9])[0] = rslt.wasNull(5);
                  ((DateTime[]) buf[10])[0] = rslt.getGXDateTime(6);
                  ((bool[]) buf[11])[0] = rslt.wasNull(6);
                  ((bool[]) buf[12])[0] = rslt.getBool(7);
                  ((bool[]) buf[13])[0] = rslt.wasNull(7);
                  ((DateTime[]) buf[14])[0] = rslt.getGXDateTime(8);
                  ((bool[]) buf[15])[0] = rslt.wasNull(8);
                  ((int[]) buf[16])[0] = rslt.getInt(9);
                  ((bool[]) buf[17])[0] = rslt.wasNull(9);
                  ((DateTime[]) buf[18])[0] = rslt.getGXDateTime(10, true);
                  ((bool[]) buf[19])[0] = rslt.wasNull(10);
                  ((bool[]) buf[20])[0] = rslt.getBool(11);
                  ((bool[]) buf[21])[0] = rslt.wasNull(11);
                  ((DateTime[]) buf[22])[0] = rslt.getGXDate(12);
                  ((bool[]) buf[23])[0] = rslt.wasNull(12);
                  ((DateTime[]) buf[24])[0] = rslt.getGXDate(13);
                  ((bool[]) buf[25])[0] = rslt.wasNull(13);
                  ((string[]) buf[26])[0] = rslt.getVarchar(14);
                  ((bool[]) buf[27])[0] = rslt.wasNull(14);
                  ((string[]) buf[28])[0] = rslt.getVarchar(15);
                  ((bool[]) buf[29])[0] = rslt.wasNull(15);
                  ((string[]) buf[30])[0] = rslt.getVarchar(16);
                  ((bool[]) buf[31])[0] = rslt.wasNull(16);
                  ((long[]) buf[32])[0] = rslt.getLong(17);
                  // The last column, PCCorredorId, is the key matched by the WHERE clause and is
                  // read without a null flag.
                  return;
         }
      }

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         switch ( cursor )
         {
               case 0 :
                  // The long id in parms[0] binds to @PCCorredorId, the only parameter of the
                  // cursor.
                  stmt.SetParameter(1, (long)parms[0]);
                  return;
         }
      }

      public string getDataStoreName( )
      {
         // The same store name the constructors look up.
         return "Default";
      }

   }

}
