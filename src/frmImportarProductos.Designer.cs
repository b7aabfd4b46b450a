using System.Drawing;
using System.Windows.Forms;

namespace Lanrevan
{
    partial class frmImportarProductos
    {
        private System.ComponentModel.IContainer components = null;
        internal Label lblColumnas;
        private Label lblArchivo;
        internal TextBox txtArchivo;
        internal Button btnExaminar;
        internal DataGridView dgvProductos;
        internal Button btnImportar;
        internal Button btnCerrar;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            lblColumnas = new Label();
            lblArchivo = new Label();
            txtArchivo = new TextBox();
            btnExaminar = new Button();
            dgvProductos = new DataGridView();
            btnImportar = new Button();
            btnCerrar = new Button();
            ((System.ComponentModel.ISupportInitialize)dgvProductos).BeginInit();
            SuspendLayout();
            lblColumnas.AutoSize = true;
            lblColumnas.Location = new Point(12, 12);
            lblColumnas.Name = "lblColumnas";
            lblColumnas.Text = "La primera fila de la hoja nombra las columnas: IdProducto (obligatoria), Descripcion (obligatoria en los\nproductos nuevos), CodigoBarras, Proveedor, Categoria, IVA, PrecioCosto, PrecioPublico, PrecioMayorista,\nCantStock, ControlaStock, Moneda y VentaPublico. Los productos se buscan por IdProducto: los existentes se\nactualizan con las columnas presentes y los demás se agregan.";
            lblArchivo.AutoSize = true;
            lblArchivo.Location = new Point(12, 93);
            lblArchivo.Text = "Archivo .xlsx";
            txtArchivo.Location = new Point(110, 90);
            txtArchivo.Name = "txtArchivo";
            txtArchivo.Size = new Size(570, 25);
            txtArchivo.TabIndex = 0;
            btnExaminar.FlatStyle = FlatStyle.Flat;
            btnExaminar.Image = Properties.Resources.Excel;
            btnExaminar.ImageAlign = ContentAlignment.MiddleLeft;
            btnExaminar.Location = new Point(690, 88);
            btnExaminar.Name = "btnExaminar";
            btnExaminar.Size = new Size(105, 29);
            btnExaminar.Text = "   Examinar";
            btnExaminar.Click += btnExaminar_Click;
            btnExaminar.TabIndex = 1;
            dgvProductos.AllowUserToAddRows = false;
            dgvProductos.AllowUserToDeleteRows = false;
            dgvProductos.BackgroundColor = Color.WhiteSmoke;
            dgvProductos.BorderStyle = BorderStyle.None;
            dgvProductos.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvProductos.Location = new Point(12, 125);
            dgvProductos.MultiSelect = false;
            dgvProductos.Name = "dgvProductos";
            dgvProductos.ReadOnly = true;
            dgvProductos.RowHeadersVisible = false;
            dgvProductos.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvProductos.Size = new Size(783, 345);
            dgvProductos.TabIndex = 2;
            btnImportar.FlatStyle = FlatStyle.Flat;
            btnImportar.Image = Properties.Resources.download;
            btnImportar.ImageAlign = ContentAlignment.MiddleLeft;
            btnImportar.Location = new Point(577, 480);
            btnImportar.Name = "btnImportar";
            btnImportar.Size = new Size(104, 40);
            btnImportar.Text = "   Importar";
            btnImportar.Click += btnImportar_Click;
            btnImportar.TabIndex = 3;
            btnCerrar.FlatStyle = FlatStyle.Flat;
            btnCerrar.Image = Properties.Resources.Cancelar;
            btnCerrar.ImageAlign = ContentAlignment.MiddleLeft;
            btnCerrar.Location = new Point(691, 480);
            btnCerrar.Name = "btnCerrar";
            btnCerrar.Size = new Size(104, 40);
            btnCerrar.Text = "   Cerrar";
            btnCerrar.Click += btnCerrar_Click;
            btnCerrar.TabIndex = 4;
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.White;
            ClientSize = new Size(807, 530);
            Controls.Add(lblColumnas);
            Controls.Add(lblArchivo);
            Controls.Add(txtArchivo);
            Controls.Add(btnExaminar);
            Controls.Add(dgvProductos);
            Controls.Add(btnImportar);
            Controls.Add(btnCerrar);
            Font = new Font("Segoe UI", 9.75F);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "frmImportarProductos";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Importar Productos";
            ((System.ComponentModel.ISupportInitialize)dgvProductos).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
