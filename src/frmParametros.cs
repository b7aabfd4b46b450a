/*
 * Edits the application's settings: the business's fiscal data, the fiscal printer, sale options,
 * mail, the dollar quote, and the credit card, debit card and predefined observation lists.
 * Settings are name/value rows in a "Parametros" table, read both through ApiDB and through the
 * local SQLite connection FuncionesLocal.Conn. The load handler copies them into the controls, and
 * btnActualizar_Click writes them back, sending each name to the local or the remote table
 * depending on the name and on frmLogin.Paralelo. Yes/no options are held as "SI"/"NO" in hidden
 * text boxes that the checkbox handlers keep in step, and those texts are what get saved. The
 * three grids are rebuilt from ApiDB after every insert, toggle or delete.
 */
using Lanrevan.ModelsDB;
using Dapper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SQLite;
using System.Windows.Forms;
using SpreadsheetLight;
using Newtonsoft.Json.Linq;
using System.Net.Http.Headers;
using System.Net.Http;

namespace Lanrevan
{
    public partial class frmParametros : Form
    {
        public frmParametros()
        {
            InitializeComponent();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // Closes without saving; nothing typed on any tab is written until Actualizar is
            // pressed.
            this.Close();
        }

        private async void frmParametros_Load(object sender, EventArgs e)
        {
            // Both parameter tables become Nombre to Parametro maps. ToDictionary throws if a name
            // repeats, and each indexer below throws KeyNotFoundException if a name is missing,
            // which would stop the load part way through.
            var itemPa = await ApiDB.QueryAsync<Parametros>("Select * from \"Parametros\"");
            Dictionary<string, string> itemParametros = itemPa.ToDictionary(x => x.Nombre, x => x.Parametro);
            Dictionary<string, string> itemParametrosLocal = FuncionesLocal.Conn.Query<Parametros>("Select * from \"Parametros\"").ToDictionary(x => x.Nombre, x => x.Parametro);

            // With frmLogin.Paralelo set, the eight fiscal identity fields are read from the local
            // table instead of the remote one. btnActualizar_Click saves these same eight names
            // locally under the same flag, so the two lists must stay matched.
            if (frmLogin.Paralelo)
            {
                // The combo is a DropDownList, so the stored text has to equal one of its items
                // ("Resp Inscripto" or "Monotributo") to show as selected.
                cbTipoRegimen.Text = itemParametrosLocal["TipoRegimen"];

                txtCuit.Text = itemParametrosLocal["Cuit"];
                txtIIBB.Text = itemParametrosLocal["IIBB"];
                txtInicioAct.Text = itemParametrosLocal["InicioActividad"];
                txtNombreFantasia.Text = itemParametrosLocal["NombreFantasia"];
                txtNombreFiscal.Text = itemParametrosLocal["Nombre"];
                txtDireccion.Text = itemParametrosLocal["Direccion"];
                txtLocalidad.Text = itemParametrosLocal["Localidad"];
            }
            else
            {
                cbTipoRegimen.Text = itemParametros["TipoRegimen"];

                txtCuit.Text = itemParametros["Cuit"];
                txtIIBB.Text = itemParametros["IIBB"];
                txtInicioAct.Text = itemParametros["InicioActividad"];
                txtNombreFantasia.Text = itemParametros["NombreFantasia"];
                txtNombreFiscal.Text = itemParametros["Nombre"];
                txtDireccion.Text = itemParametros["Direccion"];
                txtLocalidad.Text = itemParametros["Localidad"];
            }

            #region Impresora Fiscal

            // Printer and sale-point settings are always read from the local table, whatever
            // Paralelo says, and btnActualizar_Click always saves them locally too.
            txtPuntoVenta.Text = itemParametrosLocal["PuntoVenta"];
            cbTipoFactura.Text = itemParametrosLocal["TipoFactura"];
            txtImpresora.Text = itemParametrosLocal["Impresora"];

            // Any value other than exactly "SI", including "si" or an empty string, counts as NO.
            // The hidden text is written as well as the checkbox because setting Checked to the
            // value it already has raises no CheckedChanged, and the handler would not refresh the
            // text.
            if (itemParametrosLocal["FacturaManual"] == "SI")
            {
                cbFacturaManual.Checked = true;
                txtFacturaManual.Text = "SI";
            }
            else
            {
                cbFacturaManual.Checked = false;
                txtFacturaManual.Text = "NO";
            }

            #endregion Impresora Fiscal

            // The remaining flags come from the remote table regardless of Paralelo and use the
            // same exact-"SI" rule. cbVenderSinStock is disabled in the designer, so this flag is
            // only shown here and is saved back unchanged.
            if (itemParametros["VenderSinStock"] == "SI")
            {
                cbVenderSinStock.Checked = true;
                txtVenderSinStock.Text = "SI";
            }
            else
            {
                cbVenderSinStock.Checked = false;
                txtVenderSinStock.Text = "NO";
            }

            if (itemParametros["Redondeo"] == "SI")
            {
                cbRedondeo.Checked = true;
                txtRedondeo.Text = "SI";
            }
            else
            {
                cbRedondeo.Checked = false;
                txtRedondeo.Text = "NO";
            }

            if (itemParametros["FiscalDefault"] == "SI")
            {
                cbFiscalDefault.Checked = true;
                txtFiscalDefault.Text = "SI";
            }
            else
            {
                cbFiscalDefault.Checked = false;
                txtFiscalDefault.Text = "NO";
            }

            if (itemParametros["MostrarDolar"] == "SI")
            {
                cbMostrarDolar.Checked = true;
                txtMostrarDolar.Text = "SI";
            }
            else
            {
                cbMostrarDolar.Checked = false;
                txtMostrarDolar.Text = "NO";
            }

            if (itemParametros["ActualizacionDolar"] == "SI")
            {
                cbActualizacionDolar.Checked = true;
                txtActualizacionDolar.Text = "SI";
            }
            else
            {
                cbActualizacionDolar.Checked = false;
                txtActualizacionDolar.Text = "NO";
            }

            if (itemParametros["Leyenda147Caba"] == "SI")
            {
                cbLeyenda147Caba.Checked = true;
                txtLeyenda147Caba.Text = "SI";
            }
            else
            {
                cbLeyenda147Caba.Checked = false;
                txtLeyenda147Caba.Text = "NO";
            }

            if (itemParametros["LeyendaIIBB"] == "SI")
            {
                cbLeyendaIIBB.Checked = true;
                txtLeyendaIIBB.Text = "SI";
            }
            else
            {
                cbLeyendaIIBB.Checked = false;
                txtLeyendaIIBB.Text = "NO";
            }

            // Free text that goes with the LeyendaIIBB option; it is saved exactly as typed.
            txtLeyendaIIBBtexto.Text = itemParametros["LeyendaIIBBtexto"];


            txtMail.Text = itemParametros["Mail"];
            txtMailPass.Text = itemParametros["MailPass"];
            txtMailDisplay.Text = itemParametros["MailDisplay"];
            txtSmtp.Text = itemParametros["MailSmtp"];
            txtPort.Text = itemParametros["MailPort"];
            txtDolarCompra.Text = itemParametros["DolarCompra"];
            txtDolarVenta.Text = itemParametros["DolarVenta"];

            // These loaders are async void and are not awaited, so each grid fills on its own
            // after its query completes, independently of this handler and of each other.
            CargarTC();
            CargarTD();
            CargarObs();
        }

