namespace Lanrevan
{
    partial class frmInicio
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInicio));
            this.PictureBox3 = new System.Windows.Forms.PictureBox();
            this.PictureBox2 = new System.Windows.Forms.PictureBox();
            this.BarraInformacion = new System.Windows.Forms.StatusStrip();
            this.tssUsuario = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssLicencia = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ventasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nuevaVentaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.preciosLocalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.informeDeVentasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.informeDeVentasPorProductosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.informePromocionesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.verPreventasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buscarVentasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clientesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nuevoClienteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tipoClientesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modificarClienteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ctaCteClienteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.comprasClienteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fondosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cajaDiariaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cajaGeneralToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.comprobantesFiscalesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.descargarCitiVentasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.productosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nuevoProductoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modificarProductoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.verStockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ingresoAStockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.agregarCategoriaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importarArchivoXlsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.verMoviemientosDeStockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.verStockCompletoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.subirProductosALaWebToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.promocionesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.actualizarRemotoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.depósitosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.agregarDepósitoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ingresarProductosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.verDepósitosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.verStockTotalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.verMovimientosDepósitosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moverProductosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.usuarioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nuevoUsuarioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cambiarContraseñaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.administrarUsuariosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configurarPerfilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.proveedoresToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nuevoProveedorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ctaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configuraciónToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.parámetrosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backUpLocalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ayudaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.acercaDeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.actualizarSistemaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lblDolar = new System.Windows.Forms.Label();
            this.lblErrorAct = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox2)).BeginInit();
            this.BarraInformacion.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // PictureBox3
            // 
            this.PictureBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.PictureBox3.Image = global::Lanrevan.Properties.Resources.Cuadrados_Fondo_DrateZo_1;
            this.PictureBox3.Location = new System.Drawing.Point(931, 369);
            this.PictureBox3.Name = "PictureBox3";
            this.PictureBox3.Size = new System.Drawing.Size(221, 169);
            this.PictureBox3.TabIndex = 12;
            this.PictureBox3.TabStop = false;
            // 
            // PictureBox2
            // 
            this.PictureBox2.Image = global::Lanrevan.Properties.Resources.Cuadrados_Fondo_DrateZo_2;
            this.PictureBox2.Location = new System.Drawing.Point(0, 43);
            this.PictureBox2.Name = "PictureBox2";
            this.PictureBox2.Size = new System.Drawing.Size(223, 172);
            this.PictureBox2.TabIndex = 11;
            this.PictureBox2.TabStop = false;
            // 
            // BarraInformacion
            // 
            this.BarraInformacion.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BarraInformacion.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssUsuario,
            this.tssLicencia});
            this.BarraInformacion.Location = new System.Drawing.Point(0, 537);
            this.BarraInformacion.Name = "BarraInformacion";
            this.BarraInformacion.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.BarraInformacion.Size = new System.Drawing.Size(1151, 22);
            this.BarraInformacion.TabIndex = 13;
            this.BarraInformacion.Text = "statusStrip1";
            // 
            // tssUsuario
            // 
            this.tssUsuario.Name = "tssUsuario";
            this.tssUsuario.Size = new System.Drawing.Size(69, 17);
            this.tssUsuario.Text = "tssUsuario";
            // 
            // tssLicencia
            // 
            this.tssLicencia.Margin = new System.Windows.Forms.Padding(10, 3, 0, 2);
            this.tssLicencia.Name = "tssLicencia";
            this.tssLicencia.Size = new System.Drawing.Size(53, 17);
            this.tssLicencia.Text = "Licencia";
            // 
            // menuStrip1
            // 
            this.menuStrip1.AutoSize = false;
            this.menuStrip1.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ventasToolStripMenuItem,
            this.clientesToolStripMenuItem,
            this.fondosToolStripMenuItem,
            this.productosToolStripMenuItem,
            this.depósitosToolStripMenuItem,
            this.usuarioToolStripMenuItem,
            this.proveedoresToolStripMenuItem,
            this.configuraciónToolStripMenuItem,
            this.ayudaToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.menuStrip1.Size = new System.Drawing.Size(1151, 43);
            this.menuStrip1.TabIndex = 14;
            this.menuStrip1.Text = "Menu";
            // 
            // ventasToolStripMenuItem
            // 
            this.ventasToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nuevaVentaToolStripMenuItem,
            this.preciosLocalToolStripMenuItem,
            this.informeDeVentasToolStripMenuItem,
            this.informeDeVentasPorProductosToolStripMenuItem,
            this.informePromocionesToolStripMenuItem,
            this.verPreventasToolStripMenuItem,
            this.buscarVentasToolStripMenuItem});
            this.ventasToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.ventasToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ventasToolStripMenuItem.Image")));
            this.ventasToolStripMenuItem.Name = "ventasToolStripMenuItem";
            this.ventasToolStripMenuItem.Size = new System.Drawing.Size(84, 39);
            this.ventasToolStripMenuItem.Text = "Ventas";
            // 
            // nuevaVentaToolStripMenuItem
            // 
            this.nuevaVentaToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.nuevaVentaToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.nuevaVentaToolStripMenuItem.Image = global::Lanrevan.Properties.Resources.Nuevo;
            this.nuevaVentaToolStripMenuItem.Name = "nuevaVentaToolStripMenuItem";
            this.nuevaVentaToolStripMenuItem.Size = new System.Drawing.Size(237, 26);
            this.nuevaVentaToolStripMenuItem.Text = "Nueva Venta";
            this.nuevaVentaToolStripMenuItem.Click += new System.EventHandler(this.nuevaVentaToolStripMenuItem_Click);
            // 
            // preciosLocalToolStripMenuItem
            // 
            this.preciosLocalToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.preciosLocalToolStripMenuItem.Image = global::Lanrevan.Properties.Resources.Dinero;
            this.preciosLocalToolStripMenuItem.Name = "preciosLocalToolStripMenuItem";
            this.preciosLocalToolStripMenuItem.Size = new System.Drawing.Size(237, 26);
            this.preciosLocalToolStripMenuItem.Text = "Precios Local";
            this.preciosLocalToolStripMenuItem.Click += new System.EventHandler(this.preciosLocalToolStripMenuItem_Click);
            // 
            // informeDeVentasToolStripMenuItem
            // 
            this.informeDeVentasToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.informeDeVentasToolStripMenuItem.Image = global::Lanrevan.Properties.Resources.Stock;
            this.informeDeVentasToolStripMenuItem.Name = "informeDeVentasToolStripMenuItem";
            this.informeDeVentasToolStripMenuItem.Size = new System.Drawing.Size(237, 26);
            this.informeDeVentasToolStripMenuItem.Text = "Informe de Ventas";
            this.informeDeVentasToolStripMenuItem.Click += new System.EventHandler(this.informeDeVentasToolStripMenuItem_Click);
            // 
            // informeDeVentasPorProductosToolStripMenuItem
            // 
            this.informeDeVentasPorProductosToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.informeDeVentasPorProductosToolStripMenuItem.Image = global::Lanrevan.Properties.Resources.Stock;
            this.informeDeVentasPorProductosToolStripMenuItem.Name = "informeDeVentasPorProductosToolStripMenuItem";
            this.informeDeVentasPorProductosToolStripMenuItem.Size = new System.Drawing.Size(237, 26);
            this.informeDeVentasPorProductosToolStripMenuItem.Text = "Informe por Productos";
            this.informeDeVentasPorProductosToolStripMenuItem.Click += new System.EventHandler(this.informeDeVentasPorProductosToolStripMenuItem_Click);
            // 
            // informePromocionesToolStripMenuItem
            // 
            this.informePromocionesToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.informePromocionesToolStripMenuItem.Image = global::Lanrevan.Properties.Resources.Stock;
            this.informePromocionesToolStripMenuItem.Name = "informePromocionesToolStripMenuItem";
            this.informePromocionesToolStripMenuItem.Size = new System.Drawing.Size(237, 26);
            this.informePromocionesToolStripMenuItem.Text = "Informe Promociones";
            this.informePromocionesToolStripMenuItem.Click += new System.EventHandler(this.informePromocionesToolStripMenuItem_Click);
            // 
            // verPreventasToolStripMenuItem
            // 
            this.verPreventasToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.verPreventasToolStripMenuItem.Image = global::Lanrevan.Properties.Resources.CtaCte;
            this.verPreventasToolStripMenuItem.Name = "verPreventasToolStripMenuItem";
            this.verPreventasToolStripMenuItem.Size = new System.Drawing.Size(237, 26);
            this.verPreventasToolStripMenuItem.Text = "Ver Preventas";
            this.verPreventasToolStripMenuItem.Click += new System.EventHandler(this.verPreventasToolStripMenuItem_Click);
            // 
            // buscarVentasToolStripMenuItem
            // 
            this.buscarVentasToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.buscarVentasToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.buscarVentasToolStripMenuItem.Image = global::Lanrevan.Properties.Resources.Buscar;
            this.buscarVentasToolStripMenuItem.Name = "buscarVentasToolStripMenuItem";
            this.buscarVentasToolStripMenuItem.Size = new System.Drawing.Size(237, 26);
            this.buscarVentasToolStripMenuItem.Text = "Buscar Ventas";
            this.buscarVentasToolStripMenuItem.Click += new System.EventHandler(this.buscarVentasToolStripMenuItem_Click);
            // 
            // clientesToolStripMenuItem
            // 
            this.clientesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nuevoClienteToolStripMenuItem,
            this.tipoClientesToolStripMenuItem,
            this.modificarClienteToolStripMenuItem,
            this.ctaCteClienteToolStripMenuItem,
            this.comprasClienteToolStripMenuItem});
            this.clientesToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.clientesToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("clientesToolStripMenuItem.Image")));
            this.clientesToolStripMenuItem.Name = "clientesToolStripMenuItem";
            this.clientesToolStripMenuItem.Size = new System.Drawing.Size(93, 39);
            this.clientesToolStripMenuItem.Text = "Clientes";
            // 
            // nuevoClienteToolStripMenuItem
            // 
            this.nuevoClienteToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.nuevoClienteToolStripMenuItem.Image = global::Lanrevan.Properties.Resources.Nuevo;
            this.nuevoClienteToolStripMenuItem.Name = "nuevoClienteToolStripMenuItem";
            this.nuevoClienteToolStripMenuItem.Size = new System.Drawing.Size(198, 26);
            this.nuevoClienteToolStripMenuItem.Text = "Nuevo Cliente";
            this.nuevoClienteToolStripMenuItem.Click += new System.EventHandler(this.nuevoClienteToolStripMenuItem_Click);
            // 
            // tipoClientesToolStripMenuItem
            // 
            this.tipoClientesToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.tipoClientesToolStripMenuItem.Image = global::Lanrevan.Properties.Resources.User;
            this.tipoClientesToolStripMenuItem.Name = "tipoClientesToolStripMenuItem";
            this.tipoClientesToolStripMenuItem.Size = new System.Drawing.Size(198, 26);
            this.tipoClientesToolStripMenuItem.Text = "Tipo Clientes";
            this.tipoClientesToolStripMenuItem.Click += new System.EventHandler(this.tipoClientesToolStripMenuItem_Click);
            // 
            // modificarClienteToolStripMenuItem
            // 
            this.modificarClienteToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.modificarClienteToolStripMenuItem.Image = global::Lanrevan.Properties.Resources.Editar;
            this.modificarClienteToolStripMenuItem.Name = "modificarClienteToolStripMenuItem";
            this.modificarClienteToolStripMenuItem.Size = new System.Drawing.Size(198, 26);
            this.modificarClienteToolStripMenuItem.Text = "Modificar Cliente";
            this.modificarClienteToolStripMenuItem.Click += new System.EventHandler(this.modificarClienteToolStripMenuItem_Click);
            // 
            // ctaCteClienteToolStripMenuItem
            // 
            this.ctaCteClienteToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.ctaCteClienteToolStripMenuItem.Image = global::Lanrevan.Properties.Resources.CtaCte;
            this.ctaCteClienteToolStripMenuItem.Name = "ctaCteClienteToolStripMenuItem";
            this.ctaCteClienteToolStripMenuItem.Size = new System.Drawing.Size(198, 26);
            this.ctaCteClienteToolStripMenuItem.Text = "Cta Cte Cliente";
            this.ctaCteClienteToolStripMenuItem.Click += new System.EventHandler(this.ctaCteClienteToolStripMenuItem_Click);
            // 
            // comprasClienteToolStripMenuItem
            // 
            this.comprasClienteToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.comprasClienteToolStripMenuItem.Image = global::Lanrevan.Properties.Resources.Dinero;
            this.comprasClienteToolStripMenuItem.Name = "comprasClienteToolStripMenuItem";
            this.comprasClienteToolStripMenuItem.Size = new System.Drawing.Size(198, 26);
            this.comprasClienteToolStripMenuItem.Text = "Compras Cliente";
            this.comprasClienteToolStripMenuItem.Click += new System.EventHandler(this.comprasClienteToolStripMenuItem_Click);
            // 
            // fondosToolStripMenuItem
            // 
            this.fondosToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cajaDiariaToolStripMenuItem,
            this.cajaGeneralToolStripMenuItem,
            this.comprobantesFiscalesToolStripMenuItem,
            this.descargarCitiVentasToolStripMenuItem});
            this.fondosToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.fondosToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("fondosToolStripMenuItem.Image")));
            this.fondosToolStripMenuItem.Name = "fondosToolStripMenuItem";
            this.fondosToolStripMenuItem.Size = new System.Drawing.Size(89, 39);
            this.fondosToolStripMenuItem.Text = "Fondos";
            // 
            // cajaDiariaToolStripMenuItem
            // 
            this.cajaDiariaToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.cajaDiariaToolStripMenuItem.Image = global::Lanrevan.Properties.Resources.CajaDiaria;
            this.cajaDiariaToolStripMenuItem.Name = "cajaDiariaToolStripMenuItem";
            this.cajaDiariaToolStripMenuItem.Size = new System.Drawing.Size(240, 26);
            this.cajaDiariaToolStripMenuItem.Text = "Caja Diaria";
            this.cajaDiariaToolStripMenuItem.Click += new System.EventHandler(this.cajaDiariaToolStripMenuItem_Click);
            // 
            // cajaGeneralToolStripMenuItem
            // 
            this.cajaGeneralToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.cajaGeneralToolStripMenuItem.Image = global::Lanrevan.Properties.Resources.CajaGeneral;
            this.cajaGeneralToolStripMenuItem.Name = "cajaGeneralToolStripMenuItem";
            this.cajaGeneralToolStripMenuItem.Size = new System.Drawing.Size(240, 26);
            this.cajaGeneralToolStripMenuItem.Text = "Caja General";
            this.cajaGeneralToolStripMenuItem.Click += new System.EventHandler(this.cajaGeneralToolStripMenuItem_Click);
            // 
            // comprobantesFiscalesToolStripMenuItem
            // 
            this.comprobantesFiscalesToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.comprobantesFiscalesToolStripMenuItem.Image = global::Lanrevan.Properties.Resources.Buscar;
            this.comprobantesFiscalesToolStripMenuItem.Name = "comprobantesFiscalesToolStripMenuItem";
            this.comprobantesFiscalesToolStripMenuItem.Size = new System.Drawing.Size(240, 26);
            this.comprobantesFiscalesToolStripMenuItem.Text = "Comprobantes Fiscales";
            this.comprobantesFiscalesToolStripMenuItem.Click += new System.EventHandler(this.comprobantesFiscalesToolStripMenuItem_Click);
            // 
            // descargarCitiVentasToolStripMenuItem
            // 
            this.descargarCitiVentasToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.descargarCitiVentasToolStripMenuItem.Image = global::Lanrevan.Properties.Resources.download;
            this.descargarCitiVentasToolStripMenuItem.Name = "descargarCitiVentasToolStripMenuItem";
            this.descargarCitiVentasToolStripMenuItem.Size = new System.Drawing.Size(240, 26);
            this.descargarCitiVentasToolStripMenuItem.Text = "Descargar Citi Ventas";
            this.descargarCitiVentasToolStripMenuItem.Click += new System.EventHandler(this.descargarCitiVentasToolStripMenuItem_Click);
            // 
            // productosToolStripMenuItem
            // 
            this.productosToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nuevoProductoToolStripMenuItem,
            this.modificarProductoToolStripMenuItem,
            this.verStockToolStripMenuItem,
            this.ingresoAStockToolStripMenuItem,
            this.agregarCategoriaToolStripMenuItem,
            this.importarArchivoXlsToolStripMenuItem,
            this.verMoviemientosDeStockToolStripMenuItem,
            this.verStockCompletoToolStripMenuItem,
            this.subirProductosALaWebToolStripMenuItem,
            this.promocionesToolStripMenuItem,
            this.actualizarRemotoToolStripMenuItem});
            this.productosToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.productosToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("productosToolStripMenuItem.Image")));
            this.productosToolStripMenuItem.Name = "productosToolStripMenuItem";
            this.productosToolStripMenuItem.Size = new System.Drawing.Size(108, 39);
            this.productosToolStripMenuItem.Text = "Productos";
            // 
            // nuevoProductoToolStripMenuItem
            // 
            this.nuevoProductoToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.nuevoProductoToolStripMenuItem.Image = global::Lanrevan.Properties.Resources.Nuevo;
            this.nuevoProductoToolStripMenuItem.Name = "nuevoProductoToolStripMenuItem";
            this.nuevoProductoToolStripMenuItem.Size = new System.Drawing.Size(276, 26);
            this.nuevoProductoToolStripMenuItem.Text = "Nuevo Producto";
            this.nuevoProductoToolStripMenuItem.Click += new System.EventHandler(this.nuevoProductoToolStripMenuItem_Click);
            // 
            // modificarProductoToolStripMenuItem
            // 
            this.modificarProductoToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.modificarProductoToolStripMenuItem.Image = global::Lanrevan.Properties.Resources.Editar;
            this.modificarProductoToolStripMenuItem.Name = "modificarProductoToolStripMenuItem";
            this.modificarProductoToolStripMenuItem.Size = new System.Drawing.Size(276, 26);
            this.modificarProductoToolStripMenuItem.Text = "Modificar Producto";
            this.modificarProductoToolStripMenuItem.Click += new System.EventHandler(this.modificarProductoToolStripMenuItem_Click);
            // 
            // verStockToolStripMenuItem
            // 
            this.verStockToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.verStockToolStripMenuItem.Image = global::Lanrevan.Properties.Resources.Info;
            this.verStockToolStripMenuItem.Name = "verStockToolStripMenuItem";
            this.verStockToolStripMenuItem.Size = new System.Drawing.Size(276, 26);
            this.verStockToolStripMenuItem.Text = "Ver Stock";
            this.verStockToolStripMenuItem.Click += new System.EventHandler(this.verStockToolStripMenuItem_Click);
            // 
            // ingresoAStockToolStripMenuItem
            // 
            this.ingresoAStockToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.ingresoAStockToolStripMenuItem.Image = global::Lanrevan.Properties.Resources.Stock;
            this.ingresoAStockToolStripMenuItem.Name = "ingresoAStockToolStripMenuItem";
            this.ingresoAStockToolStripMenuItem.Size = new System.Drawing.Size(276, 26);
            this.ingresoAStockToolStripMenuItem.Text = "Ingreso a Stock";
            this.ingresoAStockToolStripMenuItem.Click += new System.EventHandler(this.ingresoAStockToolStripMenuItem_Click);
            // 
            // agregarCategoriaToolStripMenuItem
            // 
            this.agregarCategoriaToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.agregarCategoriaToolStripMenuItem.Image = global::Lanrevan.Properties.Resources.Nuevo;
            this.agregarCategoriaToolStripMenuItem.Name = "agregarCategoriaToolStripMenuItem";
            this.agregarCategoriaToolStripMenuItem.Size = new System.Drawing.Size(276, 26);
            this.agregarCategoriaToolStripMenuItem.Text = "Agregar Categoria";
            this.agregarCategoriaToolStripMenuItem.Click += new System.EventHandler(this.agregarCategoriaToolStripMenuItem_Click);
            // 
            // importarArchivoXlsToolStripMenuItem
            // 
            this.importarArchivoXlsToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.importarArchivoXlsToolStripMenuItem.Image = global::Lanrevan.Properties.Resources.Excel;
            this.importarArchivoXlsToolStripMenuItem.Name = "importarArchivoXlsToolStripMenuItem";
            this.importarArchivoXlsToolStripMenuItem.Size = new System.Drawing.Size(276, 26);
            this.importarArchivoXlsToolStripMenuItem.Text = "Importar Archivo Xls";
            this.importarArchivoXlsToolStripMenuItem.Click += new System.EventHandler(this.importarArchivoXlsToolStripMenuItem_Click);
            // 
            // verMoviemientosDeStockToolStripMenuItem
            // 
            this.verMoviemientosDeStockToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.verMoviemientosDeStockToolStripMenuItem.Image = global::Lanrevan.Properties.Resources.Buscar;
            this.verMoviemientosDeStockToolStripMenuItem.Name = "verMoviemientosDeStockToolStripMenuItem";
            this.verMoviemientosDeStockToolStripMenuItem.Size = new System.Drawing.Size(276, 26);
            this.verMoviemientosDeStockToolStripMenuItem.Text = "Ver Moviemientos de Stock";
            this.verMoviemientosDeStockToolStripMenuItem.Click += new System.EventHandler(this.verMoviemientosDeStockToolStripMenuItem_Click);
            // 
            // verStockCompletoToolStripMenuItem
            // 
            this.verStockCompletoToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.verStockCompletoToolStripMenuItem.Image = global::Lanrevan.Properties.Resources.Info;
            this.verStockCompletoToolStripMenuItem.Name = "verStockCompletoToolStripMenuItem";
            this.verStockCompletoToolStripMenuItem.Size = new System.Drawing.Size(276, 26);
            this.verStockCompletoToolStripMenuItem.Text = "Ver Stock Completo";
            this.verStockCompletoToolStripMenuItem.Click += new System.EventHandler(this.verStockCompletoToolStripMenuItem_Click);
            // 
            // subirProductosALaWebToolStripMenuItem
            // 
            this.subirProductosALaWebToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.subirProductosALaWebToolStripMenuItem.Image = global::Lanrevan.Properties.Resources.Guardar;
            this.subirProductosALaWebToolStripMenuItem.Name = "subirProductosALaWebToolStripMenuItem";
            this.subirProductosALaWebToolStripMenuItem.Size = new System.Drawing.Size(276, 26);
            this.subirProductosALaWebToolStripMenuItem.Text = "Descargar Productos a Local";
            this.subirProductosALaWebToolStripMenuItem.Click += new System.EventHandler(this.subirProductosALaWebToolStripMenuItem_Click);
            // 
            // promocionesToolStripMenuItem
            // 
            this.promocionesToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.promocionesToolStripMenuItem.Image = global::Lanrevan.Properties.Resources.Dinero;
            this.promocionesToolStripMenuItem.Name = "promocionesToolStripMenuItem";
            this.promocionesToolStripMenuItem.Size = new System.Drawing.Size(276, 26);
            this.promocionesToolStripMenuItem.Text = "Promociones";
            this.promocionesToolStripMenuItem.Click += new System.EventHandler(this.promocionesToolStripMenuItem_Click);
            // 
            // actualizarRemotoToolStripMenuItem
            // 
            this.actualizarRemotoToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.actualizarRemotoToolStripMenuItem.Image = global::Lanrevan.Properties.Resources.download;
            this.actualizarRemotoToolStripMenuItem.Name = "actualizarRemotoToolStripMenuItem";
            this.actualizarRemotoToolStripMenuItem.Size = new System.Drawing.Size(276, 26);
            this.actualizarRemotoToolStripMenuItem.Text = "Actualizar Remoto";
            this.actualizarRemotoToolStripMenuItem.Click += new System.EventHandler(this.actualizarRemotoToolStripMenuItem_Click);
            // 
            // depósitosToolStripMenuItem
            // 
            this.depósitosToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.agregarDepósitoToolStripMenuItem,
            this.ingresarProductosToolStripMenuItem,
            this.verDepósitosToolStripMenuItem,
            this.verStockTotalToolStripMenuItem,
            this.verMovimientosDepósitosToolStripMenuItem,
            this.moverProductosToolStripMenuItem});
            this.depósitosToolStripMenuItem.Image = global::Lanrevan.Properties.Resources.CajaGeneral;
            this.depósitosToolStripMenuItem.Name = "depósitosToolStripMenuItem";
            this.depósitosToolStripMenuItem.Size = new System.Drawing.Size(107, 39);
            this.depósitosToolStripMenuItem.Text = "Depósitos";
            // 
            // agregarDepósitoToolStripMenuItem
            // 
            this.agregarDepósitoToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.agregarDepósitoToolStripMenuItem.Image = global::Lanrevan.Properties.Resources.Nuevo;
            this.agregarDepósitoToolStripMenuItem.Name = "agregarDepósitoToolStripMenuItem";
            this.agregarDepósitoToolStripMenuItem.Size = new System.Drawing.Size(271, 26);
            this.agregarDepósitoToolStripMenuItem.Text = "Agregar Depósito";
            this.agregarDepósitoToolStripMenuItem.Click += new System.EventHandler(this.agregarDepósitoToolStripMenuItem_Click);
            // 
            // ingresarProductosToolStripMenuItem
            // 
            this.ingresarProductosToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.ingresarProductosToolStripMenuItem.Image = global::Lanrevan.Properties.Resources.Stock;
            this.ingresarProductosToolStripMenuItem.Name = "ingresarProductosToolStripMenuItem";
            this.ingresarProductosToolStripMenuItem.Size = new System.Drawing.Size(271, 26);
            this.ingresarProductosToolStripMenuItem.Text = "Ingresar Productos";
            this.ingresarProductosToolStripMenuItem.Click += new System.EventHandler(this.ingresarProductosToolStripMenuItem_Click);
            // 
            // verDepósitosToolStripMenuItem
            // 
            this.verDepósitosToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.verDepósitosToolStripMenuItem.Image = global::Lanrevan.Properties.Resources.Buscar;
            this.verDepósitosToolStripMenuItem.Name = "verDepósitosToolStripMenuItem";
            this.verDepósitosToolStripMenuItem.Size = new System.Drawing.Size(271, 26);
            this.verDepósitosToolStripMenuItem.Text = "Ver Depósitos";
            this.verDepósitosToolStripMenuItem.Click += new System.EventHandler(this.verDepósitosToolStripMenuItem_Click);
            // 
            // verStockTotalToolStripMenuItem
            // 
            this.verStockTotalToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.verStockTotalToolStripMenuItem.Image = global::Lanrevan.Properties.Resources.Info;
            this.verStockTotalToolStripMenuItem.Name = "verStockTotalToolStripMenuItem";
            this.verStockTotalToolStripMenuItem.Size = new System.Drawing.Size(271, 26);
            this.verStockTotalToolStripMenuItem.Text = "Ver Stock Total";
            this.verStockTotalToolStripMenuItem.Click += new System.EventHandler(this.verStockTotalToolStripMenuItem_Click);
            // 
            // verMovimientosDepósitosToolStripMenuItem
            // 
            this.verMovimientosDepósitosToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.verMovimientosDepósitosToolStripMenuItem.Image = global::Lanrevan.Properties.Resources.Buscar;
            this.verMovimientosDepósitosToolStripMenuItem.Name = "verMovimientosDepósitosToolStripMenuItem";
            this.verMovimientosDepósitosToolStripMenuItem.Size = new System.Drawing.Size(271, 26);
            this.verMovimientosDepósitosToolStripMenuItem.Text = "Ver Movimientos Depósitos";
            this.verMovimientosDepósitosToolStripMenuItem.Click += new System.EventHandler(this.verMovimientosDepósitosToolStripMenuItem_Click);
            // 
            // moverProductosToolStripMenuItem
            // 
            this.moverProductosToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.moverProductosToolStripMenuItem.Image = global::Lanrevan.Properties.Resources.Editar;
            this.moverProductosToolStripMenuItem.Name = "moverProductosToolStripMenuItem";
            this.moverProductosToolStripMenuItem.Size = new System.Drawing.Size(271, 26);
            this.moverProductosToolStripMenuItem.Text = "Mover Productos";
            this.moverProductosToolStripMenuItem.Click += new System.EventHandler(this.moverProductosToolStripMenuItem_Click);
            // 
            // usuarioToolStripMenuItem
            // 
            this.usuarioToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nuevoUsuarioToolStripMenuItem,
            this.cambiarContraseñaToolStripMenuItem,
            this.administrarUsuariosToolStripMenuItem,
            this.configurarPerfilesToolStripMenuItem});
            this.usuarioToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.usuarioToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("usuarioToolStripMenuItem.Image")));
            this.usuarioToolStripMenuItem.Name = "usuarioToolStripMenuItem";
            this.usuarioToolStripMenuItem.Size = new System.Drawing.Size(99, 39);
            this.usuarioToolStripMenuItem.Text = "Usuarios";
            // 
            // nuevoUsuarioToolStripMenuItem
            // 
            this.nuevoUsuarioToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.nuevoUsuarioToolStripMenuItem.Image = global::Lanrevan.Properties.Resources.Nuevo;
            this.nuevoUsuarioToolStripMenuItem.Name = "nuevoUsuarioToolStripMenuItem";
            this.nuevoUsuarioToolStripMenuItem.Size = new System.Drawing.Size(227, 26);
            this.nuevoUsuarioToolStripMenuItem.Text = "Nuevo Usuario";
            this.nuevoUsuarioToolStripMenuItem.Click += new System.EventHandler(this.nuevoUsuarioToolStripMenuItem_Click);
            // 
            // cambiarContraseñaToolStripMenuItem
            // 
            this.cambiarContraseñaToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.cambiarContraseñaToolStripMenuItem.Image = global::Lanrevan.Properties.Resources.Editar;
            this.cambiarContraseñaToolStripMenuItem.Name = "cambiarContraseñaToolStripMenuItem";
            this.cambiarContraseñaToolStripMenuItem.Size = new System.Drawing.Size(227, 26);
            this.cambiarContraseñaToolStripMenuItem.Text = "Cambiar Contraseña";
            this.cambiarContraseñaToolStripMenuItem.Click += new System.EventHandler(this.cambiarContraseñaToolStripMenuItem_Click);
            // 
            // administrarUsuariosToolStripMenuItem
            // 
            this.administrarUsuariosToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.administrarUsuariosToolStripMenuItem.Image = global::Lanrevan.Properties.Resources.User;
            this.administrarUsuariosToolStripMenuItem.Name = "administrarUsuariosToolStripMenuItem";
            this.administrarUsuariosToolStripMenuItem.Size = new System.Drawing.Size(227, 26);
            this.administrarUsuariosToolStripMenuItem.Text = "Administrar Usuarios";
            this.administrarUsuariosToolStripMenuItem.Click += new System.EventHandler(this.administrarUsuariosToolStripMenuItem_Click);
            // 
            // configurarPerfilesToolStripMenuItem
            // 
            this.configurarPerfilesToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.configurarPerfilesToolStripMenuItem.Image = global::Lanrevan.Properties.Resources.Configurar;
            this.configurarPerfilesToolStripMenuItem.Name = "configurarPerfilesToolStripMenuItem";
            this.configurarPerfilesToolStripMenuItem.Size = new System.Drawing.Size(227, 26);
            this.configurarPerfilesToolStripMenuItem.Text = "Configurar Perfiles";
            this.configurarPerfilesToolStripMenuItem.Click += new System.EventHandler(this.configurarPerfilesToolStripMenuItem_Click);
            // 
            // proveedoresToolStripMenuItem
            // 
            this.proveedoresToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nuevoProveedorToolStripMenuItem,
            this.ctaToolStripMenuItem});
            this.proveedoresToolStripMenuItem.Image = global::Lanrevan.Properties.Resources.Proveedor;
            this.proveedoresToolStripMenuItem.Name = "proveedoresToolStripMenuItem";
            this.proveedoresToolStripMenuItem.Size = new System.Drawing.Size(125, 39);
            this.proveedoresToolStripMenuItem.Text = "Proveedores";
            // 
            // nuevoProveedorToolStripMenuItem
            // 
            this.nuevoProveedorToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.nuevoProveedorToolStripMenuItem.Image = global::Lanrevan.Properties.Resources.Nuevo;
            this.nuevoProveedorToolStripMenuItem.Name = "nuevoProveedorToolStripMenuItem";
            this.nuevoProveedorToolStripMenuItem.Size = new System.Drawing.Size(206, 26);
            this.nuevoProveedorToolStripMenuItem.Text = "Nuevo Proveedor";
            this.nuevoProveedorToolStripMenuItem.Click += new System.EventHandler(this.nuevoProveedorToolStripMenuItem_Click);
            // 
            // ctaToolStripMenuItem
            // 
            this.ctaToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.ctaToolStripMenuItem.Image = global::Lanrevan.Properties.Resources.CtaCte;
            this.ctaToolStripMenuItem.Name = "ctaToolStripMenuItem";
            this.ctaToolStripMenuItem.Size = new System.Drawing.Size(206, 26);
            this.ctaToolStripMenuItem.Text = "Cta Cte Proveedor";
            this.ctaToolStripMenuItem.Click += new System.EventHandler(this.ctaToolStripMenuItem_Click);
            // 
            // configuraciónToolStripMenuItem
            // 
            this.configuraciónToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.parámetrosToolStripMenuItem,
            this.backUpLocalToolStripMenuItem});
            this.configuraciónToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("configuraciónToolStripMenuItem.Image")));
            this.configuraciónToolStripMenuItem.Name = "configuraciónToolStripMenuItem";
            this.configuraciónToolStripMenuItem.Size = new System.Drawing.Size(136, 39);
            this.configuraciónToolStripMenuItem.Text = "Configuración";
            // 
            // parámetrosToolStripMenuItem
            // 
            this.parámetrosToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.parámetrosToolStripMenuItem.Image = global::Lanrevan.Properties.Resources.Configurar;
            this.parámetrosToolStripMenuItem.Name = "parámetrosToolStripMenuItem";
            this.parámetrosToolStripMenuItem.Size = new System.Drawing.Size(170, 26);
            this.parámetrosToolStripMenuItem.Text = "Parámetros";
            this.parámetrosToolStripMenuItem.Click += new System.EventHandler(this.parámetrosToolStripMenuItem_Click);
            // 
            // backUpLocalToolStripMenuItem
            // 
            this.backUpLocalToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.backUpLocalToolStripMenuItem.Image = global::Lanrevan.Properties.Resources.download;
            this.backUpLocalToolStripMenuItem.Name = "backUpLocalToolStripMenuItem";
            this.backUpLocalToolStripMenuItem.Size = new System.Drawing.Size(170, 26);
            this.backUpLocalToolStripMenuItem.Text = "Backup Local";
            this.backUpLocalToolStripMenuItem.Click += new System.EventHandler(this.backUpLocalToolStripMenuItem_Click);
            // 
            // ayudaToolStripMenuItem
            // 
            this.ayudaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.acercaDeToolStripMenuItem,
            this.actualizarSistemaToolStripMenuItem});
            this.ayudaToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ayudaToolStripMenuItem.Image")));
            this.ayudaToolStripMenuItem.Name = "ayudaToolStripMenuItem";
            this.ayudaToolStripMenuItem.Size = new System.Drawing.Size(82, 39);
            this.ayudaToolStripMenuItem.Text = "Ayuda";
            // 
            // acercaDeToolStripMenuItem
            // 
            this.acercaDeToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.acercaDeToolStripMenuItem.Image = global::Lanrevan.Properties.Resources.Info;
            this.acercaDeToolStripMenuItem.Name = "acercaDeToolStripMenuItem";
            this.acercaDeToolStripMenuItem.Size = new System.Drawing.Size(207, 26);
            this.acercaDeToolStripMenuItem.Text = "Acerca de...";
            this.acercaDeToolStripMenuItem.Click += new System.EventHandler(this.acercaDeToolStripMenuItem_Click);
            // 
            // actualizarSistemaToolStripMenuItem
            // 
            this.actualizarSistemaToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.actualizarSistemaToolStripMenuItem.Image = global::Lanrevan.Properties.Resources.download;
            this.actualizarSistemaToolStripMenuItem.Name = "actualizarSistemaToolStripMenuItem";
            this.actualizarSistemaToolStripMenuItem.Size = new System.Drawing.Size(207, 26);
            this.actualizarSistemaToolStripMenuItem.Text = "Actualizar Sistema";
            this.actualizarSistemaToolStripMenuItem.Click += new System.EventHandler(this.actualizarSistemaToolStripMenuItem_Click);
            // 
            // lblDolar
            // 
            this.lblDolar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDolar.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.lblDolar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDolar.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDolar.ForeColor = System.Drawing.Color.White;
            this.lblDolar.Location = new System.Drawing.Point(810, 42);
            this.lblDolar.Name = "lblDolar";
            this.lblDolar.Size = new System.Drawing.Size(341, 33);
            this.lblDolar.TabIndex = 15;
            this.lblDolar.Text = "Dolar: Compra 0,00 - Venta 0,00";
            this.lblDolar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblErrorAct
            // 
            this.lblErrorAct.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblErrorAct.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblErrorAct.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblErrorAct.ForeColor = System.Drawing.Color.White;
            this.lblErrorAct.Location = new System.Drawing.Point(810, 75);
            this.lblErrorAct.Name = "lblErrorAct";
            this.lblErrorAct.Size = new System.Drawing.Size(341, 24);
            this.lblErrorAct.TabIndex = 16;
            this.lblErrorAct.Text = "Atención! Error al intentar actualizar dolar automático";
            this.lblErrorAct.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblErrorAct.Visible = false;
            // 
            // frmInicio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(1151, 559);
            this.Controls.Add(this.lblErrorAct);
            this.Controls.Add(this.lblDolar);
            this.Controls.Add(this.BarraInformacion);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.PictureBox3);
            this.Controls.Add(this.PictureBox2);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmInicio";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dratezo - Versión 2";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Inicio_FormClosed);
            this.Load += new System.EventHandler(this.frmInicio_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox2)).EndInit();
            this.BarraInformacion.ResumeLayout(false);
            this.BarraInformacion.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        internal System.Windows.Forms.PictureBox PictureBox3;
        internal System.Windows.Forms.PictureBox PictureBox2;
        private System.Windows.Forms.StatusStrip BarraInformacion;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ventasToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nuevaVentaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem buscarVentasToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clientesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nuevoClienteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tipoClientesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fondosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cajaDiariaToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel tssUsuario;
        private System.Windows.Forms.ToolStripMenuItem productosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nuevoProductoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem modificarProductoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ingresoAStockToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem modificarClienteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem usuarioToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importarArchivoXlsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem verMoviemientosDeStockToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nuevoUsuarioToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem configuraciónToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem parámetrosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ayudaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cambiarContraseñaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem administrarUsuariosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem configurarPerfilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem acercaDeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem actualizarRemotoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem actualizarSistemaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cajaGeneralToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel tssLicencia;
        private System.Windows.Forms.ToolStripMenuItem subirProductosALaWebToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem informeDeVentasToolStripMenuItem;
        private System.Windows.Forms.Label lblErrorAct;
        public System.Windows.Forms.Label lblDolar;
        private System.Windows.Forms.ToolStripMenuItem informeDeVentasPorProductosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem comprobantesFiscalesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem agregarCategoriaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ctaCteClienteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem proveedoresToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ctaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nuevoProveedorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem descargarCitiVentasToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem comprasClienteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem backUpLocalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem preciosLocalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem verStockToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem verPreventasToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem depósitosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem agregarDepósitoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ingresarProductosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem verDepósitosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem verStockTotalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moverProductosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem verMovimientosDepósitosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem promocionesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem informePromocionesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem verStockCompletoToolStripMenuItem;
    }
}
