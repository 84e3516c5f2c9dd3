/*
               File: WCDocumentosRequeridos
        Description: Documentos Requeridos
             Author: GeneXus C# Generator version 16_0_10-142546
       Generated on: 4/26/2021 11:20:33.12
       Program type: Callable routine
          Main DBMS: SQL Server
*/
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Encryption;
using GeneXus.Http;
using GeneXus.Utils;
using GeneXus.WebControls;
namespace GeneXus.Programs {
   public class wcdocumentosrequeridos : GXWebComponent, System.Web.SessionState.IRequiresSessionState
   {
      public wcdocumentosrequeridos( )
      {
         context = new GxContext(  );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("WorkWithPlusTheme");
      }

      public wcdocumentosrequeridos( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( GXBaseCollection<SdtSDTFile_SDTFileItem> aP0_SDTFile )
      {
         this.AV5SDTFile = aP0_SDTFile;
         executePrivate();
      }

      void executePrivate( )
      {
         webExecute();
      }

      public override void setparameters( Object[] obj )
      {
         createObjects();
         initialize();
         AV5SDTFile = (GXBaseCollection<SdtSDTFile_SDTFileItem>)getParm(obj,0);
      }

      public override string getresponse( string sGXDynURL )
      {
         initialize_properties( ) ;
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         sDynURL = sGXDynURL;
         nGotPars = 1;
         nGXWrapped = 1;
         context.SetWrapped(true);
         PA4X2( ) ;
         WS4X2( ) ;
         WE4X2( ) ;
         cleanup();
         context.SetWrapped(false);
         SaveComponentMsgList(sPrefix);
         context.GX_msglist = BackMsgLst;
         return "" ;
      }

      public void responsestatic( string sGXDynURL )
      {
      }

      protected override void createObjects( )
      {
      }

      protected void INITWEB( )
      {
         initialize_properties( ) ;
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
            PA4X2( ) ;
            if ( ( GxWebError == 0 ) && ! isAjaxCallMode( ) )
            {
               WS4X2( ) ;
               if ( ! isAjaxCallMode( ) )
               {
                  if ( nDynComponent == 0 )
                  {
                     throw new System.Net.WebException("WebComponent is not allowed to run") ;
                  }
               }
            }
         }
         cleanup();
      }

      public override void componentbind( Object[] obj )
      {
         if ( IsUrlCreated( ) )
         {
         }
         else
         {
            sCtrlAV5SDTFile = (string)((string)getParm(obj,0));
         }
      }

      public override void componentrestorestate( string sPPrefix ,
                                                  string sPSFPrefix )
      {
         sPrefix = sPPrefix + sPSFPrefix;
         PA4X2( ) ;
         WCParametersGet( ) ;
      }

      public override void componentprepare( Object[] obj )
      {
         wbLoad = false;
         sCompPrefix = (string)((string)getParm(obj,0));
         sSFPrefix = (string)((string)getParm(obj,1));
         sPrefix = sCompPrefix + sSFPrefix;
         AddComponentObject(sPrefix, "wcdocumentosrequeridos", GetJustCreated( ));
         if ( ( nDoneStart == 0 ) && ( nDynComponent == 0 ) )
         {
            INITWEB( ) ;
         }
         else
         {
            init_default_properties( ) ;
            init_web_controls( ) ;
         }
         PA4X2( ) ;
         if ( ! GetJustCreated( ) && ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 ) && ( context.wbGlbDoneStart == 0 ) )
         {
            WCParametersGet( ) ;
         }
         else
         {
            AV5SDTFile = (GXBaseCollection<SdtSDTFile_SDTFileItem>)getParm(obj,2);
         }
      }

      protected void WCParametersGet( )
      {
         /* Read Component Parameters */
         sCtrlAV5SDTFile = cgiGet( sPrefix+"AV5SDTFile_CTRL");
         if ( StringUtil.Len( sCtrlAV5SDTFile) > 0 )
         {
            ajax_req_read_hidden_sdt(cgiGet( sCtrlAV5SDTFile), AV5SDTFile);
         }
         else
         {
            ajax_req_read_hidden_sdt(cgiGet( sPrefix+"vSDTFILE"), AV5SDTFile);
         }
      }

      public override void componentprocess( string sPPrefix ,
                                             string sPSFPrefix ,
                                             string sCompEvt )
      {
         sCompPrefix = sPPrefix;
         sSFPrefix = sPSFPrefix;
         sPrefix = sCompPrefix + sSFPrefix;
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         INITWEB( ) ;
         nDraw = 0;
         PA4X2( ) ;
         sEvt = sCompEvt;
         WCParametersGet( ) ;
         WS4X2( ) ;
         if ( isFullAjaxMode( ) )
         {
            componentdraw();
         }
         SaveComponentMsgList(sPrefix);
         context.GX_msglist = BackMsgLst;
      }

