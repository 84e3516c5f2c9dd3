/*
 * Prepares one screen component: it registers the scripts and stylesheets it needs, including
 * those of a nested component when one exists, names its controls, sets their starting properties,
 * and declares which fields each server event reads and writes. Every control's internal name
 * starts with sPrefix, so the screen can run on its own (empty prefix) or inside a host page.
 * initialize_properties calls init_default_properties first, and init_web_controls pushes captions
 * through AssignProp under those internal names. InitializeDynEvents joins each client event to
 * its handler and lists the values that travel in each direction. cleanup flushes output and, only
 * for the main component, closes connections.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
using System.Web;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Procedure;
using GeneXus.Http;
using GeneXus.Http.Server;
namespace GeneXus.Programs
{
   public partial class preregistrocorredor : GeneXus.Http.GXWebComponent, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Registers this component's own scripts first, then asks the nested WebComp_Wcdocumentos
      /// component to add its scripts. The null check is needed because that component is not
      /// always created.
      /// </summary>
      public override void componentjscripts( )
      {
         include_jscripts( ) ;
         if ( WebComp_Wcdocumentos != null )
         {
            WebComp_Wcdocumentos.componentjscripts();
         }
      }

      /// <summary>
      /// Theme resources are handled entirely by define_styles, which also calls into the nested
      /// component.
      /// </summary>
      public override void componentthemes( )
      {
         define_styles( ) ;
      }

      protected void define_styles( )
      {
         AddStyleSheetFile("FileUpload/fileupload.min.css", "", false);
         AddStyleSheetFile("FileUpload/fileupload.min.css", "", false);
         AddStyleSheetFile("calendar-system.css", "", false);
         // The theme stylesheet is named from the current theme plus ".css". The cache
         // invalidation token is added as a query string, so browsers fetch the file again
         // whenever the token changes.
         AddThemeStyleSheetFile("", context.GetTheme()+".css", "?"+GetCacheInvalidationToken( ));
         bool outputEnabled;
         // The nested component adds its themes only when it is instantiated and its component
         // name is non-empty. A created object with a blank name adds nothing.
         if ( ( WebComp_Wcdocumentos != null ) && ( StringUtil.Len( WebComp_Wcdocumentos_Component) != 0 ) )
         {
            WebComp_Wcdocumentos.componentthemes();
         }
         // Keeps the current output state so it can be restored below. In SPA requests, output is
         // forced on so the script sources added in the loop are emitted even if output had been
         // turned off.
         outputEnabled = isOutputEnabled( );
         if ( context.isSpaRequest( ) )
         {
            enableOutput();
         }
         // Form.Jscriptsrc is read with 1-based indexes. With Count = 3 the loop reads items 1, 2
         // and 3, right-trims each one, and adds it with the same version query string. With Count
         // = 0 the loop body never runs.
         idxLst = 1;
         while ( idxLst <= Form.Jscriptsrc.Count )
         {
            context.AddJavascriptSource(StringUtil.RTrim( ((String)Form.Jscriptsrc.Item(idxLst))), "?202142611203288", true, true);
            idxLst = (int)(idxLst+1);
         }
         // Turns output off again only if it was off before and this is an SPA request. Non-SPA
         // requests were never changed above, so they are left as they are.
         if ( ! outputEnabled )
         {
            if ( context.isSpaRequest( ) )
            {
               disableOutput();
            }
         }
      }

      /// <summary>
      /// Registers the screen's own script with a version query string, plus the panel, file upload
      /// and confirm panel renderers. Those controls are configured in initialize_properties and
      /// need these scripts on the client.
      /// </summary>
      protected void include_jscripts( )
      {
         context.AddJavascriptSource("preregistrocorredor.js", "?202142611203289", false, true);
         context.AddJavascriptSource("DVelop/Bootstrap/Shared/DVelopBootstrap.js", "", false, true);
         context.AddJavascriptSource("DVelop/Bootstrap/Panel/BootstrapPanelRender.js", "", false, true);
         context.AddJavascriptSource("FileUpload/fileupload.min.js", "", false, true);
         context.AddJavascriptSource("FileUpload/fileupload.min.js", "", false, true);
         context.AddJavascriptSource("DVelop/Bootstrap/Shared/DVelopBootstrap.js", "", false, true);
         context.AddJavascriptSource("DVelop/Bootstrap/ConfirmPanel/BootstrapConfirmPanelRender.js", "", false, true);
      }

      /// <summary>
      /// Sets up the two checkboxes and the document combo. Their Name values match the fld names
      /// used in the InitializeDynEvents metadata (vSOF, vCUENTASCORRIENTES,
      /// vDOCUMENTOSREQUERIDOS), which is how posted values are bound back to them. AssignProp
      /// sends each caption to the client under the internal name, so those names must already be
      /// assigned.
      /// </summary>
      protected void init_web_controls( )
      {
         chkavSof.Name = "vSOF";
         chkavSof.WebTags = "";
         chkavSof.Caption = "";
         AssignProp(sPrefix, false, chkavSof_Internalname, "TitleCaption", chkavSof.Caption, true);
         chkavSof.CheckedValue = "false";
         chkavCuentascorrientes.Name = "vCUENTASCORRIENTES";
         chkavCuentascorrientes.WebTags = "";
         chkavCuentascorrientes.Caption = "";
         AssignProp(sPrefix, false, chkavCuentascorrientes_Internalname, "TitleCaption", chkavCuentascorrientes.Caption, true);
         chkavCuentascorrientes.CheckedValue = "false";
         // The combo offers three codes: CV, RC and CAC. The selected code is the value that the
         // 'DOGUARDAR' and UCDOCUMENTOSREQUERIDOS.UPLOADCOMPLETE events receive as
         // AV30DocumentosRequeridos.
         cmbavDocumentosrequeridos.Name = "vDOCUMENTOSREQUERIDOS";
         cmbavDocumentosrequeridos.WebTags = "";
         cmbavDocumentosrequeridos.addItem("CV", "Certificado Vigencia", 0);
         cmbavDocumentosrequeridos.addItem("RC", "Poliza RC", 0);
         cmbavDocumentosrequeridos.addItem("CAC", "Carta Apertura Corredor", 0);
         if ( cmbavDocumentosrequeridos.ItemCount > 0 )
         {
         }
      }

      /// <summary>
      /// Builds every control's internal name by putting sPrefix before a fixed id. With an empty
      /// prefix the checkbox is "vSOF". With a prefix of "W0010" it becomes "W0010vSOF", so two
      /// copies of the component on one page get different element ids.
      /// </summary>
      protected void init_default_properties( )
      {
         edtCorredorCodIdentificador_Internalname = sPrefix+"CORREDORCODIDENTIFICADOR";
         edtCorredorNombreCompleto_Internalname = sPrefix+"CORREDORNOMBRECOMPLETO";
         edtavCorredorcorreocontacto_Internalname = sPrefix+"vCORREDORCORREOCONTACTO";
         divUnnamedsection3_Internalname = sPrefix+"UNNAMEDSECTION3";
         lblTxtadjuntarmanual_Internalname = sPrefix+"TXTADJUNTARMANUAL";
         Manual_Internalname = sPrefix+"MANUAL";
         lblTxtresultadomanual_Internalname = sPrefix+"TXTRESULTADOMANUAL";
         divUnnamedtable4_Internalname = sPrefix+"UNNAMEDTABLE4";
         chkavSof_Internalname = sPrefix+"vSOF";
         bttBtnvalidarsof_Internalname = sPrefix+"BTNVALIDARSOF";
         bttBtncrearcorredorsof_Internalname = sPrefix+"BTNCREARCORREDORSOF";
         divUnnamedtable5_Internalname = sPrefix+"UNNAMEDTABLE5";
         chkavCuentascorrientes_Internalname = sPrefix+"vCUENTASCORRIENTES";
         bttBtnvalidarsc3_Internalname = sPrefix+"BTNVALIDARSC3";
         divUnnamedtable6_Internalname = sPrefix+"UNNAMEDTABLE6";
         edtavTicketid_Internalname = sPrefix+"vTICKETID";
         bttBtnbuscarticket_Internalname = sPrefix+"BTNBUSCARTICKET";
         edtavTickettitulo_Internalname = sPrefix+"vTICKETTITULO";
         divUnnamedsection7_Internalname = sPrefix+"UNNAMEDSECTION7";
         cmbavDocumentosrequeridos_Internalname = sPrefix+"vDOCUMENTOSREQUERIDOS";
         Ucdocumentosrequeridos_Internalname = sPrefix+"UCDOCUMENTOSREQUERIDOS";
         divUnnamedtable8_Internalname = sPrefix+"UNNAMEDTABLE8";
         bttBtnguardar_Internalname = sPrefix+"BTNGUARDAR";
         divTbldocumentos_Internalname = sPrefix+"TBLDOCUMENTOS";
         divUnnamedtable2_Internalname = sPrefix+"UNNAMEDTABLE2";
         Dvpanel_unnamedtable2_Internalname = sPrefix+"DVPANEL_UNNAMEDTABLE2";
         divTransactiondetail_tableattributes_Internalname = sPrefix+"TRANSACTIONDETAIL_TABLEATTRIBUTES";
         bttBtnenviarcorreo_Internalname = sPrefix+"BTNENVIARCORREO";
         divTablevalidar_Internalname = sPrefix+"TABLEVALIDAR";
         lblTxtmensaje_Internalname = sPrefix+"TXTMENSAJE";
         divTablemensaje_Internalname = sPrefix+"TABLEMENSAJE";
         divUnnamedtable1_Internalname = sPrefix+"UNNAMEDTABLE1";
         edtPCCorredorId_Internalname = sPrefix+"PCCORREDORID";
         edtCorredorCodigo_Internalname = sPrefix+"CORREDORCODIGO";
         edtCorredorVigenciaDesde_Internalname = sPrefix+"CORREDORVIGENCIADESDE";
         edtCorredorVigenciaHasta_Internalname = sPrefix+"CORREDORVIGENCIAHASTA";
         edtCorredorActivo_Internalname = sPrefix+"CORREDORACTIVO";
         edtCorredorFechaHoraRegistro_Internalname = sPrefix+"CORREDORFECHAHORAREGISTRO";
         edtCorredorCantidadAcceso_Internalname = sPrefix+"CORREDORCANTIDADACCESO";
         edtCorredorUltimoAcceso_Internalname = sPrefix+"CORREDORULTIMOACCESO";
         edtCorredorAceptacionConvenio_Internalname = sPrefix+"CORREDORACEPTACIONCONVENIO";
         edtCorredorFechaAceptacionConvenio_Internalname = sPrefix+"CORREDORFECHAACEPTACIONCONVENIO";
         edtCorredorOtrosSistemas_Internalname = sPrefix+"CORREDOROTROSSISTEMAS";
         edtCorredorToken_Internalname = sPrefix+"CORREDORTOKEN";
         edtCorredorFechaEnvioBienvenida_Internalname = sPrefix+"CORREDORFECHAENVIOBIENVENIDA";
         edtCorredorEnvioBienvenida_Internalname = sPrefix+"CORREDORENVIOBIENVENIDA";
         Dvelop_confirmpanel_btnenviarcorreo_Internalname = sPrefix+"DVELOP_CONFIRMPANEL_BTNENVIARCORREO";
         tblTabledvelop_confirmpanel_btnenviarcorreo_Internalname = sPrefix+"TABLEDVELOP_CONFIRMPANEL_BTNENVIARCORREO";
         divHtml_bottomauxiliarcontrols_Internalname = sPrefix+"HTML_BOTTOMAUXILIARCONTROLS";
         divLayoutmaintable_Internalname = sPrefix+"LAYOUTMAINTABLE";
         // The form's internal name carries the same prefix, so it stays unique when the component
         // is embedded.
         Form.Internalname = sPrefix+"FORM";
      }

      /// <summary>
      /// Sets the starting state of every control. The default theme is applied only when sPrefix
      /// is empty, meaning the component is running on its own. In that case, for SPA requests,
      /// JavaScript output is switched off while the defaults are assigned and switched back on at
      /// the end of the method.
      /// </summary>
      public override void initialize_properties( )
      {
         if ( StringUtil.Len( sPrefix) == 0 )
         {
            context.SetDefaultTheme("WorkWithPlusTheme");
         }
         if ( StringUtil.Len( sPrefix) == 0 )
         {
            if ( context.isSpaRequest( ) )
            {
               disableJsOutput();
            }
         }
         // Internal names are assigned first, so every property below belongs to a control that
         // already has its final prefixed name.
         init_default_properties( ) ;
         // These captions replace the empty captions that init_web_controls assigns to the same
         // checkboxes.
         chkavCuentascorrientes.Caption = "SC3";
         chkavSof.Caption = "SOF";
         edtCorredorEnvioBienvenida_Jsonclick = "";
         edtCorredorEnvioBienvenida_Visible = 1;
         edtCorredorFechaEnvioBienvenida_Jsonclick = "";
         edtCorredorFechaEnvioBienvenida_Visible = 1;
         edtCorredorToken_Visible = 1;
         edtCorredorOtrosSistemas_Visible = 1;
         edtCorredorFechaAceptacionConvenio_Jsonclick = "";
         edtCorredorFechaAceptacionConvenio_Visible = 1;
         edtCorredorAceptacionConvenio_Jsonclick = "";
         edtCorredorAceptacionConvenio_Visible = 1;
         edtCorredorUltimoAcceso_Jsonclick = "";
         edtCorredorUltimoAcceso_Visible = 1;
         edtCorredorCantidadAcceso_Jsonclick = "";
         edtCorredorCantidadAcceso_Visible = 1;
         edtCorredorFechaHoraRegistro_Jsonclick = "";
         edtCorredorFechaHoraRegistro_Visible = 1;
         edtCorredorActivo_Jsonclick = "";
         edtCorredorActivo_Visible = 1;
         edtCorredorVigenciaHasta_Jsonclick = "";
         edtCorredorVigenciaHasta_Visible = 1;
         edtCorredorVigenciaDesde_Jsonclick = "";
         edtCorredorVigenciaDesde_Visible = 1;
         edtCorredorCodigo_Jsonclick = "";
         edtCorredorCodigo_Visible = 1;
         edtPCCorredorId_Jsonclick = "";
         edtPCCorredorId_Visible = 1;
         divTablemensaje_Visible = 1;
         bttBtnenviarcorreo_Enabled = 1;
         Ucdocumentosrequeridos_Tooltiptext = "";
         cmbavDocumentosrequeridos_Jsonclick = "";
         cmbavDocumentosrequeridos.Enabled = 1;
         // The title field is given the ReadonlyAttribute class but left enabled. Its Class
         // property is one of the outputs of the 'DOBUSCARTICKET' event, so the server can change
         // its look after a lookup.
         edtavTickettitulo_Class = "ReadonlyAttribute";
         edtavTickettitulo_Enabled = 1;
         edtavTicketid_Jsonclick = "";
         edtavTicketid_Enabled = 1;
         chkavCuentascorrientes.Enabled = 1;
         chkavSof.Enabled = 1;
         lblTxtresultadomanual_Caption = " ";
         Manual_Tooltiptext = "";
         edtavCorredorcorreocontacto_Jsonclick = "";
         edtavCorredorcorreocontacto_Enabled = 1;
         // The name and code identifier fields start disabled (0), while the contact email field
         // starts editable (1). The email is then checked by the VALIDV_CORREDORCORREOCONTACTO
         // event.
         edtCorredorNombreCompleto_Enabled = 0;
         edtCorredorCodIdentificador_Jsonclick = "";
         edtCorredorCodIdentificador_Enabled = 0;
         // Both the validation table and the outer table start visible. divTablevalidar_Visible
         // and divTablemensaje_Visible are later returned by the confirm panel close event, which
         // lets the server change which of these sections is shown.
         divTablevalidar_Visible = 1;
         divUnnamedtable1_Visible = 1;
         cmbavDocumentosrequeridos.Description = "";
         // Settings for the confirmation dialog of the send-mail button. The button captions are
         // the keys WWP_ConfirmTextYes, WWP_ConfirmTextNo and WWP_ConfirmTextCancel, passed as
         // given. The user's choice comes back through the Result property in the CLOSE event.
         Dvelop_confirmpanel_btnenviarcorreo_Confirmtype = "1";
         Dvelop_confirmpanel_btnenviarcorreo_Yesbuttonposition = "left";
         Dvelop_confirmpanel_btnenviarcorreo_Cancelbuttoncaption = "WWP_ConfirmTextCancel";
         Dvelop_confirmpanel_btnenviarcorreo_Nobuttoncaption = "WWP_ConfirmTextNo";
         Dvelop_confirmpanel_btnenviarcorreo_Yesbuttoncaption = "WWP_ConfirmTextYes";
         Dvelop_confirmpanel_btnenviarcorreo_Confirmationtext = "¿Confirma envio de correo de bienvenida?";
         Dvelop_confirmpanel_btnenviarcorreo_Title = "Confirmar";
         // Convert.ToBoolean treats 0 as false and any non-zero value, including -1, as true. So
         // the panel can be collapsed but starts expanded, shows no collapse icon, auto-sizes its
         // height, and keeps a fixed width of 100%.
         Dvpanel_unnamedtable2_Autoscroll = Convert.ToBoolean(0);
         Dvpanel_unnamedtable2_Iconposition = "Right";
         Dvpanel_unnamedtable2_Showcollapseicon = Convert.ToBoolean(0);
         Dvpanel_unnamedtable2_Collapsed = Convert.ToBoolean(0);
         Dvpanel_unnamedtable2_Collapsible = Convert.ToBoolean(-1);
         Dvpanel_unnamedtable2_Title = "Requisitos para activar";
         Dvpanel_unnamedtable2_Cls = "DVBootstrapResponsivePanel";
         Dvpanel_unnamedtable2_Autoheight = Convert.ToBoolean(-1);
         Dvpanel_unnamedtable2_Autowidth = Convert.ToBoolean(0);
         Dvpanel_unnamedtable2_Width = "100%";
         // The required-documents uploader lets the user cancel files that have already been
         // uploaded.
         Ucdocumentosrequeridos_Enableuploadedfilecanceling = Convert.ToBoolean(-1);
         // The Manual uploader accepts only the custom type list, which is "pdf". It takes at most
         // one file and starts uploading as soon as a file is chosen, which then raises
         // MANUAL.UPLOADCOMPLETE.
         Manual_Customfiletypes = "pdf";
         Manual_Acceptedfiletypes = "custom";
         Manual_Maxnumberoffiles = 1;
         Manual_Autoupload = Convert.ToBoolean(-1);
         // Switches JavaScript output back on under the same condition used to switch it off
         // above: an empty prefix and an SPA request.
         if ( StringUtil.Len( sPrefix) == 0 )
         {
            if ( context.isSpaRequest( ) )
            {
               enableJsOutput();
            }
         }
      }

      /// <summary>
      /// Returning true lets the events declared in InitializeDynEvents be served through AJAX
      /// calls.
      /// </summary>
      public override bool SupportAjaxEvent( )
      {
         return true ;
      }

      /// <summary>
      /// Each event is registered through two setEventMetadata calls with the same key. The first
      /// string opens an object with the handler name and iparms, the values sent from client to
      /// server. The second starts with ",oparms" and closes the brace, listing the values sent
      /// back. The two halves must stay paired and in order to form one valid object. Every event
      /// carries AV20SOF and AV11CuentasCorrientes both ways, so the checkbox states return to the
      /// client after every call.
      /// </summary>
      public override void InitializeDynEvents( )
      {
         // Refresh receives record attributes, the result counter and the date field. It sends
         // back only the result value and the two checkbox values.
         setEventMetadata("REFRESH","{handler:'Refresh',iparms:[{av:'A31PCCorredorId',fld:'PCCORREDORID',pic:'ZZZZZZZZZ9'},{av:'AV45Resultado',fld:'vRESULTADO',pic:'ZZZZZZZ9'},{av:'Gx_date',fld:'vTODAY',pic:'',hsh:true},{av:'A24CorredorCodIdentificador',fld:'CORREDORCODIDENTIFICADOR',pic:'',hsh:true},{av:'A325CorredorTipo',fld:'CORREDORTIPO',pic:'',hsh:true},{av:'A26CorredorNombreCompleto',fld:'CORREDORNOMBRECOMPLETO',pic:''},{av:'A27CorredorVigenciaDesde',fld:'CORREDORVIGENCIADESDE',pic:''},{av:'A223CorredorEnvioBienvenida',fld:'CORREDORENVIOBIENVENIDA',pic:''},{av:'AV20SOF',fld:'vSOF',pic:''},{av:'AV11CuentasCorrientes',fld:'vCUENTASCORRIENTES',pic:''}]");
         setEventMetadata("REFRESH",",oparms:[{av:'AV45Resultado',fld:'vRESULTADO',pic:'ZZZZZZZ9'},{av:'AV20SOF',fld:'vSOF',pic:''},{av:'AV11CuentasCorrientes',fld:'vCUENTASCORRIENTES',pic:''}]}");
         setEventMetadata("'DOENVIARCORREO'","{handler:'E113U1',iparms:[{av:'AV20SOF',fld:'vSOF',pic:''},{av:'AV11CuentasCorrientes',fld:'vCUENTASCORRIENTES',pic:''}]");
         setEventMetadata("'DOENVIARCORREO'",",oparms:[{av:'AV20SOF',fld:'vSOF',pic:''},{av:'AV11CuentasCorrientes',fld:'vCUENTASCORRIENTES',pic:''}]}");
         // When the confirmation dialog closes, the handler receives the dialog Result along with
         // the identifiers, the contact email, the uploaded-file collections and the
         // manual-creation value. It can update the file lists, enable or disable BTNENVIARCORREO,
         // and switch the visibility of TABLEVALIDAR and TABLEMENSAJE.
         setEventMetadata("DVELOP_CONFIRMPANEL_BTNENVIARCORREO.CLOSE","{handler:'E143U2',iparms:[{av:'Dvelop_confirmpanel_btnenviarcorreo_Result',ctrl:'DVELOP_CONFIRMPANEL_BTNENVIARCORREO',prop:'Result'},{av:'A24CorredorCodIdentificador',fld:'CORREDORCODIDENTIFICADOR',pic:'',hsh:true},{av:'A31PCCorredorId',fld:'PCCORREDORID',pic:'ZZZZZZZZZ9'},{av:'AV41CreacionCorredorManual',fld:'vCREACIONCORREDORMANUAL',pic:''},{av:'AV48ArchivosRequeridos',fld:'vARCHIVOSREQUERIDOS',pic:''},{av:'AV9CorredorCorreoContacto',fld:'vCORREDORCORREOCONTACTO',pic:''},{av:'AV26TicketId',fld:'vTICKETID',pic:'ZZZZZZZZZ9'},{av:'Gx_date',fld:'vTODAY',pic:'',hsh:true},{av:'AV31SDTFile',fld:'vSDTFILE',pic:''},{av:'AV8SDTOtrosSistemas',fld:'vSDTOTROSSISTEMAS',pic:''},{av:'AV24WS_AmazonarchivosAdjuntos',fld:'vWS_AMAZONARCHIVOSADJUNTOS',pic:''},{av:'AV20SOF',fld:'vSOF',pic:''},{av:'AV11CuentasCorrientes',fld:'vCUENTASCORRIENTES',pic:''}]");
         setEventMetadata("DVELOP_CONFIRMPANEL_BTNENVIARCORREO.CLOSE",",oparms:[{av:'AV8SDTOtrosSistemas',fld:'vSDTOTROSSISTEMAS',pic:''},{ctrl:'BTNENVIARCORREO',prop:'Enabled'},{av:'divTablevalidar_Visible',ctrl:'TABLEVALIDAR',prop:'Visible'},{av:'divTablemensaje_Visible',ctrl:'TABLEMENSAJE',prop:'Visible'},{av:'AV31SDTFile',fld:'vSDTFILE',pic:''},{av:'AV48ArchivosRequeridos',fld:'vARCHIVOSREQUERIDOS',pic:''},{av:'AV20SOF',fld:'vSOF',pic:''},{av:'AV11CuentasCorrientes',fld:'vCUENTASCORRIENTES',pic:''}]}");
         setEventMetadata("'DOBUSCARTICKET'","{handler:'E173U2',iparms:[{av:'AV26TicketId',fld:'vTICKETID',pic:'ZZZZZZZZZ9'},{av:'AV20SOF',fld:'vSOF',pic:''},{av:'AV11CuentasCorrientes',fld:'vCUENTASCORRIENTES',pic:''}]");
         setEventMetadata("'DOBUSCARTICKET'",",oparms:[{av:'AV28TicketTitulo',fld:'vTICKETTITULO',pic:''},{av:'edtavTickettitulo_Class',ctrl:'vTICKETTITULO',prop:'Class'},{av:'AV20SOF',fld:'vSOF',pic:''},{av:'AV11CuentasCorrientes',fld:'vCUENTASCORRIENTES',pic:''}]}");
         // The save action reads the selected document code from the combo and returns the updated
         // SDTFile and ArchivosRequeridos collections.
         setEventMetadata("'DOGUARDAR'","{handler:'E183U2',iparms:[{av:'cmbavDocumentosrequeridos'},{av:'AV30DocumentosRequeridos',fld:'vDOCUMENTOSREQUERIDOS',pic:''},{av:'AV20SOF',fld:'vSOF',pic:''},{av:'AV11CuentasCorrientes',fld:'vCUENTASCORRIENTES',pic:''}]");
         setEventMetadata("'DOGUARDAR'",",oparms:[{av:'AV31SDTFile',fld:'vSDTFILE',pic:''},{av:'AV48ArchivosRequeridos',fld:'vARCHIVOSREQUERIDOS',pic:''},{av:'AV20SOF',fld:'vSOF',pic:''},{av:'AV11CuentasCorrientes',fld:'vCUENTASCORRIENTES',pic:''}]}");
         setEventMetadata("'DOVALIDARSC3'","{handler:'E193U2',iparms:[{av:'A24CorredorCodIdentificador',fld:'CORREDORCODIDENTIFICADOR',pic:'',hsh:true},{av:'AV20SOF',fld:'vSOF',pic:''},{av:'AV11CuentasCorrientes',fld:'vCUENTASCORRIENTES',pic:''}]");
         setEventMetadata("'DOVALIDARSC3'",",oparms:[{av:'AV20SOF',fld:'vSOF',pic:''},{av:'AV11CuentasCorrientes',fld:'vCUENTASCORRIENTES',pic:''}]}");
         setEventMetadata("'DOVALIDARSOF'","{handler:'E203U2',iparms:[{av:'A24CorredorCodIdentificador',fld:'CORREDORCODIDENTIFICADOR',pic:'',hsh:true},{av:'AV20SOF',fld:'vSOF',pic:''},{av:'AV11CuentasCorrientes',fld:'vCUENTASCORRIENTES',pic:''}]");
         setEventMetadata("'DOVALIDARSOF'",",oparms:[{av:'AV20SOF',fld:'vSOF',pic:''},{av:'AV11CuentasCorrientes',fld:'vCUENTASCORRIENTES',pic:''}]}");
         // Of the two create actions, only the one bound to 'DOCREARCORREDORSOF' receives the
         // name, start date and type attributes and returns AV45Resultado. The SC3 variant
         // receives only the code identifier.
         setEventMetadata("'DOCREARCORREDORSOF'","{handler:'E213U2',iparms:[{av:'A24CorredorCodIdentificador',fld:'CORREDORCODIDENTIFICADOR',pic:'',hsh:true},{av:'A26CorredorNombreCompleto',fld:'CORREDORNOMBRECOMPLETO',pic:''},{av:'A27CorredorVigenciaDesde',fld:'CORREDORVIGENCIADESDE',pic:''},{av:'A325CorredorTipo',fld:'CORREDORTIPO',pic:'',hsh:true},{av:'AV20SOF',fld:'vSOF',pic:''},{av:'AV11CuentasCorrientes',fld:'vCUENTASCORRIENTES',pic:''}]");
         setEventMetadata("'DOCREARCORREDORSOF'",",oparms:[{av:'AV45Resultado',fld:'vRESULTADO',pic:'ZZZZZZZ9'},{av:'AV20SOF',fld:'vSOF',pic:''},{av:'AV11CuentasCorrientes',fld:'vCUENTASCORRIENTES',pic:''}]}");
         setEventMetadata("'DOCREARCORREDORSC3'","{handler:'E223U2',iparms:[{av:'A24CorredorCodIdentificador',fld:'CORREDORCODIDENTIFICADOR',pic:'',hsh:true},{av:'AV20SOF',fld:'vSOF',pic:''},{av:'AV11CuentasCorrientes',fld:'vCUENTASCORRIENTES',pic:''}]");
         setEventMetadata("'DOCREARCORREDORSC3'",",oparms:[{av:'AV20SOF',fld:'vSOF',pic:''},{av:'AV11CuentasCorrientes',fld:'vCUENTASCORRIENTES',pic:''}]}");
         // After the Manual upload finishes, the handler reads the uploaded files and returns the
         // attachment list, the manual-creation value and the caption of TXTRESULTADOMANUAL, which
         // starts as a single space.
         setEventMetadata("MANUAL.UPLOADCOMPLETE","{handler:'E123U2',iparms:[{av:'AV23UploadedFiles',fld:'vUPLOADEDFILES',pic:''},{av:'AV24WS_AmazonarchivosAdjuntos',fld:'vWS_AMAZONARCHIVOSADJUNTOS',pic:''},{av:'AV20SOF',fld:'vSOF',pic:''},{av:'AV11CuentasCorrientes',fld:'vCUENTASCORRIENTES',pic:''}]");
         setEventMetadata("MANUAL.UPLOADCOMPLETE",",oparms:[{av:'AV24WS_AmazonarchivosAdjuntos',fld:'vWS_AMAZONARCHIVOSADJUNTOS',pic:''},{av:'AV41CreacionCorredorManual',fld:'vCREACIONCORREDORMANUAL',pic:''},{av:'lblTxtresultadomanual_Caption',ctrl:'TXTRESULTADOMANUAL',prop:'Caption'},{av:'AV20SOF',fld:'vSOF',pic:''},{av:'AV11CuentasCorrientes',fld:'vCUENTASCORRIENTES',pic:''}]}");
         // The outputs of this upload event include the WCDOCUMENTOS control itself, so the nested
         // component is refreshed on the client together with AV31SDTFile.
         setEventMetadata("UCDOCUMENTOSREQUERIDOS.UPLOADCOMPLETE","{handler:'E133U2',iparms:[{av:'AV32UploadedFilesDoc',fld:'vUPLOADEDFILESDOC',pic:''},{av:'cmbavDocumentosrequeridos'},{av:'AV30DocumentosRequeridos',fld:'vDOCUMENTOSREQUERIDOS',pic:''},{av:'AV20SOF',fld:'vSOF',pic:''},{av:'AV11CuentasCorrientes',fld:'vCUENTASCORRIENTES',pic:''}]");
         setEventMetadata("UCDOCUMENTOSREQUERIDOS.UPLOADCOMPLETE",",oparms:[{av:'AV31SDTFile',fld:'vSDTFILE',pic:''},{ctrl:'WCDOCUMENTOS'},{av:'AV20SOF',fld:'vSOF',pic:''},{av:'AV11CuentasCorrientes',fld:'vCUENTASCORRIENTES',pic:''}]}");
         // The field validation events send and receive only the two checkbox values, besides the
         // field being checked.
         setEventMetadata("VALIDV_CORREDORCORREOCONTACTO","{handler:'Validv_Corredorcorreocontacto',iparms:[{av:'AV20SOF',fld:'vSOF',pic:''},{av:'AV11CuentasCorrientes',fld:'vCUENTASCORRIENTES',pic:''}]");
         setEventMetadata("VALIDV_CORREDORCORREOCONTACTO",",oparms:[{av:'AV20SOF',fld:'vSOF',pic:''},{av:'AV11CuentasCorrientes',fld:'vCUENTASCORRIENTES',pic:''}]}");
         setEventMetadata("VALIDV_DOCUMENTOSREQUERIDOS","{handler:'Validv_Documentosrequeridos',iparms:[{av:'AV20SOF',fld:'vSOF',pic:''},{av:'AV11CuentasCorrientes',fld:'vCUENTASCORRIENTES',pic:''}]");
         setEventMetadata("VALIDV_DOCUMENTOSREQUERIDOS",",oparms:[{av:'AV20SOF',fld:'vSOF',pic:''},{av:'AV11CuentasCorrientes',fld:'vCUENTASCORRIENTES',pic:''}]}");
         setEventMetadata("VALID_PCCORREDORID","{handler:'Valid_Pccorredorid',iparms:[{av:'AV20SOF',fld:'vSOF',pic:''},{av:'AV11CuentasCorrientes',fld:'vCUENTASCORRIENTES',pic:''}]");
         setEventMetadata("VALID_PCCORREDORID",",oparms:[{av:'AV20SOF',fld:'vSOF',pic:''},{av:'AV11CuentasCorrientes',fld:'vCUENTASCORRIENTES',pic:''}]}");
      }

      /// <summary>
      /// The buffer is flushed before cursors and connections are closed, so pending output is
      /// written first. Connections are closed only when IsMain is true, so an embedded instance
      /// leaves its host's connections open.
      /// </summary>
      public override void cleanup( )
      {
         base.flushBuffer();
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
      }

      protected void CloseOpenCursors( )
      {
      }

   }

}
