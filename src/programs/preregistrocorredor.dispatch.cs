/*
 * Drives the request lifecycle of a pre-registration web component. PA3U2 does one-time setup.
 * START3U2 and EVT3U2, called in that order by WS3U2, decode the posted event name and route it
 * either to a user event handler or to the embedded documents component. WE3U2 then refreshes and
 * closes the form. Refresh runs RF3U2, which sets per-request formulas, runs the Refresh user
 * event, starts the embedded component, reads at most one row through cursor 0 keyed by
 * A31PCCorredorId and fires the Load event for it before rendering. Shared flags such as
 * nDoneStart, nDonePA, wbErr, Rfr0gs and context.wbHandled keep these steps from repeating or
 * running after a redirect.
 */
using System;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Http.Client;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Encryption;
using System.Web.Services;
using System.Xml.Serialization;
using GeneXus.Utils;
using GeneXus.Mail;
using GeneXus.Reorg;
namespace GeneXus.Programs {
   public partial class preregistrocorredor : GXWebComponent, System.Web.SessionState.IRequiresSessionState {
      /// <summary>
      /// Closes the table section's layout when wbgen is true, emitting five div end tags that must
      /// match the div openings written earlier for this table. wbLoad is set to true whether or
      /// not anything was written, so callers always see the load phase as done after this call.
      /// </summary>
      protected void wb_table1_124_3U2e( bool wbgen )
      {
         if ( wbgen )
         {
            // Five consecutive closes; removing or adding one would unbalance the nesting of the
            // generated HTML.
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
         }
         wbLoad = true;
      }