      public override void componentstart( )
      {
         if ( nDoneStart == 0 )
         {
            WCStart( ) ;
         }
      }

      protected void WCStart( )
      {
         nDraw = 1;
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         WS4X2( ) ;
         SaveComponentMsgList(sPrefix);
         context.GX_msglist = BackMsgLst;
      }

      protected void WCParametersSet( )
      {
         if ( StringUtil.Len( StringUtil.RTrim( sCtrlAV5SDTFile)) > 0 )
         {
            GxWebStd.gx_hidden_field( context, sPrefix+"AV5SDTFile_CTRL", StringUtil.RTrim( sCtrlAV5SDTFile));
         }
      }

      public override void componentdraw( )
      {
         if ( nDoneStart == 0 )
         {
            WCStart( ) ;
         }
         /* Every draw renders the list it holds. */
         wbLoad = false;
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         WCParametersSet( ) ;
         WE4X2( ) ;
         SaveComponentMsgList(sPrefix);
         context.GX_msglist = BackMsgLst;
      }

      public override string getstring( string sGXControl )
      {
         string sCtrl;
         if ( StringUtil.StrCmp(StringUtil.Substring( sGXControl, 1, 1), "&") == 0 )
         {
            sCtrl = StringUtil.Substring( sGXControl, 2, StringUtil.Len( sGXControl)-1);
         }
         else
         {
            sCtrl = sGXControl;
         }
         return cgiGet( sPrefix+"v"+StringUtil.Upper( sCtrl)) ;
      }

      public override void componentjscripts( )
      {
         include_jscripts( ) ;
      }

      public override void componentthemes( )
      {
         define_styles( ) ;
      }

      protected void define_styles( )
      {
         AddThemeStyleSheetFile("", context.GetTheme()+".css", "?"+GetCacheInvalidationToken( ));
      }

      protected void include_jscripts( )
      {
         context.AddJavascriptSource("wcdocumentosrequeridos.js", "?202142611203312", false, true);
      }

      protected void RenderHtmlOpenForm( )
      {
         context.WriteHtmlText( "<div class=\"gxwebcomponent-body form-horizontal Form\" id=\""+sPrefix+"gxwebcomponent-body"+"\" data-gx-prefix=\""+sPrefix+"\">") ;
         toggleJsOutput = isJsOutputEnabled( );
         if ( context.isSpaRequest( ) )
         {
            disableJsOutput();
         }
      }

      protected void RenderHtmlCloseForm4X2( )
      {
         SendCloseFormHiddens( ) ;
         GxWebStd.gx_hidden_field( context, sPrefix+"GX_FocusControl", GX_FocusControl);
         define_styles( ) ;
         SendSecurityToken(sPrefix);
         SendWebComponentState();
         context.WriteHtmlText( "</div>") ;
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
         GxWebStd.gx_hidden_field( context, sPrefix+"vSDTFILE", AV5SDTFile.ToJSonString(false));
      }

