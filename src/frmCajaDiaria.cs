/*
 * Shows the open cash session's pending movements, keeps running balances per cash type, lets the
 * user add or delete manual movements, and closes the session. CajaSuma is the refresh path: it
 * reloads the open Caja row and every CajaDetalle row whose Cierre is 'NO', recomputes the three
 * balances and rebinds the grid, and adding, deleting, closing and header clicks all end by
 * calling it. Closing writes final balances to the open Caja, inserts a new Caja whose initial
 * balances carry them over, and stamps the pending details with the closed session's id.
 * Infodeldia turns a list of details into a summary of totals, sales, card payments and today's
 * voucher ranges, shown in frmCajaInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Dapper;
using Lanrevan.ModelsDB;

namespace Lanrevan
{
    public partial class frmCajaDiaria : Form
    {
        public frmCajaDiaria()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the totals and grid, then sets the entry defaults to an EGRESO from Efectivo.
        /// CajaSuma is async void, so it returns at its first await and these defaults are set
        /// while the queries are still running.
        /// </summary>
        private void frmCajaDiaria_Load(object sender, EventArgs e)
        {
            CajaSuma("");

            // On a DropDownList combo, setting Text selects the matching item. The colour is set
            // again on the next line so that it matches what cbMovimiento_SelectedIndexChanged
            // gives an egress.
            cbMovimiento.Text = "EGRESO";
            cbMovimiento.BackColor = System.Drawing.Color.LightCoral;


            cbTipo.Text = "Efectivo";

            // Colours the Ingreso and Egreso cells on every repaint of the grid; see
            // dgvCaja_CellFormatting.
            dgvCaja.CellFormatting += new DataGridViewCellFormattingEventHandler(dgvCaja_CellFormatting);

        }
        /// <summary>
        /// Rebuilds the balances and the grid from the database. strOrden names the column to sort
        /// by, and an empty string means idCajaDetalle. It needs an open session, a Caja with
        /// FechaCierre NULL; without one it shows an error and closes the form.
        /// </summary>
        private async void CajaSuma(string strOrden)
        {
            // Takes the newest open session by FechaApertura; only its EfectivoInicial is used
            // below.
            var itemCaja = await ApiDB.QueryFirstOrDefaultAsync<Caja>("Select * from \"Caja\" where \"FechaCierre\" IS NULL ORDER BY \"FechaApertura\" DESC LIMIT 1");
            if ( itemCaja == null )
            {
                new frmMessageBox("Error", "Error en el cierra de caja anterior", "Error").ShowDialog();
                this.Close();
                return;
            }

            try
            {
                List<CajaDetalle> lstCajaDetalle = new List<CajaDetalle>();
                if (strOrden == "")
                {
                    strOrden = "idCajaDetalle";
                }
                // strOrden is wrapped in double quotes, so PostgreSQL reads it as a case-sensitive
                // column name. Header clicks pass the grid column name here.
                lstCajaDetalle = await ApiDB.QueryAsync<CajaDetalle>("Select * from \"CajaDetalle\" where \"Cierre\" = 'NO' order by \"" + strOrden + "\"");
                

                double dblEfectivo = 0;
                double dblBanco = 0;
                double dblMercadoPago = 0;
                // Each row adds Ingreso minus Egreso to the balance of its TipoCaja, and rows with
                // any other TipoCaja are left out. Example: Efectivo rows of 1000 in and 200 out
                // give dblEfectivo = 800.
                foreach (CajaDetalle item in lstCajaDetalle)
                {
                    if (item.TipoCaja == "Efectivo")
                    {
                        dblEfectivo = dblEfectivo + (item.Ingreso - item.Egreso);
                    }
                    else if (item.TipoCaja == "Banco")
                    {
                        dblBanco = dblBanco + (item.Ingreso - item.Egreso);
                    }
                    else if (item.TipoCaja == "MercadoPago")
                    {
                        dblMercadoPago = dblMercadoPago + (item.Ingreso - item.Egreso);
                    }
                }

                // "{0:N}" uses the current culture's group and decimal separators, with two
                // decimals.
                txtEfectivo.Text = "$ " + string.Format("{0:N}", dblEfectivo);
                txtBanco.Text = "$ " + string.Format("{0:N}", dblBanco);
                txtMercadoPago.Text = "$ " + string.Format("{0:N}", dblMercadoPago);

                // Cash on hand is the session's opening cash plus the net cash movement, e.g. 5000
                // + 800 = 5800. The Banco and MercadoPago boxes show only the net movement,
                // without their opening amounts.
                double EfectCaja = dblEfectivo + itemCaja.EfectivoInicial;
                txtEfectCaja.Text = "$ " + string.Format("{0:N}", EfectCaja); 

                // The grid builds its columns from CajaDetalle's properties, and the column names
                // used below come from there.
                dgvCaja.DataSource = lstCajaDetalle.ToList();
                // The id column is hidden but stays at index 0, and dgvCaja_CellDoubleClick reads
                // it from there.
                dgvCaja.Columns["idCajaDetalle"].Visible = false;

                dgvCaja.Columns["Descripcion"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill ;
                // "c" formats the value as currency in the current culture.
                dgvCaja.Columns["Ingreso"].DefaultCellStyle.Format = "c"; // "c" representa formato de moneda
                dgvCaja.Columns["Egreso"].DefaultCellStyle.Format = "c";
                dgvCaja.AutoResizeColumns();
            }

            catch ( Exception ex) { }
        }
        /// <summary>
        /// Gives a light green background to Ingreso cells above zero, light coral to Egreso cells
        /// above zero, and white to the rest. A null value counts as 0. Header cells, with index
        /// -1, are skipped.
        /// </summary>
        private void dgvCaja_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Verificar si es una fila válida
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                // Obtener el nombre de la columna actual
                string columnName = dgvCaja.Columns[e.ColumnIndex].Name;

                // Cambiar el color de fondo solo para "Ingreso"
                if (columnName == "Ingreso")
                {
                    // The value is read from the row's named cell, not from e.Value, and is then
                    // converted to decimal for the comparison.
                    decimal ingreso = Convert.ToDecimal(dgvCaja.Rows[e.RowIndex].Cells["Ingreso"].Value ?? 0);
                    if (ingreso > 0)
                    {
                        e.CellStyle.BackColor = System.Drawing.Color.LightGreen; // Fondo verde claro
                    }
                    else
                    {
                        e.CellStyle.BackColor = System.Drawing.Color.White; // Fondo blanco
                    }
                }

                // Cambiar el color de fondo solo para "Egreso"
                else if (columnName == "Egreso")
                {
                    decimal egreso = Convert.ToDecimal(dgvCaja.Rows[e.RowIndex].Cells["Egreso"].Value ?? 0);
                    if (egreso > 0)
                    {
                        e.CellStyle.BackColor = System.Drawing.Color.LightCoral; // Fondo rojo claro
                    }
                    else
                    {
                        e.CellStyle.BackColor = System.Drawing.Color.White; // Fondo blanco
                    }
                }
            }
        }

        

        /// <summary>
        /// Records a manual movement in the open session. IdVenta 0 marks it as not coming from a
        /// sale, which is the case dgvCaja_CellDoubleClick lets the user delete. Cierre "NO" places
        /// it in the pending set that CajaSuma and the closing code read.
        /// </summary>
        private async void btnAgregarMov_Click(object sender, EventArgs e)
        {
            // A movement needs its description and an amount that reads as a number.
            if (txtDescripcion.Text == "" || !Double.TryParse(txtImporte.Text, out _))
                return;

            // The confirmation text is built from the combo texts and the raw amount. Only Yes
            // goes on.
            DialogResult dialogResult = new frmMessageBox("Ingreso Registro a Caja", "Se va a realizar un " + cbMovimiento.Text + " a la caja " + cbTipo.Text + " de $" + txtImporte.Text + ". Es correcto?", "Pregunta").ShowDialog();
            if (dialogResult == DialogResult.Yes)
            {
                CajaDetalle ItemCajaDet = new CajaDetalle();
                ItemCajaDet.IdVenta = 0;
                // The date is stored without its time part; the time goes separately into Hora as
                // 24-hour text.
                ItemCajaDet.Fecha = DateTime.Now.Date;
                ItemCajaDet.Hora= DateTime.Now.ToString("HH:mm:ss");
                ItemCajaDet.Descripcion = txtDescripcion.Text;
                ItemCajaDet.TipoCaja = cbTipo.Text;
                // Any selection other than "INGRESO" counts as an egress. The amount goes in one
                // column and 0 in the other. Example: EGRESO of 150 gives Ingreso 0, Egreso 150,
                // which lowers that type's balance by 150.
                if (cbMovimiento.Text == "INGRESO")
                {
                    // Double.Parse uses the same current culture as the TryParse check above, so
                    // input that passed the check parses here.
                    ItemCajaDet.Ingreso = Double.Parse(txtImporte.Text);
                    ItemCajaDet.Egreso = 0;
                }
                else
                {
                    ItemCajaDet.Ingreso = 0;
                    ItemCajaDet.Egreso = Double.Parse(txtImporte.Text);
                }
                ItemCajaDet.Cierre = "NO";
                // The movement is credited to the user stored in frmLogin.itemUsuario.
                ItemCajaDet.Usuario = frmLogin.itemUsuario.Usuario;
                await ApiDB.InsertAsync("CajaDetalle", ItemCajaDet);

                txtDescripcion.Text = "";
                txtImporte.Text = "";
                // Clears the inputs and refreshes, so the new row and balances appear.
                CajaSuma("");
            }
        }
        
        /// <summary>
        /// Lets through only control keys such as Backspace, digits and the comma; a period or a
        /// minus sign typed in the box is dropped.
        /// </summary>
        private void txtImporte_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != ','))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Reads the detail id from cell 0 and IdVenta from cell 1. IdVenta 1 does nothing, 0 (a
        /// manual movement) can be deleted after confirmation, and any other value opens that
        /// sale's detail. A value that does not parse as int ends the handler without a refresh.
        /// </summary>
        private async void dgvCaja_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            string stridVenta = dgvCaja.Rows[e.RowIndex].Cells[1].Value.ToString();
            string strIdCajaDetalle = dgvCaja.Rows[e.RowIndex].Cells[0].Value.ToString();

            int tmpIdVenta;
            try
            {
                tmpIdVenta = int.Parse(stridVenta);
            }
            catch (Exception) { return; }

            // Returns before the refresh at the end, so the grid stays as it is.
            if (tmpIdVenta == 1)
                return;
            else if ( tmpIdVenta == 0 )
            {
                DialogResult dialogResult = new frmMessageBox("Eliminar", "Desea realmente eliminar el item de Caja?", "Pregunta").ShowDialog();
                if (dialogResult != DialogResult.Yes)
                    return;

                // Reads the row again and deletes it only if it still exists.
                CajaDetalle itemCaja = await ApiDB.QueryFirstOrDefaultAsync<CajaDetalle>("Select * from \"CajaDetalle\" where \"idCajaDetalle\" = " + strIdCajaDetalle);
                if ( itemCaja != null )
                {
                    await ApiDB.DeleteAsync("CajaDetalle","idCajaDetalle", strIdCajaDetalle);
                }

            }
            else
            {
                frmBuscarVentasItem frm = new frmBuscarVentasItem(tmpIdVenta, false);
                frm.ShowDialog();
            }
            // Refreshes after a delete and after the sale form closes.
            CajaSuma("");

        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Closes the open session. It sums the pending details in the same way CajaSuma does,
        /// writes the final balances, opens a new session with those balances as its opening
        /// amounts, marks the details as closed, shows the day summary and closes the form.
        /// Example: EfectivoInicial 5000 with a net of 800 gives EfectivoFinal 5800 and a new
        /// EfectivoInicial of 5800.
        /// </summary>
        private async void btnCierreCaja_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = new frmMessageBox("Cierre de Caja", "Desea realmente realizar el Cierre de Caja?", "Pregunta").ShowDialog();
            if (dialogResult != DialogResult.Yes)
                return;

            
            
            var itemCaja = await ApiDB.QueryFirstOrDefaultAsync<Caja>("Select * from \"Caja\" where \"FechaCierre\" IS NULL ORDER BY \"FechaApertura\" DESC LIMIT 1");
            if (itemCaja == null)
            {
                new frmMessageBox("Error", "Error en el cierra de caja anterior", "Error").ShowDialog();
                this.Close();
                return;
            }

            //Sumar los importes de la caja
            List<CajaDetalle> lstCajaDetalle = await ApiDB.QueryAsync<CajaDetalle>("Select * from \"CajaDetalle\" where \"Cierre\" = 'NO'");
            
            double dblEfectivo = 0;
            double dblBanco = 0;
            double dblMercadoPago = 0;
            foreach (CajaDetalle item in lstCajaDetalle)
            {
                if (item.TipoCaja == "Efectivo")
                {
                    dblEfectivo = dblEfectivo + (item.Ingreso - item.Egreso);
                }
                else if (item.TipoCaja == "Banco")
                {
                    dblBanco = dblBanco + (item.Ingreso - item.Egreso);
                }
                else if (item.TipoCaja == "MercadoPago")
                {
                    dblMercadoPago = dblMercadoPago + (item.Ingreso - item.Egreso);
                }
            }

            itemCaja.EfectivoFinal = itemCaja.EfectivoInicial + dblEfectivo;
            itemCaja.BancoFinal = itemCaja.BancoInicial + dblBanco;
            itemCaja.MercadoPagoFinal = itemCaja.MercadoPagoInicial + dblMercadoPago;

            // A non-null FechaCierre takes this session out of the open-session query.
            itemCaja.FechaCierre = DateTime.Now.Date;
            itemCaja.HoraCierre= DateTime.Now.ToString("HH:mm:ss");
            await ApiDB.UpdateAsync("Caja", "idCaja", itemCaja);



            // With FechaCierre null, this new row is the one the open-session query finds from now
            // on.
            Caja ItemCajaNvo = new Caja();
            ItemCajaNvo.EfectivoInicial = itemCaja.EfectivoInicial + dblEfectivo;
            ItemCajaNvo.EfectivoFinal = 0;
            ItemCajaNvo.BancoInicial = itemCaja.BancoInicial + dblBanco;
            ItemCajaNvo.BancoFinal = 0;
            ItemCajaNvo.MercadoPagoInicial = itemCaja.MercadoPagoInicial + dblMercadoPago;
            ItemCajaNvo.MercadoPagoFinal = 0;
            ItemCajaNvo.FechaApertura = DateTime.Now.Date;
            ItemCajaNvo.HoraApertura = DateTime.Now.ToString("HH:mm:ss");
            ItemCajaNvo.FechaCierre = null;
            ItemCajaNvo.HoraCierre = "";

            await ApiDB.InsertAsync("Caja", ItemCajaNvo);

            //Marca los detalles abiertos con el id de la caja cerrada
            List<CajaDetalle> lstCajaDet = await ApiDB.QueryAsync<CajaDetalle>("Select * from \"CajaDetalle\" where \"Cierre\" = 'NO'");
            
            // Writing the closed session's id into Cierre takes each row out of the 'NO' set, so
            // the new session starts with no pending movements.
            foreach (CajaDetalle item in lstCajaDet)
            {
                item.Cierre = itemCaja.idCaja.ToString();
                await ApiDB.UpdateAsync("CajaDetalle", "idCajaDetalle", item);
            }

            CajaSuma("");

            // lstCajaDetalle still holds the rows read before they were stamped, so the summary
            // covers the session just closed.
            Infodeldia(lstCajaDetalle);



            this.Close();
        }

        /// <summary>
        /// Re-sorts by the clicked column's name. Clicking again sorts in the same ascending order.
        /// </summary>
        private void dgvCaja_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            CajaSuma(dgvCaja.Columns[e.ColumnIndex].Name);
        }

        /// <summary>
        /// Shows the summary for the pending movements without closing the session.
        /// </summary>
        private async void btnInfoDia_Click(object sender, EventArgs e)
        {
           //Sumar los importes de la caja
            List<CajaDetalle> lstCD = await ApiDB.QueryAsync<CajaDetalle>("Select * from \"CajaDetalle\" where \"Cierre\" = 'NO'");

            Infodeldia(lstCD);
            
        }
        /// <summary>
        /// Sums Ingreso and Egreso for each cash type. Each sale referenced by a detail is loaded
        /// once; its Total counts as Manual or, for any other TipoFactura, as Fiscal, and its
        /// payments are added up. Credit and debit payments are summed per Entidad, transfers as a
        /// single total, and other payment types are left out.
        /// </summary>
        private async void Infodeldia(List<CajaDetalle> lstCD)
        {
            //Sumar los importes de la caja
            
            double dblEfectivoIng = 0;
            double dblEfectivoEgr = 0;
            double dblBancoIng = 0;
            double dblBancoEgr = 0;
            double dblMercadoPagoIng = 0;
            double dblMercadoPagoEgr = 0;
            List<Ventas> lstVentasTmp = new List<Ventas>();

            foreach (CajaDetalle item in lstCD)
            {
                if (item.TipoCaja == "Efectivo")
                {
                    dblEfectivoIng += item.Ingreso ;
                    dblEfectivoEgr += item.Egreso ;
                }
                else if (item.TipoCaja == "Banco")
                {
                    dblBancoIng += item.Ingreso ;
                    dblBancoEgr += item.Egreso ;
                }
                else if (item.TipoCaja == "MercadoPago")
                {
                    dblMercadoPagoIng += item.Ingreso ;
                    dblMercadoPagoEgr += item.Egreso ;
                }

                // lstVentasTmp keeps a sale from being counted twice. A sale paid partly in cash
                // and partly by bank has two detail rows but is loaded and summed once.
                if (item.IdVenta != 0)
                {
                    Ventas busVentas = lstVentasTmp.FirstOrDefault(x => x.IdVenta == item.IdVenta);
                    if ( busVentas == null )
                    {
                        Ventas itemVentas = await ApiDB.QueryFirstOrDefaultAsync<Ventas>(string.Format("Select * from \"Ventas\" where \"IdVenta\" = {0}", item.IdVenta));
                        if ( itemVentas != null ) lstVentasTmp.Add( itemVentas );
                    }
                }
            }

            double dblFiscal = 0;
            double dblManual = 0;
            double dblTransferencias = 0;
            Dictionary<string, double> tarjetasCredito = new Dictionary<string, double>();
            Dictionary<string, double> tarjetasDebito = new Dictionary<string, double>();

            foreach (Ventas item in lstVentasTmp)
            {
                if (item.TipoFactura == "Manual") dblManual += item.Total; else dblFiscal += item.Total;

                List<PagoVentas> lstPagoVentas = await ApiDB.QueryAsync<PagoVentas>(string.Format("Select * from \"PagoVentas\" where \"IdVenta\" = {0}", item.IdVenta));

                foreach (PagoVentas itemP in lstPagoVentas)
                {
                    if (itemP.Tipo == "Credito")
                    {
                        // Amounts build up per Entidad: two credit payments of 300 and 200 to the
                        // same Entidad show as 500.
                        if (tarjetasCredito.ContainsKey(itemP.Entidad))
                        {
                            tarjetasCredito[itemP.Entidad] += itemP.Importe;
                        }
                        else
                        {
                            tarjetasCredito[itemP.Entidad] = itemP.Importe;
                        }
                    }
                    else if (itemP.Tipo == "Debito")
                    {
                        if (tarjetasDebito.ContainsKey(itemP.Entidad))
                        {
                            tarjetasDebito[itemP.Entidad] += itemP.Importe;
                        }
                        else
                        {
                            tarjetasDebito[itemP.Entidad] = itemP.Importe;
                        }
                    }
                    else if ( itemP.Tipo == "Transferencia")
                    {
                        dblTransferencias += itemP.Importe;
                    }
                }


            }


            // The eleven fixed rows; each Total is that type's income minus its outgoings.
            List<InfoCaja> lstInfoCaja = new List<InfoCaja>
            {
                new InfoCaja { Tipo = "Ingreso Efectivo", Informacion = string.Format("$ {0:N}", dblEfectivoIng) },
                new InfoCaja { Tipo = "Egreso Efectivo", Informacion = string.Format("$ {0:N}", dblEfectivoEgr) },
                new InfoCaja { Tipo = "Total Efectivo", Informacion = string.Format("$ {0:N}", dblEfectivoIng - dblEfectivoEgr) },
                new InfoCaja { Tipo = "Ingreso Banco", Informacion = string.Format("$ {0:N}", dblBancoIng) },
                new InfoCaja { Tipo = "Egreso Banco", Informacion = string.Format("$ {0:N}", dblBancoEgr) },
                new InfoCaja { Tipo = "Total Banco", Informacion = string.Format("$ {0:N}", dblBancoIng - dblBancoEgr) },
                new InfoCaja { Tipo = "Ingreso MercadoPago", Informacion = string.Format("$ {0:N}", dblMercadoPagoIng) },
                new InfoCaja { Tipo = "Egreso MercadoPago", Informacion = string.Format("$ {0:N}", dblMercadoPagoEgr) },
                new InfoCaja { Tipo = "Total MercadoPago", Informacion = string.Format("$ {0:N}", dblMercadoPagoIng - dblMercadoPagoEgr) },
                new InfoCaja { Tipo = "Total Factura Fiscal", Informacion = string.Format("$ {0:N}", dblFiscal) },
                new InfoCaja { Tipo = "Total Factura Manual", Informacion = string.Format("$ {0:N}", dblManual) },
            };

             // The section header line is added only when at least one credit Entidad exists;
             // debit works the same way below.
             if ( tarjetasCredito.Count > 0 )
            {
                lstInfoCaja.Add(new InfoCaja { Tipo = "Tarjetas de Crédito", Informacion = "-----------------" });
                foreach (var item in tarjetasCredito)
                {
                    lstInfoCaja.Add(new InfoCaja { Tipo = item.Key, Informacion = string.Format("$ {0:N}", item.Value) });
                }
            }

            if (tarjetasDebito.Count > 0)
            {
                lstInfoCaja.Add(new InfoCaja { Tipo = "Tarjetas de Débito", Informacion = "-----------------" });
                foreach (var item in tarjetasDebito)
                {
                    lstInfoCaja.Add(new InfoCaja { Tipo = item.Key, Informacion = string.Format("$ {0:N}", item.Value) });
                }
            }

            // The transfers row appears only when their sum is above zero.
            if ( dblTransferencias > 0)
            {
                lstInfoCaja.Add(new InfoCaja { Tipo = "Transferencias", Informacion = string.Format("$ {0:N}", dblTransferencias) });
            }
            // 🔍 Consulta para obtener el rango real emitido en comprobantes
            string sql = @"
                SELECT
                    ""TipoComp"",
                    ""PuntoVta"",
                    MIN(CAST(""NumeroComp"" AS bigint)) AS ""Desde"",
                    MAX(CAST(""NumeroComp"" AS bigint)) AS ""Hasta"",
                    COUNT(*) AS ""Cantidad""
                FROM public.""CompAfip""
                WHERE ""Fecha"" = CURRENT_DATE
                GROUP BY
                    ""TipoComp"",
                    ""PuntoVta""
                ORDER BY
                    ""TipoComp"",
                    ""PuntoVta"";
            ";

            // Groups today's CompAfip rows by TipoComp and PuntoVta. NumeroComp is cast to bigint
            // so MIN and MAX compare numbers: as text, "10" sorts before "9". CURRENT_DATE is the
            // database server's date. Two points of sale with the same TipoComp give two lines
            // with the same label.
            List<RangoComprobante> lstRangoComprobante = await ApiDB.QueryAsync<RangoComprobante>(sql);

            foreach (var item in lstRangoComprobante)
            {
                if (item.Cantidad > 0)
                {
                    lstInfoCaja.Add(new InfoCaja
                    {
                        Tipo = $"Tipo Comprobante: {item.TipoComp}",
                        Informacion = $"desde {item.Desde} hasta {item.Hasta}"
                    });
                }
            }

            // Shown as a modal dialog, so the caller waits until it closes.
            frmCajaInfo formCI = new frmCajaInfo(lstInfoCaja);
            formCI.ShowDialog();
        }

        /// <summary>
        /// Green for INGRESO and light coral otherwise, the same colours the grid uses for Ingreso
        /// and Egreso cells.
        /// </summary>
        private void cbMovimiento_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbMovimiento.Text == "INGRESO")
            {
                cbMovimiento.BackColor = System.Drawing.Color.LightGreen;
            }
            else
            {
                cbMovimiento.BackColor = System.Drawing.Color.LightCoral;
            }
        }
    }
}
