/*
 * Shows in a grid the SOC or NOC entries linked to one Perfil_Caracteristica key. The two-argument
 * constructor stores the key and a type flag, then reads the connection string. When the form
 * loads, the flag picks Obtener_NOC or Obtener_SOC. Each opens an OleDb connection, runs a left
 * join filtered by its own id_tipo, and appends one grid row per record. The Salir button closes
 * the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;

namespace MitaTra
{
    public class frmComparaDetallle : Form
    {
        /// <summary>
        /// Key placed into the id_Perfil_Caracteristica filter of whichever query runs at load.
        /// </summary>
        public int iTipoComparacion;
        public int iTipoTitulo;
        public int iClavePerfil;
        public string sNombrePerfil;
        /// <summary>
        /// Set by Obtener_Cadena_Conexion. Both queries open their connection with it, so it must
        /// be filled before Load runs.
        /// </summary>
        public string Cadena_Conexion;

        private void Obtener_Cadena_Conexion()
        {
            ConexionBD Conexion_BD = new ConexionBD();
            Cadena_Conexion = Conexion_BD.Consulta_Str_Conexion();
        }

        /// <summary>
        /// Builds the controls only. The public fields keep their defaults unless the caller sets
        /// them before the form loads.
        /// </summary>
        public frmComparaDetallle()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads the connection string before the form loads, because the Load handler queries with
        /// it. An iTipo of 1 shows NOC; any other value shows SOC.
        /// </summary>
        public frmComparaDetallle(int iGrupoUnitario, int iTipo)
        {
            iTipoComparacion = iGrupoUnitario;
            iTipoTitulo = iTipo;
            Obtener_Cadena_Conexion();
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmComparaDetallle_Load(object sender, EventArgs e)
        {
            // Both branches pass the same key. Only the joined table and the id_tipo filter
            // differ.
            if (iTipoTitulo == 1)
            {
                this.Text = "Comparabilidad NOC";
                Obtener_NOC(iTipoComparacion);
            }
            else
            {
                this.Text = "Comparabilidad SOC";
                Obtener_SOC(iTipoComparacion);
            }
        }

        private string Obtener_SOC(int iClave)
        {
            string sSql_Perfil;
            OleDbConnection conexion = new OleDbConnection(Cadena_Conexion);
            conexion.Open();

            // Because of the left join, a matching Perfil_Caracteristica row with no SOC match
            // still comes back, with DBNull in all three fields, and shows as a row of empty
            // cells.
            sSql_Perfil = "select c.Id_SOC as ID, c.Desc_General, c.Desc_Detallada from Perfil_Caracteristica a left join SOC c on a.ID_DETALLE=c.Id_SOC where id_tipo = 20 and id_Perfil_Caracteristica = " + iClave+ " order by ID_DETALLE" ;
            OleDbCommand Comando = new OleDbCommand();
            Comando.CommandType = CommandType.Text;
            Comando.CommandText = sSql_Perfil;
            Comando.Connection = conexion;
            Comando.CommandTimeout = 120;
            OleDbDataReader registro = Comando.ExecuteReader();

            int iRenglon = 0;
            // Setting RowCount to 1 drops rows already in the grid. ColumnCount 3 matches the
            // three designer columns. The widths apply to the hidden ID column and to Clave,
            // replacing its designer width of 150.
            gridCompara.RowCount = 1;
            gridCompara.ColumnCount = 3;
            gridCompara.Columns[0].Width = 30;
            gridCompara.Columns[1].Width = 230;

            while (registro.Read())
            {
                // Rows.Add returns the index of the row it appended, so each record fills its own
                // row: ID goes into the hidden column, Desc_General under Clave and Desc_Detallada
                // under Descripción.
                iRenglon = gridCompara.Rows.Add();
                gridCompara.Rows[iRenglon].Cells[0].Value = registro["ID"];
                gridCompara.Rows[iRenglon].Cells[1].Value = registro["Desc_General"];
                gridCompara.Rows[iRenglon].Cells[2].Value = registro["Desc_Detallada"];
            }
            registro.Close();
            conexion.Close();

            return "";
        }
        /// <summary>
        /// Same steps as Obtener_SOC, but it joins the NOC table with id_tipo 21. Any change to the
        /// grid setup or cell mapping must be made in both methods.
        /// </summary>
        private string Obtener_NOC(int iClave)
        {
            string sSql_Perfil;
            OleDbConnection conexion = new OleDbConnection(Cadena_Conexion);
            conexion.Open();

            sSql_Perfil = "select c.Id_NOC as ID, c.Desc_General, c.Desc_Detallada from Perfil_Caracteristica a left join NOC c on a.ID_DETALLE=c.Id_NOC where id_tipo = 21 and id_Perfil_Caracteristica = " + iClave + " order by ID_DETALLE";
            OleDbCommand Comando = new OleDbCommand();
            Comando.CommandType = CommandType.Text;
            Comando.CommandText = sSql_Perfil;
            Comando.Connection = conexion;
            Comando.CommandTimeout = 120;
            OleDbDataReader registro = Comando.ExecuteReader();

            int iRenglon = 0;
            gridCompara.RowCount = 1;
            gridCompara.ColumnCount = 3;
            gridCompara.Columns[0].Width = 30;
            gridCompara.Columns[1].Width = 230;

            while (registro.Read())
            {
                iRenglon = gridCompara.Rows.Add();
                gridCompara.Rows[iRenglon].Cells[0].Value = registro["ID"];
                gridCompara.Rows[iRenglon].Cells[1].Value = registro["Desc_General"];
                gridCompara.Rows[iRenglon].Cells[2].Value = registro["Desc_Detallada"];
            }
            registro.Close();
            conexion.Close();

            return "";
        }

        protected override void Dispose(bool disposing)
        {
            // components is null unless designer code creates it, hence the check before
            // disposing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Column3 is added first and hidden, so grid index 0 holds the ID while indexes 1 and 2
        /// are the visible Clave and Descripción columns the queries fill.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmComparaDetallle));
            this.gridCompara = new System.Windows.Forms.DataGridView();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button1 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridCompara)).BeginInit();
            this.SuspendLayout();
            // 
            // gridCompara
            // 
            this.gridCompara.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridCompara.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column3,
            this.Column1,
            this.Column2});
            this.gridCompara.Location = new System.Drawing.Point(21, 12);
            this.gridCompara.Name = "gridCompara";
            this.gridCompara.Size = new System.Drawing.Size(599, 256);
            this.gridCompara.TabIndex = 0;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "ID";
            this.Column3.Name = "Column3";
            this.Column3.Visible = false;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Clave";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 150;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column2.HeaderText = "Descripción";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(260, 288);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(127, 38);
            this.button1.TabIndex = 1;
            this.button1.Text = "Salir";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // frmComparaDetallle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(651, 344);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.gridCompara);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmComparaDetallle";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Comparabilidad";
            this.Load += new System.EventHandler(this.frmComparaDetallle_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridCompara)).EndInit();
            this.ResumeLayout(false);

        }

        #region "Controls"
        private DataGridView gridCompara;
        private Button button1;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        #endregion

        private System.ComponentModel.IContainer components = null;
    }
}