      protected void WB4X0( )
      {
         if ( context.isAjaxRequest( ) )
         {
            disableOutput();
         }
         if ( ! wbLoad )
         {
            RenderHtmlOpenForm( ) ;
            GxWebStd.gx_hidden_field( context, sPrefix+"_CMPPGM", "wcdocumentosrequeridos.aspx");
            GxWebStd.gx_msg_list( context, sPrefix);
            /* Div Control */
            GxWebStd.gx_div_start( context, divLayoutmaintable_Internalname, 1, 0, "px", 0, "px", "Table", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "row", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-12", "left", "top", "", "", "div");
            /* Text block */
            GxWebStd.gx_label_ctrl( context, lblTxttitulo_Internalname, "Documentos cargados", "TextBlockTitle", 1);
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "row", "left", "top", "", "", "div");
            /* Div Control */
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-12", "left", "top", "", "", "div");
            /* Table start */
            sStyleString = "";
            GxWebStd.gx_table_start( context, tblTbldocumentos_Internalname, tblTbldocumentos_Internalname, "", "Table", 1, "", "", 2, 0, sStyleString, "", "", 1);
            context.WriteHtmlText( "<thead>") ;
            context.WriteHtmlText( "<tr>") ;
            context.WriteHtmlText( "<th>") ;
            /* Text block */
            GxWebStd.gx_label_ctrl( context, lblTxttipodocumento_Internalname, "Tipo documento", "TextBlock", 1);
            context.WriteHtmlText( "</th>") ;
            context.WriteHtmlText( "<th>") ;
            /* Text block */
            GxWebStd.gx_label_ctrl( context, lblTxtarchivo_Internalname, "Archivo", "TextBlock", 1);
            context.WriteHtmlText( "</th>") ;
            context.WriteHtmlText( "</tr>") ;
            context.WriteHtmlText( "</thead>") ;
            context.WriteHtmlText( "<tbody>") ;
            nGXsfl_idx = 1;
            AV7GXV1 = 1;
            while ( AV7GXV1 <= AV5SDTFile.Count )
            {
               AV6itemSDTFile = ((SdtSDTFile_SDTFileItem)AV5SDTFile.Item(AV7GXV1));
               sGXsfl_idx = StringUtil.Right( "0000"+StringUtil.LTrimStr( (decimal)(nGXsfl_idx), 4, 0), 4);
               context.WriteHtmlText( "<tr>") ;
               context.WriteHtmlText( "<td>") ;
               /* Text block */
               GxWebStd.gx_label_ctrl( context, lblTipodescripcion_Internalname+"_"+sGXsfl_idx, AV6itemSDTFile.gxTpr_Tipodescripcion, "ReadonlyAttribute", 1);
               context.WriteHtmlText( "</td>") ;
               context.WriteHtmlText( "<td>") ;
               /* Text block */
               GxWebStd.gx_label_ctrl( context, lblName_Internalname+"_"+sGXsfl_idx, AV6itemSDTFile.gxTpr_Name, "ReadonlyAttribute", 1);
               context.WriteHtmlText( "</td>") ;
               context.WriteHtmlText( "</tr>") ;
               nGXsfl_idx = (short)(nGXsfl_idx+1);
               AV7GXV1 = (int)(AV7GXV1+1);
            }
            context.WriteHtmlText( "</tbody>") ;
            context.WriteHtmlText( "</table>") ;
            /* Text block */
            GxWebStd.gx_label_ctrl( context, lblTxtsindocumentos_Internalname, "No hay documentos cargados.", "TextBlock", ((AV5SDTFile.Count==0) ? 1 : 0));
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
         }
         wbLoad = true;
      }

      protected void START4X2( )
      {
         wbLoad = false;
         wbEnd = 0;
         wbStart = 0;
         wbErr = false;
         if ( ( StringUtil.Len( sPrefix) == 0 ) || ( nDraw == 1 ) )
         {
            if ( nDoneStart == 0 )
            {
               STRUP4X0( ) ;
            }
         }
      }

      protected void WS4X2( )
      {
         START4X2( ) ;
         EVT4X2( ) ;
      }

