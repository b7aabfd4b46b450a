-- The data API's PostgreSQL database: the tables and views the program queries, with their
-- quoted, case-sensitive names, and the rows a new installation needs.

CREATE TABLE "Usuarios" (
    "IdUsuarios" serial PRIMARY KEY,
    "Usuario" text,
    "Password" text,
    "Perfil" text
);

CREATE TABLE "Perfiles" (
    "IdPerfiles" serial PRIMARY KEY,
    "Perfil" text,
    "ModificarProductos" text,
    "NuevoUsuario" text,
    "Parametros" text,
    "AdministrarUsuarios" text,
    "AdministrarPerfiles" text,
    "ListaMayorista" text,
    "ListaCosto" text,
    "ModificarPrecio" text,
    "CuentaCorriente" text
);

CREATE TABLE "Parametros" (
    "IdParametros" serial PRIMARY KEY,
    "Nombre" text,
    "Parametro" text
);

CREATE TABLE "Numeradores" (
    "IdNumeradores" serial PRIMARY KEY,
    "IdVenta" bigint,
    "Remito" bigint
);

CREATE TABLE "Caja" (
    "idCaja" serial PRIMARY KEY,
    "FechaApertura" date,
    "HoraApertura" text,
    "FechaCierre" date,
    "HoraCierre" text,
    "EfectivoInicial" double precision,
    "EfectivoFinal" double precision,
    "BancoInicial" double precision,
    "BancoFinal" double precision,
    "MercadoPagoInicial" double precision,
    "MercadoPagoFinal" double precision
);

CREATE TABLE "CajaDetalle" (
    "idCajaDetalle" serial PRIMARY KEY,
    "IdVenta" bigint,
    "Fecha" date,
    "Hora" text,
    "Descripcion" text,
    "TipoCaja" text,
    "Ingreso" double precision,
    "Egreso" double precision,
    "Cierre" text,
    "Usuario" text
);

CREATE TABLE "Clientes" (
    "IdClientes" serial PRIMARY KEY,
    "CodCliente" text,
    "DescCliente" text,
    "Documento" text,
    "Direccion" text,
    "Facturacion" text,
    "TipoCliente" text,
    "Saldo" double precision
);

CREATE TABLE "TipoClientes" (
    "IdTipoClientes" serial PRIMARY KEY,
    "Descripcion" text,
    "Categorias" text
);

CREATE TABLE "ClientesCtaCte" (
    "Id" bigserial PRIMARY KEY,
    "IdVenta" bigint,
    "Fecha" date,
    "Hora" text,
    "Descripcion" text,
    "Tipo" text,
    "Importe" double precision,
    "IdClientes" integer,
    "Usuario" text
);

CREATE TABLE "Proveedores" (
    "IdProveedores" serial PRIMARY KEY,
    "Descripcion" text,
    "Cuit" text,
    "Direccion" text,
    "Telefono" text,
    "Mail" text,
    "Saldo" double precision
);

CREATE TABLE "ProveedoresCtaCte" (
    "Id" bigserial PRIMARY KEY,
    "IdProveedores" integer,
    "Fecha" date,
    "Hora" text,
    "Descripcion" text,
    "Tipo" text,
    "Importe" double precision,
    "Usuario" text
);

CREATE TABLE "Categorias" (
    "IdCategorias" serial PRIMARY KEY,
    "Descripcion" text
);

CREATE TABLE "Productos" (
    "Id" serial PRIMARY KEY,
    "IdProducto" text,
    "CodigoBarras" text,
    "Descripcion" text,
    "Proveedor" text,
    "Categoria" text,
    "IVA" double precision,
    "PrecioCosto" double precision,
    "PrecioPublico" double precision,
    "PrecioMayorista" double precision,
    "CantStock" double precision,
    "ControlaStock" text,
    "Hijos" text,
    "Moneda" text,
    "VentaPublico" text
);

CREATE TABLE "ProductosHijo" (
    "Id" serial PRIMARY KEY,
    "IdProducto" text,
    "IdProductoHijo" text,
    "Cantidad" double precision
);

CREATE TABLE "MovimientosStock" (
    "Id" bigserial PRIMARY KEY,
    "Fecha" date,
    "Hora" text,
    "IdProducto" text,
    "Descripcion" text,
    "Cantidad" double precision,
    "StockAnterior" double precision,
    "Usuario" text,
    "Observaciones" text
);

CREATE TABLE "Depositos" (
    "IdDepositos" serial PRIMARY KEY,
    "Descripcion" text,
    "Observaciones" text
);

CREATE TABLE "MovimientosDepositos" (
    "Id" bigserial PRIMARY KEY,
    "Fecha" date,
    "Hora" text,
    "IdProducto" text,
    "Descripcion" text,
    "Cantidad" double precision,
    "Deposito" text,
    "TipoMovimiento" text,
    "Usuario" text,
    "Observaciones" text
);