        /// <summary>
        /// Rebuilds the observations grid from scratch. Clearing first keeps repeated calls after
        /// an add or delete from duplicating rows. Each record gets one row, and its hidden IdObs
        /// cell carries the key that dgvObservaciones_CellClick reads back.
        /// </summary>
        private async void CargarObs()
        {
            List<Observaciones> lstObservaciones = await ApiDB.QueryAsync<Observaciones>("Select * from \"Observaciones\"");

            dgvObservaciones.Rows.Clear();
            foreach (Observaciones item in lstObservaciones)
            {
                dgvObservaciones.Rows.Add();
                // AllowUserToAddRows is off, so there is no placeholder row and Count - 1 is the
                // row just appended.
                int filaIndex = dgvObservaciones.Rows.Count - 1;
                dgvObservaciones.Rows[filaIndex].Cells["IdObs"].Value = item.IdObservaciones;
                dgvObservaciones.Rows[filaIndex].Cells["DescObs"].Value = item.Descripcion;
                dgvObservaciones.Rows[filaIndex].Cells["EliminarObs"].Value = "Eliminar";
            }
        }

        /// <summary>
        /// Rebuilds the credit card grid the same way. The stored Habilitada text becomes a bool
        /// for the checkbox column, and any text other than "SI" shows as unchecked.
        /// </summary>
        private async void CargarTC()
        {
            List<TarjetasCredito> lstTarjetasCredito = await ApiDB.QueryAsync<TarjetasCredito>("Select * from \"TarjetasCredito\"");

            DataGridViewTC.Rows.Clear();
            foreach (TarjetasCredito item in lstTarjetasCredito)
            {
                DataGridViewTC.Rows.Add();
                int filaIndex = DataGridViewTC.Rows.Count - 1;
                DataGridViewTC.Rows[filaIndex].Cells["Id"].Value = item.Id;
                DataGridViewTC.Rows[filaIndex].Cells["Descripcion"].Value = item.Descripcion;
                if (item.Habilitada == "SI")
                    DataGridViewTC.Rows[filaIndex].Cells["Habilitada"].Value = true;
                else
                    DataGridViewTC.Rows[filaIndex].Cells["Habilitada"].Value = false;
                DataGridViewTC.Rows[filaIndex].Cells["Eliminar"].Value = "Eliminar";
            }
        }

