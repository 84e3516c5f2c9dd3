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
using GeneXus.Http;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>
   /// Web component that shows a read-only table of documents, one row per item of an SDTFile
   /// collection with its type description and file name, plus a "no documents" label when the
   /// collection is empty. The host hands the collection over in componentprepare, and later
   /// requests get it back from hidden fields through WCParametersGet. componentdraw renders the
   /// markup and writes the collection back as JSON, so the next request can rebuild it.
   /// </summary>
   public class wcdocumentosrequeridos : GXWebComponent, System.Web.SessionState.IRequiresSessionState
   {
      public wcdocumentosrequeridos( )
      {
         // Standalone use: the component builds its own context and data stores and marks itself
         // as the main program.
         context = new GxContext(  );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("WorkWithPlusTheme");
      }

      /// <summary>
      /// Embedded use: the host's context is shared, so messages, output and redirect state are the
      /// host's.
      /// </summary>
      public wcdocumentosrequeridos( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public override void componentbind( Object[] obj )
      {
         // Slot 0 holds the name of a host control that carries the collection. WCParametersGet
         // reads from that control whenever the name is not empty.
         sCtrlAV5SDTFile = (string)((string)getParm(obj,0));
      }

      public override void componentrestorestate( string sPPrefix ,
                                                  string sPSFPrefix )
      {
         sPrefix = sPPrefix + sPSFPrefix;
         initialize_properties( ) ;
         WCParametersGet( ) ;
      }

      public override void componentprepare( Object[] obj )
      {
         wbLoad = false;
         // The prefix is put in front of every control id and hidden field this instance writes.
         // That keeps several instances on one page from clashing.
         sPrefix = (string)((string)getParm(obj,0)) + (string)((string)getParm(obj,1));
         AddComponentObject(sPrefix, "wcdocumentosrequeridos", GetJustCreated( ));
         initialize_properties( ) ;
         // Slot 2 must be the collection itself. Any other type makes this cast throw
         // InvalidCastException.
         AV5SDTFile = (GXBaseCollection<SdtSDTFile_SDTFileItem>)getParm(obj,2);
      }

      protected void WCParametersGet( )
      {
         /* Read Component Parameters */
         sCtrlAV5SDTFile = cgiGet( sPrefix+"AV5SDTFile_CTRL");
         // When a host control was bound, the collection is read from that control's hidden value.
         // Otherwise it is read from this component's own vSDTFILE field, which
         // RenderHtmlCloseForm4X2 wrote on the previous render.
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
         sPrefix = sPPrefix + sPSFPrefix;
         initialize_properties( ) ;
         WCParametersGet( ) ;
         // In full-Ajax mode the component draws itself as soon as it has processed the request.
         if ( isFullAjaxMode( ) )
         {
            componentdraw();
         }
      }

      public override void componentstart( )
      {
         // WCStart runs only once per instance, even though every componentdraw calls
         // componentstart.
         if ( nDoneStart == 0 )
         {
            WCStart( ) ;
         }
      }

      protected void WCStart( )
      {
         /* Before Start, stand alone formulas. */
         context.Gx_err = 0;
         wbLoad = false;
         // Setting this flag stops later componentstart calls from resetting Gx_err and wbLoad.
         nDoneStart = 1;
      }

      protected void WCParametersSet( )
      {
         // The bound control name goes into the page only when it is non-blank after RTrim. A name
         // made only of spaces therefore counts as unbound on the next request.
         if ( StringUtil.Len( StringUtil.RTrim( sCtrlAV5SDTFile)) > 0 )
         {
            GxWebStd.gx_hidden_field( context, sPrefix+"AV5SDTFile_CTRL", StringUtil.RTrim( sCtrlAV5SDTFile));
         }
      }

      public override void componentdraw( )
      {
         componentstart( ) ;
         /* Every draw renders the list it holds. */
         wbLoad = false;
         // The host's message list is swapped for the component's own while it draws. Messages are
         // then saved under this prefix, and the host's list comes back only after
         // SaveComponentMsgList has run.
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         WCParametersSet( ) ;
         WE4X2( ) ;
         SaveComponentMsgList(sPrefix);
         context.GX_msglist = BackMsgLst;
      }

      protected void RenderHtmlOpenForm( )
      {
         context.WriteHtmlText( "<div class=\"gxwebcomponent-body form-horizontal Form\" id=\""+sPrefix+"gxwebcomponent-body"+"\" data-gx-prefix=\""+sPrefix+"\">") ;
      }

      protected void RenderHtmlCloseForm4X2( )
      {
         // The collection is serialised as JSON so the next request can restore it. Without this
         // field a postback would find no data and show the empty label.
         GxWebStd.gx_hidden_field( context, sPrefix+"vSDTFILE", AV5SDTFile.ToJSonString(false));
         GxWebStd.gx_hidden_field( context, sPrefix+"GX_FocusControl", "");
         SendWebComponentState();
         context.WriteHtmlText( "</div>") ;
      }

      protected void WB4X0( )
      {
         if ( context.isAjaxRequest( ) )
         {
            // For an Ajax request the HTML output is switched off, so only the state in hidden
            // fields and messages matters.
            disableOutput();
         }
         // wbLoad is false at the start of each draw and set true at the end. A second WB4X0 call
         // in the same draw therefore writes no markup.
         if ( ! wbLoad )
         {
            RenderHtmlOpenForm( ) ;
            GxWebStd.gx_hidden_field( context, sPrefix+"_CMPPGM", "wcdocumentosrequeridos.aspx");
            GxWebStd.gx_msg_list( context, sPrefix);
            GxWebStd.gx_div_start( context, sPrefix+"LAYOUTMAINTABLE", 1, 0, "px", 0, "px", "Table", "left", "top", "", "", "div");
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "row", "left", "top", "", "", "div");
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-12", "left", "top", "", "", "div");
            GxWebStd.gx_label_ctrl( context, sPrefix+"TXTTITULO", "Documentos cargados", "TextBlockTitle", 1);
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "row", "left", "top", "", "", "div");
            GxWebStd.gx_div_start( context, "", 1, 0, "px", 0, "px", "col-xs-12", "left", "top", "", "", "div");
            GxWebStd.gx_table_start( context, sPrefix+"TBLDOCUMENTOS", sPrefix+"TBLDOCUMENTOS", "", "Table", 1, "", "", 2, 0, "", "", "", 1);
            context.WriteHtmlText( "<thead><tr><th>") ;
            GxWebStd.gx_label_ctrl( context, sPrefix+"TXTTIPODOCUMENTO", "Tipo documento", "TextBlock", 1);
            context.WriteHtmlText( "</th><th>") ;
            GxWebStd.gx_label_ctrl( context, sPrefix+"TXTARCHIVO", "Archivo", "TextBlock", 1);
            context.WriteHtmlText( "</th></tr></thead><tbody>") ;
            // The index runs from 1 to Count inclusive, matching the 1-based Item accessor. An
            // empty collection writes a header and no rows.
            AV7GXV1 = 1;
            while ( AV7GXV1 <= AV5SDTFile.Count )
            {
               AV6itemSDTFile = ((SdtSDTFile_SDTFileItem)AV5SDTFile.Item(AV7GXV1));
               // The row suffix is always four digits. Index 7 gives "7", then "00007", then
               // "0007". Index 12345 keeps its last four digits, giving "2345".
               sGXsfl_idx = StringUtil.Right( "0000"+StringUtil.LTrimStr( (decimal)(AV7GXV1), 4, 0), 4);
               context.WriteHtmlText( "<tr><td>") ;
               GxWebStd.gx_label_ctrl( context, sPrefix+"TIPODESCRIPCION_"+sGXsfl_idx, AV6itemSDTFile.gxTpr_Tipodescripcion, "ReadonlyAttribute", 1);
               context.WriteHtmlText( "</td><td>") ;
               GxWebStd.gx_label_ctrl( context, sPrefix+"NAME_"+sGXsfl_idx, AV6itemSDTFile.gxTpr_Name, "ReadonlyAttribute", 1);
               context.WriteHtmlText( "</td></tr>") ;
               AV7GXV1 = (int)(AV7GXV1+1);
            }
            context.WriteHtmlText( "</tbody></table>") ;
            // The last argument makes this label visible (1) only when the collection has no
            // items, and hidden (0) otherwise.
            GxWebStd.gx_label_ctrl( context, sPrefix+"TXTSINDOCUMENTOS", "No hay documentos cargados.", "TextBlock", ((AV5SDTFile.Count==0) ? 1 : 0));
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
            GxWebStd.gx_div_end( context, "left", "top", "div");
         }
         wbLoad = true;
      }

      protected void WE4X2( )
      {
         // Rendering is skipped when a redirect is pending. The check is repeated after Refresh so
         // the closing hidden fields are not written once a redirect has been set.
         if ( ! GxWebStd.gx_redirect( context) )
         {
            Refresh();
            if ( ! GxWebStd.gx_redirect( context) )
            {
               RenderHtmlCloseForm4X2( ) ;
            }
         }
      }

      public void Refresh( )
      {
         context.Gx_err = 0;
         // No markup is written when the context will redirect or nUserReturn is 1.
         if ( ! ( context.WillRedirect( ) || ( context.nUserReturn == 1 ) ) )
         {
            WB4X0( ) ;
         }
      }

      public override void initialize_properties( )
      {
         Form.Internalname = sPrefix+"FORM";
      }

      public override void InitializeDynEvents( )
      {
         // Together the two calls describe the REFRESH event: its handler is Refresh, it takes
         // AV5SDTFile from field vSDTFILE as input, and it has no output parameters.
         setEventMetadata("REFRESH","{handler:'Refresh',iparms:[{av:'AV5SDTFile',fld:'vSDTFILE',pic:''}]");
         setEventMetadata("REFRESH",",oparms:[]}");
      }

      public override void initialize( )
      {
         sPrefix = "";
         sCtrlAV5SDTFile = "";
         // Row suffixes start at the first row's value, "0001".
         sGXsfl_idx = "0001";
         LclMsgLst = new msglist();
         // The collection starts empty until componentprepare or WCParametersGet fills it.
         AV5SDTFile = new GXBaseCollection<SdtSDTFile_SDTFileItem>( context, "SDTFileItem", "PortalCorredores");
         AV6itemSDTFile = new SdtSDTFile_SDTFileItem(context);
      }

      /// <summary>
      /// 0 until WCStart has run for this instance, then 1.
      /// </summary>
      private short nDoneStart ;
      private int AV7GXV1 ;
      private string sPrefix ;
      private string sCtrlAV5SDTFile ;
      private string sGXsfl_idx ;
      /// <summary>
      /// true once the table markup has been written during the current draw.
      /// </summary>
      private bool wbLoad ;
      private msglist BackMsgLst ;
      private msglist LclMsgLst ;
      private GXBaseCollection<SdtSDTFile_SDTFileItem> AV5SDTFile ;
      private SdtSDTFile_SDTFileItem AV6itemSDTFile ;
   }

}
