/*
 * Handles the events and lifecycle of a GeneXus web component that collects required documents and
 * a manual for the corredor record A31PCCorredorId, checks its status in SOF and SC3, and then
 * saves the pre-registration and sends a welcome mail. Uploaded documents are kept as JSON under
 * the web-session key "SDTFile": E133U2 appends to it, E183U2 and S122 recount its entries by
 * Tipo, and E143U2 uploads every entry before saving. Two flags gate the final send, together with
 * fresh SOF and SC3 lookups: AV41CreacionCorredorManual, set by E123U2, and
 * AV48ArchivosRequeridos, set by E183U2 and S122. The lifecycle methods swap in the component's
 * own message list, run PA3U2, WS3U2 and WE3U2, and round-trip A31PCCorredorId through hidden
 * fields so that a POST can restore it.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml.Serialization;
using System.Net.Mail;
using GeneXus;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Encryption;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Http.Server;
using GeneXus.Mail;
using GeneXus.Utils;
using GeneXus.Programs;
using GeneXus.Programs.wwpbaseobjects;
using GeneXus.WebControls;
namespace GeneXus.Programs {
	public partial class preregistrocorredor : GXWebComponent, System.Web.SessionState.IRequiresSessionState
	{
		/// <summary>
		/// Runs the final send after the confirm panel closes, and only when its result is exactly
		/// "Yes". Any other result goes straight to pushing AV8SDTOtrosSistemas and AV31SDTFile
		/// back to the client.
		/// </summary>
		protected void E143U2( )
		{
			if ( StringUtil.StrCmp(Dvelop_confirmpanel_btnenviarcorreo_Result, "Yes") == 0 )
			{
				// S122 reloads AV31SDTFile from the session and recomputes AV48ArchivosRequeridos,
				// which feeds the gate below. When documents are missing it also adds its own
				// per-type messages.
				S122( ) ;
				if ( returnInSub )
				{
					returnInSub = true;
					if (true) return;
				}
				// Both status flags are queried again here rather than taken from earlier E203U2
				// or E223U2 clicks, so the gate uses the current SOF and SC3 answers. GXt_boolean1
				// is a scratch out-parameter reused for each call.
				GXt_boolean1 = AV20SOF;
				new prcobtenercorredoractivosof(context ).execute(  A24CorredorCodIdentificador, out  GXt_boolean1) ;
				AV20SOF = GXt_boolean1;
				AssignAttri(sPrefix, false, "AV20SOF", AV20SOF);
				GXt_boolean1 = AV11CuentasCorrientes;
				new prcobtenercorredoractivosc3(context ).execute(  A24CorredorCodIdentificador, out  GXt_boolean1) ;
				AV11CuentasCorrientes = GXt_boolean1;
				AssignAttri(sPrefix, false, "AV11CuentasCorrientes", AV11CuentasCorrientes);
				// All six conditions must hold: a nonzero id, active in both systems, a manual
				// uploaded, exactly one of each required document, and a contact email that is not
				// blank after right-trimming. For example, an email of "   " has RTrim length 0
				// and falls into the else branch.
				if ( ( A31PCCorredorId != 0 ) && AV20SOF && AV11CuentasCorrientes && AV41CreacionCorredorManual && AV48ArchivosRequeridos && ( StringUtil.Len( StringUtil.RTrim( AV9CorredorCorreoContacto)) > 0 ) )
				{
					GXt_SdtSDTCreacionCorredor2 = AV42SDTCreacionCorredor;
					GXt_dtime3 = DateTimeUtil.ResetTime( DateTime.MinValue ) ;
					GXt_dtime4 = DateTimeUtil.ResetTime( DateTime.MinValue ) ;
					new prcguardarcreacioncorredor(context ).execute(  A31PCCorredorId,  AV9CorredorCorreoContacto,  AV41CreacionCorredorManual,  AV26TicketId,  AV20SOF,  false,  GXt_dtime3,  AV11CuentasCorrientes,  false,  GXt_dtime4,  AV31SDTFile, out  GXt_SdtSDTCreacionCorredor2) ;
					AV42SDTCreacionCorredor = GXt_SdtSDTCreacionCorredor2;
					// Uploads each stored document in 1-based order. The first response with a
					// nonzero Codigo shows its Mensaje and ends the handler, after
					// prcguardarcreacioncorredor has already been called. Later files, the data
					// save, the mail, the ticket change and the AJAX pushes at the end are then
					// skipped.
					AV52GXV1 = 1;
					while ( AV52GXV1 <= AV31SDTFile.Count )
					{
						AV33itemSDTFile = ((SdtSDTFile_SDTFileItem)AV31SDTFile.Item(AV52GXV1));
						AV7itemWS_AmazonarchivosAdjuntos = new SdtWS_AmazonarchivosAdjuntos(context);
						AV7itemWS_AmazonarchivosAdjuntos.gxTpr_Archivobase64 = AV33itemSDTFile.gxTpr_Base64;
						AV7itemWS_AmazonarchivosAdjuntos.gxTpr_Archivoextension = AV33itemSDTFile.gxTpr_Ext;
						AV7itemWS_AmazonarchivosAdjuntos.gxTpr_Archivonombre = AV33itemSDTFile.gxTpr_Name;
						GXt_SdtWS_AmazonRespuesta5 = AV46WS_AmazonRespuesta;
						new prcguardararchivos3(context ).execute(  A24CorredorCodIdentificador,  AV7itemWS_AmazonarchivosAdjuntos, out  GXt_SdtWS_AmazonRespuesta5) ;
						AV46WS_AmazonRespuesta = GXt_SdtWS_AmazonRespuesta5;
						if ( AV46WS_AmazonRespuesta.gxTpr_Codigo != 0 )
						{
							GX_msglist.addItem(AV46WS_AmazonRespuesta.gxTpr_Mensaje);
							if (true) return;
						}
						AV52GXV1 = (int)(AV52GXV1+1);
					}
					// The list is cleared before the SOF and SC3 items are added, so repeated
					// sends don't accumulate entries. It is then serialized to JSON for
					// prcguardardatospreregistro.
					AV8SDTOtrosSistemas.Clear();
					AV15itemSDTOtrosSistemas = new SdtSDTOtrosSistemas_SDTOtrosSistemasItem(context);
					AV15itemSDTOtrosSistemas.gxTpr_Existe = true;
					AV15itemSDTOtrosSistemas.gxTpr_Sistema = "SOF";
					AV8SDTOtrosSistemas.Add(AV15itemSDTOtrosSistemas, 0);
					AV15itemSDTOtrosSistemas = new SdtSDTOtrosSistemas_SDTOtrosSistemasItem(context);
					AV15itemSDTOtrosSistemas.gxTpr_Existe = true;
					AV15itemSDTOtrosSistemas.gxTpr_Sistema = "SC3";
					AV8SDTOtrosSistemas.Add(AV15itemSDTOtrosSistemas, 0);
					AV5CorredorOtrosSistemas = AV8SDTOtrosSistemas.ToJSonString(false);
					// The same key is passed to both the pre-registration save and the welcome
					// mail.
					AV16Key = Crypto.GetEncryptionKey( );
					new prcguardardatospreregistro(context ).execute(  A31PCCorredorId,  AV5CorredorOtrosSistemas,  AV16Key,  AV9CorredorCorreoContacto) ;
					// The mail carries AV24WS_AmazonarchivosAdjuntos, the list filled by E123U2,
					// not the SDTFile documents. On error its message is shown, and the ticket
					// state and screen stay as they were.
					new prcenviarcorreobienvenida(context ).execute(  A31PCCorredorId,  AV9CorredorCorreoContacto,  AV16Key,  AV24WS_AmazonarchivosAdjuntos, out  AV6HasError, out  AV17MensajeError) ;
					if ( AV6HasError )
					{
						GX_msglist.addItem(AV17MensajeError);
						if (true) return;
					}
					// Moves ticket AV26TicketId to state 2. The send button is then disabled and
					// the validation table is swapped for the message table.
					new prccambiarestadoticketotrs(context ).execute(  AV26TicketId,  2, out  AV29SDTRespuestaUpdateTicket) ;
					bttBtnenviarcorreo_Enabled = 0;
					AssignProp(sPrefix, false, bttBtnenviarcorreo_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(bttBtnenviarcorreo_Enabled), 5, 0), true);
					divTablevalidar_Visible = 0;
					AssignProp(sPrefix, false, divTablevalidar_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(divTablevalidar_Visible), 5, 0), true);
					divTablemensaje_Visible = 1;
					AssignProp(sPrefix, false, divTablemensaje_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(divTablemensaje_Visible), 5, 0), true);
				}
				else
				{
					// Each failing condition adds its own message, so several can appear together.
					// A zero A31PCCorredorId fails the gate with no message of its own here.
					if ( StringUtil.Len( StringUtil.RTrim( AV9CorredorCorreoContacto)) == 0 )
					{
						GX_msglist.addItem("Correo de contacto no ingresado.");
					}
					if ( ! AV20SOF )
					{
						GX_msglist.addItem("Corredor NO vigente en SOF.");
					}
					if ( ! AV11CuentasCorrientes )
					{
						GX_msglist.addItem("Corredor NO vigente en Cuentas corrientes.");
					}
					if ( ! AV41CreacionCorredorManual )
					{
						GX_msglist.addItem("Manual NO adjunto.");
					}
					if ( ! AV48ArchivosRequeridos )
					{
						GX_msglist.addItem("Faltan documentos requeridos.");
					}
				}
			}
			// Reached on the non-"Yes" path, on the failure branch and after a full send. The
			// early returns above bypass it.
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri(sPrefix, false, "AV8SDTOtrosSistemas", AV8SDTOtrosSistemas);
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri(sPrefix, false, "AV31SDTFile", AV31SDTFile);
		}

		/// <summary>
		/// Shows the ticket title as "#number title" from the first ticket item, in read-only
		/// style; for example, number 1234 with title "Alta" gives "#1234 Alta". When no items are
		/// returned, it shows a not-found text in the error style.
		/// </summary>
		protected void E173U2( )
		{
			new prcobtenerticketotrs(context ).execute(  AV26TicketId, out  AV27SDTTicket) ;
			if ( AV27SDTTicket.gxTpr_Ticket.Count > 0 )
			{
				AV28TicketTitulo = StringUtil.Format( "#%1 %2", ((SdtSDTTicket_TicketItem)AV27SDTTicket.gxTpr_Ticket.Item(1)).gxTpr_Ticketnumber, ((SdtSDTTicket_TicketItem)AV27SDTTicket.gxTpr_Ticket.Item(1)).gxTpr_Title, "", "", "", "", "", "", "");
				AssignAttri(sPrefix, false, "AV28TicketTitulo", AV28TicketTitulo);
				edtavTickettitulo_Class = "ReadonlyAttribute";
				AssignProp(sPrefix, false, edtavTickettitulo_Internalname, "Class", edtavTickettitulo_Class, true);
			}
			else
			{
				AV28TicketTitulo = "Ticket no encontrado";
				AssignAttri(sPrefix, false, "AV28TicketTitulo", AV28TicketTitulo);
				edtavTickettitulo_Class = "ErrorMessages";
				AssignProp(sPrefix, false, edtavTickettitulo_Internalname, "Class", edtavTickettitulo_Class, true);
			}
		}

		/// <summary>
		/// Runs before an upload to the required-documents control. It counts stored documents per
		/// Tipo and starts the upload only if the set is incomplete and the selected type is not
		/// already stored. For example, with one CV stored and CV selected, existe becomes 1 and
		/// "Documento ya informado" is shown without starting an upload.
		/// </summary>
		protected void E183U2( )
		{
			// The counters are reset on every call because they are shared with S122.
			AV35cv = 0;
			AV36cac = 0;
			AV37prc = 0;
			AV38existe = 0;
			// Reloaded from the session because E133U2 is where new entries are persisted.
			AV31SDTFile.FromJSonString(AV34WebSession.Get("SDTFile"), null);
			AV53GXV2 = 1;
			while ( AV53GXV2 <= AV31SDTFile.Count )
			{
				AV33itemSDTFile = ((SdtSDTFile_SDTFileItem)AV31SDTFile.Item(AV53GXV2));
				if ( StringUtil.StrCmp(AV33itemSDTFile.gxTpr_Tipo, "CV") == 0 )
				{
					AV35cv = (short)(AV35cv+1);
				}
				if ( StringUtil.StrCmp(AV33itemSDTFile.gxTpr_Tipo, "CAC") == 0 )
				{
					AV36cac = (short)(AV36cac+1);
				}
				if ( StringUtil.StrCmp(AV33itemSDTFile.gxTpr_Tipo, "RC") == 0 )
				{
					AV37prc = (short)(AV37prc+1);
				}
				if ( StringUtil.StrCmp(AV30DocumentosRequeridos, AV33itemSDTFile.gxTpr_Tipo) == 0 )
				{
					AV38existe = (short)(1);
				}
				AV53GXV2 = (int)(AV53GXV2+1);
			}
			// Complete means exactly one of each type; two CV files fall through to the existe
			// check. This handler only ever sets AV48ArchivosRequeridos to true, never back to
			// false.
			if ( ( AV35cv == 1 ) && ( AV36cac == 1 ) && ( AV37prc == 1 ) )
			{
				GX_msglist.addItem("Todos los archivos requeridos estan informados.");
				AV48ArchivosRequeridos = true;
				AssignAttri(sPrefix, false, "AV48ArchivosRequeridos", AV48ArchivosRequeridos);
			}
			else
			{
				if ( AV38existe == 1 )
				{
					GX_msglist.addItem("Documento ya informado");
				}
				else
				{
					// Asks the UCDOCUMENTOSREQUERIDOS control on the client to start its upload.
					executeUsercontrolMethod(sPrefix, false, "UCDOCUMENTOSREQUERIDOSContainer", "StartUpload", "", new Object[] {});
				}
			}
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri(sPrefix, false, "AV31SDTFile", AV31SDTFile);
		}

		/// <summary>
		/// Queries SC3 status for A24CorredorCodIdentificador, stores the flag and reports the
		/// result as a message.
		/// </summary>
		protected void E193U2( )
		{
			GXt_boolean1 = AV11CuentasCorrientes;
			new prcobtenercorredoractivosc3(context ).execute(  A24CorredorCodIdentificador, out  GXt_boolean1) ;
			AV11CuentasCorrientes = GXt_boolean1;
			AssignAttri(sPrefix, false, "AV11CuentasCorrientes", AV11CuentasCorrientes);
			if ( AV11CuentasCorrientes )
			{
				GX_msglist.addItem("Corredor vigente en Cuentas corrientes");
			}
			else
			{
				GX_msglist.addItem("Corredor NO vigente en Cuentas corrientes");
			}
		}

		/// <summary>
		/// Same as E193U2, but for SOF status in AV20SOF.
		/// </summary>
		protected void E203U2( )
		{
			GXt_boolean1 = AV20SOF;
			new prcobtenercorredoractivosof(context ).execute(  A24CorredorCodIdentificador, out  GXt_boolean1) ;
			AV20SOF = GXt_boolean1;
			AssignAttri(sPrefix, false, "AV20SOF", AV20SOF);
			if ( AV20SOF )
			{
				GX_msglist.addItem("Corredor vigente en SOF");
			}
			else
			{
				GX_msglist.addItem("Corredor NO vigente en SOF");
			}
		}

		/// <summary>
		/// Opens wbpcrearcorredor.aspx as a popup with URL-encoded, comma-separated values: "SOF",
		/// the identifier, the full name, the vigencia-desde date, the tipo and an empty value.
		/// AV45Resultado is named as the popup's return variable, and E233U2 reports on it. The SOF
		/// flag is then queried again and the component refreshed.
		/// </summary>
		protected void E213U2( )
		{
			AV43Sistema = "SOF";
			context.PopUp(formatLink("wbpcrearcorredor.aspx") + "?" + UrlEncode(StringUtil.RTrim(AV43Sistema)) + "," + UrlEncode(StringUtil.RTrim(A24CorredorCodIdentificador)) + "," + UrlEncode(StringUtil.RTrim(A26CorredorNombreCompleto)) + "," + UrlEncode(DateTimeUtil.FormatDateParm(A27CorredorVigenciaDesde)) + "," + UrlEncode(StringUtil.RTrim(A325CorredorTipo)) + "," + UrlEncode(StringUtil.RTrim("")), new Object[] {"AV45Resultado"});
			GXt_boolean1 = AV20SOF;
			new prcobtenercorredoractivosof(context ).execute(  A24CorredorCodIdentificador, out  GXt_boolean1) ;
			AV20SOF = GXt_boolean1;
			AssignAttri(sPrefix, false, "AV20SOF", AV20SOF);
			context.DoAjaxRefreshCmp(sPrefix);
		}

		/// <summary>
		/// Saves a WWPTransactionContext as XML in the session under "TrnContext". The caller URL
		/// is the current script name plus "?" plus the query string, and the transaction is
		/// "PCCorredor".
		/// </summary>
		protected void S112( )
		{
			AV21TrnContext = new SdtWWPTransactionContext(context);
			AV21TrnContext.gxTpr_Callerobject = AV54Pgmname;
			AV21TrnContext.gxTpr_Callerondelete = false;
			AV21TrnContext.gxTpr_Callerurl = AV13HTTPRequest.ScriptName+"?"+AV13HTTPRequest.QueryString;
			AV21TrnContext.gxTpr_Transactionname = "PCCorredor";
			AV19Session.Set("TrnContext", AV21TrnContext.ToXml(false, true, "WWPTransactionContext", "PortalCorredores"));
		}

		/// <summary>
		/// Sets AV43Sistema to "SC3", refreshes the SC3 flag and redraws. Unlike E213U2, it opens
		/// no popup.
		/// </summary>
		protected void E223U2( )
		{
			AV43Sistema = "SC3";
			GXt_boolean1 = AV11CuentasCorrientes;
			new prcobtenercorredoractivosc3(context ).execute(  A24CorredorCodIdentificador, out  GXt_boolean1) ;
			AV11CuentasCorrientes = GXt_boolean1;
			AssignAttri(sPrefix, false, "AV11CuentasCorrientes", AV11CuentasCorrientes);
			context.DoAjaxRefreshCmp(sPrefix);
		}

		/// <summary>
		/// Handles the manual upload by appending each file to AV24WS_AmazonarchivosAdjuntos, which
		/// E143U2 passes to the welcome mail. Entries are only appended, so a second upload keeps
		/// the earlier files. An empty AV23UploadedFiles leaves the flag and caption unchanged.
		/// </summary>
		protected void E123U2( )
		{
			AV55GXV3 = 1;
			while ( AV55GXV3 <= AV23UploadedFiles.Count )
			{
				AV12FileUploadData = ((SdtFileUploadData)AV23UploadedFiles.Item(AV55GXV3));
				AV7itemWS_AmazonarchivosAdjuntos = new SdtWS_AmazonarchivosAdjuntos(context);
				AV7itemWS_AmazonarchivosAdjuntos.gxTpr_Archivobase64 = context.FileToBase64( AV12FileUploadData.gxTpr_File);
				// Builds "name.extension"; for example, name "manual" with extension "pdf" gives
				// "manual.pdf".
				AV7itemWS_AmazonarchivosAdjuntos.gxTpr_Archivonombre = StringUtil.Format( "%1.%2", AV12FileUploadData.gxTpr_Name, AV12FileUploadData.gxTpr_Extension, "", "", "", "", "", "", "");
				AV7itemWS_AmazonarchivosAdjuntos.gxTpr_Archivoextension = AV12FileUploadData.gxTpr_Extension;
				AV24WS_AmazonarchivosAdjuntos.Add(AV7itemWS_AmazonarchivosAdjuntos, 0);
				AV41CreacionCorredorManual = true;
				AssignAttri(sPrefix, false, "AV41CreacionCorredorManual", AV41CreacionCorredorManual);
				lblTxtresultadomanual_Caption = "Manual cargado exitosamente!";
				AssignProp(sPrefix, false, lblTxtresultadomanual_Internalname, "Caption", lblTxtresultadomanual_Caption, true);
				AV55GXV3 = (int)(AV55GXV3+1);
			}
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri(sPrefix, false, "AV24WS_AmazonarchivosAdjuntos", AV24WS_AmazonarchivosAdjuntos);
		}

		/// <summary>
		/// After a required-documents upload, only the last file of AV32UploadedFilesDoc is added
		/// as an SDTFile item. It is tagged with the selected type and the combo's description.
		/// Earlier files in the same batch are not added.
		/// </summary>
		protected void E133U2( )
		{
			AV31SDTFile.FromJSonString(AV34WebSession.Get("SDTFile"), null);
			if ( AV32UploadedFilesDoc.Count > 0 )
			{
				AV33itemSDTFile = new SdtSDTFile_SDTFileItem(context);
				AV39cant = (short)(AV32UploadedFilesDoc.Count);
				// Collections are 1-based, so Item(Count) is the last uploaded file.
				AV40blob = ((SdtFileUploadData)AV32UploadedFilesDoc.Item(AV39cant)).gxTpr_File;
				AV33itemSDTFile.gxTpr_Base64 = context.FileToBase64( AV40blob);
				AV33itemSDTFile.gxTpr_Name = StringUtil.Format( "%1.%2", ((SdtFileUploadData)AV32UploadedFilesDoc.Item(AV32UploadedFilesDoc.Count)).gxTpr_Name, ((SdtFileUploadData)AV32UploadedFilesDoc.Item(AV32UploadedFilesDoc.Count)).gxTpr_Extension, "", "", "", "", "", "", "");
				AV33itemSDTFile.gxTpr_Ext = ((SdtFileUploadData)AV32UploadedFilesDoc.Item(AV32UploadedFilesDoc.Count)).gxTpr_Extension;
				AV33itemSDTFile.gxTpr_Tipodescripcion = cmbavDocumentosrequeridos.Description;
				AV33itemSDTFile.gxTpr_Tipo = AV30DocumentosRequeridos;
				AV31SDTFile.Add(AV33itemSDTFile, 0);
			}
			// Written back even when nothing was uploaded. E183U2, S122 and E143U2 all read the
			// list from this session key.
			AV34WebSession.Set("SDTFile", AV31SDTFile.ToJSonString(false));
			// The child component is created only when the current name differs from
			// "WCDocumentosRequeridos", ignoring case.
			if ( StringUtil.StrCmp(StringUtil.Lower( WebComp_Wcdocumentos_Component), StringUtil.Lower( "WCDocumentosRequeridos")) != 0 )
			{
				WebComp_Wcdocumentos = getWebComponent(GetType(), "GeneXus.Programs", "wcdocumentosrequeridos", new Object[] {context} );
				WebComp_Wcdocumentos.ComponentInit();
				WebComp_Wcdocumentos.Name = "WCDocumentosRequeridos";
				WebComp_Wcdocumentos_Component = "WCDocumentosRequeridos";
			}
			// After the block above the name is always non-empty. The child is therefore always
			// re-prepared with prefix W0097 and the updated list.
			if ( StringUtil.Len( WebComp_Wcdocumentos_Component) != 0 )
			{
				WebComp_Wcdocumentos.setjustcreated();
				WebComp_Wcdocumentos.componentprepare(new Object[] {(String)sPrefix+"W0097",(String)"",AV31SDTFile});
				WebComp_Wcdocumentos.componentbind(new Object[] {(String)""});
			}
			if ( isFullAjaxMode( ) )
			{
				context.httpAjaxContext.ajax_rspStartCmp(sPrefix+"gxHTMLWrpW0097"+"");
				WebComp_Wcdocumentos.componentdraw();
				context.httpAjaxContext.ajax_rspEndCmp();
			}
			context.httpAjaxContext.ajax_rsp_assign_sdt_attri(sPrefix, false, "AV31SDTFile", AV31SDTFile);
		}

		/// <summary>
		/// Reports the popup result: 1 means created, -1 means not created, and any other value
		/// shows nothing. It then resets AV45Resultado to 0 so the same value is not reported
		/// twice.
		/// </summary>
		protected void E233U2( )
		{
			if ( AV45Resultado == 1 )
			{
				GX_msglist.addItem("Corredor creado exitosamente.");
			}
			else if ( AV45Resultado == -1 )
			{
				GX_msglist.addItem("Corredor NO creado.");
			}
			AV45Resultado = 0;
			AssignAttri(sPrefix, false, "AV45Resultado", StringUtil.LTrimStr( (decimal)(AV45Resultado), 8, 0));
		}

		/// <summary>
		/// Counts stored documents like E183U2 but without the selected-type check.
		/// AV48ArchivosRequeridos is true only for exactly one each of "CV", "CAC" and "RC". A
		/// duplicate type gives false without a message for it; for example, CV=2, CAC=1, RC=1
		/// reports nothing here but still blocks the send.
		/// </summary>
		protected void S122( )
		{
			AV35cv = 0;
			AV36cac = 0;
			AV37prc = 0;
			AV31SDTFile.FromJSonString(AV34WebSession.Get("SDTFile"), null);
			AV56GXV4 = 1;
			while ( AV56GXV4 <= AV31SDTFile.Count )
			{
				AV33itemSDTFile = ((SdtSDTFile_SDTFileItem)AV31SDTFile.Item(AV56GXV4));
				if ( StringUtil.StrCmp(AV33itemSDTFile.gxTpr_Tipo, "CV") == 0 )
				{
					AV35cv = (short)(AV35cv+1);
				}
				if ( StringUtil.StrCmp(AV33itemSDTFile.gxTpr_Tipo, "CAC") == 0 )
				{
					AV36cac = (short)(AV36cac+1);
				}
				if ( StringUtil.StrCmp(AV33itemSDTFile.gxTpr_Tipo, "RC") == 0 )
				{
					AV37prc = (short)(AV37prc+1);
				}
				AV56GXV4 = (int)(AV56GXV4+1);
			}
			if ( ( AV35cv == 1 ) && ( AV36cac == 1 ) && ( AV37prc == 1 ) )
			{
				AV48ArchivosRequeridos = true;
				AssignAttri(sPrefix, false, "AV48ArchivosRequeridos", AV48ArchivosRequeridos);
			}
			else
			{
				if ( AV35cv == 0 )
				{
					GX_msglist.addItem("Falta documento certificado de vigencia");
				}
				if ( AV36cac == 0 )
				{
					GX_msglist.addItem("Falta documento carta apertura corredor");
				}
				if ( AV37prc == 0 )
				{
					GX_msglist.addItem("Falta documento póliza RC");
				}
				AV48ArchivosRequeridos = false;
				AssignAttri(sPrefix, false, "AV48ArchivosRequeridos", AV48ArchivosRequeridos);
			}
		}

		/// <summary>
		/// Writes the table holding the confirm panel. Title, texts, captions, yes-button position
		/// and confirm type come from the Dvelop_confirmpanel_btnenviarcorreo_* fields before
		/// Render. In both branches it calls wb_table1_124_3U2e with the same flag.
		/// </summary>
		protected void wb_table1_124_3U2( bool wbgen )
		{
			if ( wbgen )
			{
				sStyleString = "";
				GxWebStd.gx_table_start( context, tblTabledvelop_confirmpanel_btnenviarcorreo_Internalname, tblTabledvelop_confirmpanel_btnenviarcorreo_Internalname, "", "Table", 0, "", "", 1, 2, sStyleString, "", "", 0);
				context.WriteHtmlText( "<tbody>") ;
				context.WriteHtmlText( "<tr>") ;
				context.WriteHtmlText( "<td data-align=\"center\"  style=\""+CSSHelper.Prettify( "text-align:-khtml-center;text-align:-moz-center;text-align:-webkit-center")+"\">") ;
				/*  Child Start */
				ucDvelop_confirmpanel_btnenviarcorreo.SetProperty("Title", Dvelop_confirmpanel_btnenviarcorreo_Title);
				ucDvelop_confirmpanel_btnenviarcorreo.SetProperty("ConfirmationText", Dvelop_confirmpanel_btnenviarcorreo_Confirmationtext);
				ucDvelop_confirmpanel_btnenviarcorreo.SetProperty("YesButtonCaption", Dvelop_confirmpanel_btnenviarcorreo_Yesbuttoncaption);
				ucDvelop_confirmpanel_btnenviarcorreo.SetProperty("NoButtonCaption", Dvelop_confirmpanel_btnenviarcorreo_Nobuttoncaption);
				ucDvelop_confirmpanel_btnenviarcorreo.SetProperty("CancelButtonCaption", Dvelop_confirmpanel_btnenviarcorreo_Cancelbuttoncaption);
				ucDvelop_confirmpanel_btnenviarcorreo.SetProperty("YesButtonPosition", Dvelop_confirmpanel_btnenviarcorreo_Yesbuttonposition);
				ucDvelop_confirmpanel_btnenviarcorreo.SetProperty("ConfirmType", Dvelop_confirmpanel_btnenviarcorreo_Confirmtype);
				ucDvelop_confirmpanel_btnenviarcorreo.Render(context, "dvelop.gxbootstrap.confirmpanel", Dvelop_confirmpanel_btnenviarcorreo_Internalname, sPrefix+"DVELOP_CONFIRMPANEL_BTNENVIARCORREOContainer");
				/* User Defined Control */
				context.WriteHtmlText( "<div class=\"gx_usercontrol_child\" id=\""+sPrefix+"DVELOP_CONFIRMPANEL_BTNENVIARCORREOContainerBody\" style=\"display:none;\">") ;
				context.WriteHtmlText( "</div>") ;
				context.WriteHtmlText( "</td>") ;
				context.WriteHtmlText( "</tr>") ;
				/*  Child End */
				context.WriteHtmlText( "</tbody>") ;
				context.WriteHtmlText( "</table>") ;
				wb_table1_124_3U2e( true) ;
			}
			else
			{
				wb_table1_124_3U2e( false) ;
			}
		}

		/// <summary>
		/// Objects are created and initialized first, then the first parameter is converted to the
		/// Int64 id.
		/// </summary>
		public override void setparameters( Object[] obj )
		{
			createObjects();
			initialize();
			A31PCCorredorId = Convert.ToInt64(getParm(obj,0));
			AssignAttri(sPrefix, false, "A31PCCorredorId", StringUtil.LTrimStr( (decimal)(A31PCCorredorId), 10, 0));
		}

		/// <summary>
		/// Renders the component standalone: it runs PA3U2, WS3U2, WE3U2 and cleanup in order
		/// inside a wrapped context, under the local message list. It saves the messages and
		/// restores the caller's list. Output is written to the context, so the return value is
		/// always empty.
		/// </summary>
		public override string getresponse( string sGXDynURL )
		{
			initialize_properties( ) ;
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			sDynURL = sGXDynURL;
			nGotPars = 1;
			nGXWrapped = 1;
			context.SetWrapped(true);
			PA3U2( ) ;
			WS3U2( ) ;
			WE3U2( ) ;
			cleanup();
			context.SetWrapped(false);
			SaveComponentMsgList(sPrefix);
			context.GX_msglist = BackMsgLst;
			return "" ;
		}

		public void responsestatic( string sGXDynURL )
		{
		}

		/// <summary>
		/// Only when the component was not created from a URL does it take the name of the control
		/// supplying the id. WCParametersSet later writes that name as the _CTRL field.
		/// </summary>
		public override void componentbind( Object[] obj )
		{
			if ( IsUrlCreated( ) )
			{
			}
			else
			{
				sCtrlA31PCCorredorId = (string)((string)getParm(obj,0));
			}
		}

		public override void componentrestorestate( String sPPrefix ,
														 String sPSFPrefix )
		{
			// The same prefix concatenation as componentprepare, so hidden-field names match
			// between requests.
			sPrefix = sPPrefix + sPSFPrefix;
			PA3U2( ) ;
			WCParametersGet( ) ;
		}

		/// <summary>
		/// Runs full INITWEB only on the first start of a non-dynamic component. On a POST to an
		/// existing component, the id comes from hidden fields; otherwise it comes from the third
		/// parameter.
		/// </summary>
		public override void componentprepare( Object[] obj )
		{
			wbLoad = false;
			sCompPrefix = (string)((string)getParm(obj,0));
			sSFPrefix = (string)((string)getParm(obj,1));
			sPrefix = sCompPrefix + sSFPrefix;
			AddComponentObject(sPrefix, "preregistrocorredor", GetJustCreated( ));
			if ( ( nDoneStart == 0 ) && ( nDynComponent == 0 ) )
			{
				INITWEB( ) ;
			}
			else
			{
				init_default_properties( ) ;
				init_web_controls( ) ;
			}
			PA3U2( ) ;
			if ( ! GetJustCreated( ) && ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 ) && ( context.wbGlbDoneStart == 0 ) )
			{
				WCParametersGet( ) ;
			}
			else
			{
				A31PCCorredorId = Convert.ToInt64(getParm(obj,2));
				AssignAttri(sPrefix, false, "A31PCCorredorId", StringUtil.LTrimStr( (decimal)(A31PCCorredorId), 10, 0));
			}
			// Reads the previously posted id, parsed with "," and "." as the separators passed to
			// CToN.
			wcpOA31PCCorredorId = (long)(context.localUtil.CToN( cgiGet( sPrefix+"wcpOA31PCCorredorId"), ",", "."));
			// A changed id marks the component as just created; for example, 10 then 11
			// re-initializes it. The current id is then remembered.
			if ( ! GetJustCreated( ) && ( (A31PCCorredorId != wcpOA31PCCorredorId) ) )
			{
				setjustcreated();
			}
			wcpOA31PCCorredorId = A31PCCorredorId;
		}

		/// <summary>
		/// If a controlling field name was posted under _CTRL, the id is read from that field's
		/// value. Otherwise it comes from the _PARM field written by WCParametersSet, without
		/// calling AssignAttri.
		/// </summary>
		protected void WCParametersGet( )
		{
			/* Read Component Parameters */
			sCtrlA31PCCorredorId = cgiGet( sPrefix+"A31PCCorredorId_CTRL");
			if ( StringUtil.Len( sCtrlA31PCCorredorId) > 0 )
			{
				A31PCCorredorId = (long)(context.localUtil.CToN( cgiGet( sCtrlA31PCCorredorId), ",", "."));
				AssignAttri(sPrefix, false, "A31PCCorredorId", StringUtil.LTrimStr( (decimal)(A31PCCorredorId), 10, 0));
			}
			else
			{
				A31PCCorredorId = (long)(context.localUtil.CToN( cgiGet( sPrefix+"A31PCCorredorId_PARM"), ",", "."));
			}
		}

		/// <summary>
		/// Handles an event posted to this component. The prefix, message list and initialization
		/// are set up, and sEvt is set before WS3U2 runs. In full-AJAX mode it then redraws.
		/// </summary>
		public override void componentprocess( String sPPrefix ,
												   String sPSFPrefix ,
												   String sCompEvt )
		{
			sCompPrefix = sPPrefix;
			sSFPrefix = sPSFPrefix;
			sPrefix = sCompPrefix + sSFPrefix;
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			INITWEB( ) ;
			nDraw = 0;
			PA3U2( ) ;
			sEvt = sCompEvt;
			WCParametersGet( ) ;
			WS3U2( ) ;
			if ( isFullAjaxMode( ) )
			{
				componentdraw();
			}
			SaveComponentMsgList(sPrefix);
			context.GX_msglist = BackMsgLst;
		}

		public override void componentstart( )
		{
			if ( ( nDoneStart == 0 ) )
			{
				WCStart( ) ;
			}
		}

		/// <summary>
		/// Runs WS3U2 with nDraw set to 1 under the local message list. componentstart and
		/// componentdraw call it only while nDoneStart is 0.
		/// </summary>
		protected void WCStart( )
		{
			nDraw = 1;
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			WS3U2( ) ;
			SaveComponentMsgList(sPrefix);
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Writes the id as a plain integer of up to 10 digits to _PARM, and writes the controlling
		/// name to _CTRL when it is non-blank. WCParametersGet reads both back.
		/// </summary>
		protected void WCParametersSet( )
		{
			GxWebStd.gx_hidden_field( context, sPrefix+"A31PCCorredorId_PARM", StringUtil.LTrim( StringUtil.NToC( (decimal)(A31PCCorredorId), 10, 0, ",", "")));
			if ( StringUtil.Len( StringUtil.RTrim( sCtrlA31PCCorredorId)) > 0 )
			{
				GxWebStd.gx_hidden_field( context, sPrefix+"A31PCCorredorId_CTRL", StringUtil.RTrim( sCtrlA31PCCorredorId));
			}
		}

		/// <summary>
		/// Starts the component if needed, then writes the parameters and runs WE3U2 under the
		/// local message list.
		/// </summary>
		public override void componentdraw( )
		{
			if ( ( nDoneStart == 0 ) )
			{
				WCStart( ) ;
			}
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			WCParametersSet( ) ;
			WE3U2( ) ;
			SaveComponentMsgList(sPrefix);
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Returns a control's posted value: a leading "&amp;" is dropped and the rest is
		/// upper-cased. For example, "&amp;TicketId" reads sPrefix+"vTICKETID".
		/// </summary>
		public override String getstring( String sGXControl )
		{
			String sCtrl;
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

	}
}
