using System.Windows.Forms;

namespace Lanrevan
{
    public partial class frmPreventas : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        //Form reemplaza a Dispose para limpiar la lista de componentes.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //NOTA: el Diseñador de Windows Forms necesita el siguiente procedimiento
        //Se puede modicar usando el Diseñador de Windows Forms.  
        //No lo modifique con el editor de código.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPreventas));
            var dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            btnCopiar = new System.Windows.Forms.Button();
            btnExportar = new System.Windows.Forms.Button();
            btnCerrar = new System.Windows.Forms.Button();
            groupBox1 = new System.Windows.Forms.GroupBox();
            btnBuscarCliente = new System.Windows.Forms.Button();
            label12 = new System.Windows.Forms.Label();
            txtCliente = new System.Windows.Forms.TextBox();
            label3 = new System.Windows.Forms.Label();
            cbEstado = new System.Windows.Forms.ComboBox();
            label2 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            dtHasta = new System.Windows.Forms.DateTimePicker();
            dtDesde = new System.Windows.Forms.DateTimePicker();
            btnBuscar = new System.Windows.Forms.Button();
            DataGridView1 = new System.Windows.Forms.DataGridView();
            gbPreventa = new System.Windows.Forms.GroupBox();
            groupBox2 = new System.Windows.Forms.GroupBox();
            tbTipoCliente = new System.Windows.Forms.TextBox();
            label22 = new System.Windows.Forms.Label();
            tbCodCliente = new System.Windows.Forms.TextBox();
            label14 = new System.Windows.Forms.Label();
            label20 = new System.Windows.Forms.Label();
            tbFacturacion = new System.Windows.Forms.TextBox();
            tbDescCliente = new System.Windows.Forms.TextBox();
            label21 = new System.Windows.Forms.Label();
            btnCargarVenta = new System.Windows.Forms.Button();
            btnReImprimir = new System.Windows.Forms.Button();
            btnCambiarEstado = new System.Windows.Forms.Button();
            btnAnular = new System.Windows.Forms.Button();
            btnCerrarContenedor = new System.Windows.Forms.Button();
            groupBox4 = new System.Windows.Forms.GroupBox();
            dgvItemsVenta = new System.Windows.Forms.DataGridView();
            groupBox5 = new System.Windows.Forms.GroupBox();
            tbEstado = new System.Windows.Forms.TextBox();
            label13 = new System.Windows.Forms.Label();
            tbIdVenta = new System.Windows.Forms.TextBox();
            label16 = new System.Windows.Forms.Label();
            tbObservaciones = new System.Windows.Forms.TextBox();
            label15 = new System.Windows.Forms.Label();
            tbUsuario = new System.Windows.Forms.TextBox();
            label10 = new System.Windows.Forms.Label();
            tbCliente = new System.Windows.Forms.TextBox();
            label11 = new System.Windows.Forms.Label();
            tbTipoVenta = new System.Windows.Forms.TextBox();
            label9 = new System.Windows.Forms.Label();
            tbTotal = new System.Windows.Forms.TextBox();
            label8 = new System.Windows.Forms.Label();
            tbImporteRecargo = new System.Windows.Forms.TextBox();
            label7 = new System.Windows.Forms.Label();
            tbImporteDescuento = new System.Windows.Forms.TextBox();
            label6 = new System.Windows.Forms.Label();
            tbRecargo = new System.Windows.Forms.TextBox();
            label5 = new System.Windows.Forms.Label();
            tbDescuento = new System.Windows.Forms.TextBox();
            label4 = new System.Windows.Forms.Label();
            tbSubtotal = new System.Windows.Forms.TextBox();
            label17 = new System.Windows.Forms.Label();
            label18 = new System.Windows.Forms.Label();
            tbHora = new System.Windows.Forms.TextBox();
            tbFecha = new System.Windows.Forms.TextBox();
            label19 = new System.Windows.Forms.Label();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)DataGridView1).BeginInit();
            gbPreventa.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvItemsVenta).BeginInit();
            groupBox5.SuspendLayout();
            SuspendLayout();
            // 
            // btnCopiar
            // 
            btnCopiar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnCopiar.Font = new System.Drawing.Font("Segoe UI", 12F);
            btnCopiar.Image = (System.Drawing.Image)resources.GetObject("btnCopiar.Image");
            btnCopiar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnCopiar.Location = new System.Drawing.Point(512, 504);
            btnCopiar.Name = "btnCopiar";
            btnCopiar.Size = new System.Drawing.Size(107, 45);
            btnCopiar.TabIndex = 76;
            btnCopiar.Text = "    Copiar";
            btnCopiar.UseVisualStyleBackColor = true;
            btnCopiar.Click += btnCopiar_Click;
            // 
            // btnExportar
            // 
            btnExportar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnExportar.Font = new System.Drawing.Font("Segoe UI", 12F);
            btnExportar.Image = (System.Drawing.Image)resources.GetObject("btnExportar.Image");
            btnExportar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnExportar.Location = new System.Drawing.Point(625, 504);
            btnExportar.Name = "btnExportar";
            btnExportar.Size = new System.Drawing.Size(134, 45);
            btnExportar.TabIndex = 75;
            btnExportar.Text = "    Exportar Xls";
            btnExportar.UseVisualStyleBackColor = false;
            btnExportar.Click += btnExportar_Click;
            // 
            // btnCerrar
            // 
            btnCerrar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnCerrar.Font = new System.Drawing.Font("Segoe UI", 12F);
            btnCerrar.Image = Properties.Resources.Cancelar;
            btnCerrar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnCerrar.Location = new System.Drawing.Point(765, 504);
            btnCerrar.Name = "btnCerrar";
            btnCerrar.Size = new System.Drawing.Size(107, 45);
            btnCerrar.TabIndex = 74;
            btnCerrar.Text = "   Cerrar";
            btnCerrar.UseVisualStyleBackColor = false;
            btnCerrar.Click += btnCerrar_Click;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(btnBuscarCliente);
            groupBox1.Controls.Add(label12);
            groupBox1.Controls.Add(txtCliente);
            groupBox1.Controls.Add(label3);
            groupBox1.Controls.Add(cbEstado);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(dtHasta);
            groupBox1.Controls.Add(dtDesde);
            groupBox1.Controls.Add(btnBuscar);
            groupBox1.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            groupBox1.Location = new System.Drawing.Point(12, 12);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(860, 102);
            groupBox1.TabIndex = 73;
            groupBox1.TabStop = false;
            groupBox1.Text = "Filtros";
            // 
            // btnBuscarCliente
            // 
            btnBuscarCliente.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnBuscarCliente.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            btnBuscarCliente.Image = (System.Drawing.Image)resources.GetObject("btnBuscarCliente.Image");
            btnBuscarCliente.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnBuscarCliente.Location = new System.Drawing.Point(381, 48);
            btnBuscarCliente.Name = "btnBuscarCliente";
            btnBuscarCliente.Size = new System.Drawing.Size(73, 27);
            btnBuscarCliente.TabIndex = 55;
            btnBuscarCliente.Text = "Buscar";
            btnBuscarCliente.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnBuscarCliente.UseVisualStyleBackColor = true;
            btnBuscarCliente.Click += btnBuscarCliente_Click;
            // 
            // label12
            // 
            label12.BackColor = System.Drawing.Color.Transparent;
            label12.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            label12.Location = new System.Drawing.Point(252, 30);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(123, 17);
            label12.TabIndex = 56;
            label12.Text = "Cliente Código";
            label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtCliente
            // 
            txtCliente.Enabled = false;
            txtCliente.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            txtCliente.Location = new System.Drawing.Point(252, 50);
            txtCliente.Name = "txtCliente";
            txtCliente.Size = new System.Drawing.Size(123, 25);
            txtCliente.TabIndex = 54;
            // 
            // label3
            // 
            label3.BackColor = System.Drawing.Color.Transparent;
            label3.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            label3.Location = new System.Drawing.Point(457, 29);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(113, 17);
            label3.TabIndex = 52;
            label3.Text = "Estado";
            label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cbEstado
            // 
            cbEstado.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbEstado.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            cbEstado.FormattingEnabled = true;
            cbEstado.Items.AddRange(new object[] { "TODOS", "PENDIENTE", "PREPARADO" });
            cbEstado.Location = new System.Drawing.Point(460, 48);
            cbEstado.Name = "cbEstado";
            cbEstado.Size = new System.Drawing.Size(110, 25);
            cbEstado.TabIndex = 51;
            // 
            // label2
            // 
            label2.BackColor = System.Drawing.Color.Transparent;
            label2.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            label2.Location = new System.Drawing.Point(133, 30);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(113, 17);
            label2.TabIndex = 50;
            label2.Text = "Fecha Hasta";
            label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label1
            // 
            label1.BackColor = System.Drawing.Color.Transparent;
            label1.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            label1.Location = new System.Drawing.Point(17, 30);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(113, 17);
            label1.TabIndex = 49;
            label1.Text = "Fecha Desde";
            label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // dtHasta
            // 
            dtHasta.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            dtHasta.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dtHasta.Location = new System.Drawing.Point(136, 50);
            dtHasta.Name = "dtHasta";
            dtHasta.Size = new System.Drawing.Size(110, 25);
            dtHasta.TabIndex = 48;
            // 
            // dtDesde
            // 
            dtDesde.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            dtDesde.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dtDesde.Location = new System.Drawing.Point(20, 50);
            dtDesde.Name = "dtDesde";
            dtDesde.Size = new System.Drawing.Size(110, 25);
            dtDesde.TabIndex = 47;
            // 
            // btnBuscar
            // 
            btnBuscar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnBuscar.Font = new System.Drawing.Font("Segoe UI", 12F);
            btnBuscar.Image = Properties.Resources.Buscar;
            btnBuscar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnBuscar.Location = new System.Drawing.Point(729, 30);
            btnBuscar.Name = "btnBuscar";
            btnBuscar.Size = new System.Drawing.Size(107, 53);
            btnBuscar.TabIndex = 10;
            btnBuscar.Text = "     Buscar";
            btnBuscar.UseVisualStyleBackColor = true;
            btnBuscar.Click += btnBuscar_Click;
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
            DataGridView1.Location = new System.Drawing.Point(12, 120);
            DataGridView1.Name = "DataGridView1";
            DataGridView1.ReadOnly = true;
            DataGridView1.RowHeadersVisible = false;
            DataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            DataGridView1.Size = new System.Drawing.Size(860, 378);
            DataGridView1.TabIndex = 72;
            DataGridView1.CellDoubleClick += DataGridView1_CellDoubleClick;
            // 
            // gbPreventa
            // 
            gbPreventa.Controls.Add(groupBox2);
            gbPreventa.Controls.Add(btnCargarVenta);
            gbPreventa.Controls.Add(btnReImprimir);
            gbPreventa.Controls.Add(btnCambiarEstado);
            gbPreventa.Controls.Add(btnAnular);
            gbPreventa.Controls.Add(btnCerrarContenedor);
            gbPreventa.Controls.Add(groupBox4);
            gbPreventa.Controls.Add(groupBox5);
            gbPreventa.Location = new System.Drawing.Point(6, 7);
            gbPreventa.Name = "gbPreventa";
            gbPreventa.Size = new System.Drawing.Size(860, 541);
            gbPreventa.TabIndex = 77;
            gbPreventa.TabStop = false;
            gbPreventa.Text = "Preventa";
            gbPreventa.Visible = false;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(tbTipoCliente);
            groupBox2.Controls.Add(label22);
            groupBox2.Controls.Add(tbCodCliente);
            groupBox2.Controls.Add(label14);
            groupBox2.Controls.Add(label20);
            groupBox2.Controls.Add(tbFacturacion);
            groupBox2.Controls.Add(tbDescCliente);
            groupBox2.Controls.Add(label21);
            groupBox2.Location = new System.Drawing.Point(34, 203);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(781, 75);
            groupBox2.TabIndex = 82;
            groupBox2.TabStop = false;
            groupBox2.Text = "Cliente";
            // 
            // tbTipoCliente
            // 
            tbTipoCliente.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            tbTipoCliente.Location = new System.Drawing.Point(654, 39);
            tbTipoCliente.Name = "tbTipoCliente";
            tbTipoCliente.ReadOnly = true;
            tbTipoCliente.Size = new System.Drawing.Size(100, 25);
            tbTipoCliente.TabIndex = 88;
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            label22.Location = new System.Drawing.Point(651, 22);
            label22.Name = "label22";
            label22.Size = new System.Drawing.Size(73, 17);
            label22.TabIndex = 87;
            label22.Text = "TipoCliente";
            // 
            // tbCodCliente
            // 
            tbCodCliente.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            tbCodCliente.Location = new System.Drawing.Point(18, 38);
            tbCodCliente.Name = "tbCodCliente";
            tbCodCliente.ReadOnly = true;
            tbCodCliente.Size = new System.Drawing.Size(100, 25);
            tbCodCliente.TabIndex = 86;
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            label14.Location = new System.Drawing.Point(15, 21);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(78, 17);
            label14.TabIndex = 85;
            label14.Text = "Cod. Cliente";
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            label20.Location = new System.Drawing.Point(439, 20);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(74, 17);
            label20.TabIndex = 84;
            label20.Text = "Facturación";
            // 
            // tbFacturacion
            // 
            tbFacturacion.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            tbFacturacion.Location = new System.Drawing.Point(442, 38);
            tbFacturacion.Name = "tbFacturacion";
            tbFacturacion.ReadOnly = true;
            tbFacturacion.Size = new System.Drawing.Size(206, 25);
            tbFacturacion.TabIndex = 83;
            // 
            // tbDescCliente
            // 
            tbDescCliente.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            tbDescCliente.Location = new System.Drawing.Point(124, 39);
            tbDescCliente.Name = "tbDescCliente";
            tbDescCliente.ReadOnly = true;
            tbDescCliente.Size = new System.Drawing.Size(312, 25);
            tbDescCliente.TabIndex = 82;
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            label21.Location = new System.Drawing.Point(121, 21);
            label21.Name = "label21";
            label21.Size = new System.Drawing.Size(119, 17);
            label21.TabIndex = 81;
            label21.Text = "Descripción Cliente";
            // 
            // btnCargarVenta
            // 
            btnCargarVenta.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnCargarVenta.Font = new System.Drawing.Font("Segoe UI", 12F);
            btnCargarVenta.Image = Properties.Resources.Dinero;
            btnCargarVenta.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnCargarVenta.Location = new System.Drawing.Point(34, 483);
            btnCargarVenta.Name = "btnCargarVenta";
            btnCargarVenta.Size = new System.Drawing.Size(166, 45);
            btnCargarVenta.TabIndex = 81;
            btnCargarVenta.Text = "    Cargar en Venta";
            btnCargarVenta.UseVisualStyleBackColor = false;
            btnCargarVenta.Click += btnCargarVenta_Click;
            // 
            // btnReImprimir
            // 
            btnReImprimir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnReImprimir.Font = new System.Drawing.Font("Segoe UI", 12F);
            btnReImprimir.Image = (System.Drawing.Image)resources.GetObject("btnReImprimir.Image");
            btnReImprimir.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnReImprimir.Location = new System.Drawing.Point(591, 483);
            btnReImprimir.Name = "btnReImprimir";
            btnReImprimir.Size = new System.Drawing.Size(123, 45);
            btnReImprimir.TabIndex = 80;
            btnReImprimir.Text = "    Reimprimir";
            btnReImprimir.UseVisualStyleBackColor = false;
            btnReImprimir.Click += btnReImprimir_Click;
            // 
            // btnCambiarEstado
            // 
            btnCambiarEstado.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnCambiarEstado.Font = new System.Drawing.Font("Segoe UI", 12F);
            btnCambiarEstado.Image = (System.Drawing.Image)resources.GetObject("btnCambiarEstado.Image");
            btnCambiarEstado.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnCambiarEstado.Location = new System.Drawing.Point(381, 483);
            btnCambiarEstado.Name = "btnCambiarEstado";
            btnCambiarEstado.Size = new System.Drawing.Size(204, 45);
            btnCambiarEstado.TabIndex = 78;
            btnCambiarEstado.Text = "     Cambiar a PREPARADO";
            btnCambiarEstado.UseVisualStyleBackColor = false;
            btnCambiarEstado.Click += btnCambiarEstado_Click;
            // 
            // btnAnular
            // 
            btnAnular.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnAnular.Font = new System.Drawing.Font("Segoe UI", 12F);
            btnAnular.Image = (System.Drawing.Image)resources.GetObject("btnAnular.Image");
            btnAnular.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnAnular.Location = new System.Drawing.Point(206, 483);
            btnAnular.Name = "btnAnular";
            btnAnular.Size = new System.Drawing.Size(169, 45);
            btnAnular.TabIndex = 77;
            btnAnular.Text = "    Anular Preventa";
            btnAnular.UseVisualStyleBackColor = false;
            btnAnular.Click += btnAnular_Click;
            // 
            // btnCerrarContenedor
            // 
            btnCerrarContenedor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnCerrarContenedor.Font = new System.Drawing.Font("Segoe UI", 12F);
            btnCerrarContenedor.Image = Properties.Resources.Cancelar;
            btnCerrarContenedor.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnCerrarContenedor.Location = new System.Drawing.Point(720, 483);
            btnCerrarContenedor.Name = "btnCerrarContenedor";
            btnCerrarContenedor.Size = new System.Drawing.Size(95, 45);
            btnCerrarContenedor.TabIndex = 76;
            btnCerrarContenedor.Text = "  Cerrar";
            btnCerrarContenedor.UseVisualStyleBackColor = false;
            btnCerrarContenedor.Click += btnCerrarContenedor_Click;
            // 
            // groupBox4
            // 
            groupBox4.Controls.Add(dgvItemsVenta);
            groupBox4.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            groupBox4.Location = new System.Drawing.Point(34, 284);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new System.Drawing.Size(781, 193);
            groupBox4.TabIndex = 74;
            groupBox4.TabStop = false;
            groupBox4.Text = "Items";
            // 
            // dgvItemsVenta
            // 
            dgvItemsVenta.AllowUserToAddRows = false;
            dgvItemsVenta.AllowUserToDeleteRows = false;
            dgvItemsVenta.AllowUserToOrderColumns = true;
            dgvItemsVenta.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            dgvItemsVenta.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dgvItemsVenta.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgvItemsVenta.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            dgvItemsVenta.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvItemsVenta.Location = new System.Drawing.Point(6, 24);
            dgvItemsVenta.Name = "dgvItemsVenta";
            dgvItemsVenta.ReadOnly = true;
            dgvItemsVenta.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dgvItemsVenta.RowHeadersVisible = false;
            dgvItemsVenta.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dgvItemsVenta.Size = new System.Drawing.Size(769, 162);
            dgvItemsVenta.TabIndex = 47;
            // 
            // groupBox5
            // 
            groupBox5.Controls.Add(tbEstado);
            groupBox5.Controls.Add(label13);
            groupBox5.Controls.Add(tbIdVenta);
            groupBox5.Controls.Add(label16);
            groupBox5.Controls.Add(tbObservaciones);
            groupBox5.Controls.Add(label15);
            groupBox5.Controls.Add(tbUsuario);
            groupBox5.Controls.Add(label10);
            groupBox5.Controls.Add(tbCliente);
            groupBox5.Controls.Add(label11);
            groupBox5.Controls.Add(tbTipoVenta);
            groupBox5.Controls.Add(label9);
            groupBox5.Controls.Add(tbTotal);
            groupBox5.Controls.Add(label8);
            groupBox5.Controls.Add(tbImporteRecargo);
            groupBox5.Controls.Add(label7);
            groupBox5.Controls.Add(tbImporteDescuento);
            groupBox5.Controls.Add(label6);
            groupBox5.Controls.Add(tbRecargo);
            groupBox5.Controls.Add(label5);
            groupBox5.Controls.Add(tbDescuento);
            groupBox5.Controls.Add(label4);
            groupBox5.Controls.Add(tbSubtotal);
            groupBox5.Controls.Add(label17);
            groupBox5.Controls.Add(label18);
            groupBox5.Controls.Add(tbHora);
            groupBox5.Controls.Add(tbFecha);
            groupBox5.Controls.Add(label19);
            groupBox5.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            groupBox5.Location = new System.Drawing.Point(34, 20);
            groupBox5.Name = "groupBox5";
            groupBox5.Size = new System.Drawing.Size(781, 177);
            groupBox5.TabIndex = 73;
            groupBox5.TabStop = false;
            groupBox5.Text = "Detalle";
            // 
            // tbEstado
            // 
            tbEstado.Font = new System.Drawing.Font("Segoe UI", 14.25F);
            tbEstado.Location = new System.Drawing.Point(18, 34);
            tbEstado.Name = "tbEstado";
            tbEstado.ReadOnly = true;
            tbEstado.Size = new System.Drawing.Size(736, 33);
            tbEstado.TabIndex = 82;
            tbEstado.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            label13.Location = new System.Drawing.Point(359, 15);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(48, 17);
            label13.TabIndex = 81;
            label13.Text = "Estado";
            // 
            // tbIdVenta
            // 
            tbIdVenta.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            tbIdVenta.Location = new System.Drawing.Point(18, 87);
            tbIdVenta.Name = "tbIdVenta";
            tbIdVenta.ReadOnly = true;
            tbIdVenta.Size = new System.Drawing.Size(100, 25);
            tbIdVenta.TabIndex = 80;
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            label16.Location = new System.Drawing.Point(15, 70);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(92, 17);
            label16.TabIndex = 79;
            label16.Text = "Id de Preventa";
            // 
            // tbObservaciones
            // 
            tbObservaciones.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            tbObservaciones.Location = new System.Drawing.Point(336, 87);
            tbObservaciones.Name = "tbObservaciones";
            tbObservaciones.ReadOnly = true;
            tbObservaciones.Size = new System.Drawing.Size(206, 25);
            tbObservaciones.TabIndex = 78;
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            label15.Location = new System.Drawing.Point(333, 70);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(94, 17);
            label15.TabIndex = 77;
            label15.Text = "Observaciones";
            // 
            // tbUsuario
            // 
            tbUsuario.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            tbUsuario.Location = new System.Drawing.Point(654, 88);
            tbUsuario.Name = "tbUsuario";
            tbUsuario.ReadOnly = true;
            tbUsuario.Size = new System.Drawing.Size(100, 25);
            tbUsuario.TabIndex = 76;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            label10.Location = new System.Drawing.Point(651, 71);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(53, 17);
            label10.TabIndex = 75;
            label10.Text = "Usuario";
            // 
            // tbCliente
            // 
            tbCliente.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            tbCliente.Location = new System.Drawing.Point(548, 88);
            tbCliente.Name = "tbCliente";
            tbCliente.ReadOnly = true;
            tbCliente.Size = new System.Drawing.Size(100, 25);
            tbCliente.TabIndex = 74;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            label11.Location = new System.Drawing.Point(545, 71);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(47, 17);
            label11.TabIndex = 73;
            label11.Text = "Cliente";
            // 
            // tbTipoVenta
            // 
            tbTipoVenta.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            tbTipoVenta.Location = new System.Drawing.Point(654, 132);
            tbTipoVenta.Name = "tbTipoVenta";
            tbTipoVenta.ReadOnly = true;
            tbTipoVenta.Size = new System.Drawing.Size(100, 25);
            tbTipoVenta.TabIndex = 66;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            label9.Location = new System.Drawing.Point(651, 115);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(66, 17);
            label9.TabIndex = 65;
            label9.Text = "TipoVenta";
            // 
            // tbTotal
            // 
            tbTotal.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            tbTotal.Location = new System.Drawing.Point(548, 132);
            tbTotal.Name = "tbTotal";
            tbTotal.ReadOnly = true;
            tbTotal.Size = new System.Drawing.Size(100, 25);
            tbTotal.TabIndex = 64;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            label8.Location = new System.Drawing.Point(545, 115);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(36, 17);
            label8.TabIndex = 63;
            label8.Text = "Total";
            // 
            // tbImporteRecargo
            // 
            tbImporteRecargo.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            tbImporteRecargo.Location = new System.Drawing.Point(442, 132);
            tbImporteRecargo.Name = "tbImporteRecargo";
            tbImporteRecargo.ReadOnly = true;
            tbImporteRecargo.Size = new System.Drawing.Size(100, 25);
            tbImporteRecargo.TabIndex = 62;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            label7.Location = new System.Drawing.Point(439, 115);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(86, 17);
            label7.TabIndex = 61;
            label7.Text = "Imp. Recargo";
            // 
            // tbImporteDescuento
            // 
            tbImporteDescuento.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            tbImporteDescuento.Location = new System.Drawing.Point(336, 132);
            tbImporteDescuento.Name = "tbImporteDescuento";
            tbImporteDescuento.ReadOnly = true;
            tbImporteDescuento.Size = new System.Drawing.Size(100, 25);
            tbImporteDescuento.TabIndex = 60;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            label6.Location = new System.Drawing.Point(333, 115);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(98, 17);
            label6.TabIndex = 59;
            label6.Text = "Imp. Descuento";
            // 
            // tbRecargo
            // 
            tbRecargo.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            tbRecargo.Location = new System.Drawing.Point(230, 132);
            tbRecargo.Name = "tbRecargo";
            tbRecargo.ReadOnly = true;
            tbRecargo.Size = new System.Drawing.Size(100, 25);
            tbRecargo.TabIndex = 58;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            label5.Location = new System.Drawing.Point(227, 115);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(57, 17);
            label5.TabIndex = 57;
            label5.Text = "Recargo";
            // 
            // tbDescuento
            // 
            tbDescuento.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            tbDescuento.Location = new System.Drawing.Point(124, 132);
            tbDescuento.Name = "tbDescuento";
            tbDescuento.ReadOnly = true;
            tbDescuento.Size = new System.Drawing.Size(100, 25);
            tbDescuento.TabIndex = 56;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            label4.Location = new System.Drawing.Point(121, 115);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(69, 17);
            label4.TabIndex = 55;
            label4.Text = "Descuento";
            // 
            // tbSubtotal
            // 
            tbSubtotal.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            tbSubtotal.Location = new System.Drawing.Point(18, 132);
            tbSubtotal.Name = "tbSubtotal";
            tbSubtotal.ReadOnly = true;
            tbSubtotal.Size = new System.Drawing.Size(100, 25);
            tbSubtotal.TabIndex = 54;
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            label17.Location = new System.Drawing.Point(15, 115);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(56, 17);
            label17.TabIndex = 53;
            label17.Text = "Subtotal";
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            label18.Location = new System.Drawing.Point(227, 70);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(37, 17);
            label18.TabIndex = 52;
            label18.Text = "Hora";
            // 
            // tbHora
            // 
            tbHora.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            tbHora.Location = new System.Drawing.Point(230, 88);
            tbHora.Name = "tbHora";
            tbHora.ReadOnly = true;
            tbHora.Size = new System.Drawing.Size(100, 25);
            tbHora.TabIndex = 51;
            // 
            // tbFecha
            // 
            tbFecha.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            tbFecha.Location = new System.Drawing.Point(124, 88);
            tbFecha.Name = "tbFecha";
            tbFecha.ReadOnly = true;
            tbFecha.Size = new System.Drawing.Size(100, 25);
            tbFecha.TabIndex = 50;
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            label19.Location = new System.Drawing.Point(121, 70);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(41, 17);
            label19.TabIndex = 49;
            label19.Text = "Fecha";
            // 
            // frmPreventas
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            ClientSize = new System.Drawing.Size(884, 560);
            Controls.Add(gbPreventa);
            Controls.Add(btnCopiar);
            Controls.Add(btnExportar);
            Controls.Add(btnCerrar);
            Controls.Add(groupBox1);
            Controls.Add(DataGridView1);
            Font = new System.Drawing.Font("Segoe UI", 9.75F);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Margin = new System.Windows.Forms.Padding(4);
            MinimizeBox = false;
            Name = "frmPreventas";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Preventas";
            Load += frmPreventas_Load;
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)DataGridView1).EndInit();
            gbPreventa.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgvItemsVenta).EndInit();
            groupBox5.ResumeLayout(false);
            groupBox5.PerformLayout();
            ResumeLayout(false);
        }

        internal System.Windows.Forms.Button btnCopiar;
        internal System.Windows.Forms.Button btnExportar;
        internal System.Windows.Forms.Button btnCerrar;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbEstado;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtHasta;
        private System.Windows.Forms.DateTimePicker dtDesde;
        internal System.Windows.Forms.Button btnBuscar;
        internal System.Windows.Forms.DataGridView DataGridView1;
        private System.Windows.Forms.GroupBox gbPreventa;
        internal System.Windows.Forms.Button btnReImprimir;
        internal System.Windows.Forms.Button btnCambiarEstado;
        internal System.Windows.Forms.Button btnAnular;
        internal System.Windows.Forms.Button btnCerrarContenedor;
        private System.Windows.Forms.GroupBox groupBox4;
        internal System.Windows.Forms.DataGridView dgvItemsVenta;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TextBox tbIdVenta;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox tbObservaciones;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox tbUsuario;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tbCliente;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox tbTipoVenta;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tbTotal;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tbImporteRecargo;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbImporteDescuento;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbRecargo;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbDescuento;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbSubtotal;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox tbHora;
        private System.Windows.Forms.TextBox tbFecha;
        private System.Windows.Forms.Label label19;
        internal System.Windows.Forms.Button btnBuscarCliente;
        internal System.Windows.Forms.Label label12;
        internal System.Windows.Forms.TextBox txtCliente;
        private System.Windows.Forms.TextBox tbEstado;
        private System.Windows.Forms.Label label13;
        internal System.Windows.Forms.Button btnCargarVenta;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox tbTipoCliente;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox tbCodCliente;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox tbFacturacion;
        private System.Windows.Forms.TextBox tbDescCliente;
        private System.Windows.Forms.Label label21;
    }
}
