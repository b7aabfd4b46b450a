using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Lanrevan.Models;
using Lanrevan.ModelsDB;
using SpreadsheetLight;

namespace Lanrevan
{
    public static class Funciones
    {
        /// <summary>
        /// True when the logged-in user's profile holds "SI" for the permission. The profile is
        /// read at login, so a changed profile counts from the next login.
        /// </summary>
        public static bool ConsultarPerfilUsuario(string permiso)
        {
            if (frmLogin.itemPerfil == null) return false;
            var propiedad = typeof(Perfiles).GetProperty(permiso);
            return propiedad != null && (propiedad.GetValue(frmLogin.itemPerfil) as string) == "SI";
        }

        /// <summary>
        /// Prints the document: on the ticket printer when TipoFactura is "Ticket", otherwise as a
        /// PDF in the Facturas folder, which is then opened.
        /// </summary>
        public static async Task Imprimir(List<ItemsVenta> lstItems, DetalleVenta itemDetalle, Clientes itemCliente, CompAfip itemCompAfip)
        {
            if (frmLogin.itemParametrosFiscales.TipoFactura == "Ticket")
            {
                ImprimirTicket.Iniciar(lstItems, itemDetalle, itemCompAfip);
                return;
            }
            string carpeta = Directory.GetCurrentDirectory() + @"\Facturas\";
            Directory.CreateDirectory(carpeta);
            string ruta = carpeta + itemDetalle.TipoComprobante + "_" + itemCompAfip.TipoComp + "_" + itemDetalle.PuntoVenta + "-" + itemDetalle.NroComprobante + ".pdf";
            await Task.Run(() => GenerarFactura.GenerarPdf(lstItems, itemDetalle, itemCliente, itemCompAfip, ruta));
            AbrirArchivo(ruta);
        }

        /// <summary>
        /// Prints a stored sale again, rebuilding the document from its rows. NumeroFactura holds
        /// the point of sale and the number, for example "0-57".
        /// </summary>
        public static async Task ReImprimir(List<ItemVentas> lstItems, Ventas itemVenta, Clientes itemCliente, CompAfip itemCompAfip)
        {
            try
            {
                var lstItemsVenta = lstItems.Select(x => new ItemsVenta
                {
                    Codigo = x.IdProducto,
                    Descripcion = x.Descripcion,
                    Cantidad = x.Cantidad,
                    ImpOrig = x.Precio,
                    ImpUnit = x.PrecioVenta,
                    ImpTotal = x.Total,
                    Descuento = x.Descuento,
                    Recargo = x.Recargo,
                    Moneda = "PES",
                    TipoVenta = x.TipoVenta,
                    Eliminar = "Eliminar"
                }).ToList();
                string[] numero = itemVenta.NumeroFactura.Split('-');
                var itemDetalle = new DetalleVenta
                {
                    Fecha = itemVenta.Fecha,
                    Hora = itemVenta.Hora,
                    Total = itemVenta.Total,
                    Desc = itemVenta.Descuento,
                    Rec = itemVenta.Recargo,
                    ImpDesc = itemVenta.ImporteDescuento,
                    ImpRec = itemVenta.ImporteRecargo,
                    Redondeo = itemVenta.Redondeo != 0,
                    ImpRedondeo = itemVenta.Redondeo,
                    Observaciones = itemVenta.Observaciones,
                    TipoComprobante = itemVenta.TipoFactura,
                    PuntoVenta = int.Parse(numero[0]),
                    NroComprobante = long.Parse(numero[1]),
                    CAE = itemCompAfip.CAE,
                    CAEVencimiento = itemCompAfip.VencCAE,
                    strQR = itemCompAfip.StrQR
                };
                await Imprimir(lstItemsVenta, itemDetalle, itemCliente, itemCompAfip);
            }
            catch (Exception ex)
            {
                new frmMessageBox("Error", "Error al imprimir: " + ex.Message, "Error").ShowDialog();
            }
        }

        /// <summary>
        /// AFIP's QR text for a receipt: its data as JSON, in base 64, after AFIP's address.
        /// </summary>
        public static string GenerarStrQr(DateTime fecha, long cuit, int ptoVta, int tipoCmp, long nroCmp, double importe, string cae, int tipoDocRec, long nroDocRec)
        {
            string json = "{\"ver\":1,\"fecha\":\"" + fecha.ToString("yyyy-MM-dd") + "\",\"cuit\":" + cuit + ",\"ptoVta\":" + ptoVta
                + ",\"tipoCmp\":" + tipoCmp + ",\"nroCmp\":" + nroCmp + ",\"importe\":" + importe.ToString("0.00", CultureInfo.InvariantCulture)
                + ",\"moneda\":\"PES\",\"ctz\":1,\"tipoDocRec\":" + tipoDocRec + ",\"nroDocRec\":" + nroDocRec + ",\"tipoCodAut\":\"E\",\"codAut\":" + cae + "}";
            return "https://www.afip.gob.ar/fe/qr/?p=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(json));
        }

