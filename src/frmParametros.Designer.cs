namespace Lanrevan
{
    partial class frmParametros
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmParametros));
            this.TabControl1 = new System.Windows.Forms.TabControl();
            this.TabPage1 = new System.Windows.Forms.TabPage();
            this.cbTipoRegimen = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtInicioAct = new System.Windows.Forms.TextBox();
            this.Label8 = new System.Windows.Forms.Label();
            this.txtIIBB = new System.Windows.Forms.TextBox();
            this.Label7 = new System.Windows.Forms.Label();
            this.txtCuit = new System.Windows.Forms.TextBox();
            this.Label6 = new System.Windows.Forms.Label();
            this.txtLocalidad = new System.Windows.Forms.TextBox();
            this.Label4 = new System.Windows.Forms.Label();
            this.txtDireccion = new System.Windows.Forms.TextBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.txtNombreFiscal = new System.Windows.Forms.TextBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.txtNombreFantasia = new System.Windows.Forms.TextBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.btnImpresora = new System.Windows.Forms.Button();
            this.txtFacturaManual = new System.Windows.Forms.TextBox();
            this.cbFacturaManual = new System.Windows.Forms.CheckBox();
            this.label35 = new System.Windows.Forms.Label();
            this.cbTipoFactura = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtImpresora = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtPuntoVenta = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.TabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dgvObservaciones = new System.Windows.Forms.DataGridView();
            this.IdObs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DescObs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EliminarObs = new System.Windows.Forms.DataGridViewButtonColumn();
            this.btnAgregarObservacion = new System.Windows.Forms.Button();
            this.txtVenderSinStock = new System.Windows.Forms.TextBox();
            this.txtRedondeo = new System.Windows.Forms.TextBox();
            this.txtFiscalDefault = new System.Windows.Forms.TextBox();
            this.cbVenderSinStock = new System.Windows.Forms.CheckBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cbRedondeo = new System.Windows.Forms.CheckBox();
            this.Label10 = new System.Windows.Forms.Label();
            this.cbFiscalDefault = new System.Windows.Forms.CheckBox();
            this.Label9 = new System.Windows.Forms.Label();
            this.TabPage3 = new System.Windows.Forms.TabPage();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtSmtp = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtMailDisplay = new System.Windows.Forms.TextBox();
            this.Label14 = new System.Windows.Forms.Label();
            this.txtMailPass = new System.Windows.Forms.TextBox();
            this.Label11 = new System.Windows.Forms.Label();
            this.txtMail = new System.Windows.Forms.TextBox();
            this.Label12 = new System.Windows.Forms.Label();
            this.TabPage4 = new System.Windows.Forms.TabPage();
            this.DataGridViewTC = new System.Windows.Forms.DataGridView();
            this.Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Descripcion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Habilitada = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Eliminar = new System.Windows.Forms.DataGridViewButtonColumn();
            this.btnIngresarTC = new System.Windows.Forms.Button();
            this.TabPage5 = new System.Windows.Forms.TabPage();
            this.dataGridViewTD = new System.Windows.Forms.DataGridView();
            this.tdId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tdDescripcion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tdHabilitada = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.tdEliminar = new System.Windows.Forms.DataGridViewButtonColumn();
            this.btnIngresoTD = new System.Windows.Forms.Button();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.txtDolarVenta = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtDolarCompra = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txtActualizacionDolar = new System.Windows.Forms.TextBox();
            this.txtMostrarDolar = new System.Windows.Forms.TextBox();
            this.cbActualizacionDolar = new System.Windows.Forms.CheckBox();
            this.label21 = new System.Windows.Forms.Label();
            this.cbMostrarDolar = new System.Windows.Forms.CheckBox();
            this.label22 = new System.Windows.Forms.Label();
            this.btnActualizar = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.txtLeyenda147Caba = new System.Windows.Forms.TextBox();
            this.cbLeyenda147Caba = new System.Windows.Forms.CheckBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtLeyendaIIBB = new System.Windows.Forms.TextBox();
            this.cbLeyendaIIBB = new System.Windows.Forms.CheckBox();
            this.label25 = new System.Windows.Forms.Label();
            this.txtLeyendaIIBBtexto = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.TabControl1.SuspendLayout();
            this.TabPage1.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.TabPage2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvObservaciones)).BeginInit();
            this.TabPage3.SuspendLayout();
            this.TabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewTC)).BeginInit();
            this.TabPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTD)).BeginInit();
            this.tabPage7.SuspendLayout();
            this.SuspendLayout();
            // 
            // TabControl1
            // 
            this.TabControl1.Controls.Add(this.TabPage1);
            this.TabControl1.Controls.Add(this.tabPage6);
            this.TabControl1.Controls.Add(this.TabPage2);
            this.TabControl1.Controls.Add(this.TabPage3);
            this.TabControl1.Controls.Add(this.TabPage4);
            this.TabControl1.Controls.Add(this.TabPage5);
            this.TabControl1.Controls.Add(this.tabPage7);
            this.TabControl1.Location = new System.Drawing.Point(12, 12);
            this.TabControl1.Name = "TabControl1";
            this.TabControl1.SelectedIndex = 0;
            this.TabControl1.Size = new System.Drawing.Size(776, 484);
            this.TabControl1.TabIndex = 11;
            // 
            // TabPage1
            // 
            this.TabPage1.Controls.Add(this.cbTipoRegimen);
            this.TabPage1.Controls.Add(this.label16);
            this.TabPage1.Controls.Add(this.txtInicioAct);
            this.TabPage1.Controls.Add(this.Label8);
            this.TabPage1.Controls.Add(this.txtIIBB);
            this.TabPage1.Controls.Add(this.Label7);
            this.TabPage1.Controls.Add(this.txtCuit);
            this.TabPage1.Controls.Add(this.Label6);
            this.TabPage1.Controls.Add(this.txtLocalidad);
            this.TabPage1.Controls.Add(this.Label4);
            this.TabPage1.Controls.Add(this.txtDireccion);
            this.TabPage1.Controls.Add(this.Label3);
            this.TabPage1.Controls.Add(this.txtNombreFiscal);
            this.TabPage1.Controls.Add(this.Label2);
            this.TabPage1.Controls.Add(this.txtNombreFantasia);
            this.TabPage1.Controls.Add(this.Label1);
            this.TabPage1.Location = new System.Drawing.Point(4, 26);
            this.TabPage1.Name = "TabPage1";
            this.TabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.TabPage1.Size = new System.Drawing.Size(768, 454);
            this.TabPage1.TabIndex = 0;
            this.TabPage1.Text = "Datos Fiscales";
            this.TabPage1.UseVisualStyleBackColor = true;
            // 
            // cbTipoRegimen
            // 
            this.cbTipoRegimen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTipoRegimen.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbTipoRegimen.FormattingEnabled = true;
            this.cbTipoRegimen.Items.AddRange(new object[] {
            "Resp Inscripto",
            "Monotributo"});
            this.cbTipoRegimen.Location = new System.Drawing.Point(322, 88);
            this.cbTipoRegimen.Name = "cbTipoRegimen";
            this.cbTipoRegimen.Size = new System.Drawing.Size(266, 25);
            this.cbTipoRegimen.TabIndex = 38;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(187, 91);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(108, 17);
            this.label16.TabIndex = 15;
            this.label16.Text = "Tipo de Régimen";
            // 
            // txtInicioAct
            // 
            this.txtInicioAct.Location = new System.Drawing.Point(322, 345);
            this.txtInicioAct.Name = "txtInicioAct";
            this.txtInicioAct.Size = new System.Drawing.Size(266, 25);
            this.txtInicioAct.TabIndex = 8;
            // 
            // Label8
            // 
            this.Label8.AutoSize = true;
            this.Label8.Location = new System.Drawing.Point(187, 348);
            this.Label8.Name = "Label8";
            this.Label8.Size = new System.Drawing.Size(114, 17);
            this.Label8.TabIndex = 14;
            this.Label8.Text = "Inicio de Actividad";
            // 
            // txtIIBB
            // 
            this.txtIIBB.Location = new System.Drawing.Point(322, 310);
            this.txtIIBB.Name = "txtIIBB";
            this.txtIIBB.Size = new System.Drawing.Size(266, 25);
            this.txtIIBB.TabIndex = 7;
            // 
            // Label7
            // 
            this.Label7.AutoSize = true;
            this.Label7.Location = new System.Drawing.Point(187, 313);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(28, 17);
            this.Label7.TabIndex = 12;
            this.Label7.Text = "IIBB";
            // 
            // txtCuit
            // 
            this.txtCuit.Location = new System.Drawing.Point(322, 276);
            this.txtCuit.Name = "txtCuit";
            this.txtCuit.Size = new System.Drawing.Size(266, 25);
            this.txtCuit.TabIndex = 6;
            // 
            // Label6
            // 
            this.Label6.AutoSize = true;
            this.Label6.Location = new System.Drawing.Point(187, 279);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(35, 17);
            this.Label6.TabIndex = 10;
            this.Label6.Text = "CUIT";
            // 
            // txtLocalidad
            // 
            this.txtLocalidad.Location = new System.Drawing.Point(322, 241);
            this.txtLocalidad.Name = "txtLocalidad";
            this.txtLocalidad.Size = new System.Drawing.Size(266, 25);
            this.txtLocalidad.TabIndex = 4;
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.Location = new System.Drawing.Point(187, 244);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(64, 17);
            this.Label4.TabIndex = 6;
            this.Label4.Text = "Localidad";
            // 
            // txtDireccion
            // 
            this.txtDireccion.Location = new System.Drawing.Point(322, 206);
            this.txtDireccion.Name = "txtDireccion";
            this.txtDireccion.Size = new System.Drawing.Size(266, 25);
            this.txtDireccion.TabIndex = 3;
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Location = new System.Drawing.Point(187, 209);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(62, 17);
            this.Label3.TabIndex = 4;
            this.Label3.Text = "Dirección";
            // 
            // txtNombreFiscal
            // 
            this.txtNombreFiscal.Location = new System.Drawing.Point(322, 168);
            this.txtNombreFiscal.Name = "txtNombreFiscal";
            this.txtNombreFiscal.Size = new System.Drawing.Size(266, 25);
            this.txtNombreFiscal.TabIndex = 2;
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(187, 171);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(92, 17);
            this.Label2.TabIndex = 2;
            this.Label2.Text = "Nombre Fiscal";
            // 
            // txtNombreFantasia
            // 
            this.txtNombreFantasia.Location = new System.Drawing.Point(322, 131);
            this.txtNombreFantasia.Name = "txtNombreFantasia";
            this.txtNombreFantasia.Size = new System.Drawing.Size(266, 25);
            this.txtNombreFantasia.TabIndex = 1;
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(187, 134);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(108, 17);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "Nombre Fantasía";
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.btnImpresora);
            this.tabPage6.Controls.Add(this.txtFacturaManual);
            this.tabPage6.Controls.Add(this.cbFacturaManual);
            this.tabPage6.Controls.Add(this.label35);
            this.tabPage6.Controls.Add(this.cbTipoFactura);
            this.tabPage6.Controls.Add(this.label19);
            this.tabPage6.Controls.Add(this.txtImpresora);
            this.tabPage6.Controls.Add(this.label17);
            this.tabPage6.Controls.Add(this.txtPuntoVenta);
            this.tabPage6.Controls.Add(this.label18);
            this.tabPage6.Location = new System.Drawing.Point(4, 26);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(768, 454);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "Impresora Fiscal";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // btnImpresora
            // 
            this.btnImpresora.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImpresora.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImpresora.Image = global::Lanrevan.Properties.Resources.Impresora;
            this.btnImpresora.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImpresora.Location = new System.Drawing.Point(574, 238);
            this.btnImpresora.Name = "btnImpresora";
            this.btnImpresora.Size = new System.Drawing.Size(132, 35);
            this.btnImpresora.TabIndex = 44;
            this.btnImpresora.Text = "   Seleccionar";
            this.btnImpresora.UseVisualStyleBackColor = true;
            this.btnImpresora.Click += new System.EventHandler(this.btnImpresora_Click);
            // 
            // txtFacturaManual
            // 
            this.txtFacturaManual.Location = new System.Drawing.Point(501, 295);
            this.txtFacturaManual.Name = "txtFacturaManual";
            this.txtFacturaManual.Size = new System.Drawing.Size(55, 25);
            this.txtFacturaManual.TabIndex = 43;
            this.txtFacturaManual.Text = "NO";
            this.txtFacturaManual.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtFacturaManual.Visible = false;
            // 
            // cbFacturaManual
            // 
            this.cbFacturaManual.AutoSize = true;
            this.cbFacturaManual.Location = new System.Drawing.Point(448, 297);
            this.cbFacturaManual.Name = "cbFacturaManual";
            this.cbFacturaManual.Size = new System.Drawing.Size(37, 21);
            this.cbFacturaManual.TabIndex = 42;
            this.cbFacturaManual.Text = "SI";
            this.cbFacturaManual.UseVisualStyleBackColor = true;
            this.cbFacturaManual.CheckedChanged += new System.EventHandler(this.cbFacturaManual_CheckedChanged);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(167, 298);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(275, 17);
            this.label35.TabIndex = 41;
            this.label35.Text = "Imprimir o enviar remitos de ventas manuales";
            // 
            // cbTipoFactura
            // 
            this.cbTipoFactura.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTipoFactura.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbTipoFactura.FormattingEnabled = true;
            this.cbTipoFactura.Items.AddRange(new object[] {
            "Factura",
            "Ticket"});
            this.cbTipoFactura.Location = new System.Drawing.Point(302, 195);
            this.cbTipoFactura.Name = "cbTipoFactura";
            this.cbTipoFactura.Size = new System.Drawing.Size(266, 25);
            this.cbTipoFactura.TabIndex = 40;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(167, 198);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(99, 17);
            this.label19.TabIndex = 39;
            this.label19.Text = "Tipo de Factura";
            // 
            // txtImpresora
            // 
            this.txtImpresora.Location = new System.Drawing.Point(302, 244);
            this.txtImpresora.Name = "txtImpresora";
            this.txtImpresora.ReadOnly = true;
            this.txtImpresora.Size = new System.Drawing.Size(266, 25);
            this.txtImpresora.TabIndex = 5;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(167, 247);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(68, 17);
            this.label17.TabIndex = 6;
            this.label17.Text = "Impresora";
            // 
            // txtPuntoVenta
            // 
            this.txtPuntoVenta.Location = new System.Drawing.Point(302, 152);
            this.txtPuntoVenta.Name = "txtPuntoVenta";
            this.txtPuntoVenta.Size = new System.Drawing.Size(266, 25);
            this.txtPuntoVenta.TabIndex = 4;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(167, 155);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(96, 17);
            this.label18.TabIndex = 3;
            this.label18.Text = "Punto de Venta";
            // 
            // TabPage2
            // 
            this.TabPage2.Controls.Add(this.txtLeyendaIIBBtexto);
            this.TabPage2.Controls.Add(this.label26);
            this.TabPage2.Controls.Add(this.txtLeyendaIIBB);
            this.TabPage2.Controls.Add(this.cbLeyendaIIBB);
            this.TabPage2.Controls.Add(this.label25);
            this.TabPage2.Controls.Add(this.txtLeyenda147Caba);
            this.TabPage2.Controls.Add(this.cbLeyenda147Caba);
            this.TabPage2.Controls.Add(this.label24);
            this.TabPage2.Controls.Add(this.groupBox1);
            this.TabPage2.Controls.Add(this.txtVenderSinStock);
            this.TabPage2.Controls.Add(this.txtRedondeo);
            this.TabPage2.Controls.Add(this.txtFiscalDefault);
            this.TabPage2.Controls.Add(this.cbVenderSinStock);
            this.TabPage2.Controls.Add(this.label15);
            this.TabPage2.Controls.Add(this.cbRedondeo);
            this.TabPage2.Controls.Add(this.Label10);
            this.TabPage2.Controls.Add(this.cbFiscalDefault);
            this.TabPage2.Controls.Add(this.Label9);
            this.TabPage2.Location = new System.Drawing.Point(4, 26);
            this.TabPage2.Name = "TabPage2";
            this.TabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.TabPage2.Size = new System.Drawing.Size(768, 454);
            this.TabPage2.TabIndex = 1;
            this.TabPage2.Text = "Opciones Venta";
            this.TabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dgvObservaciones);
            this.groupBox1.Controls.Add(this.btnAgregarObservacion);
            this.groupBox1.Location = new System.Drawing.Point(164, 213);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(458, 222);
            this.groupBox1.TabIndex = 88;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Listado de Observaciones Predefinidas";
            // 
            // dgvObservaciones
            // 
            this.dgvObservaciones.AllowUserToAddRows = false;
            this.dgvObservaciones.AllowUserToDeleteRows = false;
            this.dgvObservaciones.AllowUserToOrderColumns = true;
            this.dgvObservaciones.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgvObservaciones.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvObservaciones.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dgvObservaciones.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvObservaciones.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IdObs,
            this.DescObs,
            this.EliminarObs});
            this.dgvObservaciones.Location = new System.Drawing.Point(16, 24);
            this.dgvObservaciones.Name = "dgvObservaciones";
            this.dgvObservaciones.ReadOnly = true;
            this.dgvObservaciones.RowHeadersVisible = false;
            this.dgvObservaciones.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvObservaciones.Size = new System.Drawing.Size(425, 150);
            this.dgvObservaciones.TabIndex = 87;
            this.dgvObservaciones.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvObservaciones_CellClick);
            // 
            // IdObs
            // 
            this.IdObs.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.IdObs.HeaderText = "Id";
            this.IdObs.Name = "IdObs";
            this.IdObs.ReadOnly = true;
            this.IdObs.Visible = false;
            // 
            // DescObs
            // 
            this.DescObs.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.DescObs.HeaderText = "Descripcion";
            this.DescObs.Name = "DescObs";
            this.DescObs.ReadOnly = true;
            // 
            // EliminarObs
            // 
            this.EliminarObs.HeaderText = "Eliminar";
            this.EliminarObs.Name = "EliminarObs";
            this.EliminarObs.ReadOnly = true;
            this.EliminarObs.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // btnAgregarObservacion
            // 
            this.btnAgregarObservacion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAgregarObservacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAgregarObservacion.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnAgregarObservacion.Image = global::Lanrevan.Properties.Resources.Nuevo;
            this.btnAgregarObservacion.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAgregarObservacion.Location = new System.Drawing.Point(130, 180);
            this.btnAgregarObservacion.Name = "btnAgregarObservacion";
            this.btnAgregarObservacion.Size = new System.Drawing.Size(186, 34);
            this.btnAgregarObservacion.TabIndex = 86;
            this.btnAgregarObservacion.Text = "    Agregar Observacion";
            this.btnAgregarObservacion.UseVisualStyleBackColor = true;
            this.btnAgregarObservacion.Click += new System.EventHandler(this.btnAgregarObservacion_Click);
            // 
            // txtVenderSinStock
            // 
            this.txtVenderSinStock.Location = new System.Drawing.Point(550, 97);
            this.txtVenderSinStock.Name = "txtVenderSinStock";
            this.txtVenderSinStock.Size = new System.Drawing.Size(55, 25);
            this.txtVenderSinStock.TabIndex = 8;
            this.txtVenderSinStock.Text = "NO";
            this.txtVenderSinStock.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtVenderSinStock.Visible = false;
            // 
            // txtRedondeo
            // 
            this.txtRedondeo.Location = new System.Drawing.Point(550, 71);
            this.txtRedondeo.Name = "txtRedondeo";
            this.txtRedondeo.Size = new System.Drawing.Size(55, 25);
            this.txtRedondeo.TabIndex = 7;
            this.txtRedondeo.Text = "NO";
            this.txtRedondeo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtRedondeo.Visible = false;
            // 
            // txtFiscalDefault
            // 
            this.txtFiscalDefault.Location = new System.Drawing.Point(550, 44);
            this.txtFiscalDefault.Name = "txtFiscalDefault";
            this.txtFiscalDefault.Size = new System.Drawing.Size(55, 25);
            this.txtFiscalDefault.TabIndex = 6;
            this.txtFiscalDefault.Text = "NO";
            this.txtFiscalDefault.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtFiscalDefault.Visible = false;
            // 
            // cbVenderSinStock
            // 
            this.cbVenderSinStock.AutoSize = true;
            this.cbVenderSinStock.Enabled = false;
            this.cbVenderSinStock.Location = new System.Drawing.Point(482, 100);
            this.cbVenderSinStock.Name = "cbVenderSinStock";
            this.cbVenderSinStock.Size = new System.Drawing.Size(37, 21);
            this.cbVenderSinStock.TabIndex = 5;
            this.cbVenderSinStock.Text = "SI";
            this.cbVenderSinStock.UseVisualStyleBackColor = true;
            this.cbVenderSinStock.CheckedChanged += new System.EventHandler(this.cbVenderSinStock_CheckedChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(177, 100);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(215, 17);
            this.label15.TabIndex = 4;
            this.label15.Text = "Permitir vender productos sin stock";
            // 
            // cbRedondeo
            // 
            this.cbRedondeo.AutoSize = true;
            this.cbRedondeo.Location = new System.Drawing.Point(482, 73);
            this.cbRedondeo.Name = "cbRedondeo";
            this.cbRedondeo.Size = new System.Drawing.Size(37, 21);
            this.cbRedondeo.TabIndex = 3;
            this.cbRedondeo.Text = "SI";
            this.cbRedondeo.UseVisualStyleBackColor = true;
            this.cbRedondeo.CheckedChanged += new System.EventHandler(this.cbRedondeo_CheckedChanged);
            // 
            // Label10
            // 
            this.Label10.AutoSize = true;
            this.Label10.Location = new System.Drawing.Point(177, 73);
            this.Label10.Name = "Label10";
            this.Label10.Size = new System.Drawing.Size(248, 17);
            this.Label10.TabIndex = 2;
            this.Label10.Text = "Marcar redondeo como predeterminado";
            // 
            // cbFiscalDefault
            // 
            this.cbFiscalDefault.AutoSize = true;
            this.cbFiscalDefault.Location = new System.Drawing.Point(482, 46);
            this.cbFiscalDefault.Name = "cbFiscalDefault";
            this.cbFiscalDefault.Size = new System.Drawing.Size(37, 21);
            this.cbFiscalDefault.TabIndex = 1;
            this.cbFiscalDefault.Text = "SI";
            this.cbFiscalDefault.UseVisualStyleBackColor = true;
            this.cbFiscalDefault.CheckedChanged += new System.EventHandler(this.cbFiscalDefault_CheckedChanged);
            // 
            // Label9
            // 
            this.Label9.AutoSize = true;
            this.Label9.Location = new System.Drawing.Point(177, 46);
            this.Label9.Name = "Label9";
            this.Label9.Size = new System.Drawing.Size(280, 17);
            this.Label9.TabIndex = 0;
            this.Label9.Text = "Establecer factura fiscal como predeterminada";
            // 
            // TabPage3
            // 
            this.TabPage3.Controls.Add(this.txtPort);
            this.TabPage3.Controls.Add(this.label5);
            this.TabPage3.Controls.Add(this.txtSmtp);
            this.TabPage3.Controls.Add(this.label13);
            this.TabPage3.Controls.Add(this.txtMailDisplay);
            this.TabPage3.Controls.Add(this.Label14);
            this.TabPage3.Controls.Add(this.txtMailPass);
            this.TabPage3.Controls.Add(this.Label11);
            this.TabPage3.Controls.Add(this.txtMail);
            this.TabPage3.Controls.Add(this.Label12);
            this.TabPage3.Location = new System.Drawing.Point(4, 26);
            this.TabPage3.Name = "TabPage3";
            this.TabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.TabPage3.Size = new System.Drawing.Size(768, 454);
            this.TabPage3.TabIndex = 2;
            this.TabPage3.Text = "Correo";
            this.TabPage3.UseVisualStyleBackColor = true;
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(356, 300);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(201, 25);
            this.txtPort.TabIndex = 12;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(221, 303);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(75, 17);
            this.label5.TabIndex = 11;
            this.label5.Text = "Mail Puerto";
            // 
            // txtSmtp
            // 
            this.txtSmtp.Location = new System.Drawing.Point(356, 263);
            this.txtSmtp.Name = "txtSmtp";
            this.txtSmtp.Size = new System.Drawing.Size(201, 25);
            this.txtSmtp.TabIndex = 9;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(221, 266);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(70, 17);
            this.label13.TabIndex = 10;
            this.label13.Text = "Mail SMTP";
            // 
            // txtMailDisplay
            // 
            this.txtMailDisplay.Location = new System.Drawing.Point(356, 222);
            this.txtMailDisplay.Name = "txtMailDisplay";
            this.txtMailDisplay.Size = new System.Drawing.Size(201, 25);
            this.txtMailDisplay.TabIndex = 8;
            // 
            // Label14
            // 
            this.Label14.AutoSize = true;
            this.Label14.Location = new System.Drawing.Point(221, 225);
            this.Label14.Name = "Label14";
            this.Label14.Size = new System.Drawing.Size(119, 17);
            this.Label14.TabIndex = 7;
            this.Label14.Text = "Nombre a Mostrar";
            // 
            // txtMailPass
            // 
            this.txtMailPass.Location = new System.Drawing.Point(356, 185);
            this.txtMailPass.Name = "txtMailPass";
            this.txtMailPass.PasswordChar = '*';
            this.txtMailPass.Size = new System.Drawing.Size(201, 25);
            this.txtMailPass.TabIndex = 5;
            // 
            // Label11
            // 
            this.Label11.AutoSize = true;
            this.Label11.Location = new System.Drawing.Point(221, 188);
            this.Label11.Name = "Label11";
            this.Label11.Size = new System.Drawing.Size(74, 17);
            this.Label11.TabIndex = 6;
            this.Label11.Text = "Contraseña";
            // 
            // txtMail
            // 
            this.txtMail.Location = new System.Drawing.Point(356, 151);
            this.txtMail.Name = "txtMail";
            this.txtMail.Size = new System.Drawing.Size(201, 25);
            this.txtMail.TabIndex = 4;
            // 
            // Label12
            // 
            this.Label12.AutoSize = true;
            this.Label12.Location = new System.Drawing.Point(221, 154);
            this.Label12.Name = "Label12";
            this.Label12.Size = new System.Drawing.Size(33, 17);
            this.Label12.TabIndex = 3;
            this.Label12.Text = "Mail";
            // 
            // TabPage4
            // 
            this.TabPage4.Controls.Add(this.DataGridViewTC);
            this.TabPage4.Controls.Add(this.btnIngresarTC);
            this.TabPage4.Location = new System.Drawing.Point(4, 26);
            this.TabPage4.Name = "TabPage4";
            this.TabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.TabPage4.Size = new System.Drawing.Size(768, 454);
            this.TabPage4.TabIndex = 3;
            this.TabPage4.Text = "TarjetasCredito";
            this.TabPage4.UseVisualStyleBackColor = true;
            // 
            // DataGridViewTC
            // 
            this.DataGridViewTC.AllowUserToAddRows = false;
            this.DataGridViewTC.AllowUserToDeleteRows = false;
            this.DataGridViewTC.AllowUserToOrderColumns = true;
            this.DataGridViewTC.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.DataGridViewTC.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.DataGridViewTC.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.DataGridViewTC.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewTC.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Id,
            this.Descripcion,
            this.Habilitada,
            this.Eliminar});
            this.DataGridViewTC.Location = new System.Drawing.Point(6, 21);
            this.DataGridViewTC.Name = "DataGridViewTC";
            this.DataGridViewTC.ReadOnly = true;
            this.DataGridViewTC.RowHeadersVisible = false;
            this.DataGridViewTC.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DataGridViewTC.Size = new System.Drawing.Size(756, 381);
            this.DataGridViewTC.TabIndex = 85;
            this.DataGridViewTC.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridViewTC_CellClick);
            // 
            // Id
            // 
            this.Id.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Id.HeaderText = "Id";
            this.Id.Name = "Id";
            this.Id.ReadOnly = true;
            this.Id.Visible = false;
            // 
            // Descripcion
            // 
            this.Descripcion.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Descripcion.HeaderText = "Descripcion";
            this.Descripcion.Name = "Descripcion";
            this.Descripcion.ReadOnly = true;
            // 
            // Habilitada
            // 
            this.Habilitada.HeaderText = "Habilitada";
            this.Habilitada.Name = "Habilitada";
            this.Habilitada.ReadOnly = true;
            this.Habilitada.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Habilitada.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Eliminar
            // 
            this.Eliminar.HeaderText = "Eliminar";
            this.Eliminar.Name = "Eliminar";
            this.Eliminar.ReadOnly = true;
            this.Eliminar.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // btnIngresarTC
            // 
            this.btnIngresarTC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnIngresarTC.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnIngresarTC.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnIngresarTC.Image = ((System.Drawing.Image)(resources.GetObject("btnIngresarTC.Image")));
            this.btnIngresarTC.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnIngresarTC.Location = new System.Drawing.Point(251, 408);
            this.btnIngresarTC.Name = "btnIngresarTC";
            this.btnIngresarTC.Size = new System.Drawing.Size(263, 34);
            this.btnIngresarTC.TabIndex = 44;
            this.btnIngresarTC.Text = "    Ingresar Nueva Tarjeta de Crédito";
            this.btnIngresarTC.UseVisualStyleBackColor = true;
            this.btnIngresarTC.Click += new System.EventHandler(this.btnIngresarTC_Click);
            // 
            // TabPage5
            // 
            this.TabPage5.Controls.Add(this.dataGridViewTD);
            this.TabPage5.Controls.Add(this.btnIngresoTD);
            this.TabPage5.Location = new System.Drawing.Point(4, 26);
            this.TabPage5.Name = "TabPage5";
            this.TabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.TabPage5.Size = new System.Drawing.Size(768, 454);
            this.TabPage5.TabIndex = 4;
            this.TabPage5.Text = "TarjetasDebito";
            this.TabPage5.UseVisualStyleBackColor = true;
            // 
            // dataGridViewTD
            // 
            this.dataGridViewTD.AllowUserToAddRows = false;
            this.dataGridViewTD.AllowUserToDeleteRows = false;
            this.dataGridViewTD.AllowUserToOrderColumns = true;
            this.dataGridViewTD.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dataGridViewTD.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewTD.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dataGridViewTD.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewTD.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.tdId,
            this.tdDescripcion,
            this.tdHabilitada,
            this.tdEliminar});
            this.dataGridViewTD.Location = new System.Drawing.Point(6, 21);
            this.dataGridViewTD.Name = "dataGridViewTD";
            this.dataGridViewTD.ReadOnly = true;
            this.dataGridViewTD.RowHeadersVisible = false;
            this.dataGridViewTD.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewTD.Size = new System.Drawing.Size(756, 381);
            this.dataGridViewTD.TabIndex = 88;
            this.dataGridViewTD.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewTD_CellClick);
            // 
            // tdId
            // 
            this.tdId.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.tdId.HeaderText = "Id";
            this.tdId.Name = "tdId";
            this.tdId.ReadOnly = true;
            this.tdId.Visible = false;
            // 
            // tdDescripcion
            // 
            this.tdDescripcion.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.tdDescripcion.HeaderText = "Descripcion";
            this.tdDescripcion.Name = "tdDescripcion";
            this.tdDescripcion.ReadOnly = true;
            // 
            // tdHabilitada
            // 
            this.tdHabilitada.HeaderText = "Habilitada";
            this.tdHabilitada.Name = "tdHabilitada";
            this.tdHabilitada.ReadOnly = true;
            this.tdHabilitada.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.tdHabilitada.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // tdEliminar
            // 
            this.tdEliminar.HeaderText = "Eliminar";
            this.tdEliminar.Name = "tdEliminar";
            this.tdEliminar.ReadOnly = true;
            this.tdEliminar.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // btnIngresoTD
            // 
            this.btnIngresoTD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnIngresoTD.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnIngresoTD.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnIngresoTD.Image = ((System.Drawing.Image)(resources.GetObject("btnIngresoTD.Image")));
            this.btnIngresoTD.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnIngresoTD.Location = new System.Drawing.Point(249, 408);
            this.btnIngresoTD.Name = "btnIngresoTD";
            this.btnIngresoTD.Size = new System.Drawing.Size(263, 34);
            this.btnIngresoTD.TabIndex = 87;
            this.btnIngresoTD.Text = "    Ingresar Nueva Tarjeta de Débito";
            this.btnIngresoTD.UseVisualStyleBackColor = true;
            this.btnIngresoTD.Click += new System.EventHandler(this.btnIngresoTD_Click);
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.txtDolarVenta);
            this.tabPage7.Controls.Add(this.label20);
            this.tabPage7.Controls.Add(this.txtDolarCompra);
            this.tabPage7.Controls.Add(this.label23);
            this.tabPage7.Controls.Add(this.txtActualizacionDolar);
            this.tabPage7.Controls.Add(this.txtMostrarDolar);
            this.tabPage7.Controls.Add(this.cbActualizacionDolar);
            this.tabPage7.Controls.Add(this.label21);
            this.tabPage7.Controls.Add(this.cbMostrarDolar);
            this.tabPage7.Controls.Add(this.label22);
            this.tabPage7.Location = new System.Drawing.Point(4, 26);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(768, 454);
            this.tabPage7.TabIndex = 6;
            this.tabPage7.Text = "Dolar";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // txtDolarVenta
            // 
            this.txtDolarVenta.Location = new System.Drawing.Point(430, 276);
            this.txtDolarVenta.Name = "txtDolarVenta";
            this.txtDolarVenta.Size = new System.Drawing.Size(117, 25);
            this.txtDolarVenta.TabIndex = 19;
            this.txtDolarVenta.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDolarVenta.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtImporte_KeyPress);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(211, 279);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(76, 17);
            this.label20.TabIndex = 20;
            this.label20.Text = "Dolar Venta";
            // 
            // txtDolarCompra
            // 
            this.txtDolarCompra.Location = new System.Drawing.Point(430, 242);
            this.txtDolarCompra.Name = "txtDolarCompra";
            this.txtDolarCompra.Size = new System.Drawing.Size(117, 25);
            this.txtDolarCompra.TabIndex = 18;
            this.txtDolarCompra.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDolarCompra.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtImporte_KeyPress);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(211, 245);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(91, 17);
            this.label23.TabIndex = 17;
            this.label23.Text = "Dolar Compra";
            // 
            // txtActualizacionDolar
            // 
            this.txtActualizacionDolar.Location = new System.Drawing.Point(584, 197);
            this.txtActualizacionDolar.Name = "txtActualizacionDolar";
            this.txtActualizacionDolar.Size = new System.Drawing.Size(55, 25);
            this.txtActualizacionDolar.TabIndex = 16;
            this.txtActualizacionDolar.Text = "NO";
            this.txtActualizacionDolar.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtActualizacionDolar.Visible = false;
            // 
            // txtMostrarDolar
            // 
            this.txtMostrarDolar.Location = new System.Drawing.Point(584, 158);
            this.txtMostrarDolar.Name = "txtMostrarDolar";
            this.txtMostrarDolar.Size = new System.Drawing.Size(55, 25);
            this.txtMostrarDolar.TabIndex = 15;
            this.txtMostrarDolar.Text = "NO";
            this.txtMostrarDolar.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtMostrarDolar.Visible = false;
            // 
            // cbActualizacionDolar
            // 
            this.cbActualizacionDolar.AutoSize = true;
            this.cbActualizacionDolar.Location = new System.Drawing.Point(516, 199);
            this.cbActualizacionDolar.Name = "cbActualizacionDolar";
            this.cbActualizacionDolar.Size = new System.Drawing.Size(37, 21);
            this.cbActualizacionDolar.TabIndex = 12;
            this.cbActualizacionDolar.Text = "SI";
            this.cbActualizacionDolar.UseVisualStyleBackColor = true;
            this.cbActualizacionDolar.CheckedChanged += new System.EventHandler(this.cbActualizacionDolar_CheckedChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(211, 199);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(246, 17);
            this.label21.TabIndex = 11;
            this.label21.Text = "Actualización automática de la cotización";
            // 
            // cbMostrarDolar
            // 
            this.cbMostrarDolar.AutoSize = true;
            this.cbMostrarDolar.Location = new System.Drawing.Point(516, 160);
            this.cbMostrarDolar.Name = "cbMostrarDolar";
            this.cbMostrarDolar.Size = new System.Drawing.Size(37, 21);
            this.cbMostrarDolar.TabIndex = 10;
            this.cbMostrarDolar.Text = "SI";
            this.cbMostrarDolar.UseVisualStyleBackColor = true;
            this.cbMostrarDolar.CheckedChanged += new System.EventHandler(this.cbMostrarDolar_CheckedChanged);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(211, 160);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(183, 17);
            this.label22.TabIndex = 9;
            this.label22.Text = "Mostrar cotización en el inicio";
            // 
            // btnActualizar
            // 
            this.btnActualizar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnActualizar.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnActualizar.Image = global::Lanrevan.Properties.Resources.Guardar;
            this.btnActualizar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnActualizar.Location = new System.Drawing.Point(237, 511);
            this.btnActualizar.Name = "btnActualizar";
            this.btnActualizar.Size = new System.Drawing.Size(132, 35);
            this.btnActualizar.TabIndex = 12;
            this.btnActualizar.Text = "   Actualizar";
            this.btnActualizar.UseVisualStyleBackColor = true;
            this.btnActualizar.Click += new System.EventHandler(this.btnActualizar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancelar.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelar.Image = global::Lanrevan.Properties.Resources.Cancelar;
            this.btnCancelar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelar.Location = new System.Drawing.Point(431, 511);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(132, 35);
            this.btnCancelar.TabIndex = 13;
            this.btnCancelar.Text = "   Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // txtLeyenda147Caba
            // 
            this.txtLeyenda147Caba.Location = new System.Drawing.Point(550, 124);
            this.txtLeyenda147Caba.Name = "txtLeyenda147Caba";
            this.txtLeyenda147Caba.Size = new System.Drawing.Size(55, 25);
            this.txtLeyenda147Caba.TabIndex = 91;
            this.txtLeyenda147Caba.Text = "NO";
            this.txtLeyenda147Caba.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtLeyenda147Caba.Visible = false;
            // 
            // cbLeyenda147Caba
            // 
            this.cbLeyenda147Caba.AutoSize = true;
            this.cbLeyenda147Caba.Location = new System.Drawing.Point(482, 127);
            this.cbLeyenda147Caba.Name = "cbLeyenda147Caba";
            this.cbLeyenda147Caba.Size = new System.Drawing.Size(37, 21);
            this.cbLeyenda147Caba.TabIndex = 90;
            this.cbLeyenda147Caba.Text = "SI";
            this.cbLeyenda147Caba.UseVisualStyleBackColor = true;
            this.cbLeyenda147Caba.CheckedChanged += new System.EventHandler(this.cbLeyenda147Caba_CheckedChanged);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(177, 127);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(282, 17);
            this.label24.TabIndex = 89;
            this.label24.Text = "Imprimir Leyenda 147 (Teléfono Gratuito CABA)";
            // 
            // txtLeyendaIIBB
            // 
            this.txtLeyendaIIBB.Location = new System.Drawing.Point(550, 151);
            this.txtLeyendaIIBB.Name = "txtLeyendaIIBB";
            this.txtLeyendaIIBB.Size = new System.Drawing.Size(55, 25);
            this.txtLeyendaIIBB.TabIndex = 94;
            this.txtLeyendaIIBB.Text = "NO";
            this.txtLeyendaIIBB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtLeyendaIIBB.Visible = false;
            // 
            // cbLeyendaIIBB
            // 
            this.cbLeyendaIIBB.AutoSize = true;
            this.cbLeyendaIIBB.Location = new System.Drawing.Point(482, 154);
            this.cbLeyendaIIBB.Name = "cbLeyendaIIBB";
            this.cbLeyendaIIBB.Size = new System.Drawing.Size(37, 21);
            this.cbLeyendaIIBB.TabIndex = 93;
            this.cbLeyendaIIBB.Text = "SI";
            this.cbLeyendaIIBB.UseVisualStyleBackColor = true;
            this.cbLeyendaIIBB.CheckedChanged += new System.EventHandler(this.cbLeyendaIIBB_CheckedChanged);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(177, 154);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(238, 17);
            this.label25.TabIndex = 92;
            this.label25.Text = "Resolución N.º 169/AGIP/26 de la CABA";
            // 
            // txtLeyendaIIBBtexto
            // 
            this.txtLeyendaIIBBtexto.Location = new System.Drawing.Point(339, 182);
            this.txtLeyendaIIBBtexto.Name = "txtLeyendaIIBBtexto";
            this.txtLeyendaIIBBtexto.Size = new System.Drawing.Size(266, 25);
            this.txtLeyendaIIBBtexto.TabIndex = 96;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(177, 185);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(123, 17);
            this.label26.TabIndex = 95;
            this.label26.Text = "Leyenda resolución:";
            // 
            // frmParametros
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(800, 561);
            this.Controls.Add(this.btnActualizar);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.TabControl1);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.Name = "frmParametros";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Parametros";
            this.Load += new System.EventHandler(this.frmParametros_Load);
            this.TabControl1.ResumeLayout(false);
            this.TabPage1.ResumeLayout(false);
            this.TabPage1.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.TabPage2.ResumeLayout(false);
            this.TabPage2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvObservaciones)).EndInit();
            this.TabPage3.ResumeLayout(false);
            this.TabPage3.PerformLayout();
            this.TabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewTC)).EndInit();
            this.TabPage5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTD)).EndInit();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.Button btnActualizar;
        internal System.Windows.Forms.Button btnCancelar;
        internal System.Windows.Forms.TabControl TabControl1;
        internal System.Windows.Forms.TabPage TabPage1;
        internal System.Windows.Forms.TextBox txtInicioAct;
        internal System.Windows.Forms.Label Label8;
        internal System.Windows.Forms.TextBox txtIIBB;
        internal System.Windows.Forms.Label Label7;
        internal System.Windows.Forms.TextBox txtCuit;
        internal System.Windows.Forms.Label Label6;
        internal System.Windows.Forms.TextBox txtLocalidad;
        internal System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.TextBox txtDireccion;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.TextBox txtNombreFiscal;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.TextBox txtNombreFantasia;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.TabPage TabPage2;
        internal System.Windows.Forms.CheckBox cbRedondeo;
        internal System.Windows.Forms.Label Label10;
        internal System.Windows.Forms.CheckBox cbFiscalDefault;
        internal System.Windows.Forms.Label Label9;
        internal System.Windows.Forms.TabPage TabPage3;
        internal System.Windows.Forms.TextBox txtMailDisplay;
        internal System.Windows.Forms.Label Label14;
        internal System.Windows.Forms.TextBox txtMailPass;
        internal System.Windows.Forms.Label Label11;
        internal System.Windows.Forms.TextBox txtMail;
        internal System.Windows.Forms.Label Label12;
        internal System.Windows.Forms.TabPage TabPage4;
        internal System.Windows.Forms.TabPage TabPage5;
        internal System.Windows.Forms.CheckBox cbVenderSinStock;
        internal System.Windows.Forms.Label label15;
        internal System.Windows.Forms.TextBox txtPort;
        internal System.Windows.Forms.Label label5;
        internal System.Windows.Forms.TextBox txtSmtp;
        internal System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtVenderSinStock;
        private System.Windows.Forms.TextBox txtRedondeo;
        private System.Windows.Forms.TextBox txtFiscalDefault;
        private System.Windows.Forms.TabPage tabPage6;
        internal System.Windows.Forms.Label label16;
        internal System.Windows.Forms.ComboBox cbTipoRegimen;
        private System.Windows.Forms.TextBox txtFacturaManual;
        internal System.Windows.Forms.CheckBox cbFacturaManual;
        internal System.Windows.Forms.Label label35;
        internal System.Windows.Forms.ComboBox cbTipoFactura;
        internal System.Windows.Forms.Label label19;
        internal System.Windows.Forms.TextBox txtImpresora;
        internal System.Windows.Forms.Label label17;
        internal System.Windows.Forms.TextBox txtPuntoVenta;
        internal System.Windows.Forms.Label label18;
        internal System.Windows.Forms.Button btnImpresora;
        internal System.Windows.Forms.Button btnIngresarTC;
        internal System.Windows.Forms.DataGridView DataGridViewTC;
        internal System.Windows.Forms.Button btnIngresoTD;
        private System.Windows.Forms.TabPage tabPage7;
        internal System.Windows.Forms.TextBox txtDolarVenta;
        internal System.Windows.Forms.Label label20;
        internal System.Windows.Forms.TextBox txtDolarCompra;
        internal System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox txtActualizacionDolar;
        private System.Windows.Forms.TextBox txtMostrarDolar;
        internal System.Windows.Forms.CheckBox cbActualizacionDolar;
        internal System.Windows.Forms.Label label21;
        internal System.Windows.Forms.CheckBox cbMostrarDolar;
        internal System.Windows.Forms.Label label22;
        private System.Windows.Forms.DataGridViewTextBoxColumn Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn Descripcion;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Habilitada;
        private System.Windows.Forms.DataGridViewButtonColumn Eliminar;
        internal System.Windows.Forms.DataGridView dataGridViewTD;
        private System.Windows.Forms.DataGridViewTextBoxColumn tdId;
        private System.Windows.Forms.DataGridViewTextBoxColumn tdDescripcion;
        private System.Windows.Forms.DataGridViewCheckBoxColumn tdHabilitada;
        private System.Windows.Forms.DataGridViewButtonColumn tdEliminar;
        internal System.Windows.Forms.DataGridView dgvObservaciones;
        internal System.Windows.Forms.Button btnAgregarObservacion;
        private System.Windows.Forms.DataGridViewTextBoxColumn IdObs;
        private System.Windows.Forms.DataGridViewTextBoxColumn DescObs;
        private System.Windows.Forms.DataGridViewButtonColumn EliminarObs;
        private System.Windows.Forms.GroupBox groupBox1;
        internal System.Windows.Forms.TextBox txtLeyendaIIBBtexto;
        internal System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox txtLeyendaIIBB;
        internal System.Windows.Forms.CheckBox cbLeyendaIIBB;
        internal System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox txtLeyenda147Caba;
        internal System.Windows.Forms.CheckBox cbLeyenda147Caba;
        internal System.Windows.Forms.Label label24;
    }
}
