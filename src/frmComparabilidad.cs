/*
 * A Windows Forms dialog that looks up unit groups in a database over OLE DB and lists them in a
 * grid whose two button columns open a detail form. On load it fetches a connection string. The
 * search button then runs one of two queries: a lookup by a numeric group key, or a LIKE match of
 * the occupation text against columns o1 to o71. It fills the grid from the query and switches to
 * the results tab. Clicking the third or fourth cell of a result row opens the detail form for
 * that row's key, passing mode 1 or 2.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace MitaTra
{
	public class frmComparabilidad : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TabControl tabBusquedas;
		private System.Windows.Forms.TabPage tabPageBuscarOcupacion;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.TextBox txtOcupacionBuscar;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.TabPage tabPageResultados;
		private System.Windows.Forms.DataGridView gridResultados;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.TextBox txtClaveGU;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Button cmdBuscar;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
		private DataGridViewButtonColumn Column3;
        private DataGridViewButtonColumn SOC;
        private Button cmdLimpiar;

		public int iClavePerfil ;
		public string  sNombrePerfil;
		/// <summary>
		/// Null until the Load handler runs; BuscarXOcupacion opens its connection with this value.
		/// </summary>
		public string Cadena_Conexion;

		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// The grid's column order (key, name, NOC button, SOC button) fixes the cell indices 0 to
		/// 3 that BuscarXOcupacion writes and CellClick reads. The key box accepts at most 4
		/// characters.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmComparabilidad));
            this.tabBusquedas = new System.Windows.Forms.TabControl();
            this.tabPageBuscarOcupacion = new System.Windows.Forms.TabPage();
            this.label26 = new System.Windows.Forms.Label();
            this.txtClaveGU = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.txtOcupacionBuscar = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.tabPageResultados = new System.Windows.Forms.TabPage();
            this.gridResultados = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.SOC = new System.Windows.Forms.DataGridViewButtonColumn();
            this.cmdBuscar = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.cmdLimpiar = new System.Windows.Forms.Button();
            this.tabBusquedas.SuspendLayout();
            this.tabPageBuscarOcupacion.SuspendLayout();
            this.tabPageResultados.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridResultados)).BeginInit();
            this.SuspendLayout();
            // 
            // tabBusquedas
            // 
            this.tabBusquedas.Controls.Add(this.tabPageBuscarOcupacion);
            this.tabBusquedas.Controls.Add(this.tabPageResultados);
            this.tabBusquedas.Location = new System.Drawing.Point(3, 3);
            this.tabBusquedas.Name = "tabBusquedas";
            this.tabBusquedas.SelectedIndex = 0;
            this.tabBusquedas.Size = new System.Drawing.Size(1007, 556);
            this.tabBusquedas.TabIndex = 1;
            // 
            // tabPageBuscarOcupacion
            // 
            this.tabPageBuscarOcupacion.Controls.Add(this.cmdLimpiar);
            this.tabPageBuscarOcupacion.Controls.Add(this.label26);
            this.tabPageBuscarOcupacion.Controls.Add(this.txtClaveGU);
            this.tabPageBuscarOcupacion.Controls.Add(this.label25);
            this.tabPageBuscarOcupacion.Controls.Add(this.label19);
            this.tabPageBuscarOcupacion.Controls.Add(this.txtOcupacionBuscar);
            this.tabPageBuscarOcupacion.Controls.Add(this.label18);
            this.tabPageBuscarOcupacion.Location = new System.Drawing.Point(4, 22);
            this.tabPageBuscarOcupacion.Name = "tabPageBuscarOcupacion";
            this.tabPageBuscarOcupacion.Size = new System.Drawing.Size(999, 530);
            this.tabPageBuscarOcupacion.TabIndex = 3;
            this.tabPageBuscarOcupacion.Text = "Búsqueda por Ocupación";
            this.tabPageBuscarOcupacion.UseVisualStyleBackColor = true;
            // 
            // label26
            // 
            this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.Location = new System.Drawing.Point(44, 240);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(868, 29);
            this.label26.TabIndex = 13;
            this.label26.Text = "Si conoce la clave del Grupo Unitario que desea buscar, por favor capture el códi" +
                "go:";
            // 
            // txtClaveGU
            // 
            this.txtClaveGU.Location = new System.Drawing.Point(225, 272);
            this.txtClaveGU.MaxLength = 4;
            this.txtClaveGU.Name = "txtClaveGU";
            this.txtClaveGU.Size = new System.Drawing.Size(64, 20);
            this.txtClaveGU.TabIndex = 12;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(84, 275);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(119, 13);
            this.label25.TabIndex = 11;
            this.label25.Text = "Clave de grupo unitario:";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(157, 78);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(62, 13);
            this.label19.TabIndex = 2;
            this.label19.Text = "Ocupación:";
            // 
            // txtOcupacionBuscar
            // 
            this.txtOcupacionBuscar.Location = new System.Drawing.Point(225, 76);
            this.txtOcupacionBuscar.Name = "txtOcupacionBuscar";
            this.txtOcupacionBuscar.Size = new System.Drawing.Size(599, 20);
            this.txtOcupacionBuscar.TabIndex = 1;
            // 
            // label18
            // 
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(43, 26);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(868, 47);
            this.label18.TabIndex = 0;
            this.label18.Text = resources.GetString("label18.Text");
            // 
            // tabPageResultados
            // 
            this.tabPageResultados.Controls.Add(this.gridResultados);
            this.tabPageResultados.Location = new System.Drawing.Point(4, 22);
            this.tabPageResultados.Name = "tabPageResultados";
            this.tabPageResultados.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageResultados.Size = new System.Drawing.Size(999, 530);
            this.tabPageResultados.TabIndex = 1;
            this.tabPageResultados.Text = "Resultados";
            this.tabPageResultados.UseVisualStyleBackColor = true;
            // 
            // gridResultados
            // 
            this.gridResultados.AllowUserToAddRows = false;
            this.gridResultados.AllowUserToDeleteRows = false;
            this.gridResultados.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridResultados.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.SOC});
            this.gridResultados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridResultados.Location = new System.Drawing.Point(3, 3);
            this.gridResultados.Name = "gridResultados";
            this.gridResultados.ReadOnly = true;
            this.gridResultados.Size = new System.Drawing.Size(993, 524);
            this.gridResultados.TabIndex = 0;
            this.gridResultados.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridResultados_CellClick);
            this.gridResultados.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridResultados_CellContentClick);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Clave";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column2.HeaderText = "Descripción";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "NOC";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Text = "Consultar";
            this.Column3.Width = 70;
            // 
            // SOC
            // 
            this.SOC.HeaderText = "SOC";
            this.SOC.Name = "SOC";
            this.SOC.ReadOnly = true;
            this.SOC.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.SOC.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.SOC.Width = 70;
            // 
            // cmdBuscar
            // 
            this.cmdBuscar.Location = new System.Drawing.Point(322, 566);
            this.cmdBuscar.Name = "cmdBuscar";
            this.cmdBuscar.Size = new System.Drawing.Size(174, 38);
            this.cmdBuscar.TabIndex = 4;
            this.cmdBuscar.Text = "Buscar";
            this.cmdBuscar.UseVisualStyleBackColor = true;
            this.cmdBuscar.Click += new System.EventHandler(this.cmdBuscar_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(512, 566);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(174, 38);
            this.button1.TabIndex = 3;
            this.button1.Text = "Salir";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // cmdLimpiar
            // 
            this.cmdLimpiar.Location = new System.Drawing.Point(841, 219);
            this.cmdLimpiar.Name = "cmdLimpiar";
            this.cmdLimpiar.Size = new System.Drawing.Size(70, 40);
            this.cmdLimpiar.TabIndex = 14;
            this.cmdLimpiar.Text = "Limpiar opciones";
            this.cmdLimpiar.UseVisualStyleBackColor = true;
            this.cmdLimpiar.Click += new System.EventHandler(this.cmdLimpiar_Click);
            // 
            // frmComparabilidad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1012, 616);
            this.ControlBox = false;
            this.Controls.Add(this.cmdBuscar);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.tabBusquedas);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "frmComparabilidad";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "..:: Comparabilidad ::..";
            this.Load += new System.EventHandler(this.frmComparabilidad_Load);
            this.tabBusquedas.ResumeLayout(false);
            this.tabPageBuscarOcupacion.ResumeLayout(false);
            this.tabPageBuscarOcupacion.PerformLayout();
            this.tabPageResultados.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridResultados)).EndInit();
            this.ResumeLayout(false);

		}
		private System.ComponentModel.IContainer components = null;
		public frmComparabilidad()
		{
			InitializeComponent();
		}
        /// <summary>
        /// Stores the string from ConexionBD for every later search; called once, from the Load
        /// handler.
        /// </summary>
        private void Obtener_Cadena_Conexion()
        {
            ConexionBD bd = new ConexionBD();
            Cadena_Conexion = bd.Consulta_Str_Conexion();
        }

		private void cmdBuscar_Click(System.Object sender, System.EventArgs e)
		{
            BuscarXOcupacion();
		}

		/// <summary>
		/// Opens its own connection per search and picks the query from the key box. It clears and
		/// refills the grid, then brings the results tab forward.
		/// </summary>
		private void BuscarXOcupacion()
		{
			string sql;

			System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection(Cadena_Conexion);
			conn.Open();

			// Each of the 71 placeholders later receives the same pattern, so a group matches when
			// any one of its occupation columns contains the typed text.
			sql = "select id_ClaveGU, NombreGU, Descripcion from perfil where id_ClaveGU in (select id_grupo_unitario from ocupaciones_busqueda where  ";
				sql = sql + " o1 like ?";
				sql = sql + " or o2 like ?";
				sql = sql + " or o3 like ?";
				sql = sql + " or o4 like ?"; 
				sql = sql + " or o5 like ?"; 
				sql = sql + " or o6 like ?"; 
				sql = sql + " or o7 like ?"; 
				sql = sql + " or o8 like ?"; 
				sql = sql + " or o9 like ?"; 
				sql = sql + " or o10 like ?"; 
				sql = sql + " or o11 like ?"; 
				sql = sql + " or o12 like ?"; 
				sql = sql + " or o13 like ?"; 
				sql = sql + " or o14 like ?"; 
				sql = sql + " or o15 like ?"; 
				sql = sql + " or o16 like ?"; 
				sql = sql + " or o17 like ?"; 
				sql = sql + " or o18 like ?"; 
				sql = sql + " or o19 like ?"; 
				sql = sql + " or o20 like ?"; 
				sql = sql + " or o21 like ?"; 
				sql = sql + " or o22 like ?"; 
				sql = sql + " or o23 like ?"; 
				sql = sql + " or o24 like ?"; 
				sql = sql + " or o25 like ?"; 
				sql = sql + " or o26 like ?"; 
				sql = sql + " or o27 like ?"; 
				sql = sql + " or o28 like ?"; 
				sql = sql + " or o29 like ?"; 
				sql = sql + " or o30 like ?"; 
				sql = sql + " or o31 like ?"; 
				sql = sql + " or o32 like ?"; 
				sql = sql + " or o33 like ?"; 
				sql = sql + " or o34 like ?"; 
				sql = sql + " or o35 like ?"; 
				sql = sql + " or o36 like ?"; 
				sql = sql + " or o37 like ?"; 
				sql = sql + " or o38 like ?"; 
				sql = sql + " or o39 like ?"; 
				sql = sql + " or o40 like ?"; 
				sql = sql + " or o41 like ?"; 
				sql = sql + " or o42 like ?"; 
				sql = sql + " or o43 like ?"; 
				sql = sql + " or o44 like ?"; 
				sql = sql + " or o45 like ?"; 
				sql = sql + " or o46 like ?"; 
				sql = sql + " or o47 like ?"; 
				sql = sql + " or o48 like ?"; 
				sql = sql + " or o49 like ?"; 
				sql = sql + " or o50 like ?"; 
				sql = sql + " or o51 like ?"; 
				sql = sql + " or o52 like ?"; 
				sql = sql + " or o53 like ?"; 
				sql = sql + " or o54 like ?"; 
				sql = sql + " or o55 like ?"; 
				sql = sql + " or o56 like ?"; 
				sql = sql + " or o57 like ?"; 
				sql = sql + " or o58 like ?"; 
				sql = sql + " or o59 like ?"; 
				sql = sql + " or o60 like ?"; 
				sql = sql + " or o61 like ?"; 
				sql = sql + " or o62 like ?"; 
				sql = sql + " or o63 like ?"; 
				sql = sql + " or o64 like ?"; 
				sql = sql + " or o65 like ?"; 
				sql = sql + " or o66 like ?"; 
				sql = sql + " or o67 like ?"; 
				sql = sql + " or o68 like ?"; 
				sql = sql + " or o69 like ?"; 
				sql = sql + " or o70 like ?"; 
				sql = sql + " or o71 like ?"; 
			sql = sql + ")";

			sql = sql + " order by id_ClaveGU";
	
			bool bPorClave = false;

			// A non-empty key replaces the whole occupation query, so the occupation text is
			// ignored whenever a key is given.
			if (txtClaveGU.Text.Trim () != "")
			{
				sql = "select id_ClaveGU, NombreGU, Descripcion from perfil where id_ClaveGU = ?";
				bPorClave = true;
			}
			
			System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand();
			cmd.CommandType = System.Data.CommandType.Text;
			cmd.CommandText = sql;
			cmd.Connection = conn;
			cmd.CommandTimeout = 120;

			if (bPorClave)
			{
				// The box limits length to 4 characters but not to digits, so a code that is not a
				// number, such as "12a", is refused with a message and nothing is searched.
				int iClave;
				if (!int.TryParse(txtClaveGU.Text.Trim(), out iClave))
				{
					conn.Close();
					MessageBox.Show("La clave de grupo unitario debe ser numérica");
					return;
				}
				cmd.Parameters.AddWithValue("?", iClave);
			}
			else
			{
				// OLE DB placeholders are positional, so one value is needed per "?". Splitting on
				// '?' gives one more piece than there are marks: 71 marks give 72 pieces and 71
				// parameters. Typing "soldador" gives "%soldador%". An empty box gives "%%", which
				// matches every non-null column.
				int iParametros = sql.Split('?').Length - 1;
				string sPatron = "%" + txtOcupacionBuscar.Text.Trim() + "%";
				for (int i = 0; i < iParametros; i++)
				{
					cmd.Parameters.AddWithValue("?", sPatron);
				}
			}

			System.Data.OleDb.OleDbDataReader rsDatos = cmd.ExecuteReader();
			
			int rowCount = 0;
			
			// Drops the rows of any earlier search before the new ones are added.
			gridResultados.RowCount = 0;

			while(	rsDatos.Read())
			{
				// Rows.Add returns the index of the new row, which addresses its cells below.
				rowCount = gridResultados.Rows.Add();
				gridResultados.Rows[rowCount].Cells[0].Value = rsDatos["id_ClaveGU"];
				gridResultados.Rows[rowCount].Cells[1].Value = rsDatos["NombreGU"];
				// For button columns the cell value is the caption shown on the button.
				gridResultados.Rows[rowCount].Cells[2].Value = "NOC";
                gridResultados.Rows[rowCount].Cells[3].Value = "SOC";
            }

			rsDatos.Close();
			conn.Close();

			tabBusquedas.SelectTab(tabPageResultados);
		}

		/// <summary>
		/// Index 0 is the search tab and 1 the results tab. Any other index makes the TabPages
		/// indexer throw.
		/// </summary>
		public void muestraTab(int iTab)
		{
			tabBusquedas.SelectedTab = tabBusquedas.TabPages[iTab];
		}

		private void frmComparabilidad_Load(object sender, System.EventArgs e)
		{
			Obtener_Cadena_Conexion();

		}

		/// <summary>
		/// Closes the form; ControlBox is off, so this button is the form's close control.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void gridResultados_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            
			// The clicked cell, not the current one, decides: header clicks (row -1) and rows with
			// no key open nothing.
			if (e.RowIndex >= 0 && gridResultados.Rows[e.RowIndex].Cells[0].Value != null) {
				// Column 2 (NOC) opens the detail form in mode 1 and column 3 (SOC) in mode 2.
				// Both read the group key from cell 0 of the clicked row and convert it to an int.
				if(e.ColumnIndex == 2 ) {
					string sGrupoUnitario;
					sGrupoUnitario = gridResultados.Rows[e.RowIndex].Cells[0].Value.ToString();
					int iGrupoUnitario;
					iGrupoUnitario = Convert.ToInt32(sGrupoUnitario);

					frmComparaDetallle frmDependientes = new frmComparaDetallle( iGrupoUnitario, 1 );
					frmDependientes.ShowDialog();
					// A form shown with ShowDialog is not disposed when it closes.
					frmDependientes.Dispose();
				}
				if(e.ColumnIndex == 3) {
					string sGrupoUnitario;
					sGrupoUnitario = gridResultados.Rows[e.RowIndex].Cells[0].Value.ToString();
					int iGrupoUnitario;
					iGrupoUnitario = Convert.ToInt32(sGrupoUnitario);

					frmComparaDetallle frmDependientes = new frmComparaDetallle(iGrupoUnitario, 2);
					frmDependientes.ShowDialog();
					frmDependientes.Dispose();

            }
			} else {
				return;
			}
		}
        /// <summary>
        /// Left empty; button clicks are handled in gridResultados_CellClick.
        /// </summary>
        private void gridResultados_CellContentClick(object sender, DataGridViewCellEventArgs e) { }

        /// <summary>
        /// Clears both inputs, so the next search uses the occupation text again. The results grid
        /// is kept as it is.
        /// </summary>
        private void cmdLimpiar_Click(object sender, EventArgs e)
        {
            txtClaveGU.Text = "";
            txtOcupacionBuscar.Text = "";
        }
    }
}
