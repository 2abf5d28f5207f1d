/*
 * Builds the main window in code, fills a read-only grid with the rows from cExportar.dameCentros
 * as soon as it is constructed, and passes the technician text box to cExportar.exportar when
 * Exportar is clicked. exportar reports through its return value: an empty string leads to a
 * message naming the XML path, and any other text is shown to the user as is.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace GalaxyImport
{
    /// <summary>
    /// Main window: lists the evaluated work centres and exports the technician's data.
    /// </summary>
    class frmPrincipal : Form
    {
        private DataGridView gridCentros;
        private TextBox txtTecnico;
        private Button btnExportar;

        public frmPrincipal()
        {
            Text = "GalaxyImport";
            Width = 700;
            Height = 450;

            Label lblTecnico = new Label();
            lblTecnico.Text = "Técnico:";
            lblTecnico.SetBounds(10, 13, 60, 20);

            txtTecnico = new TextBox();
            txtTecnico.SetBounds(75, 10, 250, 20);

            btnExportar = new Button();
            btnExportar.Text = "Exportar";
            btnExportar.SetBounds(335, 8, 90, 25);
            btnExportar.Click += new EventHandler(btnExportar_Click);

            gridCentros = new DataGridView();
            gridCentros.SetBounds(10, 45, 665, 355);
            // Anchored on all four sides, the grid grows and shrinks with the window while the
            // other controls keep their fixed bounds.
            gridCentros.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gridCentros.ReadOnly = true;
            gridCentros.AllowUserToAddRows = false;

            Controls.Add(lblTecnico);
            Controls.Add(txtTecnico);
            Controls.Add(btnExportar);
            Controls.Add(gridCentros);

            // This runs inside the constructor, so an exception while reading the database escapes
            // before Application.Run receives the form.
            cargarCentros();
        }

        /// <summary>
        /// Loads the evaluated work centres into the grid and closes the reader.
        /// </summary>
        private void cargarCentros()
        {
            DataTable centros = new DataTable();
            SQLiteDataReader leer = cExportar.dameCentros();
            // Load copies every row into the table, which is why the reader can be closed before
            // the grid is bound.
            centros.Load(leer);
            leer.Close();
            gridCentros.DataSource = centros;
        }

        private void btnExportar_Click(object sender, EventArgs e)
        {
            string error = cExportar.exportar(txtTecnico.Text);
            if (error == "")
                MessageBox.Show(@"Se ha escrito c:\tecnicos\exportarT.xml");
            else
                MessageBox.Show(error);
        }
    }
}
