/*
 * These tests build a unit-group profile form and check the two outputs it writes: the HTML page
 * that its Load step writes, and the PDF file that CreaPerfilPDF writes. Pagina and Pdf turn each
 * output into plain data, a heading-to-body dictionary or a list of shown lines, so each test
 * compares it whole against the rows that Datos inserts. xUnit makes a new instance for each test,
 * so the constructor rebuilds the database before each one.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using iTextSharp.text.pdf;
using Xunit;

namespace MitaTra.Tests
{
	/// <summary>
	/// The unit-group profile: the page that Load writes and the PDF that Generar PDF writes.
	/// </summary>
	public class ConsultaPerfilTests
	{
		public ConsultaPerfilTests()
		{
			// Rebuilding first keeps one test's output from depending on another's, since all
			// tests share one database file.
			Datos.Crear();
		}

		/// <summary>
		/// The body of each section of the page that CreaPerfilHTML wrote, by heading, read in the
		/// charset that the page declares.
		/// </summary>
		static Dictionary<string, string> Pagina()
		{
			string html = File.ReadAllText("c:\\wellavik_html\\reporte_perfil.html", Encoding.GetEncoding("iso-8859-1"));
			// Singleline lets the lazy groups span line breaks, so each bold heading pairs with
			// the next Tahoma cell; a heading that repeats would make ToDictionary throw.
			return Regex.Matches(html, "<strong>(.*?)</strong>.*?<font face=\"Tahoma\">(.*?)</font></td>", RegexOptions.Singleline)
				.Cast<Match>().ToDictionary(m => m.Groups[1].Value, m => m.Groups[2].Value);
		}

		/// <summary>The lines that the PDF shows, in order; a blank line shows as " ".</summary>
		static List<string> Pdf(int clave)
		{
			string archivo = "perfil_ocupacional_" + clave + ".pdf";
			// Deleting first means a file left by an earlier run can't pass for a new one;
			// File.Delete does nothing when the file is absent.
			File.Delete(archivo);
			// The true result is the form's own report that the file was written, checked before
			// the file is read back.
			Assert.True(new frmConsultaPerfil(clave).CreaPerfilPDF(clave, archivo));
			PdfReader lector = new PdfReader(archivo);
			StringBuilder contenido = new StringBuilder();
			for (int pagina = 1; pagina <= lector.NumberOfPages; pagina++)
				contenido.Append(Encoding.GetEncoding(1252).GetString(lector.GetPageContent(pagina)));
			lector.Close();
			// Without Singleline the dot stops at a line break, so each match is the operand of
			// one text-show operator on its line.
			return Regex.Matches(contenido.ToString(), @"\((.*)\)Tj").Cast<Match>().Select(m => m.Groups[1].Value).ToList();
		}

		[Fact]
		public void AlCargar_EscribeLaPaginaConCadaSeccionYPoneLaEtiqueta()
		{
			using (frmConsultaPerfil form = new frmConsultaPerfil(1234, "Choferes"))
			{
				// Load runs on Show, and it writes the page; the using block then disposes the
				// form before Pagina reads the file.
				form.Show();

				// The label joins the key and title given to the constructor, not the name stored
				// in Perfil, which differs here.
				Assert.Equal("Clave: 1234, Título: Choferes", form.Controls.Find("lblClaveNombre", true)[0].Text);
			}

			// Salida 1: every line break is one <br>. Only risks with Status 'A' are listed.
			Assert.Equal(new Dictionary<string, string>
			{
				{ "Clave:", "1234" },
				{ "T&iacute;tulo:", "Choferes de autobús" },
				{ "Descripci&oacute;n:", "Conducen autobuses" },
				{ "Funciones:", "Conducir<br>Cobrar" },
				{ "Ocupaciones:", "Chofer<br>Conductor" },
				{ "Visi&oacute;n:", "Transporte seguro" },
				{ "Competencias espec&iacute;ficas:", "CONOCIMIENTOS: Rutas<br>HABILIDADES: Manejo<br>ACTITUDES: Cortesía<br>" },
				{ "Responsabilidades:", "Cuidar: Cuida la unidad<br>" },
				{ "Conocimientos:", "Vialidad: Reglamento de tránsito<br>" },
				{ "Manejo de maquinaria, herramientas y equipo:", "Autobús: Unidad de pasajeros<br>" },
				{ "Habilidades gerenciales e intelectuales:", "Planear: Planea la ruta<br>" },
				{ "Competencias sociales:", "Trato: Trato al público<br>" },
				{ "Actitudes / h&aacute;bitos / valores:", "Puntualidad: Llega a tiempo<br>" },
				{ "Destrezas:", "Reflejos: Reacciona rápido<br>" },
				{ "Destrezas f&iacute;sicas:", "Vista: Buena visión<br>" },
				{ "Riesgos laborales:", "Ruido: Motor encendido<br>" },
				{ "Uso de equipo de protecci&oacute;n:", "Cinturón: Cinturón de seguridad<br>" },
				{ "Requerimientos laborales:", "EXPERIENCIA: Dos años<br><br>ESCOLARIDAD: Secundaria<br><br>CARRERA: Técnico<br>Bachillerato<br><br>CAPACITACI&Oacute;N: Curso A\r\r\nCurso B<br>" },
			}, Pagina());
		}

		[Fact]
		public void CreaPerfilPDF_EscribeCadaSeccionBajoSuEncabezado()
		{
			// Salida 2: a line break is one line, list items and the specific competences are
			// separated by a blank line, and training is joined into one line.
			Assert.Equal(new[]
			{
				"Clave:", "1234", "Título:", "Choferes de autobús", "Descripción:", "Conducen autobuses",
				"Funciones:", "Conducir", "Cobrar", "Ocupaciones:", "Chofer", "Conductor", "Visión:", "Transporte seguro",
				"Competencias específicas:", "CONOCIMIENTOS: Rutas", " ", "HABILIDADES: Manejo", " ", "ACTITUDES: Cortesía",
				"Responsabilidades:", "Cuidar: Cuida la unidad", " ",
				"Conocimientos:", "Vialidad: Reglamento de tránsito", " ",
				"Manejo de maquinaria, herramientas y equipo:", "Autobús: Unidad de pasajeros", " ",
				"Habilidades gerenciales e intelectuales:", "Planear: Planea la ruta", " ",
				"Competencias sociales:", "Trato: Trato al público", " ",
				"Actitudes / hábitos / valores:", "Puntualidad: Llega a tiempo", " ",
				"Destrezas:", "Reflejos: Reacciona rápido", " ",
				"Destrezas físicas:", "Vista: Buena visión", " ",
				"Riesgos laborales:", "Ruido: Motor encendido", " ",
				"Uso de equipo de protección:", "Cinturón: Cinturón de seguridad", " ",
				"Requerimientos laborales:", "EXPERIENCIA: Dos años", " ", "ESCOLARIDAD: Secundaria", " ", "CARRERA: Técnico", "Bachillerato", " ",
				"CAPACITACIÓN: Curso A Curso B",
			}, Pdf(1234));
		}

		[Fact]
		public void CreaPerfilPDF_SiUnaConsultaFalla_NoDaElArchivoPorGuardado()
		{
			// The file is already made when the first query finds no database.
			frmConsultaPerfil perfil = new frmConsultaPerfil(1234);
			// Renaming the database in the connection string makes the first query fail, since the
			// connection refuses to create a missing file.
			perfil.Cadena_Conexion = perfil.Cadena_Conexion.Replace("sincodb", "no_existe");

			Assert.False(perfil.CreaPerfilPDF(1234, "fallido.pdf"));
		}

		[Fact]
		public void SeccionesSinFilas_DejanSoloSusEtiquetas()
		{
			// Group 5000 has only a name in Perfil and no characteristic rows, so each section
			// gets no entries.
			new frmConsultaPerfil(5000).CreaPerfilHTML(5000);
			Dictionary<string, string> pagina = Pagina();

			// Fixed sub-labels are still written, each followed by a break, even with no values.
			Assert.Equal("CONOCIMIENTOS: <br>HABILIDADES: <br>ACTITUDES: <br>", pagina["Competencias espec&iacute;ficas:"]);
			Assert.Equal("", pagina["Responsabilidades:"]);
			Assert.Equal("EXPERIENCIA: <br>ESCOLARIDAD: <br>CARRERA: <br><br>CAPACITACI&Oacute;N: <br>", pagina["Requerimientos laborales:"]);
			// Skip(10) drops the lines before the specific competences heading, so only the empty
			// sections are compared.
			Assert.Equal(new[]
			{
				"Competencias específicas:", "CONOCIMIENTOS:", " ", "HABILIDADES:", " ", "ACTITUDES:",
				"Responsabilidades:", "Conocimientos:", "Manejo de maquinaria, herramientas y equipo:",
				"Habilidades gerenciales e intelectuales:", "Competencias sociales:", "Actitudes / hábitos / valores:",
				"Destrezas:", "Destrezas físicas:", "Riesgos laborales:", "Uso de equipo de protección:",
				"Requerimientos laborales:", "EXPERIENCIA:", "ESCOLARIDAD:", "CARRERA:", " ", "CAPACITACIÓN: ",
			}, Pdf(5000).Skip(10));
		}
	}
}
