-- The local database Datos.db (SQLite): this machine's parameters, the local copy of the AFIP
-- ticket, and the tables that Backup Local and Descargar Productos a Local copy into.
CREATE TABLE "Parametros" ("IdParametros" INTEGER PRIMARY KEY, "Nombre" TEXT, "Parametro" TEXT);
CREATE TABLE "FactElectronica" ("Id_FactElectronica" INTEGER PRIMARY KEY, "Token" TEXT, "Sign" TEXT, "Vencimiento" TEXT);
CREATE TABLE "Productos" ("Id" INTEGER, "IdProducto" TEXT, "CodigoBarras" TEXT, "Descripcion" TEXT, "Proveedor" TEXT, "Categoria" TEXT,
    "IVA" REAL, "PrecioCosto" REAL, "PrecioPublico" REAL, "PrecioMayorista" REAL, "CantStock" REAL, "ControlaStock" TEXT, "Hijos" TEXT,
    "Moneda" TEXT, "VentaPublico" TEXT);
CREATE TABLE "Clientes" ("IdClientes" INTEGER PRIMARY KEY, "CodCliente" TEXT, "DescCliente" TEXT, "Documento" TEXT, "Direccion" TEXT,
    "Facturacion" TEXT, "TipoCliente" TEXT, "Saldo" REAL);
CREATE TABLE "Ventas" ("IdVenta" INTEGER PRIMARY KEY, "Fecha" TEXT, "Hora" TEXT, "SubTotal" REAL, "Descuento" REAL, "Recargo" REAL,
    "ImporteDescuento" REAL, "ImporteRecargo" REAL, "Redondeo" REAL, "Total" REAL, "Moneda" TEXT, "TipoFactura" TEXT, "CodigoFactura" TEXT,
    "NumeroFactura" TEXT, "Observaciones" TEXT, "TipoVenta" TEXT, "Cliente" TEXT, "Usuario" TEXT);
CREATE TABLE "ItemVentas" ("Id" INTEGER PRIMARY KEY, "IdVenta" INTEGER, "Fecha" TEXT, "IdProducto" TEXT, "Descripcion" TEXT, "Cantidad" REAL,
    "Precio" REAL, "Descuento" REAL, "Recargo" REAL, "PrecioVenta" REAL, "Total" REAL, "TipoVenta" TEXT, "Cliente" TEXT, "PrecioCompra" REAL,
    "Proveedor" TEXT, "Usuario" TEXT);
CREATE TABLE "PagoVentas" ("Id" INTEGER PRIMARY KEY, "IdVenta" INTEGER, "Fecha" TEXT, "Tipo" TEXT, "Importe" REAL, "Cuotas" TEXT,
    "NroOperacion" TEXT, "Entidad" TEXT);
CREATE TABLE "CompAfip" ("Id" INTEGER PRIMARY KEY, "IdVenta" INTEGER, "Fecha" TEXT, "Cuit" TEXT, "TipoComp" TEXT, "PuntoVta" TEXT,
    "NumeroComp" TEXT, "Neto" REAL, "Iva" REAL, "Total" REAL, "CAE" TEXT, "VencCAE" TEXT, "StrQR" TEXT, "TipoDoc" TEXT, "NumDoc" TEXT,
    "ApellidoyNombre" TEXT, "CondicionIVAReceptor" TEXT, "Moneda" TEXT);
CREATE TABLE "Caja" ("idCaja" INTEGER PRIMARY KEY, "FechaApertura" TEXT, "HoraApertura" TEXT, "FechaCierre" TEXT, "HoraCierre" TEXT,
    "EfectivoInicial" REAL, "EfectivoFinal" REAL, "BancoInicial" REAL, "BancoFinal" REAL, "MercadoPagoInicial" REAL, "MercadoPagoFinal" REAL);
CREATE TABLE "CajaDetalle" ("idCajaDetalle" INTEGER PRIMARY KEY, "IdVenta" INTEGER, "Fecha" TEXT, "Hora" TEXT, "Descripcion" TEXT,
    "TipoCaja" TEXT, "Ingreso" REAL, "Egreso" REAL, "Cierre" TEXT, "Usuario" TEXT);

INSERT INTO "Parametros" ("Nombre", "Parametro") VALUES
    ('Impresora', 'Ticket'),
    ('PuntoVenta', '1'),
    ('TipoFactura', 'Factura'),
    ('FacturaManual', 'SI'),
    ('TipoRegimen', 'Resp Inscripto'),
    ('Cuit', '30-71234567-1'),
    ('IIBB', '901-123456-7'),
    ('InicioActividad', '01/03/2020'),
    ('NombreFantasia', 'Mi Comercio Local'),
    ('Nombre', 'Mi Comercio S.R.L.'),
    ('Direccion', 'Av. Siempreviva 742'),
    ('Localidad', 'Ciudad Autónoma de Buenos Aires');
INSERT INTO "FactElectronica" ("Token", "Sign", "Vencimiento") VALUES ('', '', '01/01/2000 00:00:00');
