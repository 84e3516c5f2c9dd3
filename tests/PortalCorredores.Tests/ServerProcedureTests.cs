/*
 * Runs the procedures that call outside services (ticket lookup and state change, mail sending, S3
 * storage) on a shared GxContext. Each test checks what they leave behind: answer SDTs, the ticket
 * file under Db.Var, .eml files in the mail folder, the S3 folder, the text log and PCCorredor
 * rows. Manual builds the one-attachment list used by the mail and S3 tests. Changed Parametro
 * values are put back so later tests can log in again.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using GeneXus.Application;
using GeneXus.Programs;
using GeneXus.Utils;
using Xunit;

namespace PortalCorredores.Tests
{
	// The procedures that talk to the OTRS help desk, the SMTP server and WS_Amazon (their stand-ins, started by test.sh).
	public class ServerProcedureTests
	{
		readonly GxContext context = new GxContext();

		[Fact]
		public void TicketFoundOrNot( )
		{
			SdtSDTTicket ticket;
			new prcobtenerticketotrs(context).execute(1001, out ticket);
			Assert.Equal(1, ticket.gxTpr_Ticket.Count);
			Assert.Equal("2024052110000011", ticket.gxTpr_Ticket.Item(1).gxTpr_Ticketnumber);
			Assert.Equal("Alta de corredor: Juan Perez", ticket.gxTpr_Ticket.Item(1).gxTpr_Title);
			// An unknown id, or a blank TicketGetPassword, gives an empty ticket list rather than
			// an error.
			new prcobtenerticketotrs(context).execute(4242, out ticket);
			Assert.Equal(0, ticket.gxTpr_Ticket.Count);
			Db.Exec("Default", "UPDATE Parametro SET ParametroValor = '' WHERE ParametroClave = 'TicketGetPassword'");
			new prcobtenerticketotrs(context).execute(1001, out ticket);
			// The password is restored before the assertion, so a failing check cannot leave it
			// blank for other tests.
			Db.Exec("Default", "UPDATE Parametro SET ParametroValor = 'PASSWORD_PLACEHOLDER' WHERE ParametroClave = 'TicketGetPassword'");
			Assert.Equal(0, ticket.gxTpr_Ticket.Count);
		}

		[Fact]
		public void TicketStateChangedButNotForTicketZero( )
		{
			string tickets = Path.Combine(Db.Var, "otrs/tickets.json");
			string before = File.ReadAllText(tickets);
			SdtSDTRespuestaUpdateTicket answer;
			// Ticket 0 leaves tickets.json unchanged byte for byte. A real id gets the new state
			// and its OwnerID set.
			new prccambiarestadoticketotrs(context).execute(0, 2, out answer);
			Assert.Equal(before, File.ReadAllText(tickets));
			new prccambiarestadoticketotrs(context).execute(1003, 4, out answer);
			Assert.Equal("2024060310000035", answer.gxTpr_Ticketnumber);
			var ticket = Db.Ticket(1003);
			Assert.Equal(4, ticket["StateID"]);
			Assert.Equal(9, ticket["OwnerID"]);
		}

		/// <summary>
		/// Only .eml files are counted, so other files in the folder do not change the before/after
		/// counts.
		/// </summary>
		string[] Mails( )
		{
			return Directory.GetFiles(Path.Combine(Db.Var, "mail"), "*.eml");
		}

		/// <summary>
		/// A new list with one manual.pdf attachment holding the base64 of a short text. Callers
		/// rebuild it to compare that base64 with the sent mail.
		/// </summary>
		GXBaseCollection<SdtWS_AmazonarchivosAdjuntos> Manual( )
		{
			var files = new GXBaseCollection<SdtWS_AmazonarchivosAdjuntos>(context, "archivosAdjuntos", "http://tempuri.org/");
			var manual = new SdtWS_AmazonarchivosAdjuntos(context);
			manual.gxTpr_Archivonombre = "manual.pdf";
			manual.gxTpr_Archivoextension = "pdf";
			manual.gxTpr_Archivobase64 = Convert.ToBase64String(Encoding.ASCII.GetBytes("%PDF-1.4 manual"));
			files.Add(manual, 0);
			return files;
		}

		[Fact]
		public void WelcomeMailSentWithUrlAndManualAndBrokerMarked( )
		{
			int before = Mails().Length;
			bool hasError;
			string mensaje;
			// Success sends one new mail to the contact. The activation link with the given key is
			// in the HTML part (searched from "text/html" on), the manual is attached, and the
			// broker is flagged with a send date.
			new prcenviarcorreobienvenida(context).execute(4, "contacto4@corredor.example", "CLAVE4", Manual(), out hasError, out mensaje);
			Assert.False(hasError, mensaje);
			string mail = File.ReadAllText(Mails().OrderBy(f => f).Last()).Replace("=\r\n", "");
			Assert.Equal(before + 1, Mails().Length);
			Assert.Contains("contacto4@corredor.example", mail);
			Assert.Contains("activarcuenta.aspx?CLAVE4", mail.Substring(mail.IndexOf("text/html")));
			Assert.Contains("filename=manual.pdf", mail);
			Assert.Contains(Manual().Item(1).gxTpr_Archivobase64, mail);
			Assert.Equal(1L, Db.Scalar("Default", "SELECT CorredorEnvioBienvenida FROM PCCorredor WHERE PCCorredorId = 4"));
			Assert.NotNull(Db.Scalar("Default", "SELECT CorredorFechaEnvioBienvenida FROM PCCorredor WHERE PCCorredorId = 4"));
			var to = new GxSimpleCollection<string>();
			to.Add("html@corredor.example", 0);
			// The lower-level sender puts the given HTML body into the mail unchanged.
			new prcenvioemailgx(context).execute("texto", "<b>html</b>", "Asunto", Manual(), to, new GxSimpleCollection<string>(), out hasError, out mensaje);
			Assert.Contains("<b>html</b>", File.ReadAllText(Mails().OrderBy(f => f).Last()));
		}

		[Fact]
		public void WelcomeMailLoginRefusedLeavesBrokerUnchanged( )
		{
			Db.Exec("Default", "UPDATE Parametro SET ParametroValor = 'otra-clave' WHERE ParametroClave = 'PasswordCorreoFrom'");
			try
			{
				bool hasError;
				string mensaje;
				// With the wrong mail password the procedure reports the login error, and broker
				// 3's welcome flag stays 0.
				new prcenviarcorreobienvenida(context).execute(3, "contacto3@corredor.example", "CLAVE3", Manual(), out hasError, out mensaje);
				Assert.True(hasError);
				Assert.StartsWith("Ocurrio un error al momento del login: ", mensaje);
				Assert.Equal(0L, Db.Scalar("Default", "SELECT CorredorEnvioBienvenida FROM PCCorredor WHERE PCCorredorId = 3"));
			}
			finally
			{
				Db.Exec("Default", "UPDATE Parametro SET ParametroValor = 'portal-secret' WHERE ParametroClave = 'PasswordCorreoFrom'");
			}
		}

		[Fact]
		public void ArchivoStoredInS3UnderTheBrokersFolder( )
		{
			SdtWS_AmazonRespuesta respuesta;
			// The file is stored under the broker's code in the bucket folder, Codigo is 0, and
			// the log gets the folder line and the JSON answer.
			new prcguardararchivos3(context).execute("76123456-7", Manual().Item(1), out respuesta);
			Assert.Equal(0, respuesta.gxTpr_Codigo);
			Assert.Equal("%PDF-1.4 manual", File.ReadAllText(Path.Combine(Db.Var, "s3/portal-corredores/76123456-7/manual.pdf")));
			string log = File.ReadAllText(context.GetPhysicalPath() + "txt/logtxt.txt");
			Assert.Contains("prcGuardarArchivoS3, &subDirectoryInBucket: 76123456-7", log);
			Assert.Contains("prcGuardarArchivoS3, " + respuesta.ToJSonString(false, true), log);
		}
	}
}
