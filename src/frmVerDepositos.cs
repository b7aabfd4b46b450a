using Lanrevan.ModelsDB;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Lanrevan
{
    public class frmVerDepositos : Form
    {
        //Fields
        private Label label1;
        private ComboBox cbDeposito;
        internal Button btnCopiarInfo;
        internal DataGridView dgvInfo;
        internal Button btnCopiar;
        internal Button btnExportar;
        internal Button btnBuscar;
        internal Label label2;
        internal DataGridView DataGridView1;
        internal TextBox txtBuscar;
        internal Button btnCancelar;
        private IContainer components = null;
        public frmVerDepositos()
        {
            InitializeComponent();
        }
        private async void frmVerDepositos_Load(object sender, EventArgs e)
        {
            List<Depositos> busDepositos = await ApiDB.QueryAsync<Depositos>("Select * from \"Depositos\"");
            foreach (Depositos Item in busDepositos)
            {
                cbDeposito.Items.Add(Item.Descripcion);
            }
            cbDeposito.Text = "TODOS";
        }

        private void txtBuscar_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Marking the key handled stops the TextBox from processing Enter itself before
                // the search runs.
                e.Handled = true;
                btnBuscar.PerformClick();
            }
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal. Null becomes
        /// empty, which turns the ilike pattern into '%%' and matches any non-null value.
        /// </summary>
        private static string Escapar(string valor)
        {
            return (valor ?? string.Empty).Replace("'", "''");
        }

        private async void btnBuscar_Click(object sender, EventArgs e)
        {
            List<VistaDeposito> busProductos = [];
            string buscar = Escapar(txtBuscar.Text);
            // With a deposit chosen, the three ilike tests are parenthesised so the deposit
            // condition applies to all of them.
            if (cbDeposito.Text != "TODOS")
            {
                busProductos = await ApiDB.QueryAsync<VistaDeposito>($"Select * from \"VistaDeposito\" where \"Deposito\" = '{Escapar(cbDeposito.Text)}' and (\"IdProducto\" ilike '%{buscar}%' or \"CodigoBarras\" ilike '%{buscar}%' or \"Descripcion\" ilike '%{buscar}%')");
            }
            else
            {
                busProductos = await ApiDB.QueryAsync<VistaDeposito>($"Select * from \"VistaDeposito\" where \"IdProducto\" ilike '%{buscar}%' or \"CodigoBarras\" ilike '%{buscar}%' or \"Descripcion\" ilike '%{buscar}%'");
            }

            // Totals are computed from the unsorted list. Their result does not depend on order.
            CalcularTotales(busProductos);

            DataGridView1.DataSource = busProductos.OrderBy(x => x.IdProducto).ToList();
            DataGridView1.Columns[0].Visible = false;
            DataGridView1.AutoResizeColumns();
        }

        /// <summary>
        /// Fills dgvInfo with summary rows; a later row click overwrites them. Example: quantities
        /// 5, 0, -1 at costs 2, 10, 3 give 1 active product, 4 units and a cost value of 10 + 0 - 3
        /// = 7.
        /// </summary>
        private void CalcularTotales(List<VistaDeposito> busProductos)
        {
            double DepositoTotal = 0, ProductosOnTotal = 0, CostoTotal = 0;

            foreach (var x in busProductos)
            {
                // Only positive quantities count as active, but negative ones still lower both
                // sums.
                if (x.Cantidad > 0)
                    ProductosOnTotal++;

                DepositoTotal += x.Cantidad;
                CostoTotal += x.Cantidad * x.PrecioCosto;
            }

            List<InfoStock> resumen = [
                new InfoStock
                {
                    Tipo = "Total de productos activos",
                    Informacion = string.Format("{0:N}", ProductosOnTotal)
                },
                new InfoStock
                {
                    Tipo = "Total de unidades en stock",
                    Informacion = string.Format("{0:N}", DepositoTotal)
                },
                new InfoStock
                {
                    Tipo = "Valor total del inventario (Costo × Stock)",
                    Informacion = string.Format("$ {0:N}", CostoTotal)
                }
             ];

            dgvInfo.DataSource = resumen;
            dgvInfo.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgvInfo.AutoResizeColumns();
        }
        private void btnCopiar_Click(object sender, EventArgs e)
        {
            Funciones.CopiarDataGridViewAlPortapapeles(DataGridView1);
        }

        private void btnExportar_Click(object sender, EventArgs e)
        {
            Funciones.ExportarDataGridViewXLS(DataGridView1, "Productos");
        }

        private void btnCopiarInfo_Click(object sender, EventArgs e)
        {
            Funciones.CopiarDataGridViewAlPortapapeles(dgvInfo);
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private async void DataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex of -1 means the header was clicked, which has no data row.
            if (e.RowIndex >= 0)
            {
                DataGridViewRow selectedRow = DataGridView1.Rows[e.RowIndex];
                string idProducto = selectedRow.Cells["IdProducto"].Value.ToString();
                string deposito = selectedRow.Cells["Deposito"].Value.ToString();
                string cantidad = selectedRow.Cells["Cantidad"].Value.ToString();


                // Only INGRESO movements for this product and deposit are read. They are then
                // walked from the highest Id down.
                List<MovimientosDepositos> busMovDeposito = await ApiDB.QueryAsync<MovimientosDepositos>($"Select * from \"MovimientosDepositos\" where \"Deposito\" = '{Escapar(deposito)}' and \"IdProducto\" = '{Escapar(idProducto)}' and \"TipoMovimiento\" = 'INGRESO'");

                List<MovimientosDepositos> mostrarMovimientos = [];
                // The walk keeps movements until their quantities cover the current stock.
                // Example: stock 10 and movements of 4, 5 and 3 leave 6, then 1, then -2, so all
                // three are shown. Stock of 0 or less shows none.
                double count = double.Parse(cantidad);
                foreach (var item in busMovDeposito.OrderByDescending(x => x.Id))
                {
                    if (count > 0)
                    {
                        mostrarMovimientos.Add(item);
                        count -= item.Cantidad;
                    }
                    else
                    {
                        break;
                    }
                }
                dgvInfo.DataSource = mostrarMovimientos.OrderByDescending(x => x.Id).ToList();
                // Columns are hidden by position, so this depends on the column order that the
                // MovimientosDepositos properties produce.
                dgvInfo.Columns[0].Visible = false;
                dgvInfo.Columns[2].Visible = false;
                dgvInfo.Columns[3].Visible = false;
                dgvInfo.Columns[4].Visible = false;
                dgvInfo.Columns[6].Visible = false;
                dgvInfo.Columns[7].Visible = false;
                dgvInfo.Columns[8].Visible = false;
                dgvInfo.Columns[9].Visible = false;
                dgvInfo.AutoResizeColumns();
            }
        }
        protected override void Dispose(bool disposing)
        {
            // components is only non-null when designer components needing disposal were created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the controls, sets their layout and wires every event handler used above. Load
        /// runs frmVerDepositos_Load once the form is first shown.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVerDepositos));
            label1 = new System.Windows.Forms.Label();
            cbDeposito = new System.Windows.Forms.ComboBox();
            btnCopiarInfo = new System.Windows.Forms.Button();
            dgvInfo = new System.Windows.Forms.DataGridView();
            btnCopiar = new System.Windows.Forms.Button();
            btnExportar = new System.Windows.Forms.Button();
            btnBuscar = new System.Windows.Forms.Button();
            label2 = new System.Windows.Forms.Label();
            DataGridView1 = new System.Windows.Forms.DataGridView();
            txtBuscar = new System.Windows.Forms.TextBox();
            btnCancelar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)dgvInfo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)DataGridView1).BeginInit();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.BackColor = System.Drawing.Color.Transparent;
            label1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label1.Location = new System.Drawing.Point(874, 23);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(61, 17);
            label1.TabIndex = 57;
            label1.Text = "Depósito";
            label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cbDeposito
            // 
            cbDeposito.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbDeposito.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cbDeposito.FormattingEnabled = true;
            cbDeposito.Items.AddRange(new object[] { "TODOS" });
            cbDeposito.Location = new System.Drawing.Point(941, 20);
            cbDeposito.Name = "cbDeposito";
            cbDeposito.Size = new System.Drawing.Size(186, 25);
            cbDeposito.TabIndex = 56;
            // 
            // btnCopiarInfo
            // 
            btnCopiarInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnCopiarInfo.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnCopiarInfo.Image = (System.Drawing.Image)resources.GetObject("btnCopiarInfo.Image");
            btnCopiarInfo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnCopiarInfo.Location = new System.Drawing.Point(844, 526);
            btnCopiarInfo.Name = "btnCopiarInfo";
            btnCopiarInfo.Size = new System.Drawing.Size(107, 45);
            btnCopiarInfo.TabIndex = 120;
            btnCopiarInfo.Text = "    Copiar";
            btnCopiarInfo.UseVisualStyleBackColor = true;
            btnCopiarInfo.Click += btnCopiarInfo_Click;
            // 
            // dgvInfo
            // 
            dgvInfo.AllowUserToAddRows = false;
            dgvInfo.AllowUserToDeleteRows = false;
            dgvInfo.AllowUserToOrderColumns = true;
            dgvInfo.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            dgvInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dgvInfo.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            dgvInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvInfo.Location = new System.Drawing.Point(844, 51);
            dgvInfo.Name = "dgvInfo";
            dgvInfo.ReadOnly = true;
            dgvInfo.RowHeadersVisible = false;
            dgvInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dgvInfo.Size = new System.Drawing.Size(384, 469);
            dgvInfo.TabIndex = 119;
            // 
            // btnCopiar
            // 
            btnCopiar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnCopiar.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnCopiar.Image = (System.Drawing.Image)resources.GetObject("btnCopiar.Image");
            btnCopiar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnCopiar.Location = new System.Drawing.Point(15, 526);
            btnCopiar.Name = "btnCopiar";
            btnCopiar.Size = new System.Drawing.Size(107, 45);
            btnCopiar.TabIndex = 118;
            btnCopiar.Text = "    Copiar";
            btnCopiar.UseVisualStyleBackColor = true;
            btnCopiar.Click += btnCopiar_Click;
            // 
            // btnExportar
            // 
            btnExportar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnExportar.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnExportar.Image = (System.Drawing.Image)resources.GetObject("btnExportar.Image");
            btnExportar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnExportar.Location = new System.Drawing.Point(128, 526);
            btnExportar.Name = "btnExportar";
            btnExportar.Size = new System.Drawing.Size(134, 45);
            btnExportar.TabIndex = 117;
            btnExportar.Text = "    Exportar Xls";
            btnExportar.UseVisualStyleBackColor = false;
            btnExportar.Click += btnExportar_Click;
            // 
            // btnBuscar
            // 
            btnBuscar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnBuscar.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnBuscar.Image = Properties.Resources.Buscar;
            btnBuscar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnBuscar.Location = new System.Drawing.Point(1133, 16);
            btnBuscar.Name = "btnBuscar";
            btnBuscar.Size = new System.Drawing.Size(95, 29);
            btnBuscar.TabIndex = 116;
            btnBuscar.Text = "   Buscar";
            btnBuscar.UseVisualStyleBackColor = true;
            btnBuscar.Click += btnBuscar_Click;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label2.Location = new System.Drawing.Point(12, 22);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(302, 17);
            label2.TabIndex = 115;
            label2.Text = "Código Producto, Descripción o Código de Barras";
            // 
            // DataGridView1
            // 
            DataGridView1.AllowUserToAddRows = false;
            DataGridView1.AllowUserToDeleteRows = false;
            DataGridView1.AllowUserToOrderColumns = true;
            DataGridView1.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            DataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            DataGridView1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            DataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            DataGridView1.Location = new System.Drawing.Point(12, 51);
            DataGridView1.Name = "DataGridView1";
            DataGridView1.ReadOnly = true;
            DataGridView1.RowHeadersVisible = false;
            DataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            DataGridView1.Size = new System.Drawing.Size(826, 469);
            DataGridView1.TabIndex = 113;
            DataGridView1.CellClick += DataGridView1_CellClick;
            // 
            // txtBuscar
            // 
            txtBuscar.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtBuscar.Location = new System.Drawing.Point(320, 19);
            txtBuscar.Name = "txtBuscar";
            txtBuscar.Size = new System.Drawing.Size(548, 25);
            txtBuscar.TabIndex = 112;
            txtBuscar.KeyPress += txtBuscar_KeyPress;
            // 
            // btnCancelar
            // 
            btnCancelar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnCancelar.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnCancelar.Image = Properties.Resources.Cancelar;
            btnCancelar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnCancelar.Location = new System.Drawing.Point(1125, 526);
            btnCancelar.Name = "btnCancelar";
            btnCancelar.Size = new System.Drawing.Size(104, 45);
            btnCancelar.TabIndex = 114;
            btnCancelar.Text = "   Cerrar";
            btnCancelar.UseVisualStyleBackColor = true;
            btnCancelar.Click += btnCancelar_Click;
            // 
            // frmVerDepositos
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            ClientSize = new System.Drawing.Size(1243, 586);
            Controls.Add(label1);
            Controls.Add(btnCopiarInfo);
            Controls.Add(cbDeposito);
            Controls.Add(dgvInfo);
            Controls.Add(btnCopiar);
            Controls.Add(btnExportar);
            Controls.Add(btnBuscar);
            Controls.Add(label2);
            Controls.Add(DataGridView1);
            Controls.Add(txtBuscar);
            Controls.Add(btnCancelar);
            Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Margin = new System.Windows.Forms.Padding(4);
            MaximizeBox = false;
            Name = "frmVerDepositos";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Ver Depósitos";
            Load += frmVerDepositos_Load;
            ((System.ComponentModel.ISupportInitialize)dgvInfo).EndInit();
            ((System.ComponentModel.ISupportInitialize)DataGridView1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
