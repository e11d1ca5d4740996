/*
 * Shows one occupational profile, picked by the integer key in iClaveGU, as a report in an
 * embedded browser, and exports it to PDF or to a Word-readable file. On Load, CreaPerfilHTML
 * calls the Obtener_ helpers with Salida 1, keeps the page in g_sHTML and writes it to a fixed
 * path under c:\wellavik_html, and then the browser navigates to that file. The PDF button runs
 * the same helpers with Salida 2 through CreaPerfilPDF and iTextSharp. The DOC button, which is
 * created hidden, rewrites g_sHTML and saves it as ASCII. Each helper opens its own OleDb
 * connection from Cadena_Conexion, which only the keyed constructors fill.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Data.OleDb;
using iTextSharp.text;
using iTextSharp.text.pdf;



namespace MitaTra
{
	/// <summary>
	/// Key, title and connection string are public fields, so a caller can set them before showing
	/// the form. The report helpers read these fields and never read the controls.
	/// </summary>
	public class frmConsultaPerfil : System.Windows.Forms.Form
	{

		/// <summary>
		/// Key of the profile. CreaPerfilHTML, both export buttons and the label read it, and the
		/// helpers append it to their SQL as an integer literal.
		/// </summary>
		public int iClaveGU;
		/// <summary>
		/// OLE DB connection string that each helper uses to open a new connection. Only the
		/// constructors that take a key fill it. With the parameterless constructor it stays null
		/// unless a caller assigns it before Load.
		/// </summary>
		public string Cadena_Conexion;

		/// <summary>
		/// Last page built by CreaPerfilHTML. It is null until Load has run. cmdDOC_Click rewrites
		/// it in place, so after a DOC export it no longer matches the file the browser shows.
		/// </summary>
		private String g_sHTML;
		/// <summary>
		/// Title shown only in the label; the report's own title comes from the database. Only the
		/// two-argument constructor sets it, so with the other constructors the label ends in an
		/// empty title.
		/// </summary>
		public String sNombreGU;


		/// <summary>
		/// Header image for the PDF, assigned at the start of each CreaPerfilPDF call.
		/// </summary>
		private string rutaImgs;
		/// <summary>
		/// Path picked in the PDF save dialog, with backslashes turned into forward slashes before
		/// it is used to write the file and then open it.
		/// </summary>
		private string ArchivoPDFSal;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.WebBrowser webBrowser1;
		private System.Windows.Forms.Button cmdSalir;
		private System.Windows.Forms.Button cmdDOC;
		private System.Windows.Forms.Label lblClaveNombre;
		private System.Windows.Forms.Button cmdPDF;
		/// <summary>
		/// Variable del diseñador requerida.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Designer constructor: it leaves iClaveGU at 0 and Cadena_Conexion unset, so the caller
		/// must assign both fields before the form loads.
		/// </summary>
		public frmConsultaPerfil()
		{
			//
			// Necesario para admitir el Diseñador de Windows Forms
			//
			InitializeComponent();
		}

		/// <summary>
		/// Copies the string returned by ConexionBD.Consulta_Str_Conexion into Cadena_Conexion. No
		/// connection is opened here.
		/// </summary>
		private void Obtener_Cadena_Conexion()
		{
			ConexionBD cConexion = new ConexionBD();
			Cadena_Conexion = cConexion.Consulta_Str_Conexion();
		}
		/// <summary>
		/// Sets the key and the connection string before InitializeComponent, so both are in place
		/// when Load fires. sNombreGU stays null, and the label shows an empty title.
		/// </summary>
		public frmConsultaPerfil(int iClave)
		{
			iClaveGU = iClave;
			Obtener_Cadena_Conexion(); 
			InitializeComponent();
		}
		/// <summary>
		/// Same as the one-key constructor, plus the title shown in the label.
		/// </summary>
		public frmConsultaPerfil(int iClave,string sNombre)
		{
			iClaveGU = iClave;
			sNombreGU = sNombre;
			Obtener_Cadena_Conexion();
			InitializeComponent();

		}
		private void cmdSalir_Click(object sender, System.EventArgs e)
		{
			this.Close();	
		}
		/// <summary>
		/// The page must be written before Navigate, because the browser loads the file from disk
		/// and not from g_sHTML. Every helper query runs here on the UI thread, before the form is
		/// first shown.
		/// </summary>
		private void frmConsultaPerfil_Load(object sender, EventArgs e)
		{
			CreaPerfilHTML(iClaveGU);

			webBrowser1.Navigate("c:\\wellavik_html\\reporte_perfil.html");
			// For example, key 125 with a null title gives "Clave: 125, Título: ", because
			// concatenating a null string adds nothing.
			lblClaveNombre.Text = "Clave: " + iClaveGU + ", Título: " + sNombreGU;
			
		}

		/// <summary>
		/// Builds the page as one string: a header image row, then a grey heading row and a
		/// justified body row for each section, all inside a centered table 600 pixels wide. Every
		/// value is read for the field iClaveGU, and Salida 1 makes the helpers mark line breaks
		/// with &lt;br&gt;. Helper results go into the markup exactly as returned. The page is
		/// stored in g_sHTML and then overwrites the file that Load navigates to. The
		/// c:\wellavik_html folder must already exist, or File.Create throws.
		/// </summary>
		public void CreaPerfilHTML(int IdClave)
		{   
			//Escribe el encabezado	
			String sHTML = "";
			// The DOCTYPE and the iso-8859-1 meta must stay in step with the encoding used when
			// the file is written below.
			sHTML = sHTML + @"<!DOCTYPE HTML PUBLIC ""-//W3C//DTD HTML 4.0 Transitional//EN"">";
			sHTML = sHTML + @"<html><head><title>Perfil Ocupacional</title>";
			sHTML = sHTML + @"<meta content=""text/html; charset=iso-8859-1"" http-equiv=""Content-Type"">";
			sHTML = sHTML + @"<meta name=""GENERATOR"" content=""MSHTML 8.00.6001.19258""></head>"; 
			sHTML = sHTML + @"<body bgcolor=""#ffffff"">";
			sHTML = sHTML + @"<p>";
			sHTML = sHTML + @"<table border=""0"" cellspacing=""0"" cellpadding=""4"" width=""600"" align=""center"">";
			sHTML = sHTML + @"  <tbody>";
			// The image is referenced by an absolute local path, so it appears only on a machine
			// that has that folder.
			sHTML = sHTML + @"  <tr><td><img src=""c:/wellavik_html/imagenes/encabezado.jpg"" width=600 height=95></td></tr> ";
			sHTML = sHTML + @"  <tr>";
			sHTML = sHTML + @"    <td bgcolor=""#d8d8d8""><font face=""Tahoma""><strong>Clave:</strong></font></td></tr>";
			sHTML = sHTML + @"  <tr>";
			sHTML = sHTML + @"    <td style='text-align:justify'><font face=""Tahoma"">"+ iClaveGU + "</font></td></tr>";
			sHTML = sHTML + @"  <tr>";
			sHTML = sHTML + @"    <td bgcolor=""#d8d8d8""><font face=Tahoma><strong>T&iacute;tulo:</strong></font></td></tr>";
			sHTML = sHTML + @"  <tr>";
			// Title and description are single-value reads. If several Perfil rows share the key,
			// the last one read wins; if none match, the cell is empty.
			sHTML = sHTML + @"    <td style='text-align:justify'><font face=""Tahoma"">" + Obtener_Titulo(iClaveGU) + "</font></td></tr>";
			sHTML = sHTML + @"  <tr>";
			sHTML = sHTML + @"    <td bgcolor=""#d8d8d8"">";
			sHTML = sHTML + @"      <p><font face=""Tahoma""><strong>Descripci&oacute;n:</strong></font></p></td></tr>";
			sHTML = sHTML + @"  <tr>";
			sHTML = sHTML + @"    <td style='text-align:justify'><font face=""Tahoma"">" + Obtener_Descripcion(iClaveGU) + "</font></td></tr>";
			sHTML = sHTML + @"  <tr>";
			sHTML = sHTML + @"    <td bgcolor=""#d8d8d8""><font ";
			sHTML = sHTML + @"  face=Tahoma><strong>Funciones:</strong></font></td></tr>";
			sHTML = sHTML + @"  <tr>";
			// From here the multi-line sections pass Salida 1. With 2, the same helpers return
			// Environment.NewLine breaks for the PDF instead.
			sHTML = sHTML + @"    <td style='text-align:justify'><font face=""Tahoma"">" + Obtener_Funciones(iClaveGU,1) + "</font></td></tr>";
			sHTML = sHTML + @"  <tr>";
			sHTML = sHTML + @"    <td bgcolor=""#d8d8d8""><font ";
			sHTML = sHTML + @"    face=Tahoma><strong>Ocupaciones:</strong></font></td></tr>";
			sHTML = sHTML + @"  <tr>";
			sHTML = sHTML + @"    <td style='text-align:justify'><font face=""Tahoma"">" + Obtener_Ocupaciones(iClaveGU,1) + "</font></td></tr>";
			sHTML = sHTML + @"  <tr>";
			sHTML = sHTML + @"    <td bgcolor=""#d8d8d8""><font ";
			sHTML = sHTML + @"face=Tahoma><strong>Visi&oacute;n:</strong></font></td></tr>";
			sHTML = sHTML + @"  <tr>";
			sHTML = sHTML + @"    <td style='text-align:justify'><font face=""Tahoma"">" + Obtener_Vision(iClaveGU) + "</font></td></tr>";
			sHTML = sHTML + @"  <tr>";
			sHTML = sHTML + @"    <td bgcolor=""#d8d8d8""><font face=""Tahoma""><strong>Competencias espec&iacute;ficas:</strong></font></td></tr>";
			sHTML = sHTML + @"  <tr>";
			sHTML = sHTML + @"    <td style='text-align:justify'><font face=""Tahoma"">" + Obtener_CompetenciasEsp(iClaveGU,1) + "</font></td></tr>";
			sHTML = sHTML + @"  <tr>";
			sHTML = sHTML + @"    <td bgcolor=""#d8d8d8""><font ";
			sHTML = sHTML + @"      face=Tahoma><strong>Responsabilidades:</strong></font></td></tr>";
			sHTML = sHTML + @"  <tr>";
			sHTML = sHTML + @"    <td style='text-align:justify'><font face=""Tahoma"">" + Obtener_Responsabilidades(iClaveGU,1) + "</font></td></tr>";
			sHTML = sHTML + @"  <tr>";
			sHTML = sHTML + @"    <td bgcolor=""#d8d8d8""><font ";
			sHTML = sHTML + @"      face=Tahoma><strong>Conocimientos:</strong></font></td></tr>";
			sHTML = sHTML + @"  <tr>";
			sHTML = sHTML + @"    <td style='text-align:justify'><font face=""Tahoma"">" + Obtener_AreasConocimiento(iClaveGU,1) + "</font></td></tr>";
			sHTML = sHTML + @"  <tr>";
			sHTML = sHTML + @"    <td bgcolor=""#d8d8d8""><font face=""Tahoma""><strong>Manejo de maquinaria, herramientas y equipo:</strong></font></td></tr>";
			sHTML = sHTML + @"  <tr>";
			sHTML = sHTML + @"    <td style='text-align:justify'><font face=""Tahoma"">" + Obtener_ManMaquinaria(iClaveGU,1) + "</font></td></tr>";
			sHTML = sHTML + @"  <tr>";
			sHTML = sHTML + @"    <td bgcolor=""#d8d8d8""><font face=""Tahoma""><strong>Habilidades gerenciales e intelectuales:</strong></font></td></tr>";
			sHTML = sHTML + @"  <tr>";
			sHTML = sHTML + @"    <td style='text-align:justify'><font face=""Tahoma"">" + Obtener_HabilidadesGerenciales(iClaveGU,1) + "</font></td></tr>";
			sHTML = sHTML + @"  <tr>";
			sHTML = sHTML + @"    <td bgcolor=""#d8d8d8""><font face=""Tahoma""><strong>Competencias sociales:</strong></font></td></tr>";
			sHTML = sHTML + @"  <tr>";
			sHTML = sHTML + @"    <td style='text-align:justify'><font face=""Tahoma"">" + Obtener_CompetenciasSociales(iClaveGU,1) + "</font></td></tr>";
			sHTML = sHTML + @"  <tr>";
			sHTML = sHTML + @"    <td bgcolor=""#d8d8d8""><font face=""Tahoma""><strong>Actitudes / h&aacute;bitos / valores:</strong></font></td></tr>";
			sHTML = sHTML + @"  <tr>";
			sHTML = sHTML + @"    <td style='text-align:justify'><font face=""Tahoma"">" + Obtener_Actitudes(iClaveGU,1) + "</font></td></tr>";
			sHTML = sHTML + @"  <tr>";
			sHTML = sHTML + @"    <td bgcolor=""#d8d8d8""><font ";
			sHTML = sHTML + @"  face=Tahoma><strong>Destrezas:</strong></font></td></tr>";
			sHTML = sHTML + @"  <tr>";
			sHTML = sHTML + @"    <td style='text-align:justify'><font face=""Tahoma"">" + Obtener_Destrezas(iClaveGU,1) + "</font></td></tr>";
			sHTML = sHTML + @"  <tr>";
			sHTML = sHTML + @"    <td bgcolor=""#d8d8d8""><font face=""Tahoma""><strong>Destrezas f&iacute;sicas:</strong></font></td></tr>";
			sHTML = sHTML + @"  <tr>";
			sHTML = sHTML + @"    <td style='text-align:justify'><font face=""Tahoma"">" + Obtener_DestrezasFisicas(iClaveGU,1) + "</font></td></tr>";
			sHTML = sHTML + @"  <tr>";
			sHTML = sHTML + @"    <td bgcolor=""#d8d8d8""><font face=""Tahoma""><strong>Riesgos laborales:</strong></font></td></tr>";
			sHTML = sHTML + @"  <tr>";
			sHTML = sHTML + @"    <td style='text-align:justify'><font face=""Tahoma"">" + Obtener_RiesgosLaborales(iClaveGU,1) + "</font></td></tr>";
			sHTML = sHTML + @"  <tr>";
			sHTML = sHTML + @"    <td bgcolor=""#d8d8d8""><font face=""Tahoma""><strong>Uso de equipo de protecci&oacute;n:</strong></font></td></tr>";
			sHTML = sHTML + @"  <tr>";
			sHTML = sHTML + @"    <td style='text-align:justify'><font face=""Tahoma"">" + Obtener_EquipoProt(iClaveGU,1) + "</font></td></tr>";
			sHTML = sHTML + @"  <tr>";
			sHTML = sHTML + @"    <td bgcolor=""#d8d8d8""><font face=""Tahoma""><strong>Requerimientos laborales:</strong></font></td></tr>";
			sHTML = sHTML + @"  <tr>";
			// One body cell stacks four helpers: experience, schooling and career each on their
			// own line, then a blank line, then training. With one experience row, "EXPERIENCIA:
			// X<br>" plus the joining <br> leaves an empty line before ESCOLARIDAD. With no row,
			// only the joining <br> remains, so there is no empty line.
			sHTML = sHTML + @"    <td style='text-align:justify'><font face=""Tahoma"">" + Obtener_Experiencia(iClaveGU,1) + "<br>" + Obtener_Escolaridad(iClaveGU,1) + "<br>" + Obtener_Carrera(iClaveGU,1) + "<br><br>" + Obtener_Capacitacion(iClaveGU,1) + "</font></td>";
			sHTML = sHTML + @"  </tr></tbody></table></p></body></html>";
			// Kept so cmdDOC_Click can save the page without querying the database again.
			g_sHTML = sHTML;

				// Reemplaza el archivo html anterior
					System.IO.FileStream ArchivoOriginal = System.IO.File.Create("c:\\wellavik_html\\reporte_perfil.html");      
					try	 
					{
						// The bytes are in iso-8859-1, the charset that the page's meta declares;
						// GetByteCount gives the same length as the array, so the whole string is
						// written.
						Encoding iso = Encoding.GetEncoding("iso-8859-1");
						ArchivoOriginal.Write(iso.GetBytes(sHTML), 0, iso.GetByteCount(sHTML));

					}
					finally
					{
						// Runs even if encoding or writing throws, so the file handle is always
						// released.
						ArchivoOriginal.Dispose();
					}





		}
		/// <summary>
		/// Empties the shared heading and body phrases and cells and removes every row from the
		/// table, so CreaPerfilPDF can refill them for the next section. It keeps no state of its
		/// own and works only on the objects passed in.
		/// </summary>
		public void LimpiaSeccion(Table tDat, Phrase fSecc, Phrase fBody, Cell cSecc, Cell cBody)
		{
			fSecc.Clear();
			cSecc.Clear();

			fBody.Clear();
			cBody.Clear();

			tDat.DeleteAllRows();


		}
		


		/// <summary>
		/// Builds the PDF one section at a time. Each section is a one-column table holding a grey
		/// heading cell and a white body cell. Every query uses Salida = 2 so line breaks come back
		/// as Environment.NewLine. Any exception is caught and written to the console, and false is
		/// returned, so the caller can tell a failure from a success.
		/// </summary>
		public bool CreaPerfilPDF(int IdClave, string ArchivoSal)
		{

			rutaImgs =  "c:/wellavik_html/imagenes/encabezadoPDF.jpg";
			try
			{
			
				// Sizes are in points: 14 bold for headings and 12 normal for body text.
				Font fontSecc = FontFactory.GetFont("Tahoma", 14, iTextSharp.text.Font.BOLD);
				Font fontBody = FontFactory.GetFont("Tahoma", 12, iTextSharp.text.Font.NORMAL); 
  
				Phrase fSecc = new Phrase();
				Phrase fBody = new Phrase();

				// The fonts are set once here. The same two phrases are then reused for every
				// section.
				fSecc.Font = fontSecc;
				fBody.Font = fontBody;
								
				// If the image is missing, this throws before the output file is created, so no
				// file is written and the method returns false.
				Image imagen = Image.GetInstance(rutaImgs);
				
				// A single column, so each section's heading cell sits above its body cell.
				Table tDat = new Table(1);
 
				// Configura tabla
				tDat.Width = 100; 
				// Padding 1 and spacing 0 keep the heading and body cells tight together.
				tDat.Cellpadding = 1;   
				tDat.Cellspacing = 0;
				tDat.SetAlignment("Center");
				// White borders blend into the page, so only the grey heading fill marks where a
				// section starts.
				tDat.BorderColor = BaseColor.White;
				
				// Configura celda de la seccion
				Cell cSecc = new Cell();
				// The grey border matches the fill, so the heading reads as one solid bar.
				cSecc.BackgroundColor = BaseColor.LightGray;
				cSecc.VerticalAlignment = Element.ALIGN_MIDDLE;
				cSecc.HorizontalAlignment = Element.ALIGN_LEFT;
 			    cSecc.BorderColor = BaseColor.LightGray;
				
				// Configura celda del cuerpo				
				Cell cBody = new Cell();
				cBody.BackgroundColor = BaseColor.White;
				cBody.VerticalAlignment = Element.ALIGN_TOP;
				// Justified, like the text-align:justify body cells of the HTML page.
				cBody.HorizontalAlignment = Element.ALIGN_JUSTIFIED;
				cBody.BorderColor = BaseColor.White;
								
				//Inicializa el documento
				Document Doc = new Document(PageSize.Letter, 50, 50, 40, 40);
				// FileMode.Create overwrites an existing file of the same name. Doc.Close flushes
				// the stream but does not end it, so it is closed after Doc.Close; if an exception
				// is thrown after this line, a partial file is left on disk.
				FileStream ArchivoPDF = new FileStream(ArchivoSal, FileMode.Create, FileAccess.Write);
				// Binds a writer to the document and the stream. It must come before Doc.Open for
				// any content to reach the file.
				PdfWriter.GetInstance(Doc, ArchivoPDF);      
				Doc.Open();
				// 512 points is the Letter width of 612 minus the 50-point left and right margins,
				// so the header spans exactly the text width. A height of 75 keeps the header
				// short.
				imagen.ScaleAbsoluteHeight(75);
				imagen.ScaleAbsoluteWidth(512);
				// The header goes in first, above the Clave section.
				Doc.Add(imagen);				
				
				// The shared objects are still empty here; the call keeps every section in the
				// same clear, fill, add pattern. Because one phrase pair, one cell pair and one
				// table carry every section, each section must finish with Doc.Add before the next
				// clear.
				LimpiaSeccion(tDat, fSecc, fBody, cSecc, cBody);
				fSecc.Add(new Chunk("Clave:"));
				cSecc.Add(fSecc);
				tDat.AddCell(cSecc);
				// The printed key is the argument. cmdPDF_Click passes iClaveGU, so it matches the
				// report on screen.
				fBody.Add(new Chunk(Convert.ToString(IdClave)));
				cBody.Add(fBody);
				tDat.AddCell(cBody);
				Doc.Add(tDat);
				
				LimpiaSeccion(tDat, fSecc, fBody, cSecc, cBody);
				fSecc.Add(new Chunk("Título:"));
				cSecc.Add(fSecc);
				tDat.AddCell(cSecc);
				fBody.Add(new Chunk(Obtener_Titulo(IdClave)));
				cBody.Add(fBody);
				tDat.AddCell(cBody);
				Doc.Add(tDat);

				LimpiaSeccion(tDat, fSecc, fBody, cSecc, cBody);
				fSecc.Add(new Chunk("Descripción:"));
				cSecc.Add(fSecc);
				tDat.AddCell(cSecc);
				fBody.Add(new Chunk(Obtener_Descripcion(IdClave)));
				cBody.Add(fBody);
				tDat.AddCell(cBody);
				Doc.Add(tDat);
				
				LimpiaSeccion(tDat, fSecc, fBody, cSecc, cBody);
				fSecc.Add(new Chunk("Funciones:"));
				cSecc.Add(fSecc);
				tDat.AddCell(cSecc);
				// Salida 2 returns Environment.NewLine breaks instead of <br> tags, which would
				// print as literal text inside a PDF chunk.
				fBody.Add(new Chunk(Obtener_Funciones(IdClave,2)));
				cBody.Add(fBody);
				tDat.AddCell(cBody);
				Doc.Add(tDat);
				
				LimpiaSeccion(tDat, fSecc, fBody, cSecc, cBody);
				fSecc.Add(new Chunk("Ocupaciones:"));
				cSecc.Add(fSecc);
				tDat.AddCell(cSecc);
				fBody.Add(new Chunk(Obtener_Ocupaciones(IdClave,2)));
				cBody.Add(fBody);
				tDat.AddCell(cBody);
				Doc.Add(tDat);

				LimpiaSeccion(tDat, fSecc, fBody, cSecc, cBody);
				fSecc.Add(new Chunk("Visión:"));
				cSecc.Add(fSecc);
				tDat.AddCell(cSecc);
				// Vision, like title and description, takes no Salida and returns the stored
				// column unchanged.
				fBody.Add(new Chunk(Obtener_Vision(IdClave)));
				cBody.Add(fBody);
				tDat.AddCell(cBody);
				Doc.Add(tDat);

				LimpiaSeccion(tDat, fSecc, fBody, cSecc, cBody);
				fSecc.Add(new Chunk("Competencias específicas:"));
				cSecc.Add(fSecc);
				tDat.AddCell(cSecc);
				fBody.Add(new Chunk(Obtener_CompetenciasEsp(IdClave,2)));
				cBody.Add(fBody);
				tDat.AddCell(cBody);
				Doc.Add(tDat);

				LimpiaSeccion(tDat, fSecc, fBody, cSecc, cBody);
				fSecc.Add(new Chunk("Responsabilidades:"));
				cSecc.Add(fSecc);
				tDat.AddCell(cSecc);
				fBody.Add(new Chunk(Obtener_Responsabilidades(IdClave,2)));
				cBody.Add(fBody);
				tDat.AddCell(cBody);
				Doc.Add(tDat);				

				LimpiaSeccion(tDat, fSecc, fBody, cSecc, cBody);
				fSecc.Add(new Chunk("Conocimientos:"));
				cSecc.Add(fSecc);
				tDat.AddCell(cSecc);
				fBody.Add(new Chunk(Obtener_AreasConocimiento(IdClave,2)));
				cBody.Add(fBody);
				tDat.AddCell(cBody);
				Doc.Add(tDat);					
				
				LimpiaSeccion(tDat, fSecc, fBody, cSecc, cBody);
				fSecc.Add(new Chunk("Manejo de maquinaria, herramientas y equipo:"));
				cSecc.Add(fSecc);
				tDat.AddCell(cSecc);
				fBody.Add(new Chunk(Obtener_ManMaquinaria(IdClave,2)));
				cBody.Add(fBody);
				tDat.AddCell(cBody);
				Doc.Add(tDat);					
				
				LimpiaSeccion(tDat, fSecc, fBody, cSecc, cBody);
				fSecc.Add(new Chunk("Habilidades gerenciales e intelectuales:"));
				cSecc.Add(fSecc);
				tDat.AddCell(cSecc);
				fBody.Add(new Chunk(Obtener_HabilidadesGerenciales(IdClave,2)));
				cBody.Add(fBody);
				tDat.AddCell(cBody);
				Doc.Add(tDat);					
				
				LimpiaSeccion(tDat, fSecc, fBody, cSecc, cBody);
				fSecc.Add(new Chunk("Competencias sociales:"));
				cSecc.Add(fSecc);
				tDat.AddCell(cSecc);
				fBody.Add(new Chunk(Obtener_CompetenciasSociales(IdClave,2)));
				cBody.Add(fBody);
				tDat.AddCell(cBody);
				Doc.Add(tDat);					
				
				LimpiaSeccion(tDat, fSecc, fBody, cSecc, cBody);
				fSecc.Add(new Chunk("Actitudes / hábitos / valores:"));
				cSecc.Add(fSecc);
				tDat.AddCell(cSecc);
				fBody.Add(new Chunk(Obtener_Actitudes(IdClave,2)));
				cBody.Add(fBody);
				tDat.AddCell(cBody);
				Doc.Add(tDat);					
				
				LimpiaSeccion(tDat, fSecc, fBody, cSecc, cBody);
				fSecc.Add(new Chunk("Destrezas:"));
				cSecc.Add(fSecc);
				tDat.AddCell(cSecc);
				fBody.Add(new Chunk(Obtener_Destrezas(IdClave,2)));
				cBody.Add(fBody);
				tDat.AddCell(cBody);
				Doc.Add(tDat);					
				
				LimpiaSeccion(tDat, fSecc, fBody, cSecc, cBody);
				fSecc.Add(new Chunk("Destrezas físicas:"));
				cSecc.Add(fSecc);
				tDat.AddCell(cSecc);
				fBody.Add(new Chunk(Obtener_DestrezasFisicas(IdClave,2)));
				cBody.Add(fBody);
				tDat.AddCell(cBody);
				Doc.Add(tDat);					
				
				LimpiaSeccion(tDat, fSecc, fBody, cSecc, cBody);
				fSecc.Add(new Chunk("Riesgos laborales:"));
				cSecc.Add(fSecc);
				tDat.AddCell(cSecc);
				fBody.Add(new Chunk(Obtener_RiesgosLaborales(IdClave,2)));
				cBody.Add(fBody);
				tDat.AddCell(cBody);
				Doc.Add(tDat);					
				
				LimpiaSeccion(tDat, fSecc, fBody, cSecc, cBody);
				fSecc.Add(new Chunk("Uso de equipo de protección:"));
				cSecc.Add(fSecc);
				tDat.AddCell(cSecc);
				fBody.Add(new Chunk(Obtener_EquipoProt(IdClave,2)));
				cBody.Add(fBody);
				tDat.AddCell(cBody);
				Doc.Add(tDat);					
				
				LimpiaSeccion(tDat, fSecc, fBody, cSecc, cBody);
				fSecc.Add(new Chunk("Requerimientos laborales:"));
				cSecc.Add(fSecc);
				tDat.AddCell(cSecc);
				// Joined with Environment.NewLine. Experience and schooling already end each row
				// with one NewLine, so with one row each, a blank line follows them. Training
				// comes last on a single line, because its plain form turns each \r\n into a
				// space.
				fBody.Add(new Chunk(Obtener_Experiencia(IdClave,2) + Environment.NewLine + Obtener_Escolaridad(IdClave,2) + Environment.NewLine + Obtener_Carrera(IdClave,2) + Environment.NewLine + Obtener_Capacitacion(IdClave,2)));
				cBody.Add(fBody);
				tDat.AddCell(cBody);
				Doc.Add(tDat);

				// Empties the shared objects after the last section; nothing is added after this.
				LimpiaSeccion(tDat, fSecc, fBody, cSecc, cBody);
				Doc.Close();	
				ArchivoPDF.Close();
				return true;

				}
			catch (Exception e)
			{
				// No message is shown here. The exception text goes to the console, and the caller
				// sees only false.
				Console.Write(e);
				return false;
			}
		}
		/// <summary>
		/// Pattern shared by every Obtener_ helper: open a new connection, build SQL with the key
		/// appended as an integer literal, run it with a 120-second timeout, read every row, then
		/// close the reader and the connection. Here each row overwrites the result, so the last
		/// row read wins. No row gives an empty string, and so does a NULL column, since
		/// DBNull.ToString returns an empty string.
		/// </summary>
		private string Obtener_Descripcion(int iClave)    
		{
			string myC;
			String ResulCampo;
			// Abre la conexion
			
			OleDbConnection MyConnection = new OleDbConnection(Cadena_Conexion);
    
			MyConnection.Open();
			myC = "select Descripcion" ;
			myC = myC + " from Perfil";
			// iClave is an int, so only its digits and a possible minus sign reach the SQL text.
			myC = myC + " where id_ClaveGU = " + iClave;

			OleDbCommand MyCommand = new OleDbCommand();
			MyCommand.CommandType = CommandType.Text;
			MyCommand.CommandText = myC;
			MyCommand.Connection = MyConnection;
			MyCommand.CommandTimeout = 120;

			OleDbDataReader myDataReader;
			myDataReader = MyCommand.ExecuteReader();
			
			ResulCampo ="";

			while (myDataReader.Read())
			{
				ResulCampo = myDataReader["Descripcion"].ToString();
			}		

		
			myDataReader.Close();
			MyConnection.Close();
			return ResulCampo;
		}
		/// <summary>
		/// Reads NombreGU for the key. The last-row-wins and empty-when-missing rules of
		/// Obtener_Descripcion apply.
		/// </summary>
		private string Obtener_Titulo(int iClave)    
		{
			string myC;
			String ResulCampo;
			// Abre la conexion
			
			OleDbConnection MyConnection = new OleDbConnection(Cadena_Conexion);
    
			MyConnection.Open();
			myC = "select NombreGU";
			myC = myC + " from Perfil";
			myC = myC + " where id_ClaveGU = " + iClave;

			OleDbCommand MyCommand = new OleDbCommand();
			MyCommand.CommandType = CommandType.Text;
			MyCommand.CommandText = myC;
			MyCommand.Connection = MyConnection;
			MyCommand.CommandTimeout = 120;

			OleDbDataReader myDataReader;
			myDataReader = MyCommand.ExecuteReader();
			
			ResulCampo ="";

			while (myDataReader.Read())
			{
				ResulCampo = myDataReader["NombreGU"].ToString();
			}		

		
			myDataReader.Close();
			MyConnection.Close();
			return ResulCampo;
		}
		/// <summary>
		/// Reads Vision with the same single-value rules. There is no line-break handling, so the
		/// HTML page shows stored line breaks as spaces.
		/// </summary>
		private string Obtener_Vision(int iClave)    
		{
			string myC;
			String ResulCampo;
			// Abre la conexion
			
			OleDbConnection MyConnection = new OleDbConnection(Cadena_Conexion);
    
			MyConnection.Open();
			myC = "select Vision";
			myC = myC + " from Perfil";
			myC = myC + " where id_ClaveGU = " + iClave;

			OleDbCommand MyCommand = new OleDbCommand();
			MyCommand.CommandType = CommandType.Text;
			MyCommand.CommandText = myC;
			MyCommand.Connection = MyConnection;
			MyCommand.CommandTimeout = 120;

			OleDbDataReader myDataReader;
			myDataReader = MyCommand.ExecuteReader();
			
			ResulCampo ="";

			while (myDataReader.Read())
			{
				ResulCampo = myDataReader["Vision"].ToString();
			}		

		
			myDataReader.Close();
			MyConnection.Close();
			return ResulCampo;
		}	

		/// <summary>
		/// Reads three columns into three labelled strings. Each row appends to its label without a
		/// separator, so two rows with Conocimientos "A" and "B" give "CONOCIMIENTOS: AB". The
		/// three parts are then joined: &lt;br&gt; between them for Salida 1, a blank line between
		/// them for any other value.
		/// </summary>
		private string Obtener_CompetenciasEsp(int iClave, int Salida)    
		{
			string myC;
			String ResulCampoc;
			String ResulCampoh;
			String ResulCampoa;
			// Abre la conexion
			
			OleDbConnection MyConnection = new OleDbConnection(Cadena_Conexion);
    
			MyConnection.Open();
			myC = "select Conocimientos, Habilidades, Actitudes";
			myC = myC + " from Perfil";
			myC = myC + " where id_ClaveGU = " + iClave;

			OleDbCommand MyCommand = new OleDbCommand();
			MyCommand.CommandType = CommandType.Text;
			MyCommand.CommandText = myC;
			MyCommand.Connection = MyConnection;
			MyCommand.CommandTimeout = 120;

			OleDbDataReader myDataReader;
			myDataReader = MyCommand.ExecuteReader();
			
			ResulCampoc ="CONOCIMIENTOS: ";
			ResulCampoh ="HABILIDADES: ";
			ResulCampoa ="ACTITUDES: ";

			while (myDataReader.Read())
			{
				ResulCampoc = ResulCampoc + myDataReader["Conocimientos"].ToString();
				ResulCampoh = ResulCampoh + myDataReader["Habilidades"].ToString();
				ResulCampoa = ResulCampoa + myDataReader["Actitudes"].ToString();
			}		

		
			myDataReader.Close();
			MyConnection.Close();
			// With no row, Salida 1 still returns the three labels: "CONOCIMIENTOS:
			// <br>HABILIDADES: <br>ACTITUDES: <br>".
			if(Salida == 1)
				return ResulCampoc + "<br>" + ResulCampoh + "<br>" + ResulCampoa + "<br>";
			else
				return ResulCampoc + Environment.NewLine + Environment.NewLine + ResulCampoh + Environment.NewLine + Environment.NewLine + ResulCampoa + Environment.NewLine;
		}
		
		/// <summary>
		/// Reads Carrera under the label CARRERA:. On every row it normalises line breaks across
		/// the whole text built so far.
		/// </summary>
		private string Obtener_Carrera(int iClave, int Salida)    
		{
			string myC;
			String ResulCampo;
			// Abre la conexion
			
			OleDbConnection MyConnection = new OleDbConnection(Cadena_Conexion);
    
			MyConnection.Open();
			myC = "select Carrera";
			myC = myC + " from Perfil";
			myC = myC + " where id_ClaveGU = " + iClave;

			OleDbCommand MyCommand = new OleDbCommand();
			MyCommand.CommandType = CommandType.Text;
			MyCommand.CommandText = myC;
			MyCommand.Connection = MyConnection;
			MyCommand.CommandTimeout = 120;

			OleDbDataReader myDataReader;
			myDataReader = MyCommand.ExecuteReader();
			
			ResulCampo ="CARRERA: ";

			while (myDataReader.Read())
			{
				// Turning every \n into \r\n turns a stored \r\n into \r\r\n, and the next two
				// replacements fold that back. For example, "a\r\nb" becomes "a\r\r\nb" and then
				// "a\r\nb". A stored "\r\r\n" first becomes "\r\r\r\n" and needs both passes to
				// end as "\r\n".
				ResulCampo = ResulCampo + myDataReader["Carrera"].ToString().Replace("\n", "\r\n");
				ResulCampo = ResulCampo.Replace("\r\r\n", "\r\n");
				ResulCampo = ResulCampo.Replace("\r\r\n", "\r\n");
				// For HTML the breaks become <br>. Any other Salida keeps the breaks and ends the
				// row with Environment.NewLine.
				if(Salida == 1)
					ResulCampo = ResulCampo.Replace("\r\n", "<br>");
				else
					ResulCampo = ResulCampo + Environment.NewLine;

			}					
		
			myDataReader.Close();
			MyConnection.Close();
			return ResulCampo;
		}
			
		/// <summary>
		/// Reads Capacitacion under a label written to suit each output.
		/// </summary>
		private string Obtener_Capacitacion(int iClave, int Salida)    
		{
			string myC;
			String ResulCampo;
			// Abre la conexion
			
			OleDbConnection MyConnection = new OleDbConnection(Cadena_Conexion);
    
			MyConnection.Open();
			myC = "select Capacitacion";
			myC = myC + " from Perfil";
			myC = myC + " where id_ClaveGU = " + iClave;

			OleDbCommand MyCommand = new OleDbCommand();
			MyCommand.CommandType = CommandType.Text;
			MyCommand.CommandText = myC;
			MyCommand.Connection = MyConnection;
			MyCommand.CommandTimeout = 120;

			OleDbDataReader myDataReader;
			myDataReader = MyCommand.ExecuteReader();
			// The HTML label uses the &Oacute; entity and the plain-text label uses the literal
			// letter; each matches how its output is read.
			if(Salida == 1)
				ResulCampo ="CAPACITACI&Oacute;N: ";
			else
				ResulCampo ="CAPACITACIÓN: ";

			while (myDataReader.Read())
			{
				
				
				// The HTML form turns \n into \r\n but adds no <br> for those breaks, so a row's
				// lines run together in the browser. Only the end of each row gets a <br>.
				if(Salida == 1)
				{
					ResulCampo = ResulCampo + myDataReader["Capacitacion"].ToString().Replace("\n", "\r\n");
					ResulCampo = ResulCampo + "<br>";					
				}
				else
				{
					// The plain form replaces each \r\n with a space, so a multi-line row becomes
					// one line. A \n with no \r before it is left as it is.
					ResulCampo = ResulCampo + myDataReader["Capacitacion"].ToString().Replace("\r\n", " ");
				}
			}					
		
			myDataReader.Close();
			MyConnection.Close();
			return ResulCampo;
		}
		
		/// <summary>
		/// Reads Funciones with the same line-break normalisation as Obtener_Carrera, but with no
		/// label. Both branches normalise; they differ only in how each row ends.
		/// </summary>
		private string Obtener_Funciones(int iClave, int Salida)    
		{
			string myC;
			String ResulCampo;
			// Abre la conexion
			
			OleDbConnection MyConnection = new OleDbConnection(Cadena_Conexion);
    
			MyConnection.Open();
			myC = "select Funciones";
			myC = myC + " from Perfil";
			myC = myC + " where id_ClaveGU = " + iClave;

			OleDbCommand MyCommand = new OleDbCommand();
			MyCommand.CommandType = CommandType.Text;
			MyCommand.CommandText = myC;
			MyCommand.Connection = MyConnection;
			MyCommand.CommandTimeout = 120;

			OleDbDataReader myDataReader;
			myDataReader = MyCommand.ExecuteReader();
			
			ResulCampo ="";

			while (myDataReader.Read())
			{
				
				if(Salida == 1)
				{
					ResulCampo = ResulCampo + myDataReader["Funciones"].ToString().Replace("\n", "\r\n");
					ResulCampo = ResulCampo.Replace("\r\r\n", "\r\n");
					ResulCampo = ResulCampo.Replace("\r\r\n", "\r\n");
					// This runs over the whole accumulated text. Earlier rows already converted
					// hold no \r\n any more, so they stay unchanged.
					ResulCampo = ResulCampo.Replace("\r\n", "<br>");
				}
				else
				{
					ResulCampo = ResulCampo + myDataReader["Funciones"].ToString().Replace("\n", "\r\n");
					ResulCampo = ResulCampo.Replace("\r\r\n", "\r\n");
					ResulCampo = ResulCampo.Replace("\r\r\n", "\r\n");
					ResulCampo = ResulCampo + Environment.NewLine;
				}
			}					
		
			myDataReader.Close();
			MyConnection.Close();
			return ResulCampo;
		}

		/// <summary>
		/// Reads Ocupaciones with the same steps as Obtener_Carrera, but no label. Returns an empty
		/// string when no row matches.
		/// </summary>
		private string Obtener_Ocupaciones(int iClave, int Salida)    
		{
			string myC;
			String ResulCampo;
			// Abre la conexion
			
			OleDbConnection MyConnection = new OleDbConnection(Cadena_Conexion);
    
			MyConnection.Open();
			myC = "select Ocupaciones";
			myC = myC + " from Perfil";
			myC = myC + " where id_ClaveGU = " + iClave;

			OleDbCommand MyCommand = new OleDbCommand();
			MyCommand.CommandType = CommandType.Text;
			MyCommand.CommandText = myC;
			MyCommand.Connection = MyConnection;
			MyCommand.CommandTimeout = 120;

			OleDbDataReader myDataReader;
			myDataReader = MyCommand.ExecuteReader();
			
			ResulCampo ="";

			while (myDataReader.Read())
			{
				ResulCampo = ResulCampo + myDataReader["Ocupaciones"].ToString().Replace("\n", "\r\n");
				ResulCampo = ResulCampo.Replace("\r\r\n", "\r\n");
				ResulCampo = ResulCampo.Replace("\r\r\n", "\r\n");
				if(Salida == 1)
					ResulCampo = ResulCampo.Replace("\r\n", "<br>");
				else
					ResulCampo = ResulCampo + Environment.NewLine;
		
			}					
		
			myDataReader.Close();
			MyConnection.Close();
			return ResulCampo;
		}
		
		/// <summary>
		/// Lists one kind of characteristic for the key: Perfil_Caracteristica rows with id_tipo 4
		/// are joined to Responsabilidad by ID_DETALLE and read in ID_DETALLE order. Each row
		/// becomes "general: detailed" and ends with &lt;br&gt; for Salida 1 or with a blank line
		/// otherwise. For example, rows ("A","x") and ("B","y") give "A: x&lt;br&gt;B:
		/// y&lt;br&gt;".
		/// </summary>
		private string Obtener_Responsabilidades(int iClave,int Salida)    
		{
			string myC, ResulCampo;
			// Abre la conexion
			
			OleDbConnection MyConnection = new OleDbConnection(Cadena_Conexion);
    
			MyConnection.Open();
			myC = "select c.Id_Responsabilidad as ID, c.Desc_General, c.Desc_Detallada" ;
			myC = myC + " from Perfil_Caracteristica a";
			// The left join keeps characteristic rows that have no matching detail. Their columns
			// are DBNull, which concatenate as empty, so such a row gives a bare ": " entry.
			myC = myC + " left join Responsabilidad c on a.ID_DETALLE=c.Id_Responsabilidad";
			myC = myC + " where id_tipo = 4 and id_Perfil_Caracteristica = " + iClave;
			myC = myC + " order by ID_DETALLE";

			OleDbCommand MyCommand = new OleDbCommand();
			MyCommand.CommandType = CommandType.Text;
			MyCommand.CommandText = myC;
			MyCommand.Connection = MyConnection;
			MyCommand.CommandTimeout = 120;

			OleDbDataReader myDataReader;
			myDataReader = MyCommand.ExecuteReader();
			
			ResulCampo ="";

			while (myDataReader.Read())
			{
				ResulCampo = ResulCampo + myDataReader["Desc_General"] + ": ";
				if(Salida == 1)
					ResulCampo = ResulCampo + myDataReader["Desc_Detallada"] + "<br>";
				else
					ResulCampo = ResulCampo + myDataReader["Desc_Detallada"]  + Environment.NewLine + Environment.NewLine;
			}					
		
			myDataReader.Close();
			MyConnection.Close();
			return ResulCampo;
		}	
		
		/// <summary>
		/// Same as Obtener_Responsabilidades, with id_tipo 5 and the Conocimiento table.
		/// </summary>
		private string Obtener_AreasConocimiento(int iClave,int Salida)    
		{
			string myC;
            String ResulCampo;
			// Abre la conexion
			
			OleDbConnection MyConnection = new OleDbConnection(Cadena_Conexion);
    
			MyConnection.Open();
			myC = "select c.id_Conocimiento as ID, c.Desc_General, c.Desc_Detallada" ;
			myC = myC + " from Perfil_Caracteristica a";
			myC = myC + " left join Conocimiento c on a.ID_DETALLE=c.id_Conocimiento";
			myC = myC + " where id_tipo = 5 and id_Perfil_Caracteristica = " + iClave;
			myC = myC + " order by ID_DETALLE";

			OleDbCommand MyCommand = new OleDbCommand();
			MyCommand.CommandType = CommandType.Text;
			MyCommand.CommandText = myC;
			MyCommand.Connection = MyConnection;
			MyCommand.CommandTimeout = 120;

			OleDbDataReader myDataReader;
			myDataReader = MyCommand.ExecuteReader();
			
			ResulCampo ="";

			while (myDataReader.Read())
			{
				ResulCampo = ResulCampo + myDataReader["Desc_General"] + ": ";
				if(Salida == 1)
					ResulCampo = ResulCampo + myDataReader["Desc_Detallada"] + "<br>";
				else
					ResulCampo = ResulCampo + myDataReader["Desc_Detallada"]  + Environment.NewLine + Environment.NewLine;
			}					
		
			myDataReader.Close();
			MyConnection.Close();
			return ResulCampo;
		}
		/// <summary>
		/// Same as Obtener_Responsabilidades, with id_tipo 6 and the Maquinaria table.
		/// </summary>
		private string Obtener_ManMaquinaria(int iClave,int Salida)    
		{
			string myC;
			String ResulCampo;
			// Abre la conexion
			
			OleDbConnection MyConnection = new OleDbConnection(Cadena_Conexion);
    
			MyConnection.Open();
			myC = "select c.Id_Maquinaria as ID, c.Desc_General, c.Desc_Detallada" ;
			myC = myC + " from Perfil_Caracteristica a";
			myC = myC + " left join Maquinaria c on a.ID_DETALLE=c.Id_Maquinaria";
			myC = myC + " where id_tipo = 6 and id_Perfil_Caracteristica = " + iClave;
			myC = myC + " order by ID_DETALLE";

			OleDbCommand MyCommand = new OleDbCommand();
			MyCommand.CommandType = CommandType.Text;
			MyCommand.CommandText = myC;
			MyCommand.Connection = MyConnection;
			MyCommand.CommandTimeout = 120;

			OleDbDataReader myDataReader;
			myDataReader = MyCommand.ExecuteReader();
			
			ResulCampo ="";

			while (myDataReader.Read())
			{
				ResulCampo = ResulCampo + myDataReader["Desc_General"] + ": ";
				if(Salida == 1)
					ResulCampo = ResulCampo + myDataReader["Desc_Detallada"] + "<br>";
				else
					ResulCampo = ResulCampo + myDataReader["Desc_Detallada"]  + Environment.NewLine + Environment.NewLine;
			}					
		
			myDataReader.Close();
			MyConnection.Close();
			return ResulCampo;
		}	
		
		/// <summary>
		/// Same as Obtener_Responsabilidades, with id_tipo 7 and the Habilidad_Gerencial table.
		/// </summary>
		private string Obtener_HabilidadesGerenciales(int iClave,int Salida)    
		{
			string myC;
			String ResulCampo;
			// Abre la conexion
			
			OleDbConnection MyConnection = new OleDbConnection(Cadena_Conexion);
    
			MyConnection.Open();
			myC = "select c.Id_Habilidad_Gerencial as ID, c.Desc_General, c.Desc_Detallada" ;
			myC = myC + " from Perfil_Caracteristica a";
			myC = myC + " left join Habilidad_Gerencial c on a.ID_DETALLE=c.Id_Habilidad_Gerencial";
			myC = myC + " where id_tipo = 7 and id_Perfil_Caracteristica = " + iClave;
			myC = myC + " order by ID_DETALLE";

			OleDbCommand MyCommand = new OleDbCommand();
			MyCommand.CommandType = CommandType.Text;
			MyCommand.CommandText = myC;
			MyCommand.Connection = MyConnection;
			MyCommand.CommandTimeout = 120;

			OleDbDataReader myDataReader;
			myDataReader = MyCommand.ExecuteReader();
			
			ResulCampo ="";

			while (myDataReader.Read())
			{
				ResulCampo = ResulCampo + myDataReader["Desc_General"] + ": ";
				if(Salida == 1)
					ResulCampo = ResulCampo + myDataReader["Desc_Detallada"] + "<br>";
				else
					ResulCampo = ResulCampo + myDataReader["Desc_Detallada"]  + Environment.NewLine + Environment.NewLine;
			}					
		
			myDataReader.Close();
			MyConnection.Close();
			return ResulCampo;
		}	
		
		/// <summary>
		/// Same as Obtener_Responsabilidades, with id_tipo 8 and the Competencia_Social table.
		/// </summary>
		private string Obtener_CompetenciasSociales(int iClave,int Salida)    
		{
			string myC;
			String ResulCampo;
			// Abre la conexion
			
			OleDbConnection MyConnection = new OleDbConnection(Cadena_Conexion);
    
			MyConnection.Open();
			myC = "select c.Id_Competencia_Social as ID, c.Desc_General, c.Desc_Detallada" ;
			myC = myC + " from Perfil_Caracteristica a";
			myC = myC + " left join Competencia_Social c on a.ID_DETALLE=c.Id_Competencia_Social";
			myC = myC + " where id_tipo = 8 and id_Perfil_Caracteristica = " + iClave;
			myC = myC + " order by ID_DETALLE";

			OleDbCommand MyCommand = new OleDbCommand();
			MyCommand.CommandType = CommandType.Text;
			MyCommand.CommandText = myC;
			MyCommand.Connection = MyConnection;
			MyCommand.CommandTimeout = 120;

			OleDbDataReader myDataReader;
			myDataReader = MyCommand.ExecuteReader();
			
			ResulCampo ="";

			while (myDataReader.Read())
			{
				ResulCampo = ResulCampo + myDataReader["Desc_General"] + ": ";
				if(Salida == 1)
					ResulCampo = ResulCampo + myDataReader["Desc_Detallada"] + "<br>";
				else
					ResulCampo = ResulCampo + myDataReader["Desc_Detallada"]  + Environment.NewLine + Environment.NewLine;
			}					
		
			myDataReader.Close();
			MyConnection.Close();
			return ResulCampo;
		}	
		
		/// <summary>
		/// Gives the same output as Obtener_Responsabilidades, with id_tipo 9 and the
		/// Actitud_Habito_Valor table. Here both descriptions are added before the row ending is
		/// chosen.
		/// </summary>
		private string Obtener_Actitudes(int iClave,int Salida)    
		{
			string myC;
			String ResulCampo;
			// Abre la conexion
			
			OleDbConnection MyConnection = new OleDbConnection(Cadena_Conexion);
    
			MyConnection.Open();
			myC = "select c.Id_Act_Hab_Val as ID, c.Desc_General, c.Desc_Detallada" ;
			myC = myC + " from Perfil_Caracteristica a";
			myC = myC + " left join Actitud_Habito_Valor c on a.ID_DETALLE=c.Id_Act_Hab_Val";
			myC = myC + " where id_tipo = 9 and id_Perfil_Caracteristica = " + iClave;
			myC = myC + " order by ID_DETALLE";

			OleDbCommand MyCommand = new OleDbCommand();
			MyCommand.CommandType = CommandType.Text;
			MyCommand.CommandText = myC;
			MyCommand.Connection = MyConnection;
			MyCommand.CommandTimeout = 120;

			OleDbDataReader myDataReader;
			myDataReader = MyCommand.ExecuteReader();
			
			ResulCampo ="";

			while (myDataReader.Read())
			{
				ResulCampo = ResulCampo + myDataReader["Desc_General"] + ": "  + myDataReader["Desc_Detallada"] ;
				if(Salida == 1)
					ResulCampo = ResulCampo + "<br>";
				else
					ResulCampo = ResulCampo + Environment.NewLine + Environment.NewLine;
			}					
		
			myDataReader.Close();
			MyConnection.Close();
			return ResulCampo;
		}	
		
		/// <summary>
		/// Same as Obtener_Actitudes, with id_tipo 10 and the Destreza table.
		/// </summary>
		private string Obtener_Destrezas(int iClave,int Salida)    
		{
			string myC;
			String ResulCampo;
			// Abre la conexion
			
			OleDbConnection MyConnection = new OleDbConnection(Cadena_Conexion);
    
			MyConnection.Open();
			myC = "select c.Id_Destreza as ID, c.Desc_General, c.Desc_Detallada" ;
			myC = myC + " from Perfil_Caracteristica a";
			myC = myC + " left join Destreza c on a.ID_DETALLE=c.Id_Destreza";
			myC = myC + " where id_tipo = 10 and id_Perfil_Caracteristica = " + iClave;
			myC = myC + " order by ID_DETALLE";

			OleDbCommand MyCommand = new OleDbCommand();
			MyCommand.CommandType = CommandType.Text;
			MyCommand.CommandText = myC;
			MyCommand.Connection = MyConnection;
			MyCommand.CommandTimeout = 120;

			OleDbDataReader myDataReader;
			myDataReader = MyCommand.ExecuteReader();
			
			ResulCampo ="";

			while (myDataReader.Read())
			{
				ResulCampo = ResulCampo + myDataReader["Desc_General"] + ": "  + myDataReader["Desc_Detallada"] ;
				if(Salida == 1)
					ResulCampo = ResulCampo + "<br>";
				else
					ResulCampo = ResulCampo + Environment.NewLine + Environment.NewLine;
			}					
		
			myDataReader.Close();
			MyConnection.Close();
			return ResulCampo;
		}	

		/// <summary>
		/// Same as Obtener_Actitudes, with id_tipo 11 and the Destreza_Fisica table.
		/// </summary>
		private string Obtener_DestrezasFisicas(int iClave,int Salida)    
		{
			string myC;
			String ResulCampo;
			// Abre la conexion
			
			OleDbConnection MyConnection = new OleDbConnection(Cadena_Conexion);
    
			MyConnection.Open();
			myC = "select c.Id_Destreza_Fisica as ID, c.Desc_General, c.Desc_Detallada" ;
			myC = myC + " from Perfil_Caracteristica a";
			myC = myC + " left join Destreza_Fisica c on a.ID_DETALLE=c.Id_Destreza_Fisica";
			myC = myC + " where id_tipo = 11 and id_Perfil_Caracteristica = " + iClave;
			myC = myC + " order by ID_DETALLE";

			OleDbCommand MyCommand = new OleDbCommand();
			MyCommand.CommandType = CommandType.Text;
			MyCommand.CommandText = myC;
			MyCommand.Connection = MyConnection;
			MyCommand.CommandTimeout = 120;

			OleDbDataReader myDataReader;
			myDataReader = MyCommand.ExecuteReader();
			
			ResulCampo ="";

			while (myDataReader.Read())
			{
				ResulCampo = ResulCampo + myDataReader["Desc_General"] + ": "  + myDataReader["Desc_Detallada"] ;
				if(Salida == 1)
					ResulCampo = ResulCampo + "<br>";
				else
					ResulCampo = ResulCampo + Environment.NewLine + Environment.NewLine;
			}					
		
			myDataReader.Close();
			MyConnection.Close();
			return ResulCampo;
		}
		/// <summary>
		/// Same pattern, with id_tipo 12 and the Riesgo table, plus a filter on Status.
		/// </summary>
		private string Obtener_RiesgosLaborales(int iClave,int Salida)    
		{
			string myC;
			String ResulCampo;
			// Abre la conexion
			
			OleDbConnection MyConnection = new OleDbConnection(Cadena_Conexion);
    
			MyConnection.Open();

			myC = "select c.Id_Riesgo as ID, c.Desc_General, c.Desc_Detallada";
			myC = myC + " from Perfil_Caracteristica a";
			myC = myC + " left join Riesgo c on a.ID_DETALLE=c.Id_Riesgo";
			myC = myC + " where id_tipo = 12 and id_Perfil_Caracteristica = " + iClave;
			// Because the Status test sits in WHERE, it also drops characteristic rows with no
			// matching Riesgo, since their Status is NULL. Here the left join yields no rows that
			// an inner join would not.
			myC = myC + " and c.Status = 'A' order by ID_DETALLE";

			OleDbCommand MyCommand = new OleDbCommand();
			MyCommand.CommandType = CommandType.Text;
			MyCommand.CommandText = myC;
			MyCommand.Connection = MyConnection;
			MyCommand.CommandTimeout = 120;

			OleDbDataReader myDataReader;
			myDataReader = MyCommand.ExecuteReader();
			
			ResulCampo ="";

			while (myDataReader.Read())
			{
				ResulCampo = ResulCampo + myDataReader["Desc_General"] + ": "  + myDataReader["Desc_Detallada"] ;
				if(Salida == 1)
					ResulCampo = ResulCampo + "<br>";
				else
					ResulCampo = ResulCampo + Environment.NewLine + Environment.NewLine;
			}					
		
			myDataReader.Close();
			MyConnection.Close();
			return ResulCampo;
		}	
		
		/// <summary>
		/// Same as Obtener_Actitudes, with id_tipo 13 and the Equipo_Proteccion table.
		/// </summary>
		private string Obtener_EquipoProt(int iClave,int Salida)    
		{
			string myC;
			String ResulCampo;
			// Abre la conexion
			
			OleDbConnection MyConnection = new OleDbConnection(Cadena_Conexion);
    
			MyConnection.Open();
			myC = "select c.Id_Equipo_Proteccion as ID, c.Desc_General, c.Desc_Detallada" ;
			myC = myC + " from Perfil_Caracteristica a";
			myC = myC + " left join Equipo_Proteccion c on a.ID_DETALLE=c.Id_Equipo_Proteccion";
			myC = myC + " where id_tipo = 13 and id_Perfil_Caracteristica = " + iClave;
			myC = myC + " order by ID_DETALLE";

			OleDbCommand MyCommand = new OleDbCommand();
			MyCommand.CommandType = CommandType.Text;
			MyCommand.CommandText = myC;
			MyCommand.Connection = MyConnection;
			MyCommand.CommandTimeout = 120;

			OleDbDataReader myDataReader;
			myDataReader = MyCommand.ExecuteReader();
			
			ResulCampo ="";

			while (myDataReader.Read())
			{
				ResulCampo = ResulCampo + myDataReader["Desc_General"] + ": "  + myDataReader["Desc_Detallada"] ;
				if(Salida == 1)
					ResulCampo = ResulCampo + "<br>";
				else
					ResulCampo = ResulCampo + Environment.NewLine + Environment.NewLine;
			}					
		
			myDataReader.Close();
			MyConnection.Close();
			return ResulCampo;
		}	

		/// <summary>
		/// Lists only Desc_General of the id_tipo 14 rows from Escolaridad, after a single
		/// ESCOLARIDAD: label. Each row ends with &lt;br&gt; or one Environment.NewLine, so rows
		/// "X" and "Y" give "ESCOLARIDAD: X&lt;br&gt;Y&lt;br&gt;", with no label before the second.
		/// With no rows, the label stands alone.
		/// </summary>
		private string Obtener_Escolaridad(int iClave,int Salida)    
		{
			string myC;
			String ResulCampo;
			// Abre la conexion
			
			OleDbConnection MyConnection = new OleDbConnection(Cadena_Conexion);
    
			MyConnection.Open();
			myC = "select c.Id_Escolaridad as ID, c.Desc_General, c.Desc_Detallada" ;
			myC = myC + " from Perfil_Caracteristica a";
			myC = myC + " left join Escolaridad c on a.ID_DETALLE=c.Id_Escolaridad";
			myC = myC + " where id_tipo = 14 and id_Perfil_Caracteristica = " + iClave;
			myC = myC + " order by ID_DETALLE";

			OleDbCommand MyCommand = new OleDbCommand();
			MyCommand.CommandType = CommandType.Text;
			MyCommand.CommandText = myC;
			MyCommand.Connection = MyConnection;
			MyCommand.CommandTimeout = 120;

			OleDbDataReader myDataReader;
			myDataReader = MyCommand.ExecuteReader();
			
			ResulCampo = "ESCOLARIDAD: ";

			while (myDataReader.Read())
			{
				ResulCampo = ResulCampo + myDataReader["Desc_General"];
				if(Salida == 1)
					ResulCampo = ResulCampo + "<br>";
				else
					ResulCampo = ResulCampo + Environment.NewLine;
			}					
		
			myDataReader.Close();
			MyConnection.Close();
			return ResulCampo;
		}	
		
		/// <summary>
		/// Same as Obtener_Escolaridad, with id_tipo 15, the Experiencia table and the EXPERIENCIA:
		/// label.
		/// </summary>
		private string Obtener_Experiencia(int iClave,int Salida)    
		{
			string myC;
			String ResulCampo;
			// Abre la conexion
			
			OleDbConnection MyConnection = new OleDbConnection(Cadena_Conexion);
    
			MyConnection.Open();
			myC = "select c.Id_Experiencia as ID, c.Desc_General, c.Desc_Detallada" ;
			myC = myC + " from Perfil_Caracteristica a";
			myC = myC + " left join Experiencia c on a.ID_DETALLE=c.Id_Experiencia";
			myC = myC + " where id_tipo = 15 and id_Perfil_Caracteristica = " + iClave;
			myC = myC + " order by ID_DETALLE";

			OleDbCommand MyCommand = new OleDbCommand();
			MyCommand.CommandType = CommandType.Text;
			MyCommand.CommandText = myC;
			MyCommand.Connection = MyConnection;
			MyCommand.CommandTimeout = 120;

			OleDbDataReader myDataReader;
			myDataReader = MyCommand.ExecuteReader();
			
			ResulCampo = "EXPERIENCIA: ";

			while (myDataReader.Read())
			{
				ResulCampo = ResulCampo + myDataReader["Desc_General"];
				if(Salida == 1)
					ResulCampo = ResulCampo + "<br>";
				else
					ResulCampo = ResulCampo + Environment.NewLine;
			}					
		
			myDataReader.Close();
			MyConnection.Close();
			return ResulCampo;
		}
		
		/// <summary>
		/// Lists the id_tipo 22 rows from Division as "general detailed&lt;br&gt;". It uses a space
		/// instead of a colon and always ends rows with &lt;br&gt;, since it takes no Salida.
		/// </summary>
		private string Obtener_Division(int iClave)    
		{
			string myC;
			String ResulCampo;
			// Abre la conexion
			
			OleDbConnection MyConnection = new OleDbConnection(Cadena_Conexion);
    
			MyConnection.Open();
			myC = "select c.Id_Division as ID, c.Desc_General, c.Desc_Detallada" ;
			myC = myC + " from Perfil_Caracteristica a";
			myC = myC + " left join Division c on a.ID_DETALLE=c.Id_Division";
			myC = myC + " where id_tipo = 22 and id_Perfil_Caracteristica = " + iClave;
			myC = myC + " order by ID_DETALLE";

			OleDbCommand MyCommand = new OleDbCommand();
			MyCommand.CommandType = CommandType.Text;
			MyCommand.CommandText = myC;
			MyCommand.Connection = MyConnection;
			MyCommand.CommandTimeout = 120;

			OleDbDataReader myDataReader;
			myDataReader = MyCommand.ExecuteReader();
			
			ResulCampo ="";

			while (myDataReader.Read())
			{
				ResulCampo = ResulCampo + myDataReader["Desc_General"] + " " + myDataReader["Desc_Detallada"] + "<br>";
			}					
		
			myDataReader.Close();
			MyConnection.Close();
			return ResulCampo;
		}

		/// <summary>
		/// Same as Obtener_Division, with id_tipo 23 and the Grupo table.
		/// </summary>
		private string Obtener_Grupo(int iClave)    
		{
			string myC;
			String ResulCampo;
			// Abre la conexion
			
			OleDbConnection MyConnection = new OleDbConnection(Cadena_Conexion);
    
			MyConnection.Open();
			myC = "select c.Id_Grupo as ID, c.Desc_General, c.Desc_Detallada" ;
			myC = myC + " from Perfil_Caracteristica a";
			myC = myC + " left join Grupo c on a.ID_DETALLE=c.Id_Grupo";
			myC = myC + " where id_tipo = 23 and id_Perfil_Caracteristica = " + iClave;
			myC = myC + " order by ID_DETALLE";

			OleDbCommand MyCommand = new OleDbCommand();
			MyCommand.CommandType = CommandType.Text;
			MyCommand.CommandText = myC;
			MyCommand.Connection = MyConnection;
			MyCommand.CommandTimeout = 120;

			OleDbDataReader myDataReader;
			myDataReader = MyCommand.ExecuteReader();
			
			ResulCampo ="";

			while (myDataReader.Read())
			{
				ResulCampo = ResulCampo + myDataReader["Desc_General"] + " " + myDataReader["Desc_Detallada"] + "<br>";
			}					
		
			myDataReader.Close();
			MyConnection.Close();
			return ResulCampo;
		}
		/// <summary>
		/// Same as Obtener_Division, with id_tipo 24 and the SubGrupo table.
		/// </summary>
		private string Obtener_Subgrupo(int iClave)    
		{
			string myC;
			String ResulCampo;
			// Abre la conexion
			
			OleDbConnection MyConnection = new OleDbConnection(Cadena_Conexion);
    
			MyConnection.Open();
			myC = "select c.Id_SubGrupo as ID, c.Desc_General, c.Desc_Detallada" ;
			myC = myC + " from Perfil_Caracteristica a";
			myC = myC + " left join SubGrupo c on a.ID_DETALLE=c.Id_SubGrupo";
			myC = myC + " where id_tipo = 24 and id_Perfil_Caracteristica = " + iClave;
			myC = myC + " order by ID_DETALLE";

			OleDbCommand MyCommand = new OleDbCommand();
			MyCommand.CommandType = CommandType.Text;
			MyCommand.CommandText = myC;
			MyCommand.Connection = MyConnection;
			MyCommand.CommandTimeout = 120;

			OleDbDataReader myDataReader;
			myDataReader = MyCommand.ExecuteReader();
			
			ResulCampo ="";

			while (myDataReader.Read())
			{
				ResulCampo = ResulCampo + myDataReader["Desc_General"] + " " + myDataReader["Desc_Detallada"] + "<br>";
			}					
		
			myDataReader.Close();
			MyConnection.Close();
			return ResulCampo;
		}
		/// <summary>
		/// Same as Obtener_Division, with id_tipo 20 and the SOC table.
		/// </summary>
		private string Obtener_SOC(int iClave)    
		{
			string myC;
			String ResulCampo;
			// Abre la conexion
			
			OleDbConnection MyConnection = new OleDbConnection(Cadena_Conexion);
    
			MyConnection.Open();
			myC = "select c.Id_SOC as ID, c.Desc_General, c.Desc_Detallada" ;
			myC = myC + " from Perfil_Caracteristica a";
			myC = myC + " left join SOC c on a.ID_DETALLE=c.Id_SOC";
			myC = myC + " where id_tipo = 20 and id_Perfil_Caracteristica = " + iClave;
			myC = myC + " order by ID_DETALLE";

			OleDbCommand MyCommand = new OleDbCommand();
			MyCommand.CommandType = CommandType.Text;
			MyCommand.CommandText = myC;
			MyCommand.Connection = MyConnection;
			MyCommand.CommandTimeout = 120;

			OleDbDataReader myDataReader;
			myDataReader = MyCommand.ExecuteReader();
			
			ResulCampo ="";

			while (myDataReader.Read())
			{
				ResulCampo = ResulCampo + myDataReader["Desc_General"] + " " + myDataReader["Desc_Detallada"] + "<br>";
			}					
		
			myDataReader.Close();
			MyConnection.Close();
			return ResulCampo;
		}
		/// <summary>
		/// Same as Obtener_Division, with id_tipo 21 and the NOC table.
		/// </summary>
		private string Obtener_NOC(int iClave)    
		{
			string myC;
			String ResulCampo;
			// Abre la conexion
			
			OleDbConnection MyConnection = new OleDbConnection(Cadena_Conexion);
    
			MyConnection.Open();
			myC = "select c.Id_NOC as ID, c.Desc_General, c.Desc_Detallada" ;
			myC = myC + " from Perfil_Caracteristica a";
			myC = myC + " left join NOC c on a.ID_DETALLE=c.Id_NOC";
			myC = myC + " where id_tipo = 21 and id_Perfil_Caracteristica = " + iClave;
			myC = myC + " order by ID_DETALLE";

			OleDbCommand MyCommand = new OleDbCommand();
			MyCommand.CommandType = CommandType.Text;
			MyCommand.CommandText = myC;
			MyCommand.Connection = MyConnection;
			MyCommand.CommandTimeout = 120;

			OleDbDataReader myDataReader;
			myDataReader = MyCommand.ExecuteReader();
			
			ResulCampo ="";

			while (myDataReader.Read())
			{
				ResulCampo = ResulCampo + myDataReader["Desc_General"] + " " + myDataReader["Desc_Detallada"] + "<br>";
			}					
		
			myDataReader.Close();
			MyConnection.Close();
			return ResulCampo;
		}

				
		/// <summary>
		/// Saves the page from g_sHTML as a .doc file that holds HTML. Accented vowels, ñ and ü
		/// become entities first, because Encoding.ASCII turns every other non-ASCII character into
		/// '?'. The replacements change g_sHTML itself, so a second click finds nothing left to
		/// replace and writes the same text. g_sHTML must already be set, which Load does.
		/// </summary>
		private void cmdDOC_Click(object sender, System.EventArgs e)
		{
			System.IO.Stream sDoc;
			SaveFileDialog SaveFileDialog1 = new SaveFileDialog();  

			g_sHTML = g_sHTML.Replace("á", "&aacute;");
			g_sHTML = g_sHTML.Replace("é", "&eacute;");
			g_sHTML = g_sHTML.Replace("í", "&iacute;");
			g_sHTML = g_sHTML.Replace("ó", "&oacute;");
			g_sHTML = g_sHTML.Replace("ú", "&uacute;");
			g_sHTML = g_sHTML.Replace("Á", "&Aacute;");
			g_sHTML = g_sHTML.Replace("É", "&Eacute;");
			g_sHTML = g_sHTML.Replace("Í", "&Iacute;");
			g_sHTML = g_sHTML.Replace("Ó", "&Oacute;");
			g_sHTML = g_sHTML.Replace("Ú", "&Uacute;");
			g_sHTML = g_sHTML.Replace("ñ", "&ntilde;");
			g_sHTML = g_sHTML.Replace("Ñ", "&Ntilde;");
			g_sHTML = g_sHTML.Replace("Ü", "&Uuml;");
			g_sHTML = g_sHTML.Replace("ü", "&uuml;");

			// A bullet dot followed by non-breaking or ordinary spaces becomes "-". Longer runs go
			// first: for "·   x" with three spaces, the three-space pattern gives "-x", whereas
			// applying "· " first would leave "-  x". A "·" with no space after it matches nothing
			// and is written as '?'.
			g_sHTML = g_sHTML.Replace("·\u00A0\u00A0\u00A0\u00A0\u00A0 \u00A0", "-");
			g_sHTML = g_sHTML.Replace("·       ", "-");
			g_sHTML = g_sHTML.Replace("·\u00A0\u00A0\u00A0\u00A0\u00A0 ", "-");
			g_sHTML = g_sHTML.Replace("·      ", "-");
			g_sHTML = g_sHTML.Replace("·\u00A0\u00A0\u00A0\u00A0\u00A0", "-");
			g_sHTML = g_sHTML.Replace("·     ", "-");
			g_sHTML = g_sHTML.Replace("·\u00A0\u00A0\u00A0\u00A0", "-");
			g_sHTML = g_sHTML.Replace("·    ", "-");
			g_sHTML = g_sHTML.Replace("·\u00A0\u00A0\u00A0", "-");
			g_sHTML = g_sHTML.Replace("·   ", "-");
			g_sHTML = g_sHTML.Replace("·\u00A0\u00A0", "-");
			g_sHTML = g_sHTML.Replace("·  ", "-");
			g_sHTML = g_sHTML.Replace("·\u00A0", "-");
			g_sHTML = g_sHTML.Replace("· ", "-");

			// Every <br> from the helpers becomes a <p> tag in the saved text.
			g_sHTML = g_sHTML.Replace("<br>", "<p>");
			
			
			
			SaveFileDialog1.Filter = "doc files (*.doc)|*.doc";
			SaveFileDialog1.OverwritePrompt = true;
			SaveFileDialog1.RestoreDirectory = true;
			
			// For key 125 the suggested name is perfil_ocupacional_125.doc. OverwritePrompt asks
			// before an existing file is replaced.
			SaveFileDialog1.FileName = "perfil_ocupacional_" + iClaveGU + ".doc";
			if (SaveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				sDoc = SaveFileDialog1.OpenFile();         
				if(sDoc != null)
				{
					// ASCII keeps the entities and markup unchanged. The page's iso-8859-1 meta
					// label still fits, since ASCII is a subset of that charset.
					Encoding enc = Encoding.ASCII;
					Byte[] encodedBytes;
					encodedBytes = enc.GetBytes(g_sHTML);

					sDoc.Write(encodedBytes, 0 , encodedBytes.Length);
					sDoc.Close();

					System.Windows.Forms.MessageBox.Show ("El archivo fué guardado correctamente");
				}
			}

		}
		
		/// <summary>
		/// Suggests perfil_ocupacional_&lt;key&gt;.pdf and builds the PDF at the chosen path. On
		/// success it confirms and opens the file.
		/// </summary>
		private void cmdPDF_Click(object sender, System.EventArgs e)
		{
			SaveFileDialog SaveFileDialog1 = new SaveFileDialog();

			SaveFileDialog1.Filter = "pdf files (*.pdf)|*.pdf";
			SaveFileDialog1.OverwritePrompt = true;
			SaveFileDialog1.RestoreDirectory = true;
			SaveFileDialog1.FileName = "perfil_ocupacional_" + iClaveGU + ".pdf";
			if (SaveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				ArchivoPDFSal = SaveFileDialog1.FileName;
				// Windows file APIs accept forward slashes, and this one string is used both to
				// write the file and to open it.
				ArchivoPDFSal = ArchivoPDFSal.Replace(@"\", "/");
				
				bool bGuardado = CreaPerfilPDF(iClaveGU, ArchivoPDFSal);
				
				// The message and viewer are skipped when CreaPerfilPDF failed, even if an earlier
				// or partial file of that name is there.
				if (bGuardado)
				{
					System.Windows.Forms.MessageBox.Show ("El archivo fué guardado correctamente");
					// Process.Start hands the path to the shell, which opens it with the program
					// associated with .pdf files.
					System.Diagnostics.Process.Start(ArchivoPDFSal);
				}
			}

		}


		#region Código generado por el Diseñador de Windows Forms
		/// <summary>
		/// Limpiar los recursos que se estén utilizando.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are disposed only on explicit disposal, not when the form is
			// finalized.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}




		/// <summary>
		/// Designer layout: the browser fills a 1012x662 panel docked at the top of a 1012x718
		/// client area. The buttons and the label sit in the 56-pixel strip below it. cmdDOC is
		/// created hidden. Load and the button clicks are wired to their handlers here.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConsultaPerfil));
			this.panel1 = new System.Windows.Forms.Panel();
			this.webBrowser1 = new System.Windows.Forms.WebBrowser();
			this.cmdSalir = new System.Windows.Forms.Button();
			this.cmdDOC = new System.Windows.Forms.Button();
			this.lblClaveNombre = new System.Windows.Forms.Label();
			this.cmdPDF = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.webBrowser1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(1012, 662);
			this.panel1.TabIndex = 2;
			// 
			// webBrowser1
			// 
			this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.webBrowser1.Location = new System.Drawing.Point(0, 0);
			this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
			this.webBrowser1.Name = "webBrowser1";
			this.webBrowser1.Size = new System.Drawing.Size(1012, 662);
			this.webBrowser1.TabIndex = 0;
			// 
			// cmdSalir
			// 
			this.cmdSalir.Location = new System.Drawing.Point(530, 683);
			this.cmdSalir.Name = "cmdSalir";
			this.cmdSalir.Size = new System.Drawing.Size(88, 27);
			this.cmdSalir.TabIndex = 3;
			this.cmdSalir.Text = "Salir";
			this.cmdSalir.UseVisualStyleBackColor = true;
			this.cmdSalir.Click += new System.EventHandler(this.cmdSalir_Click);
			// 
			// cmdDOC
			// 
			this.cmdDOC.Location = new System.Drawing.Point(912, 679);
			this.cmdDOC.Name = "cmdDOC";
			this.cmdDOC.Size = new System.Drawing.Size(88, 27);
			this.cmdDOC.TabIndex = 4;
			this.cmdDOC.Text = "Generar DOC";
			this.cmdDOC.UseVisualStyleBackColor = true;
			this.cmdDOC.Visible = false;
			this.cmdDOC.Click += new System.EventHandler(this.cmdDOC_Click);
			// 
			// lblClaveNombre
			// 
			this.lblClaveNombre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblClaveNombre.Location = new System.Drawing.Point(12, 669);
			this.lblClaveNombre.Name = "lblClaveNombre";
			this.lblClaveNombre.Size = new System.Drawing.Size(422, 41);
			this.lblClaveNombre.TabIndex = 5;
			this.lblClaveNombre.Text = "Clave: Nombre:";
			// 
			// cmdPDF
			// 
			this.cmdPDF.Location = new System.Drawing.Point(436, 683);
			this.cmdPDF.Name = "cmdPDF";
			this.cmdPDF.Size = new System.Drawing.Size(88, 27);
			this.cmdPDF.TabIndex = 6;
			this.cmdPDF.Text = "Generar PDF";
			this.cmdPDF.UseVisualStyleBackColor = true;
			this.cmdPDF.Click += new System.EventHandler(this.cmdPDF_Click);
			// 
			// frmConsultaPerfil
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1012, 718);
			this.Controls.Add(this.cmdPDF);
			this.Controls.Add(this.lblClaveNombre);
			this.Controls.Add(this.cmdDOC);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.cmdSalir);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "frmConsultaPerfil";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Consulta de grupo unitario";
			this.Load += new System.EventHandler(this.frmConsultaPerfil_Load);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