      /// <summary>
      /// Resets the per-request render counters, sets page metadata when running without a prefix,
      /// reads the posted event name and runs STRUP3U0 once. It must run before EVT3U2, which
      /// relies on the reset of wbErr and on the startup having been done.
      /// </summary>
      protected void START3U2( )
      {
         wbLoad = false;
         wbEnd = 0;
         wbStart = 0;
         // The metadata and the event read below only happen when sPrefix is empty, that is, when
         // control names carry no component prefix.
         if ( StringUtil.Len( sPrefix) == 0 )
         {
            if ( ! context.isSpaRequest( ) )
            {
               if ( context.ExposeMetadata( ) )
               {
                  Form.Meta.addItem("generator", "GeneXus C# 16_0_10-142546", 0) ;
               }
               Form.Meta.addItem("description", "Pre Registro Corredor", 0) ;
            }
            // Clears the redirect target, the user-return flag and the handled flag, so that the
            // checks in EVT3U2 start from a clean state for this request.
            context.wjLoc = "";
            context.nUserReturn = 0;
            context.wbHandled = 0;
            if ( StringUtil.Len( sPrefix) == 0 )
            {
               sXEvt = cgiGet( "_EventName");
               if ( ( GetJustCreated( ) || ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") != 0 ) ) )
               {
               }
            }
         }
         wbErr = false;
         // Startup runs when there is no prefix or when nDraw is 1; nDoneStart then keeps it from
         // running a second time in the same request.
         if ( ( StringUtil.Len( sPrefix) == 0 ) || ( nDraw == 1 ) )
         {
            if ( nDoneStart == 0 )
            {
               STRUP3U0 ();
            }
         }
      }

      /// <summary>
      /// Entry point for the start and event phases: START3U2 prepares state and EVT3U2 dispatches
      /// whatever event the client posted.
      /// </summary>
      protected void WS3U2( )
      {
         START3U2 ();
         EVT3U2 ();
      }

      /// <summary>
      /// Decodes the posted event name and calls the matching handler. The first character gives
      /// the kind: E is a local event whose name ends in a dot, and W is an event for an embedded
      /// component identified by a four-digit number. Every local branch follows the same pattern:
      /// run startup if needed, skip the rest on redirect or user return, mark the event handled,
      /// and run the handler only when wbErr is false.
      /// </summary>
      protected void EVT3U2( )
      {
         sXEvt = cgiGet( "_EventName");
         // Events are only processed on a POST that is not the first creation of the component.
         // With a non-empty prefix, the event name must also contain sPrefix, so a component
         // ignores events posted for other components on the page.
         if ( ( ( StringUtil.Len( sPrefix) == 0 ) || ( StringUtil.StringSearch( sXEvt, sPrefix, 1) > 0 ) ) && ! GetJustCreated( ) && ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 ) )
         {
            // Nothing is dispatched once a redirect is pending, the user has returned or an error
            // was flagged, or when another part of the page already set wbHandled.
            if ( ( ! ( context.WillRedirect( ) ) && ( context.nUserReturn != 1 ) ) && ! wbErr )
            {
               if ( context.wbHandled == 0 )
               {
                  if ( StringUtil.Len( sPrefix) == 0 )
                  {
                     /* Read saved values. */
                     sEvt = cgiGet( "_EventName");
                     // Grid and row ids are read beside the event name; no branch below uses them.
                     EvtGridId = cgiGet( "_EventGridId");
                     EvtRowId = cgiGet( "_EventRowId");
                  }
                  if ( StringUtil.Len( sEvt) > 0 )
                  {
                     // Splits off the kind character. For example "ELOAD." gives sEvtType "E" and
                     // sEvt "LOAD.".
                     sEvtType = StringUtil.Left( sEvt, 1);
                     sEvt = StringUtil.Right( sEvt, (short)(StringUtil.Len( sEvt)-1));
                     if ( StringUtil.StrCmp(sEvtType, "E") == 0 )
                     {
                        // A local event name must end in a dot. For "LOAD." the last character is
                        // ".", so the branch is taken and the dot is trimmed to give "LOAD". Names
                        // without the trailing dot fall into the empty else and are ignored.
                        sEvtType = StringUtil.Right( sEvt, 1);
                        if ( StringUtil.StrCmp(sEvtType, ".") == 0 )
                        {
                           sEvt = StringUtil.Left( sEvt, (short)(StringUtil.Len( sEvt)-1));
                           if ( StringUtil.StrCmp(sEvt, "RFR") == 0 )
                           {
                              // This condition reduces to "prefix is non-empty and startup has not
                              // run yet". A top-level page already ran STRUP3U0 in START3U2, so
                              // only an embedded instance needs the lazy startup here.
                              if ( ! ( ( StringUtil.Len( sPrefix) == 0 ) || ( nDoneStart != 0 ) ) )
                              {
                                 STRUP3U0 ();
                              }
                              if ( ! ( context.WillRedirect( ) || ( context.nUserReturn == 1 ) ) )
                              {
                                 context.wbHandled = 1;
                                 if ( ! wbErr )
                                 {
                                    dynload_actions( ) ;
                                 }
                              }
                           }
                           else if ( StringUtil.StrCmp(sEvt, "MANUAL.UPLOADCOMPLETE") == 0 )
                           {
                              if ( ! ( ( StringUtil.Len( sPrefix) == 0 ) || ( nDoneStart != 0 ) ) )
                              {
                                 STRUP3U0 ();
                              }
                              if ( ! ( context.WillRedirect( ) || ( context.nUserReturn == 1 ) ) )
                              {
                                 context.wbHandled = 1;
                                 if ( ! wbErr )
                                 {
                                    // E123U2 is the Manual.UploadComplete handler. The other
                                    // branches map their event names to E133U2 through E233U2 in
                                    // the same way.
                                    dynload_actions( ) ;
                                    /* Execute user event: Manual.UploadComplete */
                                    E123U2 ();
                                 }
                              }
                           }
                           else if ( StringUtil.StrCmp(sEvt, "UCDOCUMENTOSREQUERIDOS.UPLOADCOMPLETE") == 0 )
                           {
                              if ( ! ( ( StringUtil.Len( sPrefix) == 0 ) || ( nDoneStart != 0 ) ) )
                              {
                                 STRUP3U0 ();
                              }
                              if ( ! ( context.WillRedirect( ) || ( context.nUserReturn == 1 ) ) )
                              {
                                 context.wbHandled = 1;
                                 if ( ! wbErr )
                                 {
                                    dynload_actions( ) ;
                                    /* Execute user event: UCDocumentosRequeridos.UploadComplete */
                                    E133U2 ();
                                 }
                              }
                           }
                           else if ( StringUtil.StrCmp(sEvt, "DVELOP_CONFIRMPANEL_BTNENVIARCORREO.CLOSE") == 0 )
                           {
                              if ( ! ( ( StringUtil.Len( sPrefix) == 0 ) || ( nDoneStart != 0 ) ) )
                              {
                                 STRUP3U0 ();
                              }
                              if ( ! ( context.WillRedirect( ) || ( context.nUserReturn == 1 ) ) )
                              {
                                 context.wbHandled = 1;
                                 if ( ! wbErr )
                                 {
                                    dynload_actions( ) ;
                                    /* Execute user event: DVELOP_CONFIRMPANEL_BTNEnviarCorreo.Close */
                                    E143U2 ();
                                 }
                              }
                           }
                           else if ( StringUtil.StrCmp(sEvt, "START") == 0 )
                           {
                              if ( ! ( ( StringUtil.Len( sPrefix) == 0 ) || ( nDoneStart != 0 ) ) )
                              {
                                 STRUP3U0 ();
                              }
                              if ( ! ( context.WillRedirect( ) || ( context.nUserReturn == 1 ) ) )
                              {
                                 context.wbHandled = 1;
                                 if ( ! wbErr )
                                 {
                                    dynload_actions( ) ;
                                    /* Execute user event: Start */
                                    E153U2 ();
                                 }
                              }
                           }
                           else if ( StringUtil.StrCmp(sEvt, "LOAD") == 0 )
                           {
                              if ( ! ( ( StringUtil.Len( sPrefix) == 0 ) || ( nDoneStart != 0 ) ) )
                              {
                                 STRUP3U0 ();
                              }
                              if ( ! ( context.WillRedirect( ) || ( context.nUserReturn == 1 ) ) )
                              {
                                 context.wbHandled = 1;
                                 if ( ! wbErr )
                                 {
                                    dynload_actions( ) ;
                                    /* Execute user event: Load */
                                    E163U2 ();
                                 }
                              }
                           }
                           else if ( StringUtil.StrCmp(sEvt, "'DOBUSCARTICKET'") == 0 )
                           {
                              if ( ! ( ( StringUtil.Len( sPrefix) == 0 ) || ( nDoneStart != 0 ) ) )
                              {
                                 STRUP3U0 ();
                              }
                              if ( ! ( context.WillRedirect( ) || ( context.nUserReturn == 1 ) ) )
                              {
                                 context.wbHandled = 1;
                                 if ( ! wbErr )
                                 {
                                    dynload_actions( ) ;
                                    /* Execute user event: 'DoBuscarTicket' */
                                    E173U2 ();
                                 }
                              }
                           }
                           else if ( StringUtil.StrCmp(sEvt, "'DOGUARDAR'") == 0 )
                           {
                              if ( ! ( ( StringUtil.Len( sPrefix) == 0 ) || ( nDoneStart != 0 ) ) )
                              {
                                 STRUP3U0 ();
                              }
                              if ( ! ( context.WillRedirect( ) || ( context.nUserReturn == 1 ) ) )
                              {
                                 context.wbHandled = 1;
                                 if ( ! wbErr )
                                 {
                                    dynload_actions( ) ;
                                    /* Execute user event: 'DoGuardar' */
                                    E183U2 ();
                                 }
                              }
                           }
                           else if ( StringUtil.StrCmp(sEvt, "'DOVALIDARSC3'") == 0 )
                           {
                              if ( ! ( ( StringUtil.Len( sPrefix) == 0 ) || ( nDoneStart != 0 ) ) )
                              {
                                 STRUP3U0 ();
                              }
                              if ( ! ( context.WillRedirect( ) || ( context.nUserReturn == 1 ) ) )
                              {
                                 context.wbHandled = 1;
                                 if ( ! wbErr )
                                 {
                                    dynload_actions( ) ;
                                    /* Execute user event: 'DoValidarSC3' */
                                    E193U2 ();
                                 }
                              }
                           }
                           else if ( StringUtil.StrCmp(sEvt, "'DOVALIDARSOF'") == 0 )
                           {
                              if ( ! ( ( StringUtil.Len( sPrefix) == 0 ) || ( nDoneStart != 0 ) ) )
                              {
                                 STRUP3U0 ();
                              }
                              if ( ! ( context.WillRedirect( ) || ( context.nUserReturn == 1 ) ) )
                              {
                                 context.wbHandled = 1;
                                 if ( ! wbErr )
                                 {
                                    dynload_actions( ) ;
                                    /* Execute user event: 'DoValidarSOF' */
                                    E203U2 ();
                                 }
                              }
                           }
                           else if ( StringUtil.StrCmp(sEvt, "'DOCREARCORREDORSOF'") == 0 )
                           {
                              if ( ! ( ( StringUtil.Len( sPrefix) == 0 ) || ( nDoneStart != 0 ) ) )
                              {
                                 STRUP3U0 ();
                              }
                              if ( ! ( context.WillRedirect( ) || ( context.nUserReturn == 1 ) ) )
                              {
                                 context.wbHandled = 1;
                                 if ( ! wbErr )
                                 {
                                    dynload_actions( ) ;
                                    /* Execute user event: 'DoCrearCorredorSOF' */
                                    E213U2 ();
                                 }
                              }
                           }
                           else if ( StringUtil.StrCmp(sEvt, "'DOCREARCORREDORSC3'") == 0 )
                           {
                              if ( ! ( ( StringUtil.Len( sPrefix) == 0 ) || ( nDoneStart != 0 ) ) )
                              {
                                 STRUP3U0 ();
                              }
                              if ( ! ( context.WillRedirect( ) || ( context.nUserReturn == 1 ) ) )
                              {
                                 context.wbHandled = 1;
                                 if ( ! wbErr )
                                 {
                                    dynload_actions( ) ;
                                    /* Execute user event: 'DoCrearCorredorSC3' */
                                    E223U2 ();
                                 }
                              }
                           }
                           else if ( StringUtil.StrCmp(sEvt, "REFRESH") == 0 )
                           {
                              if ( ! ( ( StringUtil.Len( sPrefix) == 0 ) || ( nDoneStart != 0 ) ) )
                              {
                                 STRUP3U0 ();
                              }
                              if ( ! ( context.WillRedirect( ) || ( context.nUserReturn == 1 ) ) )
                              {
                                 context.wbHandled = 1;
                                 if ( ! wbErr )
                                 {
                                    dynload_actions( ) ;
                                    /* Execute user event: Refresh */
                                    E233U2 ();
                                 }
                              }
                           }
                           else if ( StringUtil.StrCmp(sEvt, "ENTER") == 0 )
                           {
                              if ( ! ( ( StringUtil.Len( sPrefix) == 0 ) || ( nDoneStart != 0 ) ) )
                              {
                                 STRUP3U0 ();
                              }
                              if ( ! ( context.WillRedirect( ) || ( context.nUserReturn == 1 ) ) )
                              {
                                 context.wbHandled = 1;
                                 if ( ! wbErr )
                                 {
                                    // ENTER clears Rfr0gs before the form is refreshed, whereas
                                    // WE3U2 sets it to true. This distinguishes a submit from a
                                    // plain refresh for any code that reads the flag.
                                    Rfr0gs = false;
                                    dynload_actions( ) ;
                                 }
                              }
                           }
                           else if ( StringUtil.StrCmp(sEvt, "LSCR") == 0 )
                           {
                              if ( ! ( ( StringUtil.Len( sPrefix) == 0 ) || ( nDoneStart != 0 ) ) )
                              {
                                 STRUP3U0 ();
                              }
                              if ( ! ( context.WillRedirect( ) || ( context.nUserReturn == 1 ) ) )
                              {
                                 context.wbHandled = 1;
                                 if ( ! wbErr )
                                 {
                                    dynload_actions( ) ;
                                    // On LSCR, focus is moved to the contact e-mail field and sent
                                    // to the client through AssignAttri so the browser applies it.
                                    GX_FocusControl = edtavCorredorcorreocontacto_Internalname;
                                    AssignAttri(sPrefix, false, "GX_FocusControl", GX_FocusControl);
                                 }
                              }
                              dynload_actions( ) ;
                           }
                        }
                        else
                        {
                        }
                     }
                     else if ( StringUtil.StrCmp(sEvtType, "W") == 0 )
                     {
                        // For component events the next four characters are the component number.
                        // For example "W0097ESTART." becomes "0097ESTART." after the kind is
                        // removed, then sEvtType "0097" and sEvt "ESTART.". This remaining event
                        // text is passed on to the component unchanged.
                        sEvtType = StringUtil.Left( sEvt, 4);
                        sEvt = StringUtil.Right( sEvt, (short)(StringUtil.Len( sEvt)-4));
                        // "0097" parses to 97, the only component number handled here; it matches
                        // the "W0097" hidden field read next.
                        nCmpId = (short)(NumberUtil.Val( sEvtType, "."));
                        if ( nCmpId == 97 )
                        {
                           OldWcdocumentos = cgiGet( sPrefix+"W0097");
                           // The component is recreated when the posted component name is empty or
                           // differs from the one currently loaded. This keeps the server-side
                           // instance in line with what the client last rendered.
                           if ( ( StringUtil.Len( OldWcdocumentos) == 0 ) || ( StringUtil.StrCmp(OldWcdocumentos, WebComp_Wcdocumentos_Component) != 0 ) )
                           {
                              WebComp_Wcdocumentos = getWebComponent(GetType(), "GeneXus.Programs", OldWcdocumentos, new Object[] {context} );
                              WebComp_Wcdocumentos.ComponentInit();
                              WebComp_Wcdocumentos.Name = "OldWcdocumentos";
                              WebComp_Wcdocumentos_Component = OldWcdocumentos;
                           }
                           // An empty component name means nothing is loaded, so the event is
                           // dropped rather than sent to an uninitialized component.
                           if ( StringUtil.Len(WebComp_Wcdocumentos_Component) != 0 )
                           {
                              WebComp_Wcdocumentos.componentprocess(sPrefix+"W0097", "", sEvt);
                           }
                           // The loaded name is stored again so that later steps, such as RF3U2
                           // starting the component, see the same value the client posted.
                           WebComp_Wcdocumentos_Component = OldWcdocumentos;
                        }
                     }
                     // Any event that reaches this point, recognized or not, is marked handled,
                     // which stops later dispatch attempts in this request.
                     context.wbHandled = 1;
                  }
               }
            }
         }
      }

      /// <summary>
      /// Ends the event phase. Unless a redirect is pending, it flags a plain refresh, re-runs the
      /// full refresh cycle and closes the HTML form. The second redirect check covers a redirect
      /// requested by the refresh events themselves.
      /// </summary>
      protected void WE3U2( )
      {
         if ( ! GxWebStd.gx_redirect( context) )
         {
            Rfr0gs = true;
            /* Execute Refresh */
            Refresh();
            if ( ! GxWebStd.gx_redirect( context) )
            {
               RenderHtmlCloseForm3U2( ) ;
            }
         }
      }

      /// <summary>
      /// One-time preparation for the request, guarded by nDonePA so that repeated calls within the
      /// same request do nothing.
      /// </summary>
      protected void PA3U2( )
      {
         if ( nDonePA == 0 )
         {
            // A prefixed instance loads its control properties here, because its properties are
            // not set up by the hosting page's own initialization.
            if ( StringUtil.Len( sPrefix) != 0 )
            {
               initialize_properties( ) ;
            }
            if ( StringUtil.Len( sPrefix) == 0 )
            {
               // When there is no session cookie yet, one is created holding the encryption key
               // encrypted with the server key. The next line decrypts that cookie back into
               // GXKey, so both steps use the same server key.
               if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
               {
                  gxcookieaux = context.SetCookie( "GX_SESSION_ID", Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", DateTime.MinValue, "", 0);
               }
            }
            GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
            // JavaScript output is turned off during control initialization for SPA requests. It
            // is switched back on afterwards only if it was enabled before, so a caller that had
            // disabled it keeps it disabled.
            toggleJsOutput = isJsOutputEnabled( );
            if ( StringUtil.Len( sPrefix) == 0 )
            {
               if ( context.isSpaRequest( ) )
               {
                  disableJsOutput();
               }
            }
            init_web_controls( ) ;
            /* End function init_web_controls */
            if ( StringUtil.Len( sPrefix) == 0 )
            {
               if ( toggleJsOutput )
               {
                  if ( context.isSpaRequest( ) )
                  {
                     enableJsOutput();
                  }
               }
            }
            // Full page loads put initial focus on the contact e-mail field; Ajax requests leave
            // focus where the client has it.
            if ( ! context.isAjaxRequest( ) )
            {
               GX_FocusControl = edtavCorredorcorreocontacto_Internalname;
               AssignAttri(sPrefix, false, "GX_FocusControl", GX_FocusControl);
            }
            nDonePA = 1;
         }
      }

      protected void dynload_actions( )
      {
      }

      protected void send_integrity_hashes( )
      {
      }

      /// <summary>
      /// Only on Ajax requests, re-runs the formulas that set today's date and the program name and
      /// disable the ticket title field, so a partial refresh sees the same values as a full load.
      /// </summary>
      protected void clear_multi_value_controls( )
      {
         if ( context.isAjaxRequest( ) )
         {
            dynload_actions( ) ;
            before_start_formulas( ) ;
         }
      }

      /// <summary>
      /// Normalizes the two checkbox values and the combo selection after the refresh events have
      /// run, then pushes each one to the client state.
      /// </summary>
      protected void fix_multi_value_controls( )
      {
         // Converting the boolean to text and back keeps the stored value in the same form the
         // checkbox control uses.
         AV20SOF = StringUtil.StrToBool( StringUtil.BoolToStr( AV20SOF));
         AssignAttri(sPrefix, false, "AV20SOF", AV20SOF);
         AV11CuentasCorrientes = StringUtil.StrToBool( StringUtil.BoolToStr( AV11CuentasCorrientes));
         AssignAttri(sPrefix, false, "AV11CuentasCorrientes", AV11CuentasCorrientes);
         // The combo value is only checked against its items when the combo has items. An empty
         // combo leaves AV30DocumentosRequeridos untouched.
         if ( cmbavDocumentosrequeridos.ItemCount > 0 )
         {
            AV30DocumentosRequeridos = cmbavDocumentosrequeridos.getValidValue(AV30DocumentosRequeridos);
            AssignAttri(sPrefix, false, "AV30DocumentosRequeridos", AV30DocumentosRequeridos);
         }
         // On Ajax requests the client needs the combo's full item list and current value resent
         // as a property, since the page is not re-rendered.
         if ( context.isAjaxRequest( ) )
         {
            cmbavDocumentosrequeridos.CurrentValue = StringUtil.RTrim( AV30DocumentosRequeridos);
            AssignProp(sPrefix, false, cmbavDocumentosrequeridos_Internalname, "Values", cmbavDocumentosrequeridos.ToJavascriptSource(), true);
         }
      }

      /// <summary>
      /// Public refresh entry point, also used by WE3U2. It runs RF3U2 between the integrity hash
      /// steps, and writes the footer hashes only when the page is in full Ajax mode.
      /// </summary>
      public void Refresh( )
      {
         send_integrity_hashes( ) ;
         RF3U2( ) ;
         if ( isFullAjaxMode( ) )
         {
            send_integrity_footer_hashes( ) ;
         }
      }

      /// <summary>
      /// Sets the values that must be fresh on every refresh: the program name, today's date from
      /// the context, a zero error code, and the ticket title field locked with Enabled 0. The same
      /// steps appear in before_start_formulas.
      /// </summary>
      protected void initialize_formulas( )
      {
         /* GeneXus formulas. */
         AV54Pgmname = "PreRegistroCorredor";
         Gx_date = DateTimeUtil.Today( context);
         context.Gx_err = 0;
         // The Enabled property is sent as text: 0 formats as "0" with up to five digits and no
         // decimals.
         edtavTickettitulo_Enabled = 0;
         AssignProp(sPrefix, false, edtavTickettitulo_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavTickettitulo_Enabled), 5, 0), true);
      }