CREATE TABLE "ListaPromociones" (
    "IdListaPromociones" serial PRIMARY KEY,
    "NombrePromocion" text,
    "FechaDesde" date,
    "FechaHasta" date,
    "Activa" text
);

CREATE TABLE "ProductosPromociones" (
    "IdProductosPromociones" bigserial PRIMARY KEY,
    "NombrePromocion" text,
    "IdProducto" text,
    "PorcentajeDescuento" double precision,
    "ControlaCantidad" text,
    "Cantidad" double precision
);

CREATE TABLE "ItemPromociones" (
    "Id" bigserial PRIMARY KEY,
    "IdVenta" bigint,
    "Fecha" date,
    "IdProducto" text,
    "Descripcion" text,
    "Cantidad" double precision,
    "Precio" double precision,
    "Descuento" double precision,
    "Recargo" double precision,
    "PrecioVenta" double precision,
    "Total" double precision,
    "TipoVenta" text,
    "Cliente" text,
    "NombrePromocion" text,
    "Proveedor" text,
    "Usuario" text
);

CREATE TABLE "Ventas" (
    "IdVenta" bigint PRIMARY KEY,
    "Fecha" date,
    "Hora" text,
    "SubTotal" double precision,
    "Descuento" double precision,
    "Recargo" double precision,
    "ImporteDescuento" double precision,
    "ImporteRecargo" double precision,
    "Redondeo" double precision,
    "Total" double precision,
    "Moneda" text,
    "TipoFactura" text,
    "CodigoFactura" text,
    "NumeroFactura" text,
    "Observaciones" text,
    "TipoVenta" text,
    "Cliente" text,
    "Usuario" text
);

CREATE TABLE "ItemVentas" (
    "Id" bigserial PRIMARY KEY,
    "IdVenta" bigint,
    "Fecha" date,
    "IdProducto" text,
    "Descripcion" text,
    "Cantidad" double precision,
    "Precio" double precision,
    "Descuento" double precision,
    "Recargo" double precision,
    "PrecioVenta" double precision,
    "Total" double precision,
    "TipoVenta" text,
    "Cliente" text,
    "PrecioCompra" double precision,
    "Proveedor" text,
    "Usuario" text
);

CREATE TABLE "PagoVentas" (
    "Id" bigserial PRIMARY KEY,
    "IdVenta" bigint,
    "Fecha" date,
    "Tipo" text,
    "Importe" double precision,
    "Cuotas" text,
    "NroOperacion" text,
    "Entidad" text
);

CREATE TABLE "CompAfip" (
    "Id" bigserial PRIMARY KEY,
    "IdVenta" bigint,
    "Fecha" date,
    "Cuit" text,
    "TipoComp" text,
    "PuntoVta" text,
    "NumeroComp" text,
    "Neto" double precision,
    "Iva" double precision,
    "Total" double precision,
    "CAE" text,
    "VencCAE" text,
    "StrQR" text,
    "TipoDoc" text,
    "NumDoc" text,
    "ApellidoyNombre" text,
    "CondicionIVAReceptor" text,
    "Moneda" text
);

CREATE TABLE "Preventas" (
    "IdPreventas" bigint PRIMARY KEY,
    "Fecha" date,
    "Hora" text,
    "Cliente" text,
    "SubTotal" double precision,
    "Descuento" double precision,
    "Recargo" double precision,
    "ImporteDescuento" double precision,
    "ImporteRecargo" double precision,
    "Redondeo" double precision,
    "Total" double precision,
    "Moneda" text,
    "NumeroFactura" text,
    "Observaciones" text,
    "TipoVenta" text,
    "Usuario" text,
    "Estado" text
);

CREATE TABLE "ItemPreventas" (
    "Id" bigserial PRIMARY KEY,
    "IdPreventas" bigint,
    "Fecha" date,
    "IdProducto" text,
    "Descripcion" text,
    "Cantidad" double precision,
    "Precio" double precision,
    "Descuento" double precision,
    "Recargo" double precision,
    "PrecioVenta" double precision,
    "Total" double precision,
    "TipoVenta" text,
    "Cliente" text,
    "PrecioCompra" double precision,
    "Proveedor" text,
    "Usuario" text
);

CREATE TABLE "TarjetasCredito" (
    "Id" bigserial PRIMARY KEY,
    "Descripcion" text,
    "Habilitada" text,
    "AutoInteres" text,
    "C2" text,
    "C3" text,
    "C4" text,
    "C5" text,
    "C6" text,
    "C7" text,
    "C8" text,
    "C9" text,
    "C10" text,
    "C11" text,
    "C12" text,
    "C18" text,
    "C24" text
);

CREATE TABLE "TarjetasDebito" (
    "Id" bigserial PRIMARY KEY,
    "Descripcion" text,
    "Habilitada" text
);

