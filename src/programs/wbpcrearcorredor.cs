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
namespace GeneXus.Programs {
   /// <summary>
   /// Web panel that receives Sistema, CodIdentificador, NombreCompleto, VigenciaDesde, Tipo and
   /// Resultado as URL parameters and shows them in a form. When Confirmar is pressed, it inserts a
   /// Corredor row into the SOF or SC3 store named by Sistema and hands Resultado back to the
   /// caller: 1 when the insert status is not 1, and -1 for status 1, for any other Sistema or for
   /// Cancelar.
   /// </summary>
   public class wbpcrearcorredor : GXWebPanel, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Both stores are fetched up front because the one that receives the insert is only known
      /// when Confirmar runs.
      /// </summary>
      public wbpcrearcorredor( )
      {
         context = new GxContext(  );
         DataStoreUtil.LoadDataStores( context);
         dsSC3 = context.GetDataStore("SC3");
         dsSOF = context.GetDataStore("SOF");
         IsMain = true;
         context.SetDefaultTheme("WorkWithPlusTheme");
      }

      public wbpcrearcorredor( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsSC3 = context.GetDataStore("SC3");
         dsSOF = context.GetDataStore("SOF");
      }

      /// <summary>
      /// Parameters are read by position in the order Sistema, CodIdentificador, NombreCompleto,
      /// VigenciaDesde, Tipo, Resultado; RenderHtmlOpenForm writes the same order back into the
      /// form action.
      /// </summary>
      protected void INITWEB( )
      {
         initialize_properties( ) ;
         AV9Sistema = GetFirstPar( "Sistema");
         // With Sistema 'viewer' the other five parameters are not read, and they keep the values
         // from initialize, or from an earlier request when the instance is reused.
         if ( StringUtil.StrCmp(AV9Sistema, "viewer") != 0 )
         {
            AV5CodIdentificador = GetNextPar( );
            AV6NombreCompleto = GetNextPar( );
            AV10VigenciaDesde = context.localUtil.ParseDateParm( GetNextPar( ));
            AV7Tipo = GetNextPar( );
            // Val parses with '.' as the decimal point and the cast drops any fraction: '7' gives
            // 7 and '7.9' gives 7.
            AV8Resultado = (int)(NumberUtil.Val( GetNextPar( ), "."));
         }
      }