      /// <summary>
      /// Core refresh. It sets formulas, runs the Refresh user event, starts the embedded
      /// component, then reads the broker row for A31PCCorredorId and runs the Load user event
      /// before rendering. The order matters: E233U2 can request a redirect or user return, and
      /// each later step checks for that first.
      /// </summary>
      protected void RF3U2( )
      {
         initialize_formulas( ) ;
         // Must run before E233U2 so that Ajax refreshes have today's date and the program name
         // available to the Refresh event.
         clear_multi_value_controls();
         /* Execute user event: Refresh */
         E233U2 ();
         // The embedded documents component is started only when a component name is loaded and no
         // redirect or user return is pending.
         if ( ! ( context.WillRedirect( ) || ( context.nUserReturn == 1 ) ) )
         {
            if ( StringUtil.Len(WebComp_Wcdocumentos_Component) != 0 )
            {
               WebComp_Wcdocumentos.componentstart();
            }
         }
         // gxdyncontrolsrefreshing is true only while the multi-value controls are normalized, so
         // code that reads it can tell this phase apart.
         gxdyncontrolsrefreshing = true;
         fix_multi_value_controls();
         gxdyncontrolsrefreshing = false;
         if ( ! ( context.WillRedirect( ) || ( context.nUserReturn == 1 ) ) )
         {
            /* Using cursor H003U2 */
            pr_default.execute(0, new Object[] {A31PCCorredorId});
            // The loop runs while cursor 0 does not report status 101, the status it uses for no
            // row. It exits after the first row because of the break at its end, so at most one
            // record is loaded. If no row matches, Load is not run and the fields keep their
            // earlier values.
            while ( (pr_default.getStatus(0) != 101) )
            {
               // Each column is copied together with its null flag (the n-prefixed field). Most
               // are then pushed to the client with AssignAttri; CorredorTipo is not pushed here
               // and instead reaches the page as a hidden field in send_integrity_lvl_hashes3U2.
               A325CorredorTipo = H003U2_A325CorredorTipo[0];
               n325CorredorTipo = H003U2_n325CorredorTipo[0];
               A223CorredorEnvioBienvenida = H003U2_A223CorredorEnvioBienvenida[0];
               n223CorredorEnvioBienvenida = H003U2_n223CorredorEnvioBienvenida[0];
               AssignAttri(sPrefix, false, "A223CorredorEnvioBienvenida", A223CorredorEnvioBienvenida);
               A222CorredorFechaEnvioBienvenida = H003U2_A222CorredorFechaEnvioBienvenida[0];
               n222CorredorFechaEnvioBienvenida = H003U2_n222CorredorFechaEnvioBienvenida[0];
               AssignAttri(sPrefix, false, "A222CorredorFechaEnvioBienvenida", context.localUtil.TToC( A222CorredorFechaEnvioBienvenida, 10, 12, 0, 3, "/", ":", " "));
               A221CorredorToken = H003U2_A221CorredorToken[0];
               n221CorredorToken = H003U2_n221CorredorToken[0];
               AssignAttri(sPrefix, false, "A221CorredorToken", A221CorredorToken);
               A220CorredorOtrosSistemas = H003U2_A220CorredorOtrosSistemas[0];
               n220CorredorOtrosSistemas = H003U2_n220CorredorOtrosSistemas[0];
               AssignAttri(sPrefix, false, "A220CorredorOtrosSistemas", A220CorredorOtrosSistemas);
               A204CorredorFechaAceptacionConvenio = H003U2_A204CorredorFechaAceptacionConvenio[0];
               n204CorredorFechaAceptacionConvenio = H003U2_n204CorredorFechaAceptacionConvenio[0];
               AssignAttri(sPrefix, false, "A204CorredorFechaAceptacionConvenio", context.localUtil.TToC( A204CorredorFechaAceptacionConvenio, 10, 12, 0, 3, "/", ":", " "));
               A203CorredorAceptacionConvenio = H003U2_A203CorredorAceptacionConvenio[0];
               n203CorredorAceptacionConvenio = H003U2_n203CorredorAceptacionConvenio[0];
               AssignAttri(sPrefix, false, "A203CorredorAceptacionConvenio", A203CorredorAceptacionConvenio);
               A165CorredorUltimoAcceso = H003U2_A165CorredorUltimoAcceso[0];
               n165CorredorUltimoAcceso = H003U2_n165CorredorUltimoAcceso[0];
               AssignAttri(sPrefix, false, "A165CorredorUltimoAcceso", context.localUtil.TToC( A165CorredorUltimoAcceso, 10, 12, 0, 3, "/", ":", " "));
               A164CorredorCantidadAcceso = H003U2_A164CorredorCantidadAcceso[0];
               n164CorredorCantidadAcceso = H003U2_n164CorredorCantidadAcceso[0];
               AssignAttri(sPrefix, false, "A164CorredorCantidadAcceso", StringUtil.LTrimStr( (decimal)(A164CorredorCantidadAcceso), 8, 0));
               // Timestamps are sent as text formatted by TToC, and the validity dates use the
               // "99/99/99" picture. The client receives formatted strings, not raw date values.
               A30CorredorFechaHoraRegistro = H003U2_A30CorredorFechaHoraRegistro[0];
               n30CorredorFechaHoraRegistro = H003U2_n30CorredorFechaHoraRegistro[0];
               AssignAttri(sPrefix, false, "A30CorredorFechaHoraRegistro", context.localUtil.TToC( A30CorredorFechaHoraRegistro, 10, 12, 0, 3, "/", ":", " "));
               A29CorredorActivo = H003U2_A29CorredorActivo[0];
               n29CorredorActivo = H003U2_n29CorredorActivo[0];
               AssignAttri(sPrefix, false, "A29CorredorActivo", A29CorredorActivo);
               A28CorredorVigenciaHasta = H003U2_A28CorredorVigenciaHasta[0];
               n28CorredorVigenciaHasta = H003U2_n28CorredorVigenciaHasta[0];
               AssignAttri(sPrefix, false, "A28CorredorVigenciaHasta", context.localUtil.Format(A28CorredorVigenciaHasta, "99/99/99"));
               A27CorredorVigenciaDesde = H003U2_A27CorredorVigenciaDesde[0];
               n27CorredorVigenciaDesde = H003U2_n27CorredorVigenciaDesde[0];
               AssignAttri(sPrefix, false, "A27CorredorVigenciaDesde", context.localUtil.Format(A27CorredorVigenciaDesde, "99/99/99"));
               A25CorredorCodigo = H003U2_A25CorredorCodigo[0];
               n25CorredorCodigo = H003U2_n25CorredorCodigo[0];
               AssignAttri(sPrefix, false, "A25CorredorCodigo", A25CorredorCodigo);
               A26CorredorNombreCompleto = H003U2_A26CorredorNombreCompleto[0];
               n26CorredorNombreCompleto = H003U2_n26CorredorNombreCompleto[0];
               AssignAttri(sPrefix, false, "A26CorredorNombreCompleto", A26CorredorNombreCompleto);
               A24CorredorCodIdentificador = H003U2_A24CorredorCodIdentificador[0];
               n24CorredorCodIdentificador = H003U2_n24CorredorCodIdentificador[0];
               AssignAttri(sPrefix, false, "A24CorredorCodIdentificador", A24CorredorCodIdentificador);
               // A signed token for the identifier code is written beside it, so the value the
               // page holds can later be compared against a server-signed copy.
               GxWebStd.gx_hidden_field( context, sPrefix+"gxhash_CORREDORCODIDENTIFICADOR", GetSecureSignedToken( sPrefix, StringUtil.RTrim( context.localUtil.Format( A24CorredorCodIdentificador, "")), context));
               /* Execute user event: Load */
               E163U2 ();
               /* Only the first record is used. */
               break;
            }
            // The cursor is closed after the first row or after finding none. WB3U0 then renders
            // the page with the values loaded above.
            pr_default.close(0);
            WB3U0( ) ;
         }
      }

