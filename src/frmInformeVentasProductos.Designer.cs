using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Lanrevan.ModelsDB;

namespace Lanrevan
{
    public partial class frmInformeVentasProductos
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInformeVentasProductos));
            label2 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            dtHasta = new System.Windows.Forms.DateTimePicker();
            dtDesde = new System.Windows.Forms.DateTimePicker();
            btnCopiar = new System.Windows.Forms.Button();
            btnBuscar = new System.Windows.Forms.Button();
            btnExportar = new System.Windows.Forms.Button();
            btnCerrar = new System.Windows.Forms.Button();
            DataGridView1 = new System.Windows.Forms.DataGridView();
            label3 = new System.Windows.Forms.Label();
            cbControlaStock = new System.Windows.Forms.ComboBox();
            label4 = new System.Windows.Forms.Label();
            cbProveedor = new System.Windows.Forms.ComboBox();
            label5 = new System.Windows.Forms.Label();
            cbUsuarios = new System.Windows.Forms.ComboBox();
            cbMostrarTodasColumnas = new System.Windows.Forms.CheckBox();
            btnBusTotales = new System.Windows.Forms.Button();
            txtProducto = new System.Windows.Forms.TextBox();
            label6 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)DataGridView1).BeginInit();
            SuspendLayout();
            // 
            // label2
            // 
            label2.BackColor = System.Drawing.Color.Transparent;
            label2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label2.Location = new System.Drawing.Point(127, 10);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(113, 17);
            label2.TabIndex = 90;
            label2.Text = "Fecha Hasta";
            label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label1
            // 
            label1.BackColor = System.Drawing.Color.Transparent;
            label1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label1.Location = new System.Drawing.Point(11, 10);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(113, 17);
            label1.TabIndex = 89;
            label1.Text = "Fecha Desde";
            label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // dtHasta
            // 
            dtHasta.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dtHasta.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dtHasta.Location = new System.Drawing.Point(130, 30);
            dtHasta.Name = "dtHasta";
            dtHasta.Size = new System.Drawing.Size(110, 25);
            dtHasta.TabIndex = 88;
            // 
            // dtDesde
            // 
            dtDesde.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dtDesde.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dtDesde.Location = new System.Drawing.Point(14, 30);
            dtDesde.Name = "dtDesde";
            dtDesde.Size = new System.Drawing.Size(110, 25);
            dtDesde.TabIndex = 87;
            // 
            // btnCopiar
            // 
            btnCopiar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnCopiar.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnCopiar.Image = (System.Drawing.Image)resources.GetObject("btnCopiar.Image");
            btnCopiar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnCopiar.Location = new System.Drawing.Point(154, 606);
            btnCopiar.Name = "btnCopiar";
            btnCopiar.Size = new System.Drawing.Size(134, 45);
            btnCopiar.TabIndex = 94;
            btnCopiar.Text = "    Copiar";
            btnCopiar.UseVisualStyleBackColor = true;
            btnCopiar.Click += new System.EventHandler(btnCopiar_Click);
            // 
            // btnBuscar
            // 
            btnBuscar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnBuscar.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnBuscar.Image = global::Lanrevan.Properties.Resources.Buscar;
            btnBuscar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnBuscar.Location = new System.Drawing.Point(890, 14);
            btnBuscar.Name = "btnBuscar";
            btnBuscar.Size = new System.Drawing.Size(107, 41);
            btnBuscar.TabIndex = 86;
            btnBuscar.Text = "     Buscar";
            btnBuscar.UseVisualStyleBackColor = true;
            btnBuscar.Click += new System.EventHandler(btnBuscar_Click);
            // 
            // btnExportar
            // 
            btnExportar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnExportar.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnExportar.Image = (System.Drawing.Image)resources.GetObject("btnExportar.Image");
            btnExportar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnExportar.Location = new System.Drawing.Point(14, 606);
            btnExportar.Name = "btnExportar";
            btnExportar.Size = new System.Drawing.Size(134, 45);
            btnExportar.TabIndex = 93;
            btnExportar.Text = "    Exportar Xls";
            btnExportar.UseVisualStyleBackColor = false;
            btnExportar.Click += new System.EventHandler(btnExportar_Click);
            // 
            // btnCerrar
            // 
            btnCerrar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnCerrar.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnCerrar.Image = global::Lanrevan.Properties.Resources.Cancelar;
            btnCerrar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnCerrar.Location = new System.Drawing.Point(1038, 606);
            btnCerrar.Name = "btnCerrar";
            btnCerrar.Size = new System.Drawing.Size(134, 45);
            btnCerrar.TabIndex = 92;
            btnCerrar.Text = "   Cerrar";
            btnCerrar.UseVisualStyleBackColor = false;
            btnCerrar.Click += new System.EventHandler(btnCerrar_Click);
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
            DataGridView1.Location = new System.Drawing.Point(14, 61);
            DataGridView1.Name = "DataGridView1";
            DataGridView1.ReadOnly = true;
            DataGridView1.RowHeadersVisible = false;
            DataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            DataGridView1.Size = new System.Drawing.Size(1158, 539);
            DataGridView1.TabIndex = 91;
            // 
            // label3
            // 
            label3.BackColor = System.Drawing.Color.Transparent;
            label3.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label3.Location = new System.Drawing.Point(243, 11);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(113, 17);
            label3.TabIndex = 96;
            label3.Text = "Controla Stock";
            label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cbControlaStock
            // 
            cbControlaStock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbControlaStock.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cbControlaStock.FormattingEnabled = true;
            cbControlaStock.Items.AddRange(new object[] { "Todos", "SI", "NO" });
            cbControlaStock.Location = new System.Drawing.Point(246, 30);
            cbControlaStock.Name = "cbControlaStock";
            cbControlaStock.Size = new System.Drawing.Size(110, 25);
            cbControlaStock.TabIndex = 95;
            // 
            // label4
            // 
            label4.BackColor = System.Drawing.Color.Transparent;
            label4.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label4.Location = new System.Drawing.Point(359, 11);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(170, 16);
            label4.TabIndex = 98;
            label4.Text = "Proveedor";
            label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cbProveedor
            // 
            cbProveedor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbProveedor.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cbProveedor.FormattingEnabled = true;
            cbProveedor.Items.AddRange(new object[] { "Todos" });
            cbProveedor.Location = new System.Drawing.Point(362, 30);
            cbProveedor.Name = "cbProveedor";
            cbProveedor.Size = new System.Drawing.Size(167, 25);
            cbProveedor.TabIndex = 97;
            // 
            // label5
            // 
            label5.BackColor = System.Drawing.Color.Transparent;
            label5.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label5.Location = new System.Drawing.Point(535, 11);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(153, 17);
            label5.TabIndex = 100;
            label5.Text = "Usuario";
            label5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cbUsuarios
            // 
            cbUsuarios.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbUsuarios.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cbUsuarios.FormattingEnabled = true;
            cbUsuarios.Items.AddRange(new object[] { "Todos" });
            cbUsuarios.Location = new System.Drawing.Point(535, 30);
            cbUsuarios.Name = "cbUsuarios";
            cbUsuarios.Size = new System.Drawing.Size(153, 25);
            cbUsuarios.TabIndex = 99;
            // 
            // cbMostrarTodasColumnas
            // 
            cbMostrarTodasColumnas.AutoSize = true;
            cbMostrarTodasColumnas.Checked = true;
            cbMostrarTodasColumnas.CheckState = System.Windows.Forms.CheckState.Checked;
            cbMostrarTodasColumnas.Location = new System.Drawing.Point(317, 620);
            cbMostrarTodasColumnas.Name = "cbMostrarTodasColumnas";
            cbMostrarTodasColumnas.Size = new System.Drawing.Size(190, 21);
            cbMostrarTodasColumnas.TabIndex = 101;
            cbMostrarTodasColumnas.Text = "Mostrar todas las columnas";
            cbMostrarTodasColumnas.UseVisualStyleBackColor = true;
            // 
            // btnBusTotales
            // 
            btnBusTotales.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnBusTotales.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnBusTotales.Image = global::Lanrevan.Properties.Resources.Buscar;
            btnBusTotales.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnBusTotales.Location = new System.Drawing.Point(1003, 14);
            btnBusTotales.Name = "btnBusTotales";
            btnBusTotales.Size = new System.Drawing.Size(169, 41);
            btnBusTotales.TabIndex = 102;
            btnBusTotales.Text = "     Buscar con Totales";
            btnBusTotales.UseVisualStyleBackColor = true;
            btnBusTotales.Click += new System.EventHandler(btnBusTotales_Click);
            // 
            // txtProducto
            // 
            txtProducto.Location = new System.Drawing.Point(694, 29);
            txtProducto.Name = "txtProducto";
            txtProducto.Size = new System.Drawing.Size(190, 25);
            txtProducto.TabIndex = 103;
            // 
            // label6
            // 
            label6.BackColor = System.Drawing.Color.Transparent;
            label6.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label6.Location = new System.Drawing.Point(694, 9);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(190, 17);
            label6.TabIndex = 104;
            label6.Text = "Producto";
            label6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // frmInformeVentasProductos
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            ClientSize = new System.Drawing.Size(1184, 661);
            Controls.Add(label6);
            Controls.Add(txtProducto);
            Controls.Add(btnBusTotales);
            Controls.Add(cbMostrarTodasColumnas);
            Controls.Add(label5);
            Controls.Add(cbUsuarios);
            Controls.Add(label4);
            Controls.Add(cbProveedor);
            Controls.Add(label3);
            Controls.Add(cbControlaStock);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(dtHasta);
            Controls.Add(dtDesde);
            Controls.Add(btnCopiar);
            Controls.Add(btnBuscar);
            Controls.Add(btnExportar);
            Controls.Add(btnCerrar);
            Controls.Add(DataGridView1);
            Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Margin = new System.Windows.Forms.Padding(4);
            MaximizeBox = false;
            Name = "frmInformeVentasProductos";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Informe de Ventas por Productos";
            Load += new System.EventHandler(frmInformeVentasProductos_Load);
            ((System.ComponentModel.ISupportInitialize)DataGridView1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #region "Declaraciones"
        private Label label2;
        private Label label1;
        private DateTimePicker dtHasta;
        private DateTimePicker dtDesde;
        internal Button btnCopiar;
        internal Button btnBuscar;
        internal Button btnExportar;
        internal Button btnCerrar;
        internal DataGridView DataGridView1;
        private Label label3;
        private ComboBox cbControlaStock;
        private Label label4;
        private ComboBox cbProveedor;
        private Label label5;
        private ComboBox cbUsuarios;
        private System.Windows.Forms.CheckBox cbMostrarTodasColumnas;
        internal System.Windows.Forms.Button btnBusTotales;
        private System.Windows.Forms.TextBox txtProducto;
        private System.Windows.Forms.Label label6;
        #endregion
    }
}