        /// <summary>
        /// Same rebuild for debit cards, using the td-prefixed column names.
        /// </summary>
        private async void CargarTD()
        {
            List<TarjetasDebito> lstTarjetasDebito = await ApiDB.QueryAsync<TarjetasDebito>("Select * from \"TarjetasDebito\"");

            dataGridViewTD.Rows.Clear();
            foreach (TarjetasDebito item in lstTarjetasDebito)
            {
                dataGridViewTD.Rows.Add();
                int filaIndex = dataGridViewTD.Rows.Count - 1;
                dataGridViewTD.Rows[filaIndex].Cells["tdId"].Value = item.Id;
                dataGridViewTD.Rows[filaIndex].Cells["tdDescripcion"].Value = item.Descripcion;
                if (item.Habilitada == "SI")
                    dataGridViewTD.Rows[filaIndex].Cells["tdHabilitada"].Value = true;
                else
                    dataGridViewTD.Rows[filaIndex].Cells["tdHabilitada"].Value = false;
                dataGridViewTD.Rows[filaIndex].Cells["tdEliminar"].Value = "Eliminar";
            }
        }

        /// <summary>
        /// Saves by walking the remote parameter rows and looking each name up in controles. Names
        /// missing from the map are left alone. Names that exist only in the local table are never
        /// visited, so a local row is updated only when the remote table also has a row with that
        /// name.
        /// </summary>
        private async void btnActualizar_Click(object sender, EventArgs e)
        {
            var lstParametros = await ApiDB.QueryAsync<Parametros>("Select * from \"Parametros\"");
            var lstParametrosLocal = FuncionesLocal.Conn.Query<Parametros>("Select * from \"Parametros\"").ToList();

            // Maps each parameter name to the control text that holds its value. For yes/no
            // options this is the hidden SI/NO text box, not the checkbox itself.
            var controles = new Dictionary<string, string>
            {
                { "TipoRegimen", cbTipoRegimen.Text },
                { "Cuit", txtCuit.Text },
                { "IIBB", txtIIBB.Text },
                { "InicioActividad", txtInicioAct.Text },
                { "NombreFantasia", txtNombreFantasia.Text },
                { "Nombre", txtNombreFiscal.Text },
                { "Direccion", txtDireccion.Text },
                { "Localidad", txtLocalidad.Text },
                { "PuntoVenta", txtPuntoVenta.Text },
                { "TipoFactura", cbTipoFactura.Text },
                { "FacturaManual", txtFacturaManual.Text },
                { "Impresora", txtImpresora.Text },
                { "Mail", txtMail.Text },
                { "MailPass", txtMailPass.Text },
                { "MailDisplay", txtMailDisplay.Text },
                { "MailSmtp", txtSmtp.Text },
                { "MailPort", txtPort.Text },
                { "VenderSinStock", txtVenderSinStock.Text },
                { "Redondeo", txtRedondeo.Text },
                { "FiscalDefault", txtFiscalDefault.Text },
                { "Leyenda147Caba", txtLeyenda147Caba.Text },
                { "LeyendaIIBB", txtLeyendaIIBB.Text },
                { "LeyendaIIBBtexto", txtLeyendaIIBBtexto.Text },
                { "MostrarDolar", txtMostrarDolar.Text },
                { "ActualizacionDolar", txtActualizacionDolar.Text },
                { "DolarCompra", txtDolarCompra.Text },
                { "DolarVenta", txtDolarVenta.Text },
            };

            foreach (var item in lstParametros)
            {
                if (controles.TryGetValue(item.Nombre, out var valor))
                {
                    // These four printer names always go to the local table. For example, picking
                    // a new printer rewrites the local Impresora row and never touches the remote
                    // one.
                    if (item.Nombre == "Impresora" || item.Nombre == "PuntoVenta" || item.Nombre == "TipoFactura" || item.Nombre == "FacturaManual")
                    {
                        var itemParametroLocal = lstParametrosLocal.FirstOrDefault(x => x.Nombre == item.Nombre);
                        if(itemParametroLocal != null)
                        {
                            itemParametroLocal.Parametro = valor;
                            // Local rows are rewritten even when their value has not changed;
                            // IdParametros is the key column and Parametros the table.
                            FuncionesLocal.ActualizarDatos(itemParametroLocal, "IdParametros", "Parametros");
                        }
                    }
                    else if(frmLogin.Paralelo)
                    {
                        // Under Paralelo, the eight fiscal identity names are written locally,
                        // mirroring where the load handler read them. Every other name still goes
                        // to the remote table.
                        if(item.Nombre == "TipoRegimen" || item.Nombre == "Cuit" ||
                            item.Nombre == "IIBB" || item.Nombre == "InicioActividad" ||
                            item.Nombre == "NombreFantasia" || item.Nombre == "Nombre" ||
                            item.Nombre == "Direccion" || item.Nombre == "Localidad")
                        {
                            var itemParametroLocal = lstParametrosLocal.FirstOrDefault(x => x.Nombre == item.Nombre);
                            if (itemParametroLocal != null)
                            {
                                itemParametroLocal.Parametro = valor;
                                FuncionesLocal.ActualizarDatos(itemParametroLocal, "IdParametros", "Parametros");
                            }
                        }
                        else
                        {
                            // A remote row is sent only when its text differs, so unchanged
                            // settings cost no update call. The comparison is case-sensitive: "NO"
                            // against "No" counts as a change.
                            if (valor != item.Parametro)
                            {
                                item.Parametro = valor;
                                await ApiDB.UpdateAsync<Parametros>("\"Parametros\"", "\"IdParametros\"", item);
                            }
                        }
                    }
                    else
                    {
                        // Without Paralelo, every mapped name other than the four printer names is
                        // written remotely under the same changed-only rule.
                        if (valor != item.Parametro)
                        {
                            item.Parametro = valor;
                            await ApiDB.UpdateAsync<Parametros>("\"Parametros\"", "\"IdParametros\"", item);
                        }
                    }
                }
            }

            // Reloads the application-wide parameters before closing so the rest of the program
            // sees the new values.
            await frmLogin.CargarParametros();
            new frmMessageBox("Parámetros", "El actualizó correctamente los parámetros", "Info").ShowDialog();
            this.Close();
        }