      /// <summary>
      /// Writes hidden fields, each paired with a signed token from GetSecureSignedToken, for the
      /// identifier code, today's date and the broker type. All field names carry sPrefix, so
      /// several instances on one page do not collide.
      /// </summary>
      protected void send_integrity_lvl_hashes3U2( )
      {
         GxWebStd.gx_hidden_field( context, sPrefix+"gxhash_CORREDORCODIDENTIFICADOR", GetSecureSignedToken( sPrefix, StringUtil.RTrim( context.localUtil.Format( A24CorredorCodIdentificador, "")), context));
         GxWebStd.gx_hidden_field( context, sPrefix+"vTODAY", context.localUtil.DToC( Gx_date, 0, "/"));
         GxWebStd.gx_hidden_field( context, sPrefix+"gxhash_vTODAY", GetSecureSignedToken( sPrefix, Gx_date, context));
         // CorredorTipo is only sent to the client here, as a hidden field together with its
         // signed hash, because RF3U2 does not assign it to a visible attribute.
         GxWebStd.gx_hidden_field( context, sPrefix+"CORREDORTIPO", A325CorredorTipo);
         GxWebStd.gx_hidden_field( context, sPrefix+"gxhash_CORREDORTIPO", GetSecureSignedToken( sPrefix, StringUtil.RTrim( context.localUtil.Format( A325CorredorTipo, "")), context));
      }

      /// <summary>
      /// Repeats the formula setup of initialize_formulas for the Ajax path in
      /// clear_multi_value_controls. This means today's date, the program name and the locked
      /// ticket title field are set before any event runs on a partial request.
      /// </summary>
      protected void before_start_formulas( )
      {
         AV54Pgmname = "PreRegistroCorredor";
         Gx_date = DateTimeUtil.Today( context);
         context.Gx_err = 0;
         edtavTickettitulo_Enabled = 0;
         AssignProp(sPrefix, false, edtavTickettitulo_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavTickettitulo_Enabled), 5, 0), true);
      }
   }

}