CREATE TABLE "Observaciones" (
    "IdObservaciones" bigserial PRIMARY KEY,
    "Descripcion" text
);

CREATE TABLE "FactElectronica" (
    "Id_FactElectronica" serial PRIMARY KEY,
    "Token" text,
    "Sign" text,
    "Vencimiento" timestamp
);

-- Pre-sales with the client's name, for Ver Preventas: column 0 is the id, 4 and 7 to 10 amounts.
CREATE VIEW "VistaPreventa" AS
SELECT p."IdPreventas", p."Fecha", p."Hora", p."Cliente", p."SubTotal", p."Descuento", p."Recargo",
       p."ImporteDescuento", p."ImporteRecargo", p."Redondeo", p."Total", p."Estado", c."DescCliente",
       p."NumeroFactura", p."TipoVenta", p."Usuario", p."Observaciones"
FROM "Preventas" p LEFT JOIN "Clientes" c ON c."CodCliente" = p."Cliente";

-- Stock per product and warehouse: incoming movements add, every other movement subtracts.
CREATE VIEW "VistaDeposito" AS
SELECT row_number() OVER (ORDER BY m."IdProducto", m."Deposito") AS "Id", m."IdProducto", p."CodigoBarras",
       p."Descripcion", m."Deposito",
       SUM(CASE WHEN m."TipoMovimiento" = 'INGRESO' THEN m."Cantidad" ELSE -m."Cantidad" END) AS "Cantidad",
       COALESCE(p."PrecioCosto", 0) AS "PrecioCosto"
FROM "MovimientosDepositos" m LEFT JOIN "Productos" p ON p."IdProducto" = m."IdProducto"
GROUP BY m."IdProducto", p."CodigoBarras", p."Descripcion", m."Deposito", p."PrecioCosto";

INSERT INTO "Perfiles" ("Perfil", "ModificarProductos", "NuevoUsuario", "Parametros", "AdministrarUsuarios", "AdministrarPerfiles",
    "ListaMayorista", "ListaCosto", "ModificarPrecio", "CuentaCorriente")
VALUES ('Administrador', 'SI', 'SI', 'SI', 'SI', 'SI', 'SI', 'SI', 'SI', 'SI');
INSERT INTO "Usuarios" ("Usuario", "Password", "Perfil") VALUES ('admin', 'admin', 'Administrador');

INSERT INTO "Parametros" ("Nombre", "Parametro") VALUES
    ('Licencia', 'Demo'),
    ('TipoRegimen', 'Resp Inscripto'),
    ('Cuit', '30-71234567-1'),
    ('IIBB', '901-123456-7'),
    ('InicioActividad', '01/03/2020'),
    ('NombreFantasia', 'Mi Comercio'),
    ('Nombre', 'Mi Comercio S.R.L.'),
    ('Direccion', 'Av. Siempreviva 742'),
    ('Localidad', 'Ciudad Autónoma de Buenos Aires'),
    ('PuntoVenta', '1'),
    ('TipoFactura', 'Factura'),
    ('Impresora', 'Ticket'),
    ('FacturaManual', 'SI'),
    ('VenderSinStock', 'SI'),
    ('Redondeo', 'NO'),
    ('FiscalDefault', 'NO'),
    ('MostrarDolar', 'SI'),
    ('ActualizacionDolar', 'NO'),
    ('DolarCompra', '1000,00'),
    ('DolarVenta', '1050,00'),
    ('Leyenda147Caba', 'NO'),
    ('LeyendaIIBB', 'NO'),
    ('LeyendaIIBBtexto', ''),
    ('ActualizaProductos', 'NO'),
    ('Mail', ''),
    ('MailPass', ''),
    ('MailDisplay', ''),
    ('MailSmtp', ''),
    ('MailPort', '');

INSERT INTO "Numeradores" ("IdVenta", "Remito") VALUES (0, 0);
INSERT INTO "Caja" ("FechaApertura", "HoraApertura", "FechaCierre", "HoraCierre", "EfectivoInicial", "EfectivoFinal",
    "BancoInicial", "BancoFinal", "MercadoPagoInicial", "MercadoPagoFinal")
VALUES (CURRENT_DATE, '00:00:00', NULL, '', 0, 0, 0, 0, 0, 0);
INSERT INTO "FactElectronica" ("Token", "Sign", "Vencimiento") VALUES ('', '', '2000-01-01');
INSERT INTO "TipoClientes" ("Descripcion", "Categorias") VALUES ('Publico General', '');
INSERT INTO "Productos" ("IdProducto", "CodigoBarras", "Descripcion", "Proveedor", "Categoria", "IVA", "PrecioCosto", "PrecioPublico",
    "PrecioMayorista", "CantStock", "ControlaStock", "Hijos", "Moneda", "VentaPublico")
VALUES ('0001', '0001', 'Producto Libre', '', '', 21, 0, 0, 0, 0, 'NO', 'NO', 'PES', 'SI');
