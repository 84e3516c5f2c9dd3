/*
 * Calls the page's procedures directly on a shared GxContext and reads results back through their
 * outputs and through SQL via Db. Files builds the document list passed to the save procedure. The
 * creation record for id 901 is saved, read back with type descriptions, then saved again with
 * other values to show that the first record stays. Other tests cover one broker's
 * pre-registration update, the SOF and SC3 status lookups, and the text log.
 */
using System;
using System.IO;
using System.Linq;
using GeneXus.Application;
using GeneXus.Programs;
using GeneXus.Utils;
using Xunit;

namespace PortalCorredores.Tests
{
	// The procedures as the page joins them, on the program's data stores.
	public class ProcedureTests
	{
		/// <summary>
		/// xUnit makes a new instance per test, so each test gets its own context, shared by every
		/// procedure and SDT it builds.
		/// </summary>
		readonly GxContext context = new GxContext();

		/// <summary>
		/// One item per type code, named code plus ".pdf" (e.g. "RC" gives RC.pdf), in the order
		/// given; read-back lists keep that order, which is why Item(3) is CAC.pdf.
		/// </summary>
		GXBaseCollection<SdtSDTFile_SDTFileItem> Files( params string[] tipos )
		{
			var files = new GXBaseCollection<SdtSDTFile_SDTFileItem>(context, "SDTFileItem", "PortalCorredores");
			foreach ( string tipo in tipos )
			{
				var item = new SdtSDTFile_SDTFileItem(context);
				item.gxTpr_Tipo = tipo;
				item.gxTpr_Name = tipo + ".pdf";
				files.Add(item, 0);
			}
			return files;
		}

		[Fact]
		public void CreacionCorredorIsSavedOnceAndReadBackWithDescriptions( )
		{
			SdtSDTCreacionCorredor saved;
			new prcguardarcreacioncorredor(context).execute(901, "alta@corredor.example", true, 1003, true, false, DateTime.MinValue, false, false, DateTime.MinValue, Files("CV", "RC", "CAC"), out saved);
			GXBaseCollection<SdtSDTFile_SDTFileItem> files;
			SdtSDTCreacionCorredor read;
			new prcobtenercreacioncorredor(context).execute(901, out files, out read);
			Assert.Equal("alta@corredor.example", read.gxTpr_Creacioncorredorcorreo);
			Assert.Equal(1003, read.gxTpr_Creacioncorredorticketid);
			Assert.True(read.gxTpr_Creacioncorredormanual);
			// The two systems come back as SOF true and SC3 false, and the documents come back
			// with descriptions in saved order.
			Assert.Equal(new[] { "SOF:True", "SC3:False" }, read.gxTpr_Sistema.Cast<SdtSDTCreacionCorredor_SistemaItem>().Select(s => s.gxTpr_Creacioncorredorsistemanombre + ":" + s.gxTpr_Creacioncorredorsistemaexiste));
			Assert.Equal(new[] { "Certificado Vigencia", "Poliza RC", "Carta Apertura Corredor" }, files.Cast<SdtSDTFile_SDTFileItem>().Select(f => f.gxTpr_Tipodescripcion));
			Assert.Equal("CAC.pdf", files.Item(3).gxTpr_Name);

			// A second save for 901 returns the first record: same mail and three documents. The
			// tables still hold three document and two system rows, so nothing is overwritten or
			// added.
			new prcguardarcreacioncorredor(context).execute(901, "otro@corredor.example", false, 7, false, false, DateTime.MinValue, true, false, DateTime.MinValue, Files("CV"), out saved);
			Assert.Equal("alta@corredor.example", saved.gxTpr_Creacioncorredorcorreo);
			Assert.Equal(3, saved.gxTpr_Documento.Count);
			Assert.Equal(3L, Db.Scalar("Default", "SELECT COUNT(*) FROM PCCreacionCorredorDocumento WHERE CrearCorredorId = 901"));
			Assert.Equal(2L, Db.Scalar("Default", "SELECT COUNT(*) FROM PCCreacionCorredorSistema WHERE CrearCorredorId = 901"));
		}

		[Fact]
		public void DatosPreregistroUpdateOnlyThatBroker( )
		{
			// Only broker 4 gets the token and contact mail; broker 3's token stays null.
			new prcguardardatospreregistro(context).execute(4, "[{\"Sistema\":\"SOF\",\"Existe\":true}]", "token-4", "contacto4@corredor.example");
			Assert.Equal("token-4", Db.Scalar("Default", "SELECT CorredorToken FROM PCCorredor WHERE PCCorredorId = 4"));
			Assert.Equal("contacto4@corredor.example", Db.Scalar("Default", "SELECT CorredorCorreoContacto FROM PCCorredor WHERE PCCorredorId = 4"));
			Assert.Contains("SOF", (string)Db.Scalar("Default", "SELECT CorredorOtrosSistemas FROM PCCorredor WHERE PCCorredorId = 4"));
			Assert.Null(Db.Scalar("Default", "SELECT CorredorToken FROM PCCorredor WHERE PCCorredorId = 3"));
		}

		[Fact]
		public void CorredorActivoInSofAndSc3( )
		{
			bool activo;
			// The first code of each pair is current in that system and the second is not.
			new prcobtenercorredoractivosof(context).execute("76123456-7", out activo);
			Assert.True(activo);
			new prcobtenercorredoractivosof(context).execute("12345678-5", out activo);
			Assert.False(activo);
			new prcobtenercorredoractivosc3(context).execute("76345678-9", out activo);
			Assert.True(activo);
			new prcobtenercorredoractivosc3(context).execute("76234567-8", out activo);
			Assert.False(activo);
		}

		[Fact]
		public void LogtxtAppendsItsLine( )
		{
			// The log sits under the application's physical path. Lines are counted first, so the
			// two calls show as exactly two new lines, the last ending with the second call's
			// program and text.
			string log = context.GetPhysicalPath() + "txt/logtxt.txt";
			int before = File.Exists(log) ? File.ReadAllLines(log).Length : 0;
			new logtxt(context).execute("pruebas", "primera linea");
			new logtxt(context).execute("pruebas", "segunda linea");
			string[] lines = File.ReadAllLines(log);
			Assert.Equal(before + 2, lines.Length);
			Assert.EndsWith(", pruebas, segunda linea", lines.Last());
		}
	}
}