        /// <summary>
        /// Keeps hidden txtFiscalDefault in step with its box. The saved value is this text, so
        /// without the handler the old value would be saved.
        /// </summary>
        private void cbFiscalDefault_CheckedChanged(object sender, EventArgs e)
        {
            if (cbFiscalDefault.Checked)
                txtFiscalDefault.Text = "SI";
            else
                txtFiscalDefault.Text = "NO";
        }

        /// <summary>
        /// Same SI/NO mirroring for the rounding flag.
        /// </summary>
        private void cbRedondeo_CheckedChanged(object sender, EventArgs e)
        {
            if (cbRedondeo.Checked)
                txtRedondeo.Text = "SI";
            else
                txtRedondeo.Text = "NO";
        }

        /// <summary>
        /// Same mirroring for the no-stock flag; since the box is disabled, this runs only when the
        /// load handler changes Checked.
        /// </summary>
        private void cbVenderSinStock_CheckedChanged(object sender, EventArgs e)
        {
            if (cbVenderSinStock.Checked)
                txtVenderSinStock.Text = "SI";
            else
                txtVenderSinStock.Text = "NO";
        }

        /// <summary>
        /// Mirrors the manual sales-slip flag, which btnActualizar_Click saves to the local table.
        /// </summary>
        private void cbFacturaManual_CheckedChanged(object sender, EventArgs e)
        {
            if (cbFacturaManual.Checked)
                txtFacturaManual.Text = "SI";
            else
                txtFacturaManual.Text = "NO";
        }

