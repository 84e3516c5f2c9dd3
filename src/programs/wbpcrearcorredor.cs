/*
               File: WBPCrearCorredor
        Description: Crear Corredor
             Author: GeneXus C# Generator version 16_0_10-142546
       Generated on: 4/26/2021 11:20:33.47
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
using GeneXus.Utils;
using GeneXus.WebControls;
namespace GeneXus.Programs {
   public class wbpcrearcorredor : GXWebPanel, System.Web.SessionState.IRequiresSessionState
   {
      public wbpcrearcorredor( )
      {
         context = new GxContext(  );
         DataStoreUtil.LoadDataStores( context);
         dsSC3 = context.GetDataStore("SC3");
         dsSOF = context.GetDataStore("SOF");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("WorkWithPlusTheme");
      }

      public wbpcrearcorredor( IGxContext context )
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

      public void execute( string aP0_Sistema ,
                           string aP1_CodIdentificador ,
                           string aP2_NombreCompleto ,
                           DateTime aP3_VigenciaDesde ,
                           string aP4_Tipo ,
                           out int aP5_Resultado )
      {
         this.AV9Sistema = aP0_Sistema;
         this.AV5CodIdentificador = aP1_CodIdentificador;
         this.AV6NombreCompleto = aP2_NombreCompleto;
         this.AV10VigenciaDesde = aP3_VigenciaDesde;
         this.AV7Tipo = aP4_Tipo;
         this.AV8Resultado = 0 ;
         executePrivate();
         aP5_Resultado=this.AV8Resultado;
      }

      void executePrivate( )
      {
         webExecute();
      }

      protected override void createObjects( )
      {
      }

      protected void INITWEB( )
      {
         initialize_properties( ) ;
         if ( nGotPars == 0 )
         {
            entryPointCalled = false;
            gxfirstwebparm = GetFirstPar( "Sistema");
            gxfirstwebparm_bkp = gxfirstwebparm;
            gxfirstwebparm = DecryptAjaxCall( gxfirstwebparm);
            toggleJsOutput = isJsOutputEnabled( );
            if ( context.isSpaRequest( ) )
            {
               disableJsOutput();
            }
            if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxEvt") == 0 )
            {
               setAjaxEventMode();
               if ( ! IsValidAjaxCall( true) )
               {
                  GxWebError = 1;
                  return  ;
               }
               gxfirstwebparm = GetFirstPar( "Sistema");
            }
            else if ( StringUtil.StrCmp(gxfirstwebparm, "gxfullajaxEvt") == 0 )
            {
               if ( ! IsValidAjaxCall( true) )
               {
                  GxWebError = 1;
                  return  ;
               }
               gxfirstwebparm = gxfirstwebparm_bkp;
            }
            else
            {
               if ( ! IsValidAjaxCall( false) )
               {
                  GxWebError = 1;
                  return  ;
               }
               gxfirstwebparm = gxfirstwebparm_bkp;
            }
            if ( ! entryPointCalled && ! ( isAjaxCallMode( ) || isFullAjaxMode( ) ) )
            {
               AV9Sistema = gxfirstwebparm;
               AssignAttri("", false, "AV9Sistema", AV9Sistema);
               if ( StringUtil.StrCmp(gxfirstwebparm, "viewer") != 0 )
               {
                  AV5CodIdentificador = GetNextPar( );
                  AssignAttri("", false, "AV5CodIdentificador", AV5CodIdentificador);
                  AV6NombreCompleto = GetNextPar( );
                  AssignAttri("", false, "AV6NombreCompleto", AV6NombreCompleto);
                  AV10VigenciaDesde = context.localUtil.ParseDateParm( GetNextPar( ));
                  AssignAttri("", false, "AV10VigenciaDesde", context.localUtil.Format(AV10VigenciaDesde, "99/99/99"));
                  AV7Tipo = GetNextPar( );
                  AssignAttri("", false, "AV7Tipo", AV7Tipo);
                  AV8Resultado = (int)(NumberUtil.Val( GetNextPar( ), "."));
                  AssignAttri("", false, "AV8Resultado", StringUtil.LTrimStr( (decimal)(AV8Resultado), 8, 0));
               }
            }
            if ( toggleJsOutput )
            {
               if ( context.isSpaRequest( ) )
               {
                  enableJsOutput();
               }
            }
         }
         if ( ! context.IsLocalStorageSupported( ) )
         {
            context.PushCurrentUrl();
         }
      }

      public override void webExecute( )
      {
         if ( initialized == 0 )
         {
            createObjects();
            initialize();
         }
         INITWEB( ) ;
         if ( ! isAjaxCallMode( ) )
         {
            ValidateSpaRequest();
            PA4Y2( ) ;
            if ( ( GxWebError == 0 ) && ! isAjaxCallMode( ) )
            {
               WS4Y2( ) ;
               if ( ! isAjaxCallMode( ) )
               {
                  WE4Y2( ) ;
               }
            }
         }
         cleanup();
      }

      protected void RenderHtmlHeaders( )
      {
         context.WriteHtmlTextNl( "<!DOCTYPE html>") ;
         context.WriteHtmlTextNl( "<html>") ;
         context.WriteHtmlTextNl( "<head>") ;
         context.WriteHtmlTextNl( "<meta charset=\"utf-8\">") ;
         context.WriteHtmlTextNl( "<meta name=\"viewport\" content=\"width=device-width, initial-scale=1\">") ;
      }

      protected void RenderHtmlOpenForm( )
      {
         if ( context.isSpaRequest( ) )
         {
            enableOutput();
         }
         context.WriteHtmlText( "<title>") ;
         context.WriteHtmlText( Form.Caption) ;
         context.WriteHtmlTextNl( "</title>") ;
         context.AddJavascriptSource("gxclient.js", "?"+GetCacheInvalidationToken( ), false, true);
         context.WriteHtmlTextNl( "</head>") ;
         context.WriteHtmlTextNl( "<body class=\"form-horizontal Form\">") ;
         if ( context.isSpaRequest( ) )
         {
            disableOutput();
         }
         context.WriteHtmlTextNl( "<form id=\"MAINFORM\" autocomplete=\"off\" name=\"MAINFORM\" method=\"post\" tabindex=-1  class=\"form-horizontal Form\" data-gx-class=\"form-horizontal Form\" novalidate action=\""+formatLink("wbpcrearcorredor.aspx") + "?" + UrlEncode(StringUtil.RTrim(AV9Sistema)) + "," + UrlEncode(StringUtil.RTrim(AV5CodIdentificador)) + "," + UrlEncode(StringUtil.RTrim(AV6NombreCompleto)) + "," + UrlEncode(DateTimeUtil.FormatDateParm(AV10VigenciaDesde)) + "," + UrlEncode(StringUtil.RTrim(AV7Tipo)) + "," + UrlEncode(StringUtil.LTrimStr(AV8Resultado,8,0))+"\">") ;
         GxWebStd.gx_hidden_field( context, "_EventName", "");
         GxWebStd.gx_hidden_field( context, "_EventGridId", "");
         GxWebStd.gx_hidden_field( context, "_EventRowId", "");
         context.WriteHtmlText( "<input type=\"submit\" title=\"submit\" style=\"display:none\" disabled>") ;
         AssignProp("", false, "FORM", "Class", "form-horizontal Form", true);
         toggleJsOutput = isJsOutputEnabled( );
         if ( context.isSpaRequest( ) )
         {
            disableJsOutput();
         }
      }

      protected void RenderHtmlCloseForm4Y2( )
      {
         SendCloseFormHiddens( ) ;
         GxWebStd.gx_hidden_field( context, "GX_FocusControl", GX_FocusControl);
         define_styles( ) ;
         SendSecurityToken("");
         SendAjaxEncryptionKey();
         SendComponentObjects();
         SendServerCommands();
         SendState();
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
         context.WriteHtmlTextNl( "</body>") ;
         context.WriteHtmlTextNl( "</html>") ;
         if ( toggleJsOutput )
         {
            if ( context.isSpaRequest( ) )
            {
               enableJsOutput();
            }
         }
      }

      protected void SendCloseFormHiddens( )
      {
         /* Send hidden variables. */
         /* Send saved values. */
         send_integrity_footer_hashes( ) ;
         send_integrity_lvl_hashes4Y2( ) ;
         GxWebStd.gx_hidden_field( context, "vRESULTADO", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV8Resultado), 8, 0, ",", "")));
      }

      protected void send_integrity_lvl_hashes4Y2( )
      {
         GxWebStd.gx_hidden_field( context, "gxhash_vSISTEMA", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV9Sistema, "")), context));
         GxWebStd.gx_hidden_field( context, "gxhash_vCODIDENTIFICADOR", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV5CodIdentificador, "")), context));
         GxWebStd.gx_hidden_field( context, "gxhash_vNOMBRECOMPLETO", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV6NombreCompleto, "")), context));
         GxWebStd.gx_hidden_field( context, "gxhash_vVIGENCIADESDE", GetSecureSignedToken( "", AV10VigenciaDesde, context));
         GxWebStd.gx_hidden_field( context, "gxhash_vTIPO", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV7Tipo, "")), context));
      }

      protected void send_integrity_footer_hashes( )
      {
         GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
         forbiddenHiddens = new GXProperties();
         forbiddenHiddens.Add("hshsalt", "hsh"+"WBPCrearCorredor");
         forbiddenHiddens.Add("Sistema", StringUtil.RTrim( context.localUtil.Format( AV9Sistema, "")));
         forbiddenHiddens.Add("CodIdentificador", StringUtil.RTrim( context.localUtil.Format( AV5CodIdentificador, "")));
         forbiddenHiddens.Add("NombreCompleto", StringUtil.RTrim( context.localUtil.Format( AV6NombreCompleto, "")));
         forbiddenHiddens.Add("VigenciaDesde", context.localUtil.Format(AV10VigenciaDesde, "99/99/99"));
         forbiddenHiddens.Add("Tipo", StringUtil.RTrim( context.localUtil.Format( AV7Tipo, "")));
         GxWebStd.gx_hidden_field( context, "hsh", GetEncryptedHash( forbiddenHiddens.ToString(), GXKey));
      }

      protected void WB4Y0( )
      {
         if ( context.isAjaxRequest( ) )
         {
            disableOutput();
         }
         if ( ! wbLoad )
         {
            RenderHtmlHeaders( ) ;
            RenderHtmlOpenForm( ) ;
            GxWebStd.gx_msg_list( context, "");
            /* Div Control */
            GxWebStd.gx_div_start( context, divLayoutmaintable_Internalname, 1, 0, "px", 0, "px", "Table", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "row", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-12", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, divTablemain_Internalname, 1, 0, "px", 0, "px", "TableMain", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "row", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-12", "left", "top", "", "", "div");
            /* Text block */
            GxWebStd.gx_label_ctrl( context, lblTxttitulo_Internalname, lblTxttitulo_Caption, "TextBlockTitle", 1);
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "row", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-12", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "form-group gx-form-group", "left", "top", " data-gx-for=\""+edtavSistema_Internalname+"\"", "", "div");
            /* Attribute/Variable Label */
            GxWebStd.gx_label_element( context, edtavSistema_Internalname, "Sistema", "col-sm-3 AttributeLabel", 1);
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-sm-9 gx-attribute", "left", "top", "", "", "div");
            /* Single line edit */
            GxWebStd.gx_single_line_edit( context, edtavSistema_Internalname, StringUtil.RTrim( AV9Sistema), StringUtil.RTrim( context.localUtil.Format( AV9Sistema, "")), "Attribute", 1, edtavSistema_Enabled, "text", 20);
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "row", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-12", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "form-group gx-form-group", "left", "top", " data-gx-for=\""+edtavCodidentificador_Internalname+"\"", "", "div");
            /* Attribute/Variable Label */
            GxWebStd.gx_label_element( context, edtavCodidentificador_Internalname, "Rut corredor", "col-sm-3 AttributeLabel", 1);
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-sm-9 gx-attribute", "left", "top", "", "", "div");
            /* Single line edit */
            GxWebStd.gx_single_line_edit( context, edtavCodidentificador_Internalname, AV5CodIdentificador, StringUtil.RTrim( context.localUtil.Format( AV5CodIdentificador, "")), "Attribute", 1, edtavCodidentificador_Enabled, "text", 20);
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "row", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-12", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "form-group gx-form-group", "left", "top", " data-gx-for=\""+edtavNombrecompleto_Internalname+"\"", "", "div");
            /* Attribute/Variable Label */
            GxWebStd.gx_label_element( context, edtavNombrecompleto_Internalname, "Nombre completo", "col-sm-3 AttributeLabel", 1);
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-sm-9 gx-attribute", "left", "top", "", "", "div");
            /* Single line edit */
            GxWebStd.gx_single_line_edit( context, edtavNombrecompleto_Internalname, AV6NombreCompleto, StringUtil.RTrim( context.localUtil.Format( AV6NombreCompleto, "")), "Attribute", 1, edtavNombrecompleto_Enabled, "text", 100);
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "row", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-12", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "form-group gx-form-group", "left", "top", " data-gx-for=\""+edtavVigenciadesde_Internalname+"\"", "", "div");
            /* Attribute/Variable Label */
            GxWebStd.gx_label_element( context, edtavVigenciadesde_Internalname, "Vigencia desde", "col-sm-3 AttributeLabel", 1);
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-sm-9 gx-attribute", "left", "top", "", "", "div");
            /* Single line edit */
            GxWebStd.gx_single_line_edit( context, edtavVigenciadesde_Internalname, context.localUtil.Format(AV10VigenciaDesde, "99/99/99"), context.localUtil.Format( AV10VigenciaDesde, "99/99/99"), "Attribute", 1, edtavVigenciadesde_Enabled, "text", 8);
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "row", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-12", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "form-group gx-form-group", "left", "top", " data-gx-for=\""+edtavTipo_Internalname+"\"", "", "div");
            /* Attribute/Variable Label */
            GxWebStd.gx_label_element( context, edtavTipo_Internalname, "Tipo", "col-sm-3 AttributeLabel", 1);
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-sm-9 gx-attribute", "left", "top", "", "", "div");
            /* Single line edit */
            GxWebStd.gx_single_line_edit( context, edtavTipo_Internalname, StringUtil.RTrim( AV7Tipo), StringUtil.RTrim( context.localUtil.Format( AV7Tipo, "")), "Attribute", 1, edtavTipo_Enabled, "text", 10);
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "row", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-12", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, divTableactions_Internalname, 1, 0, "px", 0, "px", "TableActions", "left", "top", "", "", "div");
            /* Button */
            GxWebStd.gx_button_ctrl( context, bttBtnconfirmar_Internalname, "Confirmar", "E'DOCONFIRMAR'.", "Button", 1, bttBtnconfirmar_Enabled);
            /* Button */
            GxWebStd.gx_button_ctrl( context, bttBtncancelar_Internalname, "Cancelar", "E'DOCANCELAR'.", "BtnDefault", 1, 1);
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
         }
         wbLoad = true;
      }

      protected void START4Y2( )
      {
         wbLoad = false;
         wbEnd = 0;
         wbStart = 0;
         if ( ! context.isSpaRequest( ) )
         {
            if ( context.ExposeMetadata( ) )
            {
               Form.Meta.addItem("generator", "GeneXus C# 16_0_10-142546", 0) ;
            }
            Form.Meta.addItem("description", "Crear Corredor", 0) ;
         }
         context.wjLoc = "";
         context.nUserReturn = 0;
         context.wbHandled = 0;
         sXEvt = "";
         wbErr = false;
         STRUP4Y0( ) ;
      }

      protected void WS4Y2( )
      {
         START4Y2( ) ;
         EVT4Y2( ) ;
      }

      protected void EVT4Y2( )
      {
         if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
         {
            if ( ! context.WillRedirect( ) && ( context.nUserReturn != 1 ) && ! wbErr )
            {
               /* Read Web Panel buttons. */
               sEvt = cgiGet( "_EventName");
               EvtGridId = cgiGet( "_EventGridId");
               EvtRowId = cgiGet( "_EventRowId");
               if ( StringUtil.Len( sEvt) > 0 )
               {
                  sEvtType = StringUtil.Left( sEvt, 1);
                  sEvt = StringUtil.Right( sEvt, (short)(StringUtil.Len( sEvt)-1));
                  if ( StringUtil.StrCmp(sEvtType, "E") == 0 )
                  {
                     sEvtType = StringUtil.Right( sEvt, 1);
                     if ( StringUtil.StrCmp(sEvtType, ".") == 0 )
                     {
                        sEvt = StringUtil.Left( sEvt, (short)(StringUtil.Len( sEvt)-1));
                        if ( StringUtil.StrCmp(sEvt, "RFR") == 0 )
                        {
                           context.wbHandled = 1;
                           dynload_actions( ) ;
                        }
                        else if ( StringUtil.StrCmp(sEvt, "START") == 0 )
                        {
                           context.wbHandled = 1;
                           dynload_actions( ) ;
                           /* Execute user event: Start */
                           E114Y2 ();
                        }
                        else if ( StringUtil.StrCmp(sEvt, "'DOCONFIRMAR'") == 0 )
                        {
                           context.wbHandled = 1;
                           dynload_actions( ) ;
                           /* Execute user event: 'DoConfirmar' */
                           E124Y2 ();
                        }
                        else if ( StringUtil.StrCmp(sEvt, "'DOCANCELAR'") == 0 )
                        {
                           context.wbHandled = 1;
                           dynload_actions( ) ;
                           /* Execute user event: 'DoCancelar' */
                           E134Y2 ();
                        }
                        else if ( StringUtil.StrCmp(sEvt, "ENTER") == 0 )
                        {
                           context.wbHandled = 1;
                           dynload_actions( ) ;
                        }
                        else if ( StringUtil.StrCmp(sEvt, "LSCR") == 0 )
                        {
                           context.wbHandled = 1;
                           dynload_actions( ) ;
                        }
                     }
                  }
                  context.wbHandled = 1;
               }
            }
         }
      }

      protected void WE4Y2( )
      {
         if ( ! GxWebStd.gx_redirect( context) )
         {
            Rfr0gs = true;
            /* Execute Refresh */
            Refresh();
            if ( ! GxWebStd.gx_redirect( context) )
            {
               RenderHtmlCloseForm4Y2( ) ;
            }
         }
      }

      protected void PA4Y2( )
      {
         if ( nDonePA == 0 )
         {
            if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
            {
               gxcookieaux = context.SetCookie( "GX_SESSION_ID", Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", DateTime.MinValue, "", 0);
            }
            GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
            toggleJsOutput = isJsOutputEnabled( );
            if ( context.isSpaRequest( ) )
            {
               disableJsOutput();
            }
            init_web_controls( ) ;
            if ( toggleJsOutput )
            {
               if ( context.isSpaRequest( ) )
               {
                  enableJsOutput();
               }
            }
            if ( ! context.isAjaxRequest( ) )
            {
               GX_FocusControl = bttBtnconfirmar_Internalname;
            }
            nDonePA = 1;
         }
      }

      protected void dynload_actions( )
      {
      }

      public void Refresh( )
      {
         RF4Y2( ) ;
         if ( isFullAjaxMode( ) )
         {
            send_integrity_footer_hashes( ) ;
         }
      }

      protected void initialize_formulas( )
      {
         /* GeneXus formulas. */
         context.Gx_err = 0;
         edtavSistema_Enabled = 0;
         edtavCodidentificador_Enabled = 0;
         edtavNombrecompleto_Enabled = 0;
         edtavVigenciadesde_Enabled = 0;
         edtavTipo_Enabled = 0;
      }

      protected void RF4Y2( )
      {
         initialize_formulas( ) ;
         if ( ! ( context.WillRedirect( ) || ( context.nUserReturn == 1 ) ) )
         {
            WB4Y0( ) ;
         }
      }

      protected void before_start_formulas( )
      {
         context.Gx_err = 0;
         edtavSistema_Enabled = 0;
         edtavCodidentificador_Enabled = 0;
         edtavNombrecompleto_Enabled = 0;
         edtavVigenciadesde_Enabled = 0;
         edtavTipo_Enabled = 0;
      }

      protected void STRUP4Y0( )
      {
         /* Before Start, stand alone formulas. */
         before_start_formulas( ) ;
         /* Execute Start event if defined. */
         context.wbGlbDoneStart = 0;
         /* Execute user event: Start */
         E114Y2 ();
         context.wbGlbDoneStart = 1;
         /* After Start, before Load */
         if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
         {
            /* Read saved values. */
            AV8Resultado = (int)(context.localUtil.CToN( cgiGet( "vRESULTADO"), ",", "."));
            /* Read variables values. */
            AV9Sistema = cgiGet( edtavSistema_Internalname);
            AV5CodIdentificador = cgiGet( edtavCodidentificador_Internalname);
            AV6NombreCompleto = cgiGet( edtavNombrecompleto_Internalname);
            AV10VigenciaDesde = context.localUtil.CToD( cgiGet( edtavVigenciadesde_Internalname), 2);
            AV7Tipo = cgiGet( edtavTipo_Internalname);
            /* Read hidden variables. */
            GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
            forbiddenHiddens = new GXProperties();
            forbiddenHiddens.Add("hshsalt", "hsh"+"WBPCrearCorredor");
            forbiddenHiddens.Add("Sistema", StringUtil.RTrim( context.localUtil.Format( AV9Sistema, "")));
            forbiddenHiddens.Add("CodIdentificador", StringUtil.RTrim( context.localUtil.Format( AV5CodIdentificador, "")));
            forbiddenHiddens.Add("NombreCompleto", StringUtil.RTrim( context.localUtil.Format( AV6NombreCompleto, "")));
            forbiddenHiddens.Add("VigenciaDesde", context.localUtil.Format(AV10VigenciaDesde, "99/99/99"));
            forbiddenHiddens.Add("Tipo", StringUtil.RTrim( context.localUtil.Format( AV7Tipo, "")));
            hsh = cgiGet( "hsh");
            if ( ! GXUtil.CheckEncryptedHash( forbiddenHiddens.ToString(), hsh, GXKey) )
            {
               GXUtil.WriteLogError("wbpcrearcorredor:[ SecurityCheckFailed (403 Forbidden) value for]"+forbiddenHiddens.ToJSonString());
               GxWebError = 1 ;
               context.HttpContext.Response.StatusDescription = 403.ToString();
               context.HttpContext.Response.StatusCode = 403;
               context.WriteHtmlText( "<title>403 Forbidden</title>") ;
               context.WriteHtmlText( "<h1>403 Forbidden</h1>") ;
               context.WriteHtmlText( "<p /><hr />") ;
               GXUtil.WriteLog("send_http_error_code " + 403.ToString());
               return  ;
            }
         }
         else
         {
            dynload_actions( ) ;
         }
      }

      protected void GXStart( )
      {
         /* Execute user event: Start */
         E114Y2 ();
         if (returnInSub) return;
      }

      protected void E114Y2( )
      {
         /* Start Routine */
         lblTxttitulo_Caption = StringUtil.Format( "Crear corredor en %1", StringUtil.RTrim( AV9Sistema), "", "", "", "", "", "", "", "");
         AssignProp("", false, lblTxttitulo_Internalname, "Caption", lblTxttitulo_Caption, true);
         Form.Caption = lblTxttitulo_Caption;
         AssignProp("", false, "FORM", "Caption", Form.Caption, true);
      }

      protected void E124Y2( )
      {
         /* 'DoConfirmar' Routine */
         AV8Resultado = 1;
         AssignAttri("", false, "AV8Resultado", StringUtil.LTrimStr( (decimal)(AV8Resultado), 8, 0));
         if ( StringUtil.StrCmp(AV9Sistema, "SOF") == 0 )
         {
            /*
               INSERT RECORD ON TABLE Corredor

            */
            A24CorredorCodIdentificador = AV5CodIdentificador;
            A26CorredorNombreCompleto = AV6NombreCompleto;
            n26CorredorNombreCompleto = false;
            A27CorredorVigenciaDesde = AV10VigenciaDesde;
            n27CorredorVigenciaDesde = false;
            A325CorredorTipo = AV7Tipo;
            n325CorredorTipo = false;
            A29CorredorActivo = true;
            n29CorredorActivo = false;
            /* Using cursor H004Y2 */
            pr_sof.execute(0, new Object[] {A24CorredorCodIdentificador, n26CorredorNombreCompleto, A26CorredorNombreCompleto, n27CorredorVigenciaDesde, A27CorredorVigenciaDesde, n325CorredorTipo, A325CorredorTipo, n29CorredorActivo, A29CorredorActivo});
            pr_sof.close(0);
            dsSOF.SmartCacheProvider.SetUpdated("Corredor");
            if ( (pr_sof.getStatus(0) == 1) )
            {
               context.Gx_err = 1;
               Gx_emsg = (string)(context.GetMessage( "GXM_noupdate", ""));
               /* When duplicate */
               AV8Resultado = -1;
               AssignAttri("", false, "AV8Resultado", StringUtil.LTrimStr( (decimal)(AV8Resultado), 8, 0));
            }
            else
            {
               context.Gx_err = 0;
               Gx_emsg = "";
            }
            /* End Insert */
            context.CommitDataStores("wbpcrearcorredor",pr_sof);
         }
         else if ( StringUtil.StrCmp(AV9Sistema, "SC3") == 0 )
         {
            /*
               INSERT RECORD ON TABLE Corredor

            */
            A24CorredorCodIdentificador = AV5CodIdentificador;
            A26CorredorNombreCompleto = AV6NombreCompleto;
            n26CorredorNombreCompleto = false;
            A27CorredorVigenciaDesde = AV10VigenciaDesde;
            n27CorredorVigenciaDesde = false;
            A325CorredorTipo = AV7Tipo;
            n325CorredorTipo = false;
            A29CorredorActivo = true;
            n29CorredorActivo = false;
            /* Using cursor H004Y3 */
            pr_sc3.execute(0, new Object[] {A24CorredorCodIdentificador, n26CorredorNombreCompleto, A26CorredorNombreCompleto, n27CorredorVigenciaDesde, A27CorredorVigenciaDesde, n325CorredorTipo, A325CorredorTipo, n29CorredorActivo, A29CorredorActivo});
            pr_sc3.close(0);
            dsSC3.SmartCacheProvider.SetUpdated("Corredor");
            if ( (pr_sc3.getStatus(0) == 1) )
            {
               context.Gx_err = 1;
               Gx_emsg = (string)(context.GetMessage( "GXM_noupdate", ""));
               /* When duplicate */
               AV8Resultado = -1;
               AssignAttri("", false, "AV8Resultado", StringUtil.LTrimStr( (decimal)(AV8Resultado), 8, 0));
            }
            else
            {
               context.Gx_err = 0;
               Gx_emsg = "";
            }
            /* End Insert */
            context.CommitDataStores("wbpcrearcorredor",pr_sc3);
         }
         else
         {
            AV8Resultado = -1;
            AssignAttri("", false, "AV8Resultado", StringUtil.LTrimStr( (decimal)(AV8Resultado), 8, 0));
         }
         context.setWebReturnParms(new Object[] {(int)AV8Resultado});
         context.setWebReturnParmsMetadata(new Object[] {"AV8Resultado"});
         context.wjLocDisableFrm = 1;
         context.nUserReturn = 1;
         returnInSub = true;
         if (true) return;
      }

      protected void E134Y2( )
      {
         /* 'DoCancelar' Routine */
         AV8Resultado = -1;
         AssignAttri("", false, "AV8Resultado", StringUtil.LTrimStr( (decimal)(AV8Resultado), 8, 0));
         context.setWebReturnParms(new Object[] {(int)AV8Resultado});
         context.setWebReturnParmsMetadata(new Object[] {"AV8Resultado"});
         context.wjLocDisableFrm = 1;
         context.nUserReturn = 1;
         returnInSub = true;
         if (true) return;
      }

      protected void init_web_controls( )
      {
         /* End function init_web_controls */
      }

      protected void define_styles( )
      {
         AddThemeStyleSheetFile("", context.GetTheme()+".css", "?"+GetCacheInvalidationToken( ));
         idxLst = 1;
         while ( idxLst <= Form.Jscriptsrc.Count )
         {
            context.AddJavascriptSource(StringUtil.RTrim( ((string)Form.Jscriptsrc.Item(idxLst))), "?202142611203348", true, true);
            idxLst = (int)(idxLst+1);
         }
      }

      protected void include_jscripts( )
      {
         context.AddJavascriptSource("wbpcrearcorredor.js", "?202142611203348", false, true);
      }

      protected void init_default_properties( )
      {
         lblTxttitulo_Internalname = "TXTTITULO";
         edtavSistema_Internalname = "vSISTEMA";
         edtavCodidentificador_Internalname = "vCODIDENTIFICADOR";
         edtavNombrecompleto_Internalname = "vNOMBRECOMPLETO";
         edtavVigenciadesde_Internalname = "vVIGENCIADESDE";
         edtavTipo_Internalname = "vTIPO";
         bttBtnconfirmar_Internalname = "BTNCONFIRMAR";
         bttBtncancelar_Internalname = "BTNCANCELAR";
         divTableactions_Internalname = "TABLEACTIONS";
         divTablemain_Internalname = "TABLEMAIN";
         divLayoutmaintable_Internalname = "LAYOUTMAINTABLE";
         Form.Internalname = "FORM";
      }

      public override void initialize_properties( )
      {
         context.SetDefaultTheme("WorkWithPlusTheme");
         if ( context.isSpaRequest( ) )
         {
            disableJsOutput();
         }
         init_default_properties( ) ;
         bttBtnconfirmar_Enabled = 1;
         edtavTipo_Enabled = 0;
         edtavVigenciadesde_Enabled = 0;
         edtavNombrecompleto_Enabled = 0;
         edtavCodidentificador_Enabled = 0;
         edtavSistema_Enabled = 0;
         lblTxttitulo_Caption = "Crear corredor";
         Form.Caption = "Crear Corredor";
         if ( context.isSpaRequest( ) )
         {
            enableJsOutput();
         }
      }

      public override bool SupportAjaxEvent( )
      {
         return true ;
      }

      public override void InitializeDynEvents( )
      {
         setEventMetadata("REFRESH","{handler:'Refresh',iparms:[{av:'AV9Sistema',fld:'vSISTEMA',pic:'',hsh:true},{av:'AV5CodIdentificador',fld:'vCODIDENTIFICADOR',pic:'',hsh:true},{av:'AV6NombreCompleto',fld:'vNOMBRECOMPLETO',pic:'',hsh:true},{av:'AV10VigenciaDesde',fld:'vVIGENCIADESDE',pic:'',hsh:true},{av:'AV7Tipo',fld:'vTIPO',pic:'',hsh:true},{av:'AV8Resultado',fld:'vRESULTADO',pic:'ZZZZZZZ9'}]");
         setEventMetadata("REFRESH",",oparms:[]}");
         setEventMetadata("'DOCONFIRMAR'","{handler:'E124Y2',iparms:[{av:'AV9Sistema',fld:'vSISTEMA',pic:'',hsh:true},{av:'AV5CodIdentificador',fld:'vCODIDENTIFICADOR',pic:'',hsh:true},{av:'AV6NombreCompleto',fld:'vNOMBRECOMPLETO',pic:'',hsh:true},{av:'AV10VigenciaDesde',fld:'vVIGENCIADESDE',pic:'',hsh:true},{av:'AV7Tipo',fld:'vTIPO',pic:'',hsh:true},{av:'AV8Resultado',fld:'vRESULTADO',pic:'ZZZZZZZ9'}]");
         setEventMetadata("'DOCONFIRMAR'",",oparms:[{av:'AV8Resultado',fld:'vRESULTADO',pic:'ZZZZZZZ9'}]}");
         setEventMetadata("'DOCANCELAR'","{handler:'E134Y2',iparms:[{av:'AV8Resultado',fld:'vRESULTADO',pic:'ZZZZZZZ9'}]");
         setEventMetadata("'DOCANCELAR'",",oparms:[{av:'AV8Resultado',fld:'vRESULTADO',pic:'ZZZZZZZ9'}]}");
      }

      public override void cleanup( )
      {
         flushBuffer();
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
      }

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         gxfirstwebparm = "";
         gxfirstwebparm_bkp = "";
         AV9Sistema = "";
         AV5CodIdentificador = "";
         AV6NombreCompleto = "";
         AV10VigenciaDesde = DateTime.MinValue;
         AV7Tipo = "";
         GXKey = "";
         hsh = "";
         forbiddenHiddens = new GXProperties();
         gxcookieaux = "";
         GX_FocusControl = "";
         sXEvt = "";
         sEvt = "";
         sEvtType = "";
         EvtGridId = "";
         EvtRowId = "";
         Gx_emsg = "";
         lblTxttitulo_Caption = "";
         A24CorredorCodIdentificador = "";
         A26CorredorNombreCompleto = "";
         A27CorredorVigenciaDesde = DateTime.MinValue;
         A325CorredorTipo = "";
         pr_sc3 = new DataStoreProvider(context, new wbpcrearcorredor__sc3(),
            new Object[][] {
                new Object[] {
               }
            }
         );
         pr_sof = new DataStoreProvider(context, new wbpcrearcorredor__sof(),
            new Object[][] {
                new Object[] {
               }
            }
         );
         pr_default = new DataStoreProvider(context, new wbpcrearcorredor__default(),
            new Object[][] {
            }
         );
         /* GeneXus formulas. */
         context.Gx_err = 0;
         edtavSistema_Enabled = 0;
         edtavCodidentificador_Enabled = 0;
         edtavNombrecompleto_Enabled = 0;
         edtavVigenciadesde_Enabled = 0;
         edtavTipo_Enabled = 0;
         initialized = 1;
      }

      private short initialized ;
      private short nGotPars ;
      private short GxWebError ;
      private short wbEnd ;
      private short wbStart ;
      private short nDonePA ;
      private int AV8Resultado ;
      private int bttBtnconfirmar_Enabled ;
      private int edtavSistema_Enabled ;
      private int edtavCodidentificador_Enabled ;
      private int edtavNombrecompleto_Enabled ;
      private int edtavVigenciadesde_Enabled ;
      private int edtavTipo_Enabled ;
      private int idxLst ;
      private string gxfirstwebparm ;
      private string gxfirstwebparm_bkp ;
      private string AV9Sistema ;
      private string AV5CodIdentificador ;
      private string AV6NombreCompleto ;
      private string AV7Tipo ;
      private string GXKey ;
      private string hsh ;
      private string gxcookieaux ;
      private string GX_FocusControl ;
      private string sXEvt ;
      private string sEvt ;
      private string sEvtType ;
      private string EvtGridId ;
      private string EvtRowId ;
      private string Gx_emsg ;
      private string lblTxttitulo_Caption ;
      private string lblTxttitulo_Internalname ;
      private string edtavSistema_Internalname ;
      private string edtavCodidentificador_Internalname ;
      private string edtavNombrecompleto_Internalname ;
      private string edtavVigenciadesde_Internalname ;
      private string edtavTipo_Internalname ;
      private string bttBtnconfirmar_Internalname ;
      private string bttBtncancelar_Internalname ;
      private string divTableactions_Internalname ;
      private string divTablemain_Internalname ;
      private string divLayoutmaintable_Internalname ;
      private string A24CorredorCodIdentificador ;
      private string A26CorredorNombreCompleto ;
      private string A325CorredorTipo ;
      private DateTime AV10VigenciaDesde ;
      private DateTime A27CorredorVigenciaDesde ;
      private bool entryPointCalled ;
      private bool toggleJsOutput ;
      private bool wbLoad ;
      private bool wbErr ;
      private bool Rfr0gs ;
      private bool returnInSub ;
      private bool n26CorredorNombreCompleto ;
      private bool n27CorredorVigenciaDesde ;
      private bool n325CorredorTipo ;
      private bool A29CorredorActivo ;
      private bool n29CorredorActivo ;
      private GXProperties forbiddenHiddens ;
      private IGxDataStore dsSC3 ;
      private IGxDataStore dsSOF ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private IDataStoreProvider pr_sof ;
      private IDataStoreProvider pr_sc3 ;
   }

   public class wbpcrearcorredor__sc3 : DataStoreHelperBase, IDataStoreHelper
   {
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
            Object[] prmH004Y3;
            prmH004Y3 = new Object[] {
            new Object[] {"@CorredorCodIdentificador",SqlDbType.VarChar,20,0} ,
            new Object[] {"@CorredorNombreCompleto",SqlDbType.VarChar,100,0} ,
            new Object[] {"@CorredorVigenciaDesde",SqlDbType.DateTime,8,0} ,
            new Object[] {"@CorredorTipo",SqlDbType.VarChar,10,0} ,
            new Object[] {"@CorredorActivo",SqlDbType.Bit,4,0}
            };
            def= new CursorDef[] {
                new CursorDef("H004Y3", "INSERT INTO [Corredor]([CorredorCodIdentificador], [CorredorNombreCompleto], [CorredorVigenciaDesde], [CorredorTipo], [CorredorActivo]) VALUES(@CorredorCodIdentificador, @CorredorNombreCompleto, @CorredorVigenciaDesde, @CorredorTipo, @CorredorActivo)", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKDUPKEY,prmH004Y3)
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
         switch ( cursor )
         {
               case 0 :
                  stmt.SetParameter(1, (string)parms[0]);
                  if ( (bool)parms[1] )
                  {
                     stmt.setNull( 2 , SqlDbType.VarChar );
                  }
                  else
                  {
                     stmt.SetParameter(2, (string)parms[2]);
                  }
                  if ( (bool)parms[3] )
                  {
                     stmt.setNull( 3 , SqlDbType.DateTime );
                  }
                  else
                  {
                     stmt.SetParameter(3, (DateTime)parms[4]);
                  }
                  if ( (bool)parms[5] )
                  {
                     stmt.setNull( 4 , SqlDbType.VarChar );
                  }
                  else
                  {
                     stmt.SetParameter(4, (string)parms[6]);
                  }
                  if ( (bool)parms[7] )
                  {
                     stmt.setNull( 5 , SqlDbType.Bit );
                  }
                  else
                  {
                     stmt.SetParameter(5, (bool)parms[8]);
                  }
                  return;
         }
      }

      public string getDataStoreName( )
      {
         return "SC3";
      }

   }

   public class wbpcrearcorredor__sof : DataStoreHelperBase, IDataStoreHelper
   {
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
            Object[] prmH004Y2;
            prmH004Y2 = new Object[] {
            new Object[] {"@CorredorCodIdentificador",SqlDbType.VarChar,20,0} ,
            new Object[] {"@CorredorNombreCompleto",SqlDbType.VarChar,100,0} ,
            new Object[] {"@CorredorVigenciaDesde",SqlDbType.DateTime,8,0} ,
            new Object[] {"@CorredorTipo",SqlDbType.VarChar,10,0} ,
            new Object[] {"@CorredorActivo",SqlDbType.Bit,4,0}
            };
            def= new CursorDef[] {
                new CursorDef("H004Y2", "INSERT INTO [Corredor]([CorredorCodIdentificador], [CorredorNombreCompleto], [CorredorVigenciaDesde], [CorredorTipo], [CorredorActivo]) VALUES(@CorredorCodIdentificador, @CorredorNombreCompleto, @CorredorVigenciaDesde, @CorredorTipo, @CorredorActivo)", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKDUPKEY,prmH004Y2)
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
         switch ( cursor )
         {
               case 0 :
                  stmt.SetParameter(1, (string)parms[0]);
                  if ( (bool)parms[1] )
                  {
                     stmt.setNull( 2 , SqlDbType.VarChar );
                  }
                  else
                  {
                     stmt.SetParameter(2, (string)parms[2]);
                  }
                  if ( (bool)parms[3] )
                  {
                     stmt.setNull( 3 , SqlDbType.DateTime );
                  }
                  else
                  {
                     stmt.SetParameter(3, (DateTime)parms[4]);
                  }
                  if ( (bool)parms[5] )
                  {
                     stmt.setNull( 4 , SqlDbType.VarChar );
                  }
                  else
                  {
                     stmt.SetParameter(4, (string)parms[6]);
                  }
                  if ( (bool)parms[7] )
                  {
                     stmt.setNull( 5 , SqlDbType.Bit );
                  }
                  else
                  {
                     stmt.SetParameter(5, (bool)parms[8]);
                  }
                  return;
         }
      }

      public string getDataStoreName( )
      {
         return "SOF";
      }

   }

   public class wbpcrearcorredor__default : DataStoreHelperBase, IDataStoreHelper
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
            def= new CursorDef[] {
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
         return "Default";
      }

   }

}