      /// <summary>
      /// createObjects and initialize run only for the first request on this instance; after that,
      /// INITWEB refills the variables from the URL.
      /// </summary>
      public override void webExecute( )
      {
         if ( initialized == 0 )
         {
            createObjects();
            initialize();
         }
         INITWEB( ) ;
         // PA4Y2 runs before rendering so the session cookie exists, and the Start event E114Y2
         // then sets the caption that WB4Y0 and RenderHtmlOpenForm show.
         PA4Y2( ) ;
         // Clearing wbLoad lets WB4Y0 write the markup once for this request.
         wbLoad = false;
         context.wjLoc = "";
         context.nUserReturn = 0;
         /* Execute user event: Start */
         E114Y2 ();
         // If Start redirected, nothing is rendered; Refresh itself also skips the markup when
         // nUserReturn is 1.
         if ( ! GxWebStd.gx_redirect( context) )
         {
            Refresh();
            if ( ! GxWebStd.gx_redirect( context) )
            {
               RenderHtmlCloseForm4Y2( ) ;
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
         context.WriteHtmlText( "<title>") ;
         context.SendWebValue( Form.Caption) ;
         context.WriteHtmlTextNl( "</title>") ;
         context.AddJavascriptSource("gxclient.js", "?"+GetCacheInvalidationToken( ), false, true);
         context.WriteHtmlTextNl( "</head>") ;
         context.WriteHtmlTextNl( "<body class=\"form-horizontal Form\">") ;
         // The action URL carries the six parameters again, URL-encoded and comma-separated, so
         // the post back reaches INITWEB with the same values; Resultado is written without
         // padding, for example 0 as '0'.
         context.WriteHtmlTextNl( "<form id=\"MAINFORM\" autocomplete=\"off\" name=\"MAINFORM\" method=\"post\" tabindex=-1  class=\"form-horizontal Form\" data-gx-class=\"form-horizontal Form\" novalidate action=\""+formatLink("wbpcrearcorredor.aspx") + "?" + UrlEncode(StringUtil.RTrim(AV9Sistema)) + "," + UrlEncode(StringUtil.RTrim(AV5CodIdentificador)) + "," + UrlEncode(StringUtil.RTrim(AV6NombreCompleto)) + "," + UrlEncode(DateTimeUtil.FormatDateParm(AV10VigenciaDesde)) + "," + UrlEncode(StringUtil.RTrim(AV7Tipo)) + "," + UrlEncode(StringUtil.LTrimStr(AV8Resultado,8,0))+"\">") ;
         GxWebStd.gx_hidden_field( context, "_EventName", "");
         GxWebStd.gx_hidden_field( context, "_EventGridId", "");
         GxWebStd.gx_hidden_field( context, "_EventRowId", "");
         context.WriteHtmlText( "<input type=\"submit\" title=\"submit\" style=\"display:none\" disabled>") ;
         AssignProp("", false, "FORM", "Class", "form-horizontal Form", true);
      }

      protected void RenderHtmlCloseForm4Y2( )
      {
         SendCloseFormHiddens( ) ;
         GxWebStd.gx_hidden_field( context, "GX_FocusControl", GX_FocusControl);
         SendSecurityToken("");
         SendAjaxEncryptionKey();
         SendComponentObjects();
         SendServerCommands();
         SendState();
         context.WriteHtmlTextNl( "</form>") ;
         context.WriteHtmlTextNl( "</body>") ;
         context.WriteHtmlTextNl( "</html>") ;
      }

      protected void SendCloseFormHiddens( )
      {
         send_integrity_footer_hashes( ) ;
         // Each of the five variables marked hsh:true gets a signed token; Resultado is sent as a
         // plain hidden value because its event metadata has no hsh flag.
         GxWebStd.gx_hidden_field( context, "gxhash_vSISTEMA", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV9Sistema, "")), context));
         GxWebStd.gx_hidden_field( context, "gxhash_vCODIDENTIFICADOR", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV5CodIdentificador, "")), context));
         GxWebStd.gx_hidden_field( context, "gxhash_vNOMBRECOMPLETO", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV6NombreCompleto, "")), context));
         GxWebStd.gx_hidden_field( context, "gxhash_vVIGENCIADESDE", GetSecureSignedToken( "", AV10VigenciaDesde, context));
         GxWebStd.gx_hidden_field( context, "gxhash_vTIPO", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV7Tipo, "")), context));
         GxWebStd.gx_hidden_field( context, "vRESULTADO", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV8Resultado), 8, 0, ",", "")));
      }

      protected void send_integrity_footer_hashes( )
      {
         // GXKey is recovered by decrypting the GX_SESSION_ID cookie with the server key, the
         // reverse of how PA4Y2 builds that cookie from the encryption key.
         GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
         forbiddenHiddens = new GXProperties();
         // The salt names this panel, and the hash covers Sistema through Tipo in this order, with
         // VigenciaDesde in the 99/99/99 picture; Resultado is not included.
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
         // For Ajax requests, output is disabled before the markup is built.
         if ( context.isAjaxRequest( ) )
         {
            disableOutput();
         }
         // wbLoad makes repeat calls within one request write nothing.
         if ( ! wbLoad )
         {
            RenderHtmlHeaders( ) ;
            RenderHtmlOpenForm( ) ;
            GxWebStd.gx_msg_list( context, "");
            GxWebStd.gx_div_start( context, "LAYOUTMAINTABLE", 1, 0, "px", 0, "px", "Table", "left", "top", "", "", "div");
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "row", "left", "top", "", "", "div");
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-12", "left", "top", "", "", "div");
            GxWebStd.gx_div_start( context, "TABLEMAIN", 1, 0, "px", 0, "px", "TableMain", "left", "top", "", "", "div");
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "row", "left", "top", "", "", "div");
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-12", "left", "top", "", "", "div");
            GxWebStd.gx_label_ctrl( context, "TXTTITULO", lblTxttitulo_Caption, "TextBlockTitle", 1);
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            // Sistema gets length 20; CodIdentificador 20, NombreCompleto 100 and Tipo 10 match
            // the insert's VarChar sizes, and VigenciaDesde 8 fits a 99/99/99 date.
            WB4Y0_Edit( "vSISTEMA", "Sistema", StringUtil.RTrim( AV9Sistema), StringUtil.RTrim( context.localUtil.Format( AV9Sistema, "")), 20);
            WB4Y0_Edit( "vCODIDENTIFICADOR", "Rut corredor", AV5CodIdentificador, StringUtil.RTrim( context.localUtil.Format( AV5CodIdentificador, "")), 20);
            WB4Y0_Edit( "vNOMBRECOMPLETO", "Nombre completo", AV6NombreCompleto, StringUtil.RTrim( context.localUtil.Format( AV6NombreCompleto, "")), 100);
            WB4Y0_Edit( "vVIGENCIADESDE", "Vigencia desde", context.localUtil.Format(AV10VigenciaDesde, "99/99/99"), context.localUtil.Format( AV10VigenciaDesde, "99/99/99"), 8);
            WB4Y0_Edit( "vTIPO", "Tipo", StringUtil.RTrim( AV7Tipo), StringUtil.RTrim( context.localUtil.Format( AV7Tipo, "")), 10);
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "row", "left", "top", "", "", "div");
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-12", "left", "top", "", "", "div");
            GxWebStd.gx_div_start( context, "TABLEACTIONS", 1, 0, "px", 0, "px", "TableActions", "left", "top", "", "", "div");
            // The event strings name 'DOCONFIRMAR' and 'DOCANCELAR', which InitializeDynEvents
            // maps to E124Y2 and E134Y2.
            GxWebStd.gx_button_ctrl( context, "BTNCONFIRMAR", "Confirmar", "E'DOCONFIRMAR'.", "Button", 1, 1);
            GxWebStd.gx_button_ctrl( context, "BTNCANCELAR", "Cancelar", "E'DOCANCELAR'.", "BtnDefault", 1, 1);
            // Seven divs are open at this point, the four outer ones and the three action ones,
            // and the seven ends that follow close them all; adding a div means adding its end.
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

      /// <summary>
      /// Writes one labelled text field; it opens four divs and closes the same four, so the
      /// caller's nesting is unchanged.
      /// </summary>
      protected void WB4Y0_Edit( string sCtrl ,
                                 string sLabel ,
                                 string sValue ,
                                 string sFormatted ,
                                 int nLength )
      {
         GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "row", "left", "top", "", "", "div");
         GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-12", "left", "top", "", "", "div");
         GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "form-group gx-form-group", "left", "top", " data-gx-for=\""+sCtrl+"\"", "", "div");
         GxWebStd.gx_label_element( context, sCtrl, sLabel, "col-sm-3 AttributeLabel", 1);
         GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-sm-9 gx-attribute", "left", "top", "", "", "div");
         GxWebStd.gx_single_line_edit( context, sCtrl, sValue, sFormatted, "Attribute", 1, 0, "text", nLength);
         GxWebStd.gx_div_end( context, "left", "top", "div");
         GxWebStd.gx_div_end( context, "left", "top", "div");
         GxWebStd.gx_div_end( context, "left", "top", "div");
         GxWebStd.gx_div_end( context, "left", "top", "div");
      }

      protected void PA4Y2( )
      {
         // nDonePA limits this setup to the first call on the instance.
         if ( nDonePA == 0 )
         {
            if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
            {
               // The cookie value is the encryption key encrypted with the server key;
               // send_integrity_footer_hashes decrypts it to get the key for the form hash.
               context.SetCookie( "GX_SESSION_ID", Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", DateTime.MinValue, "", 0);
            }
            if ( ! context.isAjaxRequest( ) )
            {
               // Initial focus is set only for full page loads.
               GX_FocusControl = "BTNCONFIRMAR";
            }
            nDonePA = 1;
         }
      }

      public void Refresh( )
      {
         context.Gx_err = 0;
         // When an event handler has set nUserReturn to 1, or a redirect is pending, the form is
         // not rendered.
         if ( ! ( context.WillRedirect( ) || ( context.nUserReturn == 1 ) ) )
         {
            WB4Y0( ) ;
         }
         // In full Ajax mode the integrity hash is also sent from here.
         if ( isFullAjaxMode( ) )
         {
            send_integrity_footer_hashes( ) ;
         }
      }

      protected void E114Y2( )
      {
         /* Start Routine */
         lblTxttitulo_Caption = StringUtil.Format( "Crear corredor en %1", StringUtil.RTrim( AV9Sistema), "", "", "", "", "", "", "", "");
         // %1 is replaced by the trimmed Sistema, so 'SOF' gives 'Crear corredor en SOF', which
         // also becomes the page title.
         Form.Caption = lblTxttitulo_Caption;
      }

      protected void E124Y2( )
      {
         /* 'DoConfirmar' Routine */
         AV8Resultado = 1;
         // Only SOF and SC3 are accepted, compared exactly; 'sof' or 'viewer' skip the insert and
         // return -1.
         if ( ( StringUtil.StrCmp(AV9Sistema, "SOF") == 0 ) || ( StringUtil.StrCmp(AV9Sistema, "SC3") == 0 ) )
         {
            /* INSERT RECORD ON TABLE Corredor */
            pr_corredor = ((StringUtil.StrCmp(AV9Sistema, "SOF") == 0) ? pr_sof : pr_sc3);
            // The provider is chosen from Sistema, and the values follow the INSERT's column
            // order, with CorredorActivo always true and VigenciaDesde stored as DateTime.
            pr_corredor.execute(0, new Object[] {AV5CodIdentificador, AV6NombreCompleto, AV10VigenciaDesde, AV7Tipo, true});
            pr_corredor.close(0);
            ((StringUtil.StrCmp(AV9Sistema, "SOF") == 0) ? dsSOF : dsSC3).SmartCacheProvider.SetUpdated("Corredor");
            // After the Corredor table is marked updated in the cache of the store that was
            // written, Gx_err is cleared so it reflects only this insert's status.
            context.Gx_err = 0;
            if ( (pr_corredor.getStatus(0) == 1) )
            {
               context.Gx_err = 1;
               /* When duplicate */
               AV8Resultado = -1;
            }
            // The commit runs whether the insert went through or reported a duplicate.
            context.CommitDataStores("wbpcrearcorredor",pr_corredor);
         }
         else
         {
            AV8Resultado = -1;
         }
         // The result is pushed to the client field and set as the return value; nUserReturn 1
         // ends the panel, so Refresh renders no form.
         AssignAttri("", false, "AV8Resultado", StringUtil.LTrimStr( (decimal)(AV8Resultado), 8, 0));
         context.setWebReturnParms(new Object[] {(int)AV8Resultado});
         context.setWebReturnParmsMetadata(new Object[] {"AV8Resultado"});
         context.wjLocDisableFrm = 1;
         context.nUserReturn = 1;
      }

      /// <summary>
      /// Cancelar touches no data store and always returns -1.
      /// </summary>
      protected void E134Y2( )
      {
         /* 'DoCancelar' Routine */
         AV8Resultado = -1;
         AssignAttri("", false, "AV8Resultado", StringUtil.LTrimStr( (decimal)(AV8Resultado), 8, 0));
         context.setWebReturnParms(new Object[] {(int)AV8Resultado});
         context.setWebReturnParmsMetadata(new Object[] {"AV8Resultado"});
         context.wjLocDisableFrm = 1;
         context.nUserReturn = 1;
      }

      /// <summary>
      /// These default captions are replaced by the Start event once Sistema is known.
      /// </summary>
      public override void initialize_properties( )
      {
         context.SetDefaultTheme("WorkWithPlusTheme");
         lblTxttitulo_Caption = "Crear corredor";
         Form.Caption = "Crear Corredor";
      }

      public override void InitializeDynEvents( )
      {
         // The input lists the six form fields; the five with hsh:true are the ones signed in
         // SendCloseFormHiddens, and the ZZZZZZZ9 picture gives Resultado up to eight digits.
         setEventMetadata("REFRESH","{handler:'Refresh',iparms:[{av:'AV9Sistema',fld:'vSISTEMA',pic:'',hsh:true},{av:'AV5CodIdentificador',fld:'vCODIDENTIFICADOR',pic:'',hsh:true},{av:'AV6NombreCompleto',fld:'vNOMBRECOMPLETO',pic:'',hsh:true},{av:'AV10VigenciaDesde',fld:'vVIGENCIADESDE',pic:'',hsh:true},{av:'AV7Tipo',fld:'vTIPO',pic:'',hsh:true},{av:'AV8Resultado',fld:'vRESULTADO',pic:'ZZZZZZZ9'}]");
         setEventMetadata("REFRESH",",oparms:[]}");
         setEventMetadata("'DOCONFIRMAR'","{handler:'E124Y2',iparms:[{av:'AV9Sistema',fld:'vSISTEMA',pic:'',hsh:true},{av:'AV5CodIdentificador',fld:'vCODIDENTIFICADOR',pic:'',hsh:true},{av:'AV6NombreCompleto',fld:'vNOMBRECOMPLETO',pic:'',hsh:true},{av:'AV10VigenciaDesde',fld:'vVIGENCIADESDE',pic:'',hsh:true},{av:'AV7Tipo',fld:'vTIPO',pic:'',hsh:true},{av:'AV8Resultado',fld:'vRESULTADO',pic:'ZZZZZZZ9'}]");
         setEventMetadata("'DOCONFIRMAR'",",oparms:[{av:'AV8Resultado',fld:'vRESULTADO',pic:'ZZZZZZZ9'}]}");
         // Cancelar exchanges only Resultado with the client.
         setEventMetadata("'DOCANCELAR'","{handler:'E134Y2',iparms:[{av:'AV8Resultado',fld:'vRESULTADO',pic:'ZZZZZZZ9'}]");
         setEventMetadata("'DOCANCELAR'",",oparms:[{av:'AV8Resultado',fld:'vRESULTADO',pic:'ZZZZZZZ9'}]}");
      }

      /// <summary>
      /// Unlike the procedures, cleanup here flushes the output buffer and does not call
      /// exitApplication.
      /// </summary>
      public override void cleanup( )
      {
         flushBuffer();
         if ( IsMain )
         {
            context.CloseConnections();
         }
      }

      public override void initialize( )
      {
         AV9Sistema = "";
         AV5CodIdentificador = "";
         AV6NombreCompleto = "";
         AV10VigenciaDesde = DateTime.MinValue;
         AV7Tipo = "";
         GXKey = "";
         forbiddenHiddens = new GXProperties();
         GX_FocusControl = "";
         lblTxttitulo_Caption = "";
         // Each provider has one cursor with an empty buffer list, since the insert returns no
         // rows.
         pr_sc3 = new DataStoreProvider(context, new wbpcrearcorredor__sc3(), new Object[][] {new Object[] {}});
         pr_sof = new DataStoreProvider(context, new wbpcrearcorredor__sof(), new Object[][] {new Object[] {}});
         // Marks the instance so webExecute does not rebuild it on later requests.
         initialized = 1;
      }

      private short initialized ;
      private short nDonePA ;
      private int AV8Resultado ;
      private string AV9Sistema ;
      private string AV5CodIdentificador ;
      private string AV6NombreCompleto ;
      private string AV7Tipo ;
      private string GXKey ;
      private string GX_FocusControl ;
      private string lblTxttitulo_Caption ;
      private DateTime AV10VigenciaDesde ;
      private bool wbLoad ;
      private GXProperties forbiddenHiddens ;
      private IGxDataStore dsSC3 ;
      private IGxDataStore dsSOF ;
      private IDataStoreProvider pr_sof ;
      private IDataStoreProvider pr_sc3 ;
      private IDataStoreProvider pr_corredor ;
   }

   /// <summary>
   /// Defines the single INSERT cursor; wbpcrearcorredor__sc3 inherits it and changes only the data
   /// store name, so both stores receive the same statement.
   /// </summary>
   public class wbpcrearcorredor__sof : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new UpdateCursor(def[0])
       };
      }

      /// <summary>
      /// The static def is built once and, as a field of this base class, also serves
      /// wbpcrearcorredor__sc3.
      /// </summary>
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
            // Parameters bind by position from the array passed to execute in E124Y2:
            // CodIdentificador, NombreCompleto, VigenciaDesde, Tipo, then the active flag.
            def= new CursorDef[] {
                new CursorDef("H004Y2", "INSERT INTO [Corredor]([CorredorCodIdentificador], [CorredorNombreCompleto], [CorredorVigenciaDesde], [CorredorTipo], [CorredorActivo]) VALUES(@CorredorCodIdentificador, @CorredorNombreCompleto, @CorredorVigenciaDesde, @CorredorTipo, @CorredorActivo)", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKDUPKEY,prmH004Y2)
            };
         }
      }

      /// <summary>
      /// Virtual so the subclass can route the same cursor to SC3.
      /// </summary>
      public virtual string getDataStoreName( )
      {
         return "SOF";
      }

   }

   public class wbpcrearcorredor__sc3 : wbpcrearcorredor__sof
   {
      public override string getDataStoreName( )
      {
         return "SC3";
      }

   }

}
