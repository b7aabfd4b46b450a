/*
 * Runs the sale screen. It lists products at the price of the chosen price list, builds the sold
 * items, totals them, and records card, transfer, wallet and cash payments against that total.
 * Items live in lstItemsVenta, and each change to them ends in AplicarItemsVenta, which rebinds
 * the grid and calls Calcular; Calcular calls Resto when the payment panel is visible. Products,
 * stock and promotions are read through ApiDB with SQL built from strings, with values quoted by
 * EscaparTexto. When boolPreventa is set, loading fills the sale from itemPreventas and
 * lstItemPreventas, and stock checks count that presale's own quantities as available.
 */
using Lanrevan.ModelsDB;
using Lanrevan.Models;
using Dapper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Lanrevan;

namespace Lanrevan
{
    public partial class frmVentas : Form
    {
        private async void frmVentas_Load(object sender, EventArgs e)
        {
            #region "Acciones via Llamada"
            // An empty search shows every product of the price list checked at this moment, before
            // any presale type is applied below.
            await CargarListaProductos("");
            // Any value of FiscalDefault other than "SI" starts the form with the manual option
            // checked.
            if(frmLogin.itemParametrosVenta.FiscalDefault == "SI")
            {
                RFiscal.Checked = true;
            }
            else
                RManual.Checked = true;

            // Every user name is offered in the seller combo, and the logged-in user's name is
            // then set as its text.
            List<Usuarios> BusUsuarios = await ApiDB.QueryAsync<Usuarios>("Select * from \"Usuarios\"");
            foreach (Lanrevan.ModelsDB.Usuarios Item in BusUsuarios)
            {
                Vendedor.Items.Add(Item.Usuario);
            }
            Vendedor.Text = frmLogin.itemUsuario.Usuario;

            TipoCliente = "TODOS";
            // Each missing profile right disables its control. ModPrecios is kept so that
            // dgvItems_CellClick can limit price editing.
            bool RespPerfil = Funciones.ConsultarPerfilUsuario("ListaMayorista");
            if (RespPerfil == false) rbMayorista.Enabled = false;
            RespPerfil = Funciones.ConsultarPerfilUsuario("ListaCosto");
            if (RespPerfil == false) rbCosto.Enabled = false;
            ModPrecios = Funciones.ConsultarPerfilUsuario("ModificarPrecio");
            RespPerfil = Funciones.ConsultarPerfilUsuario("CuentaCorriente");
            if (RespPerfil == false) btnCuentaCorriente.Enabled = false;

            if(boolPreventa)
            {
                if(itemPreventas != null && lstItemPreventas != null)
                {
                    // An empty client code skips the lookup. Otherwise the client row is loaded
                    // into ItemCliente before LlenarDatosCtaCte is called.
                    if(itemPreventas.Cliente != "")
                    {
                        ItemCliente = await ApiDB.QueryFirstOrDefaultAsync<Clientes>("Select * from \"Clientes\" where \"CodCliente\" = '" + EscaparTexto(itemPreventas.Cliente) + "'");
                        LblDescClie.Text = ItemCliente.DescCliente;
                        LlenarDatosCtaCte();
                    }
                    // Any TipoVenta other than "Mayorista" or "Costo" selects the public list.
                    // rb_CheckedChanged returns at once while boolPreventa is set, so checking
                    // these buttons does not clear the items restored below.
                    if (itemPreventas.TipoVenta == "Mayorista")
                    {
                        rbMayorista.Checked = true;
                    }
                    else if(itemPreventas.TipoVenta == "Costo")
                    {
                        rbCosto.Checked = true;
                    }
                    else
                    {
                        rbPublico.Checked = true;
                    }
                    // The presale's header percentages and fixed amounts go into the text boxes
                    // that Calcular reads.
                    TxtDesc.Text = itemPreventas.Descuento.ToString();
                    TxtRec.Text = itemPreventas.Recargo.ToString();
                    ImpDesc1.Text = itemPreventas.ImporteDescuento.ToString();
                    ImpRec1.Text = itemPreventas.ImporteRecargo.ToString();
                    // ImpUnit and ImpTotal are copied here, but Calcular rebuilds both from
                    // ImpOrig, Descuento, Recargo and Cantidad. Moneda is set to "PES", so no
                    // restored line gets the dollar conversion.
                    foreach (ItemPreventas item in lstItemPreventas)
                    {
                        ItemsVenta itemVenta = new ItemsVenta();
                        itemVenta.Codigo = item.IdProducto;
                        itemVenta.Descripcion = item.Descripcion;
                        itemVenta.Cantidad = item.Cantidad;
                        itemVenta.ImpOrig = item.Precio;
                        itemVenta.ImpUnit = item.PrecioVenta;
                        itemVenta.ImpTotal = item.Total;
                        itemVenta.Descuento = item.Descuento;
                        itemVenta.Recargo = item.Recargo;
                        itemVenta.Moneda = "PES";
                        itemVenta.TipoVenta = item.TipoVenta;
                        itemVenta.Eliminar = "Eliminar";
                        lstItemsVenta.Add(itemVenta);
                    }
                    // Binds the restored items and computes the totals once, after the whole
                    // presale has been copied.
                    AplicarItemsVenta();
                }
            }
            #endregion

            txtCodBarras.Select();
        }
        /// <summary>
        /// Rebuilds lstProductosPromocionesVigentes from the active promotions whose date range
        /// covers today. For a presale, the start date is compared with the presale's date instead,
        /// so promotions that began between that date and today still apply. Dates go into the SQL
        /// as yyyy-MM-dd text. Products are fetched with one query per promotion.
        /// </summary>
        private async Task CargarProductosPromociones()
        {
            lstProductosPromocionesVigentes = new List<ProductosPromociones>();
            string sql = "";
            if (boolPreventa)
                sql = "Select * from \"ListaPromociones\" where \"FechaDesde\" <= '" + itemPreventas.Fecha.ToString("yyyy-MM-dd") + "' and \"FechaHasta\" >= '" + DateTime.Now.ToString("yyyy-MM-dd") + "' and \"Activa\" = 'SI'";
            else
                sql = "Select * from \"ListaPromociones\" where \"FechaDesde\" <= '" + DateTime.Now.ToString("yyyy-MM-dd") + "' and \"FechaHasta\" >= '" + DateTime.Now.ToString("yyyy-MM-dd") + "' and \"Activa\" = 'SI'";
            List < ListaPromociones > lstListaPromociones = await ApiDB.QueryAsync<ListaPromociones>(sql);
            foreach(ListaPromociones item in lstListaPromociones)
            {
                List < ProductosPromociones > lstProductosPromocion = await ApiDB.QueryAsync<ProductosPromociones>("Select * from \"ProductosPromociones\" where \"NombrePromocion\" = '" + EscaparTexto(item.NombrePromocion) + "'");
                if (lstProductosPromocion.Count > 0)
                {
                    lstProductosPromocionesVigentes.AddRange(lstProductosPromocion);
                }
            }
            // Sorting by descending discount makes FirstOrDefault in AgregarItemVenta pick the
            // largest one. With a product in a 10% and a 15% promotion, the 15% row comes first.
            lstProductosPromocionesVigentes = lstProductosPromocionesVigentes.OrderByDescending(x => x.PorcentajeDescuento).ToList();
        }
        /// <summary>
        /// Doubles single quotes so the value stays one SQL string literal. For example, O'Neil
        /// becomes O''Neil. A null input returns null, which string concatenation then inserts as
        /// empty text.
        /// </summary>
        private static string EscaparTexto(string valor)
        {
            if (valor == null)
                return null;
            return valor.Replace("'", "''");
        }
        /// <summary>
        /// Fills dgvProductos with products priced by the checked price list. An empty search on
        /// the public list keeps only products with VentaPublico 'SI', while the other lists show
        /// all of them. A non-empty search matches the text anywhere in the id or description with
        /// ILIKE, which ignores case, and applies no VentaPublico filter.
        /// </summary>
        private async Task CargarListaProductos(string Busqueda)
        {
            List<Productos> BusProductos;
            if (Busqueda == "")
            {
                if (rbPublico.Checked)
                    BusProductos = await ApiDB.QueryAsync<Productos>("Select * from \"Productos\" where \"VentaPublico\" = 'SI'");
                else
                    BusProductos = await ApiDB.QueryAsync<Productos>("Select * from \"Productos\"");
            }
            else
            {
                Busqueda = Funciones.QuitarComillaSimple(Busqueda);
                BusProductos = await ApiDB.QueryAsync<Productos>("SELECT * FROM \"Productos\" WHERE \"IdProducto\" ILIKE '%" + Busqueda + "%' OR \"Descripcion\" ILIKE '%" + Busqueda + "%'");
            }

            List<ProductosMostrar> lstProductosMostrar = new List<ProductosMostrar>();
            // Categories are compared exactly. With TipoCliente "Bebidas, Limpieza", the second
            // part is " Limpieza" with a leading space and matches no "Limpieza" category.
            string[] spTipoCliente = TipoCliente.Split(',');
            foreach (Productos Item in BusProductos)
            {
                ProductosMostrar itemProdMost = new ProductosMostrar();
                itemProdMost.IdProducto = Item.IdProducto;
                itemProdMost.CodigoBarras = Item.CodigoBarras;
                itemProdMost.Descripcion = Item.Descripcion;
                itemProdMost.Proveedor = Item.Proveedor;
                itemProdMost.Categoria = Item.Categoria;
                itemProdMost.IVA = Item.IVA;

                if (rbMayorista.Checked)
                {
                    if (spTipoCliente.Contains("TODOS"))
                    {
                        itemProdMost.Precio = Item.PrecioMayorista;
                    }
                    else
                    {
                        if (spTipoCliente.Contains(Item.Categoria))
                        {
                            itemProdMost.Precio = Item.PrecioMayorista;
                        }
                        else
                        {
                            itemProdMost.Precio = Item.PrecioPublico;
                        }
                    }
                }
                else
                {
                    if (rbPublico.Checked)
                    {
                        itemProdMost.Precio = Item.PrecioPublico;
                    }
                    else
                    {
                        // If none of the three price lists is checked, Precio keeps its default
                        // value.
                        if (rbCosto.Checked)
                        {
                            itemProdMost.Precio = Item.PrecioCosto;
                        }
                    }
                }
                lstProductosMostrar.Add(itemProdMost);
            }
            // The grid gets its own sorted copy. Column 2 is formatted as currency, and column 0
            // holds the id that the double-click handler reads.
            dgvProductos.DataSource = lstProductosMostrar.OrderBy(x => x.Descripcion).ToList();

            dgvProductos.Columns[2].DefaultCellStyle.Format = "c";
            dgvProductos.AutoResizeColumns();
        }
        /// <summary>
        /// The product is reloaded by the id in column 0 to get its current stock and every price
        /// list's price. After it is added, the search is cleared and the full list reloaded, and
        /// focus goes back to the barcode box.
        /// </summary>
        private async void dgvProductos_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;            
            string strIdProducto = dgvProductos.Rows[e.RowIndex].Cells[0].Value.ToString();
            Productos ItemProductos = await ApiDB.QueryFirstOrDefaultAsync<Productos>("Select * from \"Productos\" where \"IdProducto\" = '" + EscaparTexto(strIdProducto) + "'");
            AgregarItemVenta(ItemProductos);
            txtBuscar.Text = "";
            await CargarListaProductos("");
            txtCodBarras.Select();
        }
        /// <summary>
        /// Adds one unit of a product to the sale. An existing line of the same product is raised
        /// by one if stock allows; otherwise a new line is created at the checked list's price. The
        /// product's promotion is then applied to its lines and the grid refreshed.
        /// </summary>
        private async void AgregarItemVenta(Productos ItemProductos)
        {
            bool encontrado = false;
            foreach (ItemsVenta item in lstItemsVenta)
            {
                // The encontrado flag makes only the first matching line grow. A failed stock
                // check returns with the list unchanged.
                if (item.Codigo == ItemProductos.IdProducto && !encontrado)
                {
                    bool Agregar = await ControlStock(ItemProductos, item.Cantidad + 1);
                    if (Agregar)
                        item.Cantidad = item.Cantidad + 1;
                    else
                        return;
                    encontrado = true;
                }
            }

            // Si no existe el item, agregarlo
            if (!encontrado)
            {
                int intCant = 1;
                // When stock is short, ControlStock has already shown its error. The question then
                // lets the product go in with quantity -1 as a returned item.
                bool Agregar = await ControlStock(ItemProductos, intCant);
                if (!Agregar)
                {
                    DialogResult dialogResult = new frmMessageBox("Devolución", "Desea agregar el producto como devolución?", "Pregunta").ShowDialog();
                    if (dialogResult == DialogResult.Yes)
                    {
                        intCant = -1;
                    }
                    else
                        return;
                }

                ItemsVenta Itemp = new ItemsVenta();
                Itemp.Descuento = 0;
                Itemp.Recargo = 0;
                Itemp.Descripcion = ItemProductos.Descripcion;
                Itemp.Cantidad = intCant;
                Itemp.Codigo = ItemProductos.IdProducto;
                Itemp.Eliminar = "Eliminar";
                // Moneda comes from the product, so Calcular converts lines in "DOL" at the dollar
                // rate.
                Itemp.Moneda = ItemProductos.Moneda;
                // Aplicar precio según tipo seleccionado
                if (rbPublico.Checked)
                {
                    Itemp.ImpOrig = ItemProductos.PrecioPublico;
                    Itemp.ImpUnit = ItemProductos.PrecioPublico;
                    Itemp.ImpTotal = ItemProductos.PrecioPublico;
                    Itemp.TipoVenta = "Publico";
                }
                else if (rbMayorista.Checked)
                {
                    // This follows the same category rule as CargarListaProductos, and TipoVenta
                    // records which price was actually applied.
                    string[] spTipoCliente = TipoCliente.Split(',');
                    if (spTipoCliente.Contains("TODOS"))
                    {
                        Itemp.ImpOrig = ItemProductos.PrecioMayorista;
                        Itemp.ImpUnit = ItemProductos.PrecioMayorista;
                        Itemp.ImpTotal = ItemProductos.PrecioMayorista;
                        Itemp.TipoVenta = "Mayorista";
                    }
                    else
                    {
                        if (spTipoCliente.Contains(ItemProductos.Categoria))
                        {
                            Itemp.ImpOrig = ItemProductos.PrecioMayorista;
                            Itemp.ImpUnit = ItemProductos.PrecioMayorista;
                            Itemp.ImpTotal = ItemProductos.PrecioMayorista;
                            Itemp.TipoVenta = "Mayorista";
                        }
                        else
                        {
                            Itemp.ImpOrig = ItemProductos.PrecioPublico;
                            Itemp.ImpUnit = ItemProductos.PrecioPublico;
                            Itemp.ImpTotal = ItemProductos.PrecioPublico;
                            Itemp.TipoVenta = "Publico";
                        }
                    }
                }
                else // rbCosto
                {
                    Itemp.ImpOrig = ItemProductos.PrecioCosto;
                    Itemp.ImpUnit = ItemProductos.PrecioCosto;
                    Itemp.ImpTotal = ItemProductos.PrecioCosto;
                    Itemp.TipoVenta = "Costo";
                }
                lstItemsVenta.Add(Itemp);
            }
            // Promotions are reloaded on every add, and the discount goes to every line with this
            // product's code. With ControlaCantidad "SI" and a limit of 3 at 20%, lines up to 3
            // units get 20%. A line that reaches 4 units has its discount set to 0 and a warning
            // is shown.
            await CargarProductosPromociones();
            ProductosPromociones busPromocion = lstProductosPromocionesVigentes.Where(x => x.IdProducto == ItemProductos.IdProducto).FirstOrDefault();
            if (busPromocion != null)
            {
                foreach (ItemsVenta item in lstItemsVenta)
                {
                    if (item.Codigo == ItemProductos.IdProducto)
                    {
                        if (busPromocion.ControlaCantidad == "SI")
                        {
                            if (item.Cantidad > busPromocion.Cantidad)
                            {
                                item.Descuento = 0;
                                new frmMessageBox("Atención", "El producto " + ItemProductos.Descripcion + " supera la cantidad de promoción aplicable", "Info").ShowDialog();
                            }
                            else
                            {
                                item.Descuento = busPromocion.PorcentajeDescuento;
                            }
                        }
                        else
                        {
                            item.Descuento = busPromocion.PorcentajeDescuento;
                        }
                    }
                }
            }
            AplicarItemsVenta();
        }
        /// <summary>
        /// Returns whether Cantidad units of the product may be sold, and shows the reason when
        /// they may not. Cantidad is the full quantity of the line, not an increment.
        /// </summary>
        private async Task<bool> ControlStock(Productos ItemProductos, double Cantidad)
        {
            // In a presale, the presale's quantity of this product is added to the passed object's
            // CantStock. For example, a stock of 2 and a presale line of 3 allow 5 units.
            if (boolPreventa)
            {
                ItemPreventas itemVenta = lstItemPreventas.Where(x => x.IdProducto == ItemProductos.IdProducto).FirstOrDefault();
                if (itemVenta != null)
                {
                    ItemProductos.CantStock = ItemProductos.CantStock + itemVenta.Cantidad;
                }
            }

            // Stock is checked only when VenderSinStock is exactly "NO"; any other value accepts
            // every quantity.
            if (frmLogin.itemParametrosVenta.VenderSinStock == "NO")
            {
                if (ItemProductos.Hijos == "NO")
                {
                    if (ItemProductos.ControlaStock == "SI")
                    {
                        if (ItemProductos.CantStock < Cantidad)
                        {
                            new frmMessageBox("Error", "El producto " + ItemProductos.Descripcion + " no posee stock para la cantidad solicitada", "Error").ShowDialog();
                            return false;
                        }
                    }
                }
                else
                {
                    // A product with children is checked on its own stock as well. Then each child
                    // must hold Cantidad times its per-unit quantity: selling 3 kits that use 2
                    // units of a child needs 6 of that child.
                    if (ItemProductos.ControlaStock == "SI")
                    {
                        if (ItemProductos.CantStock < Cantidad)
                        {
                            new frmMessageBox("Error", "El producto " + ItemProductos.Descripcion + " no posee stock para la cantidad solicitada", "Error").ShowDialog();
                            return false;
                        }
                    }
                    List<ProductosHijo> listHijos = await ApiDB.QueryAsync<ProductosHijo>("Select * from \"ProductosHijo\" where \"IdProducto\" = '" + EscaparTexto(ItemProductos.IdProducto) + "'");
                    foreach (ProductosHijo itemProdHijo in listHijos)
                    {
                        Productos itemHijos = await ApiDB.QueryFirstOrDefaultAsync<Productos>("Select * from \"Productos\" where \"IdProducto\" = '" + EscaparTexto(itemProdHijo.IdProductoHijo) + "'");
                        if (itemHijos != null)
                        {
                            if (itemHijos.ControlaStock == "SI")
                            {
                                if (itemHijos.CantStock < Cantidad * itemProdHijo.Cantidad)
                                {
                                    new frmMessageBox("Error", "El producto " + itemHijos.Descripcion + " no posee stock para la cantidad solicitada", "Error").ShowDialog();
                                    return false;
                                }
                            }
                        }
                        else
                        {
                            // A child id with no product row rejects the sale of the parent.
                            new frmMessageBox("Error", "El producto " + ItemProductos.Descripcion + " genero un error en un producto hijo", "Error").ShowDialog();
                            return false;
                        }
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Removes at most one zero-quantity line, rebinds the items grid, recalculates totals and
        /// returns focus to the barcode box. Every change to lstItemsVenta goes through here so the
        /// grid and the totals stay in step.
        /// </summary>
        private void AplicarItemsVenta()
        {
            foreach (ItemsVenta e in lstItemsVenta)
            {
                if (e.Cantidad == 0)
                {
                    lstItemsVenta.Remove(e);
                    // The loop stops after one removal, because removing from a list during
                    // foreach would throw on the next step.
                    break;
                }
            }
            itemsVentaBindingSource.ResetBindings(false);
            // Mono's grid throws when its current row lies past the end of the new list (the last
            // line deleted), so the first row is made current before the list is replaced.
            if (itemsVentaBindingSource.Count > 0) itemsVentaBindingSource.Position = 0;
            // The grid is bound to a new list built from lstItemsVenta, so added or removed items
            // only show after this method runs again.
            itemsVentaBindingSource.DataSource = lstItemsVenta.ToList();
            Calcular();
            dgvItems.AutoResizeColumns();
            // Columns 3 and 4 are formatted as currency, and dgvItems_CellClick edits column 3 as
            // the price.
            dgvItems.Columns[3].DefaultCellStyle.Format = "c";
            dgvItems.Columns[4].DefaultCellStyle.Format = "c";
            txtCodBarras.Select();
        }
        /// <summary>
        /// Recomputes each line's unit price and total, then the sale total. The header adjustments
        /// are applied in order: percent discount, percent surcharge, fixed discount, fixed
        /// surcharge. Last comes optional rounding. Each line starts again from ImpOrig, so
        /// repeated calls do not compound adjustments.
        /// </summary>
        private void Calcular()
        {
            double total = 0;
            double cantidad = 0;
            foreach (ItemsVenta item in lstItemsVenta)
            {
                item.ImpUnit = item.ImpOrig;
                if (item.Descuento != 0)
                {
                    // The line discount is applied before the surcharge, so they compound. For
                    // example, 100 with 10% off and a 10% surcharge gives 90, then 99.
                    item.ImpUnit = item.ImpUnit - ((item.ImpUnit * item.Descuento) / 100);
                }
                if (item.Recargo != 0)
                {
                    item.ImpUnit = item.ImpUnit + ((item.ImpUnit * item.Recargo) / 100);
                }
                item.ImpTotal = item.ImpUnit * item.Cantidad;
                // Only the line total is converted and rounded to 2 decimals with
                // frmInicio.dblPrecioDolarVenta; ImpUnit stays in dollars.
                if (item.Moneda == "DOL")
                {
                    item.ImpTotal = Math.Round(item.ImpTotal * frmInicio.dblPrecioDolarVenta, 2);
                }
                total += item.ImpTotal;
                cantidad += item.Cantidad;
            }
            TxtSubTot.Text = string.Format("{0:N}", total);
            TxtCantidad.Text = cantidad.ToString();
            // For text that does not parse, the box is reset to "0" and 0 is used. Empty boxes are
            // also set to "0". With a subtotal of 1000, 10% off gives 900, a 5% surcharge gives
            // 945, and a fixed discount of 45 gives 900.
            if (TxtDesc.Text != "")
            {
                double desc = 0;
                try
                {
                    desc = double.Parse(TxtDesc.Text);
                }
                catch
                {
                    TxtDesc.Text = "0";
                }
                total = total - ((total * desc) / 100);
            }
            else
                TxtDesc.Text = "0";
            if (TxtRec.Text != "")
            {
                double rec = 0;
                try
                {
                    rec = double.Parse(TxtRec.Text);
                }
                catch
                {
                    TxtRec.Text = "0";
                }
                total = total + ((total * rec) / 100);
            }
            else
                TxtRec.Text = "0";

            if (ImpDesc1.Text != "")
            {
                double impdesc = 0;
                try
                {
                    impdesc = double.Parse(ImpDesc1.Text);
                }
                catch
                {
                    ImpDesc1.Text = "0";
                }
                total = total - impdesc;
            }
            else
                ImpDesc1.Text = "0";
            if (ImpRec1.Text != "")
            {
                double imprec = 0;

                try
                {
                    imprec = double.Parse(ImpRec1.Text);
                }
                catch
                {
                    ImpRec1.Text = "0";
                }
                total = total + imprec;
            }
            else
                ImpRec1.Text = "0";
            if (CheckRedo.Checked)
            {
                // Adding 0.01 before rounding to a whole number makes .49 round up. For example,
                // 945.49 becomes 945.50, which rounds away from zero to 946, while 945.30 gives
                // 945. TxtRedondeo shows the difference, which can be negative.
                double redondeo = Math.Round(total + 0.01, 0, MidpointRounding.AwayFromZero);
                TxtRedondeo.Text = string.Format("{0:N}", (redondeo - total));
                TxtTotal.Text = string.Format("{0:N}", redondeo);
            }
            else
            {
                TxtRedondeo.Text = "0";
                TxtTotal.Text = string.Format("{0:N}", total);
            }
            // The remainder is refreshed only while the payment panel is shown.
            if (GroupPagar.Visible)
            {
                Resto();
            }
        }
        /// <summary>
        /// Computes the amount still unpaid: the total less cash, card, wallet and current-account
        /// amounts. Card payments are the dgvPagos rows, summed from column 1 into TxtTarjeta, so
        /// that box always reflects the grid. Empty or unparsable amount boxes are reset to "0"
        /// first, so the final subtraction parses them.
        /// </summary>
        private void Resto()
        {
            double importeformulario = 0;
            if (TxtEfect.Text == "")
                TxtEfect.Text = "0";
            if (TxtTarjeta.Text == "")
                TxtTarjeta.Text = "0";
            if (TxtMP.Text == "")
                TxtMP.Text = "0";
            if (TxtCC.Text == "")
                TxtCC.Text = "0";

            foreach (DataGridViewRow row in dgvPagos.Rows)
            {
                importeformulario += Double.Parse(row.Cells[1].Value.ToString());
            }
            try
            {
                double.Parse(PTotal.Text);
            }
            catch
            {
                PTotal.Text = "0";
            }
            try
            {
                double.Parse(TxtEfect.Text);
            }
            catch
            {
                TxtEfect.Text = "0";
            }
            try
            {
                double.Parse(TxtMP.Text);
            }
            catch
            {
                TxtMP.Text = "0";
            }
            try
            {
                double.Parse(TxtCC.Text);
            }
            catch
            {
                TxtCC.Text = "0";
            }
            TxtTarjeta.Text = importeformulario.ToString();
            // For example, a total of 1000, with 200 in cash, 500 by card and 0 elsewhere, leaves
            // 300.
            importeformulario = double.Parse(TxtTotal.Text) - double.Parse(TxtEfect.Text) - double.Parse(TxtTarjeta.Text) - double.Parse(TxtMP.Text)- double.Parse(TxtCC.Text);
            TxtResto.Text = importeformulario.ToString();
        }
        private async void txtBuscar_TextChanged(object sender, EventArgs e)
        {
            // Each keystroke runs a new product query with the current text.
            await CargarListaProductos(txtBuscar.Text);
        }
        /// <summary>
        /// Changing the price list reloads the products and empties the sale, so no item keeps a
        /// price from the previous list. During a presale it does nothing, which keeps the restored
        /// items.
        /// </summary>
        private async void rb_CheckedChanged(object sender, EventArgs e)
        {
            if (boolPreventa)
                return;
            await CargarListaProductos("");
            txtBuscar.Text = "";
            lstItemsVenta.Clear();
            AplicarItemsVenta();
        }

        private void btnAnularVta_Click(object sender, EventArgs e)
        {
            // Only the items are cleared; rows already in dgvPagos stay.
            lstItemsVenta.Clear();
            AplicarItemsVenta();
        }
        private void CheckRedo_CheckedChanged(object sender, EventArgs e)
        {
            Calcular();
        }

        /// <summary>
        /// Edits the clicked line of the items grid by column: 2 sets quantity, 1 sets description,
        /// 3 sets price, 5 sets discount percent, 6 sets surcharge percent and 7 removes the line.
        /// Each path ends in AplicarItemsVenta, which also drops a line whose quantity became 0.
        /// </summary>
        private async void dgvItems_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;

            ItemsVenta ItemSelec = (ItemsVenta)itemsVentaBindingSource.Current;
            if (e.ColumnIndex == 2)
            {
                new frmInputBox("Cantidad", "Ingrese la cantidad de Productos", true).ShowDialog();
                if (frmInputBox.Respuesta != null)
                {
                    // An answer that does not parse counts as 1. The new quantity replaces the old
                    // one only if ControlStock accepts it in full.
                    double tmpCant = 1;
                    try
                    {
                        tmpCant = double.Parse(frmInputBox.Respuesta);
                    }
                    catch (Exception)
                    {
                        // continuar
                    }
                    Productos ItemProductos = await ApiDB.QueryFirstOrDefaultAsync<Productos>("Select * from \"Productos\" where \"IdProducto\" = '" + EscaparTexto(ItemSelec.Codigo) + "'");
                    bool Agregar = await ControlStock(ItemProductos, tmpCant);
                    if (Agregar) ItemSelec.Cantidad = tmpCant;
                }
            }
            else if (e.ColumnIndex == 1)
            {
                if (ItemSelec.Codigo != "0001") //Habilita la cambio de descripción solo al producto libre
                    return;
                new frmInputBox("Descripcion", "Ingrese la descripcion del Producto o Servicio", false).ShowDialog();
                if (frmInputBox.Respuesta != null)
                {
                    if (frmInputBox.Respuesta != "")
                    {
                        ItemSelec.Descripcion = frmInputBox.Respuesta;
                    }
                }
            }
            else if (e.ColumnIndex == 3)
            {
                if (ModPrecios == false)
                {
                    // Users without ModPrecios may only price these codes; users with it may price
                    // any line.
                    if (ItemSelec.Codigo != "TRAT1" && ItemSelec.Codigo != "VOUCHER" && ItemSelec.Codigo != "TRATAM" && ItemSelec.Codigo != "0001")
                    {
                        return;
                    }
                }
                new frmInputBox("Precio", "Ingrese el precio del Producto o Servicio", true).ShowDialog();
                if (frmInputBox.Respuesta != null)
                {
                    double tmpCant = 1;
                    try
                    {
                        tmpCant = double.Parse(frmInputBox.Respuesta);
                    }
                    catch (Exception)
                    {
                        //continuar
                    }
                    // Setting ImpOrig lets Calcular apply the line's discount and surcharge to the
                    // new price. An unparsable answer sets the price to 1.
                    ItemSelec.ImpOrig = tmpCant;
                }
            }
            else if (e.ColumnIndex == 5)
            {
                new frmInputBox("Decuento", "Ingrese el porcentaje de Descuento", true).ShowDialog();
                if (frmInputBox.Respuesta != null)
                {
                    try
                    {
                        // An answer that does not parse sets the discount to 0.
                        ItemSelec.Descuento = double.Parse(frmInputBox.Respuesta);
                    }
                    catch (Exception)
                    {
                        ItemSelec.Descuento = 0;
                    }
                }
            }
            else if (e.ColumnIndex == 6)
            {
                new frmInputBox("Recargo", "Ingrese el porcentaje de Recargo", true).ShowDialog();
                if (frmInputBox.Respuesta != null)
                {
                    try
                    {
                        // An answer that does not parse sets the surcharge to 0.
                        ItemSelec.Recargo = double.Parse(frmInputBox.Respuesta);
                    }
                    catch (Exception)
                    {
                        ItemSelec.Recargo = 0;
                    }
                }
            }
            else if (e.ColumnIndex == 7)
            {
                lstItemsVenta.Remove(ItemSelec);
            }

            AplicarItemsVenta();
        }

        /// <summary>
        /// Opens the card panel with cash set to zero and the amount defaulting to the unpaid
        /// remainder. The entity list starts with the enabled credit cards.
        /// </summary>
        private async void btnTarjetas_Click(object sender, EventArgs e)
        {
            GroupTarjeta.Visible = true;
            GroupTarjeta.Location = new Point(258, 64);
            TxtEfect.Text = "0";
            Resto();
            TImporte.Text = TxtResto.Text;
            TipoTarjeta.Select();
            TipoTarjeta.SelectedIndex = 0;
            CuponNumero.Text = "";
            Cuotas.Text = "1";
            List<TarjetasCredito> BusTarjetas = await ApiDB.QueryAsync<TarjetasCredito>("Select * from \"TarjetasCredito\" where \"Habilitada\" = 'SI'");
            Entidad.Items.Clear();
            foreach (TarjetasCredito item in BusTarjetas)
            {
                Entidad.Items.Add(item.Descripcion);
            }
            if (BusTarjetas.Count > 0)
                Entidad.SelectedIndex = 0;
        }
        /// <summary>
        /// Credit and debit each load their own enabled entities. Any other type is handled as a
        /// transfer, with a single "Transferencia" entity and one instalment.
        /// </summary>
        private async void TipoTarjeta_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (TipoTarjeta.Text == "Credito")
            {
                List<TarjetasCredito> BusTarjetas = await ApiDB.QueryAsync<TarjetasCredito>("Select * from \"TarjetasCredito\" where \"Habilitada\" = 'SI'");
                Entidad.Items.Clear();
                foreach (TarjetasCredito item in BusTarjetas)
                {
                    Entidad.Items.Add(item.Descripcion);
                }
                if (BusTarjetas.Count > 0)
                    Entidad.SelectedIndex = 0;
            }
            else if (TipoTarjeta.Text == "Debito")
            {
                List<TarjetasDebito> BusTarjetas = await ApiDB.QueryAsync<TarjetasDebito>("Select * from \"TarjetasDebito\" where \"Habilitada\" = 'SI'");
                Entidad.Items.Clear();
                foreach (TarjetasDebito item in BusTarjetas)
                {
                    Entidad.Items.Add(item.Descripcion);
                }
                if (BusTarjetas.Count > 0)
                    Entidad.SelectedIndex = 0;
            }
            else
            {
                Entidad.Items.Clear();
                Entidad.Items.Add("Transferencia");
                Cuotas.Text = "1";
                LblCuotas.Text = "";
                Entidad.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Hides the panel and puts back the default card fields, without touching dgvPagos.
        /// </summary>
        private void btnTarjCancelar_Click(object sender, EventArgs e)
        {
            GroupTarjeta.Visible = false;
            TipoTarjeta.Text = "Credito";
            Entidad.Text = "VISA";
            TImporte.Text = "0";
            Cuotas.Text = "1";
            CuponNumero.Text = "";
        }
        /// <summary>
        /// Records a card or transfer payment as a new dgvPagos row, if the amount parses and is
        /// not above the remainder. The columns are type, amount, the "Cancelar" text that
        /// dgvPagos_CellClick reacts to, coupon, entity, instalments and interest. Resto then
        /// counts the row.
        /// </summary>
        private void btnTarjIngresar_Click(object sender, EventArgs e)
        {
            double importe;
            try
            {
                importe = double.Parse(TImporte.Text);
            }
            catch
            {
                new frmMessageBox("Error", "Error el importe debe ser un número", "Error").ShowDialog();
                return;
            }
            if (importe > double.Parse(TxtResto.Text))
            {
                new frmMessageBox("Error", "Error el importe no puede ser mayor al resto", "Error").ShowDialog();
            }
            else
            {
                TxtEfect.Text = "0";
                GroupTarjeta.Visible = false;
                string cupon;
                string entidad;
                string cuotas;
                if (TipoTarjeta.Text == "Credito")
                {
                    cupon = CuponNumero.Text;
                    entidad = Entidad.Text;
                    cuotas = Cuotas.Text;
                }
                else
                {
                    cupon = CuponNumero.Text;
                    entidad = Entidad.Text;
                    // Instalments are kept only for credit; every other type stores "-".
                    cuotas = "-";
                }
                dgvPagos.Rows.Add();
                dgvPagos.Rows[dgvPagos.Rows.Count - 1].Cells[0].Value = TipoTarjeta.Text;
                dgvPagos.Rows[dgvPagos.Rows.Count - 1].Cells[1].Value = string.Format("{0:N}", importe);
                dgvPagos.Rows[dgvPagos.Rows.Count - 1].Cells[2].Value = "Cancelar";
                dgvPagos.Rows[dgvPagos.Rows.Count - 1].Cells[3].Value = cupon;
                dgvPagos.Rows[dgvPagos.Rows.Count - 1].Cells[4].Value = entidad;
                dgvPagos.Rows[dgvPagos.Rows.Count - 1].Cells[5].Value = cuotas;
                dgvPagos.Rows[dgvPagos.Rows.Count - 1].Cells[6].Value = Interes.Text;
                Resto();
            }
        }
        private void Importe_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits, a comma and control keys such as backspace are accepted; every other
            // key is discarded.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != ','))
            {
                e.Handled = true;
            }
        }
        private void TxtDesc_Leave(object sender, EventArgs e)
        {
            // Leaving any of the four adjustment boxes recalculates the totals.
            Calcular();
        }

        private void TxtRec_Leave(object sender, EventArgs e)
        {
            Calcular();
        }

        private void ImpDesc1_Leave(object sender, EventArgs e)
        {
            Calcular();
        }

        private void ImpRec1_Leave(object sender, EventArgs e)
        {
            Calcular();
        }
        /// <summary>
        /// Opens the wallet panel with cash set to zero and the amount defaulting to the remainder.
        /// </summary>
        private void btnMercadoPago_Click(object sender, EventArgs e)
        {
            GroupMP.Visible = true;
            GroupMP.Location = new Point(258, 64);
            TxtEfect.Text = "0";
            // The wallet holds a single amount. It is replaced on confirm, not added to, so the
            // remainder offered is the one without it.
            TxtMP.Text = "0";
            Resto();
            MImporte.Text = TxtResto.Text;
            MImporte.Select();
        }
        private void btnMpCancelar_Click(object sender, EventArgs e)
        {
            GroupMP.Visible = false;
            Resto();
        }

        /// <summary>
        /// Stores the wallet amount if it parses and is not above the remainder. The panel stays
        /// open on either error.
        /// </summary>
        private void btnMpIngresar_Click(object sender, EventArgs e)
        {
            double i;
            bool Success = double.TryParse(MImporte.Text, out i);
            if (Success == true)
            {
                if (i > double.Parse(TxtResto.Text))
                {
                    new frmMessageBox("Error", "Error el importe no puede ser mayor al resto", "Error").ShowDialog();
                    return;
                }
                TxtMP.Text = i.ToString();
            }
            else
            {
                new frmMessageBox("Error", "Error el importe debe ser un número", "Error").ShowDialog();
                return;
            }
            GroupMP.Visible = false;
            Resto();
        }

        private void TxtEfect_Leave(object sender, EventArgs e)
        {
            // Leaving the cash box recomputes the remainder with the new cash amount.
            Resto();
        }

        /// <summary>
        /// Clicking the "Cancelar" cell in column 2 removes that payment, and Resto adds its amount
        /// back to the remainder.
        /// </summary>
        private void dgvPagos_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                if(e.ColumnIndex == 2)
                {
                    dgvPagos.Rows.Remove(dgvPagos.Rows[e.RowIndex]);
                    Resto();
                }
            }
        }
    }
}