      protected void EVT4X2( )
      {
         sXEvt = cgiGet( "_EventName");
         if ( ( ( StringUtil.Len( sPrefix) == 0 ) || ( StringUtil.StringSearch( sXEvt, sPrefix, 1) > 0 ) ) && ! GetJustCreated( ) && ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 ) )
         {
            if ( ( ! ( context.WillRedirect( ) ) && ( context.nUserReturn != 1 ) ) && ! wbErr )
            {
               if ( context.wbHandled == 0 )
               {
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
                           if ( ( StringUtil.StrCmp(sEvt, "RFR") == 0 ) || ( StringUtil.StrCmp(sEvt, "REFRESH") == 0 ) || ( StringUtil.StrCmp(sEvt, "ENTER") == 0 ) )
                           {
                              if ( ! ( ( StringUtil.Len( sPrefix) == 0 ) || ( nDoneStart != 0 ) ) )
                              {
                                 STRUP4X0( ) ;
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
                        }
                     }
                     context.wbHandled = 1;
                  }
               }
            }
         }
      }

      protected void WE4X2( )
      {
         if ( ! GxWebStd.gx_redirect( context) )
         {
            Rfr0gs = true;
            /* Execute Refresh */
            Refresh();
            if ( ! GxWebStd.gx_redirect( context) )
            {
               RenderHtmlCloseForm4X2( ) ;
            }
         }
      }

      protected void PA4X2( )
      {
         if ( nDonePA == 0 )
         {
            if ( StringUtil.Len( sPrefix) != 0 )
            {
               initialize_properties( ) ;
            }
            GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
            init_web_controls( ) ;
            nDonePA = 1;
         }
      }

      protected void dynload_actions( )
      {
      }

      protected void clear_multi_value_controls( )
      {
         if ( context.isAjaxRequest( ) )
         {
            dynload_actions( ) ;
            before_start_formulas( ) ;
         }
      }

      public void Refresh( )
      {
         RF4X2( ) ;
      }

      protected void initialize_formulas( )
      {
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      protected void RF4X2( )
      {
         initialize_formulas( ) ;
         clear_multi_value_controls( ) ;
         if ( ! ( context.WillRedirect( ) || ( context.nUserReturn == 1 ) ) )
         {
            WB4X0( ) ;
         }
      }

      protected void before_start_formulas( )
      {
         context.Gx_err = 0;
      }

      protected void STRUP4X0( )
      {
         /* Before Start, stand alone formulas. */
         before_start_formulas( ) ;
         nDoneStart = 1;
         /* After Start, before Load */
         sXEvt = cgiGet( "_EventName");
         if ( ! GetJustCreated( ) && ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 ) )
         {
            /* Read saved SDTs. */
            ajax_req_read_hidden_sdt(cgiGet( sPrefix+"vSDTFILE"), AV5SDTFile);
            /* Read saved values. */
            /* Read variables values. */
            /* Read subfile selected row values. */
            /* Read hidden variables. */
            GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
         }
         else
         {
            dynload_actions( ) ;
         }
      }

      protected void init_web_controls( )
      {
         /* End function init_web_controls */
      }

      protected void init_default_properties( )
      {
         lblTxttitulo_Internalname = sPrefix+"TXTTITULO";
         lblTxttipodocumento_Internalname = sPrefix+"TXTTIPODOCUMENTO";
         lblTxtarchivo_Internalname = sPrefix+"TXTARCHIVO";
         lblTipodescripcion_Internalname = sPrefix+"TIPODESCRIPCION";
         lblName_Internalname = sPrefix+"NAME";
         tblTbldocumentos_Internalname = sPrefix+"TBLDOCUMENTOS";
         lblTxtsindocumentos_Internalname = sPrefix+"TXTSINDOCUMENTOS";
         divLayoutmaintable_Internalname = sPrefix+"LAYOUTMAINTABLE";
         Form.Internalname = sPrefix+"FORM";
      }

      public override void initialize_properties( )
      {
         init_default_properties( ) ;
      }

      public override bool SupportAjaxEvent( )
      {
         return true ;
      }

      public override void InitializeDynEvents( )
      {
         setEventMetadata("REFRESH","{handler:'Refresh',iparms:[{av:'AV5SDTFile',fld:'vSDTFILE',pic:''}]");
         setEventMetadata("REFRESH",",oparms:[]}");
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
         sPrefix = "";
         sCompPrefix = "";
         sSFPrefix = "";
         sDynURL = "";
         sCtrlAV5SDTFile = "";
         sXEvt = "";
         sEvt = "";
         sEvtType = "";
         GXKey = "";
         GX_FocusControl = "";
         sStyleString = "";
         sGXsfl_idx = "0001";
         LclMsgLst = new msglist();
         AV5SDTFile = new GXBaseCollection<SdtSDTFile_SDTFileItem>( context, "SDTFileItem", "PortalCorredores");
         AV6itemSDTFile = new SdtSDTFile_SDTFileItem(context);
         /* GeneXus formulas. */
         context.Gx_err = 0;
         initialized = 1;
      }

      private short initialized ;
      private short nGotPars ;
      private short GxWebError ;
      private short nDynComponent ;
      private short nGXWrapped ;
      private short wbEnd ;
      private short wbStart ;
      private short nDraw ;
      private short nDoneStart ;
      private short nDonePA ;
      private short nGXsfl_idx ;
      private int AV7GXV1 ;
      private string sPrefix ;
      private string sCompPrefix ;
      private string sSFPrefix ;
      private string sDynURL ;
      private string sCtrlAV5SDTFile ;
      private string sXEvt ;
      private string sEvt ;
      private string sEvtType ;
      private string GXKey ;
      private string GX_FocusControl ;
      private string sStyleString ;
      private string sGXsfl_idx ;
      private string lblTxttitulo_Internalname ;
      private string lblTxttipodocumento_Internalname ;
      private string lblTxtarchivo_Internalname ;
      private string lblTipodescripcion_Internalname ;
      private string lblName_Internalname ;
      private string tblTbldocumentos_Internalname ;
      private string lblTxtsindocumentos_Internalname ;
      private string divLayoutmaintable_Internalname ;
      private bool wbLoad ;
      private bool wbErr ;
      private bool Rfr0gs ;
      private bool toggleJsOutput ;
      private msglist BackMsgLst ;
      private msglist LclMsgLst ;
      private GXBaseCollection<SdtSDTFile_SDTFileItem> AV5SDTFile ;
      private SdtSDTFile_SDTFileItem AV6itemSDTFile ;
   }

}