        /// <summary>
        /// AFIP's code for the receiver's VAT condition. Consumidor Final, Responsable Inscripto
        /// and Monotributo are set by the sale itself; an unknown name gives 0, which AFIP refuses.
        /// </summary>
        public static int CondicionIVAReceptorInt(string facturacion)
        {
            switch (facturacion)
            {
                case "IVA Responsable Inscripto": return 1;
                case "IVA Sujeto Exento": return 4;
                case "Consumidor Final": return 5;
                case "Responsable Monotributo": return 6;
                case "Sujeto No Categorizado": return 7;
                case "Proveedor del Exterior": return 8;
                case "Cliente del Exterior": return 9;
                case "IVA Liberado - Ley N° 19.640": return 10;
                case "Monotributista Social": return 13;
                case "IVA No Alcanzado": return 15;
                case "Monotributo Trabajador Independiente Promovido": return 16;
                default: return 0;
            }
        }

        /// <summary>
        /// The product whose code or bar code is the text given, or null.
        /// </summary>
        public static Task<Productos> BuscarProducto(string codigo)
        {
            return ApiDB.QueryFirstOrDefaultAsync<Productos>("Select * from \"Productos\" where \"IdProducto\" = @Codigo or \"CodigoBarras\" = @Codigo", new { Codigo = codigo.Trim() });
        }

        /// <summary>
        /// Doubles single quotes, so the text can go inside a quoted SQL literal.
        /// </summary>
        public static string QuitarComillaSimple(string texto)
        {
            return (texto ?? "").Replace("'", "''");
        }

        /// <summary>
        /// The grid's visible columns in display order and its rows, headers first: the values as
        /// the grid shows them, or the stored ones.
        /// </summary>
        private static List<List<object>> FilasVisibles(DataGridView dgv, bool comoSeMuestran)
        {
            var columnas = dgv.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            var filas = new List<List<object>> { columnas.Select(c => (object)c.HeaderText).ToList() };
            foreach (DataGridViewRow row in dgv.Rows)
            {
                if (!row.IsNewRow)
                    filas.Add(columnas.Select(c => comoSeMuestran ? row.Cells[c.Index].FormattedValue : row.Cells[c.Index].Value).ToList());
            }
            return filas;
        }

        /// <summary>
        /// Copies the grid's visible columns and rows to the clipboard as tab-separated text.
        /// </summary>
        public static void CopiarDataGridViewAlPortapapeles(DataGridView dgv)
        {
            string texto = string.Join("\r\n", FilasVisibles(dgv, true).Select(f => string.Join("\t", f.Select(v => Convert.ToString(v)))));
            if (texto != "")
                Clipboard.SetText(texto);
        }

        /// <summary>
        /// Writes the grid's visible columns and rows to Exportaciones\nombre_date.xlsx and opens it.
        /// </summary>
        public static void ExportarDataGridViewXLS(DataGridView dgv, string nombre)
        {
            string carpeta = Directory.GetCurrentDirectory() + @"\Exportaciones\";
            Directory.CreateDirectory(carpeta);
            string ruta = carpeta + nombre + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".xlsx";
            SLDocument doc = new SLDocument();
            var filas = FilasVisibles(dgv, false);
            for (int f = 0; f < filas.Count; f++)
            {
                for (int c = 0; c < filas[f].Count; c++)
                {
                    object valor = filas[f][c];
                    if (valor is double || valor is int || valor is long)
                        doc.SetCellValue(f + 1, c + 1, Convert.ToDouble(valor));
                    else
                        doc.SetCellValue(f + 1, c + 1, valor is DateTime d ? d.ToString("dd/MM/yyyy") : Convert.ToString(valor));
                }
            }
            doc.SaveAs(ruta);
            AbrirArchivo(ruta);
        }

        /// <summary>
        /// Opens a file in its viewer. Where no viewer opens it (the system's part, not the
        /// program's), the file stays written and nothing else happens.
        /// </summary>
        private static void AbrirArchivo(string ruta)
        {
            try
            {
                Process.Start(ruta);
            }
            catch (Exception)
            {
            }
        }
    }
}