        /// <summary>
        /// Uses the system print dialog only to pick a printer name. On Cancel, the read-only
        /// txtImpresora keeps its previous name.
        /// </summary>
        private void btnImpresora_Click(object sender, EventArgs e)
        {
            PrintDialog printDialog = new PrintDialog();
            if (printDialog.ShowDialog() == DialogResult.OK)
            {
                txtImpresora.Text = printDialog.PrinterSettings.PrinterName;
            }
        }

        /// <summary>
        /// Mirrors the show-quote-at-start flag.
        /// </summary>
        private void cbMostrarDolar_CheckedChanged(object sender, EventArgs e)
        {
            if (cbMostrarDolar.Checked)
                txtMostrarDolar.Text = "SI";
            else
                txtMostrarDolar.Text = "NO";
        }

        /// <summary>
        /// Mirrors the automatic quote update flag.
        /// </summary>
        private void cbActualizacionDolar_CheckedChanged(object sender, EventArgs e)
        {
            if (cbActualizacionDolar.Checked)
                txtActualizacionDolar.Text = "SI";
            else
                txtActualizacionDolar.Text = "NO";
        }

        /// <summary>
        /// Shared by both dollar boxes. Only control keys such as Backspace, digits and a comma get
        /// through, so typing "1.5" gives "15" while "1,5" is kept. Text that is pasted and
        /// repeated commas are not checked here.
        /// </summary>
        private void txtImporte_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(Char.IsControl(e.KeyChar) || Char.IsDigit(e.KeyChar) || (e.KeyChar == ',')))
            {
                e.Handled = true;
            }
        }

        private async void DataGridViewTC_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header click reports RowIndex -1 and is ignored.
            if (e.RowIndex < 0) return;
            // The key comes from the hidden Id cell. If it does not parse as a long, the click
            // does nothing.
            string strId = DataGridViewTC.Rows[e.RowIndex].Cells["Id"].Value.ToString();
            long intId;
            try
            {
                intId = Int64.Parse(strId);
            }
            catch
            {
                return;
            }

            // Column 2 is Habilitada and 3 is Eliminar by position in the Columns collection.
            // ColumnIndex keeps that position even if the user drags columns. The record is read
            // again from ApiDB so the flip starts from the stored value, not from what the grid
            // shows.
            if (e.ColumnIndex == 2)
            {
                TarjetasCredito itemTarjetasCredito = await ApiDB.QueryFirstOrDefaultAsync<TarjetasCredito>($"Select * from \"TarjetasCredito\" where \"Id\" = {intId}");
                if (itemTarjetasCredito != null)
                {
                    // "SI" becomes "NO"; any other stored value, including null, becomes "SI".
                    if (itemTarjetasCredito.Habilitada == "SI")
                        itemTarjetasCredito.Habilitada = "NO";
                    else
                        itemTarjetasCredito.Habilitada = "SI";

                    await ApiDB.UpdateAsync<TarjetasCredito>("\"TarjetasCredito\"", "\"Id\"", itemTarjetasCredito);
                    // The grid is read-only, so the checkbox only changes through this reload.
                    CargarTC();
                }
            }
            if (e.ColumnIndex == 3)
            {
                TarjetasCredito itemTarjetasCredito = await ApiDB.QueryFirstOrDefaultAsync<TarjetasCredito>($"Select * from \"TarjetasCredito\" where \"Id\" = {intId}");
                if (itemTarjetasCredito != null)
                {
                    // frmMessageBox with "Pregunta" asks for confirmation, and only a Yes result
                    // deletes.
                    DialogResult dialogResult = new frmMessageBox("Eliminar", "Está seguro que quiere eliminar la tarjeta: " + itemTarjetasCredito.Descripcion + "?", "Pregunta").ShowDialog();
                    if (dialogResult == DialogResult.Yes)
                    {
                        await ApiDB.DeleteAsync("\"TarjetasCredito\"", "\"Id\"", itemTarjetasCredito.Id);
                        CargarTC();
                    }
                }
            }
        }

        private async void btnIngresarTC_Click(object sender, EventArgs e)
        {
            // frmInputBox hands back the typed text through its static Respuesta once the modal
            // dialog closes. Both null and an empty string mean nothing is added.
            new frmInputBox("Nuevo", "Ingrese la descripción de la tarjeta", false).ShowDialog();
            if (frmInputBox.Respuesta != null)
            {
                if (frmInputBox.Respuesta != "")
                {
                    TarjetasCredito nvoTarjeta = new TarjetasCredito();
                    nvoTarjeta.Descripcion = frmInputBox.Respuesta;
                    // New cards start enabled, with AutoInteres "NO" and every C-numbered field
                    // set to "0".
                    nvoTarjeta.Habilitada = "SI";
                    nvoTarjeta.AutoInteres = "NO";
                    nvoTarjeta.C2 = "0";
                    nvoTarjeta.C3 = "0";
                    nvoTarjeta.C4 = "0";
                    nvoTarjeta.C5 = "0";
                    nvoTarjeta.C6 = "0";
                    nvoTarjeta.C7 = "0";
                    nvoTarjeta.C8 = "0";
                    nvoTarjeta.C9 = "0";
                    nvoTarjeta.C10 = "0";
                    nvoTarjeta.C11 = "0";
                    nvoTarjeta.C12 = "0";
                    nvoTarjeta.C18 = "0";
                    nvoTarjeta.C24 = "0";
                    await ApiDB.InsertAsync<TarjetasCredito>("\"TarjetasCredito\"", nvoTarjeta);
                    CargarTC();
                }
            }
        }

        private async void dataGridViewTD_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Same flow as DataGridViewTC_CellClick, reading the key from tdId and working on the
            // debit card table.
            if (e.RowIndex < 0) return;
            string strId = dataGridViewTD.Rows[e.RowIndex].Cells["tdId"].Value.ToString();
            long intId;
            try
            {
                intId = Int64.Parse(strId);
            }
            catch
            {
                return;
            }

            // Index 2 is tdHabilitada and 3 is tdEliminar; the same exact-"SI" toggle rule
            // applies.
            if (e.ColumnIndex == 2)
            {
                TarjetasDebito itemTarjetasDebito = await ApiDB.QueryFirstOrDefaultAsync<TarjetasDebito>($"Select * from \"TarjetasDebito\" where \"Id\" = {intId}");
                if (itemTarjetasDebito != null)
                {
                    if (itemTarjetasDebito.Habilitada == "SI")
                        itemTarjetasDebito.Habilitada = "NO";
                    else
                        itemTarjetasDebito.Habilitada = "SI";

                    await ApiDB.UpdateAsync<TarjetasDebito>("\"TarjetasDebito\"", "\"Id\"", itemTarjetasDebito);
                    CargarTD();
                }
            }
            if (e.ColumnIndex == 3)
            {
                TarjetasDebito itemTarjetasDebito = await ApiDB.QueryFirstOrDefaultAsync<TarjetasDebito>($"Select * from \"TarjetasDebito\" where \"Id\" = {intId}");
                if (itemTarjetasDebito != null)
                {
                    DialogResult dialogResult = new frmMessageBox("Eliminar", "Está seguro que quiere eliminar la tarjeta: " + itemTarjetasDebito.Descripcion + "?", "Pregunta").ShowDialog();
                    if (dialogResult == DialogResult.Yes)
                    {
                        await ApiDB.DeleteAsync("\"TarjetasDebito\"", "\"Id\"", itemTarjetasDebito.Id);
                        CargarTD();
                    }
                }
            }
        }

        private async void btnIngresoTD_Click(object sender, EventArgs e)
        {
            // Debit cards are created with only a description and enabled set to "SI".
            new frmInputBox("Nuevo", "Ingrese la descripción de la tarjeta", false).ShowDialog();
            if (frmInputBox.Respuesta != null)
            {
                if (frmInputBox.Respuesta != "")
                {
                    TarjetasDebito nvoTarjeta = new TarjetasDebito();
                    nvoTarjeta.Descripcion = frmInputBox.Respuesta;
                    nvoTarjeta.Habilitada = "SI";

                    await ApiDB.InsertAsync<TarjetasDebito>("\"TarjetasDebito\"", nvoTarjeta);
                    CargarTD();
                }
            }
        }

        private async void btnAgregarObservacion_Click(object sender, EventArgs e)
        {
            // Adds an observation with the typed text; a null or empty answer adds nothing.
            new frmInputBox("Nuevo", "Ingrese la nueva Observación", false).ShowDialog();
            if (frmInputBox.Respuesta != null)
            {
                if (frmInputBox.Respuesta != "")
                {
                    Observaciones nvaObservacion = new Observaciones();
                    nvaObservacion.Descripcion = frmInputBox.Respuesta;

                    await ApiDB.InsertAsync<Observaciones>("\"Observaciones\"", nvaObservacion);
                    CargarObs();
                }
            }
        }

        private async void dgvObservaciones_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks and an IdObs value that does not parse as a long are ignored.
            if (e.RowIndex < 0) return;
            string strId = dgvObservaciones.Rows[e.RowIndex].Cells["IdObs"].Value.ToString();
            long intId;
            try
            {
                intId = Int64.Parse(strId);
            }
            catch
            {
                return;
            }

            // This grid has no Habilitada column, so index 2 is EliminarObs and clicks on other
            // columns do nothing.
            if (e.ColumnIndex == 2)
            {
                Observaciones itemObservaciones = await ApiDB.QueryFirstOrDefaultAsync<Observaciones>($"Select * from \"Observaciones\" where \"IdObservaciones\" = {intId}");
                if (itemObservaciones != null)
                {
                    DialogResult dialogResult = new frmMessageBox("Eliminar", "Está seguro que quiere eliminar la Observación: " + itemObservaciones.Descripcion + "?", "Pregunta").ShowDialog();
                    if (dialogResult == DialogResult.Yes)
                    {
                        await ApiDB.DeleteAsync("\"Observaciones\"", "\"IdObservaciones\"", itemObservaciones.IdObservaciones);
                        CargarObs();
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors the 147 legend flag.
        /// </summary>
        private void cbLeyenda147Caba_CheckedChanged(object sender, EventArgs e)
        {
            if (cbLeyenda147Caba.Checked)
                txtLeyenda147Caba.Text = "SI";
            else
                txtLeyenda147Caba.Text = "NO";
        }

        /// <summary>
        /// Mirrors the IIBB legend flag. Its free text in txtLeyendaIIBBtexto is saved whatever
        /// this box says.
        /// </summary>
        private void cbLeyendaIIBB_CheckedChanged(object sender, EventArgs e)
        {
            if (cbLeyendaIIBB.Checked)
                txtLeyendaIIBB.Text = "SI";
            else
                txtLeyendaIIBB.Text = "NO";
        }
    }
}
