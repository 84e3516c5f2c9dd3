/*
 * Drives the pre-registration page over HTTP through the Browser helper. Each test opens the page
 * for a broker id, fires named page events with field values, and checks the returned messages,
 * control properties, refreshed components and the page's fields. A Browser keeps its fields
 * between events, so later events see what earlier ones left, such as uploaded documents building
 * up in vSDTFILE before 'DOGUARDAR'. Database, mail, S3 and ticket effects are read back through
 * Db and the folders under Db.Var. Tests that change Parametro rows put them back in finally
 * blocks, so later tests still have working parameters.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using GeneXus.Utils;
using Xunit;

namespace PortalCorredores.Tests
{
	// The pre-registration page as its user runs it, through the started program (nginx + fastcgi-mono-server4).
	public class PageTests
	{
		/// <summary>
		/// Content of every file uploaded here; stored S3 files and the base64 in
		/// vWS_AMAZONARCHIVOSADJUNTOS are compared against these exact bytes, so changing it moves
		/// those expectations too.
		/// </summary>
		static readonly byte[] Pdf = Encoding.ASCII.GetBytes("%PDF-1.4 documento");

		/// <summary>
		/// Opens the page with the broker id as the bare query string, e.g. 2 gives
		/// "preregistrocorredor.aspx?2". Each call builds a new Browser, so it shares no fields
		/// with an earlier page.
		/// </summary>
		static Browser Page( int pcCorredorId )
		{
			return new Browser().Open("preregistrocorredor.aspx?" + pcCorredorId);
		}

		[Fact]
		public void PageShowsTheBrokerAndItsSavedData( )
		{
			Browser page = Page(2);
			Assert.Equal("76234567-8", page.Fields["CORREDORCODIDENTIFICADOR"]);
			Assert.Equal("Pacifico Corredores de Seguros SpA", page.Fields["CORREDORNOMBRECOMPLETO"]);
			Assert.Equal("seguros@pacifico.example", page.Fields["vCORREDORCORREOCONTACTO"]);
			Assert.Equal("1002", page.Fields["vTICKETID"]);
			Assert.Equal("true", page.Fields["vSOF"]);
			Assert.Equal("false", page.Fields["vCUENTASCORRIENTES"]);
			// gxHTMLWrpW0097 is the wrapper whose HTML comes back as the document list after an
			// upload. TABLEMENSAJE starts hidden and is shown only after a successful send.
			Assert.Contains("id=\"gxHTMLWrpW0097\"", page.Html);
			Assert.Contains("<div id=\"TABLEMENSAJE\" class=\"Table\" style=\"display:none;\">", page.Html);
		}

		[Fact]
		public void ValidarSof( )
		{
			// Broker 1 is current in SOF and broker 4 is not. The failed check also writes false
			// into vSOF, which the following events read.
			Assert.Equal(new[] { "Corredor vigente en SOF" }, Browser.Messages(Page(1).Event("'DOVALIDARSOF'")));
			Browser page = Page(4);
			Assert.Equal(new[] { "Corredor NO vigente en SOF" }, Browser.Messages(page.Event("'DOVALIDARSOF'")));
			Assert.Equal("false", page.Fields["vSOF"]);
		}

		[Fact]
		public void ValidarSc3( )
		{
			// Brokers 3 and 2 give opposite SC3 answers; broker 2 already loads with
			// vCUENTASCORRIENTES false.
			Assert.Equal(new[] { "Corredor vigente en Cuentas corrientes" }, Browser.Messages(Page(3).Event("'DOVALIDARSC3'")));
			Assert.Equal(new[] { "Corredor NO vigente en Cuentas corrientes" }, Browser.Messages(Page(2).Event("'DOVALIDARSC3'")));
		}

		[Fact]
		public void BrokerCodeChangedInTheBrowserIsRefused( )
		{
			Browser page = Page(4);
			// Posting the event with CORREDORCODIDENTIFICADOR replaced by broker 1's code is
			// answered with HTTP 403 instead of running the event.
			Assert.Equal(HttpStatusCode.Forbidden, page.Post("'DOVALIDARSOF'", "", "CORREDORCODIDENTIFICADOR", "76123456-7").StatusCode);
		}

		[Fact]
		public void BuscarTicket( )
		{
			Browser page = Page(1);
			// A found ticket's title is the ticket number joined to its title. An unknown id
			// leaves the not-found text and marks the field with the ErrorMessages class.
			page.Event("'DOBUSCARTICKET'", "vTICKETID", "1001");
			Assert.Equal("#2024052110000011 Alta de corredor: Juan Perez", page.Fields["vTICKETTITULO"]);
			var answer = page.Event("'DOBUSCARTICKET'", "vTICKETID", "77");
			Assert.Equal("Ticket no encontrado", page.Fields["vTICKETTITULO"]);
			Assert.Equal("ErrorMessages", Browser.Prop(answer, "vTICKETTITULO", "Class"));
		}

		/// <summary>
		/// The file goes up first, and the event then names the upload reference in vUPLOADEDFILES.
		/// </summary>
		static void UploadManual( Browser page )
		{
			page.Event("MANUAL.UPLOADCOMPLETE", "vUPLOADEDFILES", page.Upload("manual.pdf", Pdf));
		}

		/// <summary>
		/// Same order for a required document, with vDOCUMENTOSREQUERIDOS set to its type code so
		/// the page files it under that type. It returns the answer so callers can read components
		/// or messages.
		/// </summary>
		static System.Collections.Generic.Dictionary<string, object> UploadDocument( Browser page, string tipo )
		{
			return page.Event("UCDOCUMENTOSREQUERIDOS.UPLOADCOMPLETE", "vUPLOADEDFILESDOC", page.Upload(tipo + ".pdf", Pdf), "vDOCUMENTOSREQUERIDOS", tipo);
		}

		[Fact]
		public void ManualUploaded( )
		{
			Browser page = Page(1);
			var answer = page.Event("MANUAL.UPLOADCOMPLETE", "vUPLOADEDFILES", page.Upload("manual.pdf", Pdf));
			Assert.Equal("Manual cargado exitosamente!", Browser.Prop(answer, "TXTRESULTADOMANUAL", "Caption"));
			Assert.Equal("true", page.Fields["vCREACIONCORREDORMANUAL"]);
			// The manual is kept as a JSON attachment holding the file name, the extension taken
			// from that name, and the base64 of its bytes.
			Assert.Contains("\"archivoNombre\":\"manual.pdf\",\"archivoExtension\":\"pdf\",\"archivoBase64\":\"" + Convert.ToBase64String(Pdf) + "\"", page.Fields["vWS_AMAZONARCHIVOSADJUNTOS"]);
		}

		[Fact]
		public void DocumentUploadedJoinsTheList( )
		{
			Browser page = Page(1);
			var answer = UploadDocument(page, "RC");
			// The answer's components map holds the refreshed grid HTML keyed by its wrapper id.
			// The type code RC shows there with its description.
			string list = (string)((System.Collections.Generic.Dictionary<string, object>)answer["components"])["gxHTMLWrpW0097"];
			Assert.Contains("Poliza RC", list);
			Assert.Contains("RC.pdf", list);
			Assert.Contains("\"Tipo\":\"RC\"", page.Fields["vSDTFILE"]);
		}

		[Fact]
		public void GuardarChecksTheDocumentsAlreadyThere( )
		{
			Browser page = Page(1);
			UploadDocument(page, "CV");
			// 'DOGUARDAR' refuses a type already in the list. For a type not yet there it gives no
			// message and calls StartUpload on the upload control. Once CV, RC and CAC are all in,
			// it reports completeness and sets vARCHIVOSREQUERIDOS.
			Assert.Equal(new[] { "Documento ya informado" }, Browser.Messages(page.Event("'DOGUARDAR'", "vDOCUMENTOSREQUERIDOS", "CV")));
			var answer = page.Event("'DOGUARDAR'", "vDOCUMENTOSREQUERIDOS", "RC");
			Assert.Empty(Browser.Messages(answer));
			Assert.Contains("\"method\":\"StartUpload\"", GxJson.Serialize(answer["ucmethods"]));
			UploadDocument(page, "RC");
			UploadDocument(page, "CAC");
			Assert.Equal(new[] { "Todos los archivos requeridos estan informados." }, Browser.Messages(page.Event("'DOGUARDAR'", "vDOCUMENTOSREQUERIDOS", "CAC")));
			Assert.Equal("true", page.Fields["vARCHIVOSREQUERIDOS"]);
		}

		[Fact]
		public void EnviarCorreoWithSomethingMissingSaysWhat( )
		{
			Browser page = Page(2);
			UploadDocument(page, "CV");
			// Broker 2 has only CV, no manual and is not current in SC3, so Yes lists each missing
			// document and then the overall gaps. No gives no messages, and neither answer writes
			// a token.
			var answer = page.Event("DVELOP_CONFIRMPANEL_BTNENVIARCORREO.CLOSE", "DVELOP_CONFIRMPANEL_BTNENVIARCORREO_Result", "Yes");
			Assert.Equal(new[] { "Falta documento carta apertura corredor", "Falta documento póliza RC", "Corredor NO vigente en Cuentas corrientes.", "Manual NO adjunto.", "Faltan documentos requeridos." }, Browser.Messages(answer));
			Assert.Empty(Browser.Messages(page.Event("DVELOP_CONFIRMPANEL_BTNENVIARCORREO.CLOSE", "DVELOP_CONFIRMPANEL_BTNENVIARCORREO_Result", "No")));
			Assert.Null(Db.Scalar("Default", "SELECT CorredorToken FROM PCCorredor WHERE PCCorredorId = 2"));
		}

		[Fact]
		public void EnviarCorreoSavesStoresSendsAndMovesTheTicket( )
		{
			// The mail files are counted before the send, so exactly one new mail can be checked
			// afterwards.
			int mails = Directory.GetFiles(Path.Combine(Db.Var, "mail")).Length;
			Browser page = Page(1);
			UploadManual(page);
			foreach ( string tipo in new[] { "CV", "RC", "CAC" } )
				UploadDocument(page, tipo);
			// Manual, three documents and 'DOGUARDAR' make the set complete. The contact mail and
			// ticket id are then set directly in the kept fields, and Yes reads them.
			page.Event("'DOGUARDAR'");
			page.Fields["vCORREDORCORREOCONTACTO"] = "contacto1@corredor.example";
			page.Fields["vTICKETID"] = "1001";
			Func<System.Collections.Generic.Dictionary<string, object>> yes = () => page.Event("DVELOP_CONFIRMPANEL_BTNENVIARCORREO.CLOSE", "DVELOP_CONFIRMPANEL_BTNENVIARCORREO_Result", "Yes");
			// Sets carpeta_portal to {0} and PasswordCorreoFrom to {1} in one statement. The first
			// call below empties the folder so the S3 store fails; the second uses a wrong
			// password so the mail login fails. Each failure gives exactly one message.
			string parametros = "UPDATE Parametro SET ParametroValor = CASE ParametroClave WHEN 'carpeta_portal' THEN '{0}' ELSE '{1}' END WHERE ParametroClave IN ('carpeta_portal', 'PasswordCorreoFrom')";
			try
			{
				Db.Exec("Default", string.Format(parametros, "", "portal-secret"));
				Assert.StartsWith("WS_Amazon: ", Browser.Messages(yes()).Single());
				Db.Exec("Default", string.Format(parametros, "portal-corredores", "otra"));
				Assert.StartsWith("Ocurrio un error al momento del login: ", Browser.Messages(yes()).Single());
			}
			finally
			{
				// Put back even if an assertion fails, since later tests store files and send mail
				// with these values.
				Db.Exec("Default", string.Format(parametros, "portal-corredores", "portal-secret"));
			}
			// The failed attempts leave the ticket in state 1. Only the successful send below
			// moves it to 2.
			Assert.Equal(1, Db.Ticket(1001)["StateID"]);
			var answer = yes();
			Assert.Empty(Browser.Messages(answer));
			// On success the send button is disabled and the message table is shown.
			Assert.Equal("0", Browser.Prop(answer, "BTNENVIARCORREO", "Enabled"));
			Assert.Equal("1", Browser.Prop(answer, "TABLEMENSAJE", "Visible"));

			// Saved on success: the creation record with the contact mail, two systems marked
			// existing, three document rows, each file under the broker's code in the bucket
			// folder, and the broker's token, systems JSON, contact mail and welcome flag.
			Assert.Equal("contacto1@corredor.example", Db.Scalar("Default", "SELECT CreacionCorredorCorreo FROM PCCreacionCorredor WHERE CrearCorredorId = 1"));
			Assert.Equal(2L, Db.Scalar("Default", "SELECT COUNT(*) FROM PCCreacionCorredorSistema WHERE CrearCorredorId = 1 AND CreacionCorredorSistemaExiste = 1"));
			Assert.Equal(3L, Db.Scalar("Default", "SELECT COUNT(*) FROM PCCreacionCorredorDocumento WHERE CrearCorredorId = 1"));
			foreach ( string tipo in new[] { "CV", "RC", "CAC" } )
				Assert.Equal(Pdf, File.ReadAllBytes(Path.Combine(Db.Var, "s3/portal-corredores/76123456-7/" + tipo + ".pdf")));
			string token = (string)Db.Scalar("Default", "SELECT CorredorToken FROM PCCorredor WHERE PCCorredorId = 1");
			Assert.Equal("[{\"Sistema\":\"SOF\",\"Existe\":true},{\"Sistema\":\"SC3\",\"Existe\":true}]", Db.Scalar("Default", "SELECT CorredorOtrosSistemas FROM PCCorredor WHERE PCCorredorId = 1"));
			Assert.Equal("contacto1@corredor.example", Db.Scalar("Default", "SELECT CorredorCorreoContacto FROM PCCorredor WHERE PCCorredorId = 1"));
			Assert.Equal(1L, Db.Scalar("Default", "SELECT CorredorEnvioBienvenida FROM PCCorredor WHERE PCCorredorId = 1"));
			// The newest mail is taken by sorted file name. Quoted-printable soft breaks "=\r\n"
			// are removed so the activation link with the token matches whole.
			string mail = File.ReadAllText(Directory.GetFiles(Path.Combine(Db.Var, "mail")).OrderBy(f => f).Last()).Replace("=\r\n", "");
			Assert.Equal(mails + 1, Directory.GetFiles(Path.Combine(Db.Var, "mail")).Length);
			Assert.Contains("To: \"contacto1@corredor.example\"", mail);
			Assert.Contains("activarcuenta.aspx?" + token, mail);
			Assert.Contains("filename=manual.pdf", mail);
			Assert.Equal(2, Db.Ticket(1001)["StateID"]);
			// Reopening the page after the send hides TABLEVALIDAR.
			Assert.Contains("<div id=\"TABLEVALIDAR\" class=\"Table\" style=\"display:none;\">", Page(1).Html);
		}

		[Fact]
		public void FieldChecks( )
		{
			Browser page = Page(1);
			// A malformed mail and the unknown type XX each give a message; valid values give
			// none.
			Assert.NotEmpty(Browser.Messages(page.Event("VALIDV_CORREDORCORREOCONTACTO", "vCORREDORCORREOCONTACTO", "no es un correo")));
			Assert.Empty(Browser.Messages(page.Event("VALIDV_CORREDORCORREOCONTACTO", "vCORREDORCORREOCONTACTO", "contacto@corredor.example")));
			Assert.NotEmpty(Browser.Messages(page.Event("VALIDV_DOCUMENTOSREQUERIDOS", "vDOCUMENTOSREQUERIDOS", "XX")));
			Assert.Empty(Browser.Messages(page.Event("VALIDV_DOCUMENTOSREQUERIDOS", "vDOCUMENTOSREQUERIDOS", "CAC")));
		}

		[Fact]
		public void CrearCorredorSofInThePopup( )
		{
			Browser page = Page(3);
			Assert.Equal(new[] { "Corredor NO vigente en SOF" }, Browser.Messages(page.Event("'DOVALIDARSOF'")));
			// The create event answers with a popup whose result comes back into AV45Resultado.
			var popup = (System.Collections.Generic.Dictionary<string, object>)page.Event("'DOCREARCORREDORSOF'")["popup"];
			Assert.Equal(new object[] { "AV45Resultado" }, popup["returns"]);
			// The popup's first parameter shows HTML-encoded in its title: "%3Ci%3E" arrives as
			// "<i>" and is written as "&lt;i&gt;".
			Assert.Contains("<title>Crear corredor en &lt;i&gt;", new Browser().Open("wbpcrearcorredor.aspx?%3Ci%3E,1,x,,N,").Html);
			// For 1 and -1, the popup's 'DOCONFIRMAR' returns that value. REFRESH with vRESULTADO
			// set to it reports success or failure, and vSOF becomes true either way.
			foreach ( int resultado in new[] { 1, -1 } )
			{
				var window = new Browser().Open((string)popup["url"]);
				Assert.Contains("Austral Asesores en Seguros Ltda.", window.Html);
				Assert.Equal(new object[] { resultado }, window.Event("'DOCONFIRMAR'")["return"]);
				var answer = page.Event("REFRESH", "vRESULTADO", resultado.ToString());
				Assert.Equal(new[] { resultado == 1 ? "Corredor creado exitosamente." : "Corredor NO creado." }, Browser.Messages(answer));
				Assert.Equal("true", page.Fields["vSOF"]);
			}
			// The SC3 variant opens no popup: it sets vCUENTASCORRIENTES itself and asks for a
			// refresh.
			var sc3 = page.Event("'DOCREARCORREDORSC3'");
			Assert.Equal("true", page.Fields["vCUENTASCORRIENTES"]);
			Assert.Equal(new object[] { "" }, sc3["refresh"]);
		}

		[Fact]
		public void LogtxtService( )
		{
			string log = Path.Combine(Db.Var, "../web/txt/logtxt.txt");
			var http = new Browser().Http;
			// A JSON body with Programname and Input gives 200 and a log line ending in ", rest,
			// desde el servicio".
			var ok = http.PostAsync("logtxt.svc/", new System.Net.Http.StringContent("{\"Programname\":\"rest\",\"Input\":\"desde el servicio\"}", Encoding.UTF8, "application/json")).Result;
			Assert.Equal(HttpStatusCode.OK, ok.StatusCode);
			Assert.EndsWith(", rest, desde el servicio", File.ReadAllLines(log).Last());
			int lines = File.ReadAllLines(log).Length;
			// A form-style body sent as JSON gives 400, and the line count shows nothing was
			// logged.
			var bad = http.PostAsync("logtxt.svc/", new System.Net.Http.StringContent("Programname=rest", Encoding.UTF8, "application/json")).Result;
			Assert.Equal(HttpStatusCode.BadRequest, bad.StatusCode);
			Assert.Equal(lines, File.ReadAllLines(log).Length);
		}
	}
}
