/*
 * Obtains an authorization code for one electronic invoice from the WSFE web service, using a
 * login ticket kept in static fields of LoginClass. Facturar reuses that ticket until it expires.
 * After that it logs in again with the certificate from the application folder and stores the new
 * ticket through ActualizarCredenciales. If the login yields no token, it falls back to the ticket
 * last saved in the FactElectronica table, read through FuncionesLocal when frmLogin.Paralelo is
 * set and through ApiDB otherwise. It then asks the service for the last authorized number,
 * submits the next one, and returns the code, its due date and the number, or null after showing
 * the errors.
 */
using Dapper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Lanrevan.WSFEHOMO;
using Lanrevan.ModelsDB;
using System.Security.Cryptography.X509Certificates;

namespace Lanrevan
{
    public class FactHomologacion
    {
        /// <summary>
        /// Null until the first call in the process, so that call always logs in; its certificate
        /// is attached to every later service request.
        /// </summary>
        private static LoginClass login = null;
        /// <summary>
        /// Read once when the class is initialized, so a changed UrlWsaa setting takes effect only
        /// after a restart.
        /// </summary>
        private static string urlWsaa = FuncionesDB.Configuracion("UrlWsaa");
        public static async Task<ResultadoAFIP> Facturar(string TipoAfip, long Cuit, int PtoVenta, int CbteTipo, int DocTipo,
           long DocNro, double Neto, double IVA, double Total, int CbteTipoAnterior, long NroFactAnterior,
           int CondicionIVAReceptor)
        {
            try
            {
                // A new login happens only when there is none in this process or the stored due
                // time has passed; otherwise the static Tok and Sig are reused as they are.
                if (login == null || LoginClass.Vencimiento < DateTime.Now.AddMinutes(0))
                {
                    string CertUrl = Application.StartupPath + @"\Certificado\certificado.pfx";
                    login = new LoginClass("wsfe", urlWsaa, CertUrl, "CERT_PASSWORD");
                    login.hacerLogin();
                    // A null token means the login failed. If no FactElectronica row exists
                    // either, Tok and Sig keep their earlier static values, which are null on a
                    // first run.
                    if (login.Token == null)
                    {
                        if (frmLogin.Paralelo)
                        {
                            var FE = FuncionesLocal.Conn.QueryFirstOrDefault<Models.FactElectronicaLocal>("Select * from \"FactElectronica\"");
                            if (FE != null)
                            {
                                LoginClass.Tok = FE.Token;
                                LoginClass.Sig = FE.Sign;
                                // The local model keeps the due time as text written by
                                // DateTime.ToString in ActualizarCredenciales, so this parse
                                // depends on both running under the same culture.
                                LoginClass.Vencimiento = DateTime.Parse(FE.Vencimiento);
                            }
                        }
                        else
                        {
                            var FE = await ApiDB.QueryFirstOrDefaultAsync<FactElectronica>("Select * from \"FactElectronica\"");
                            if (FE != null)
                            {
                                LoginClass.Tok = FE.Token;
                                LoginClass.Sig = FE.Sign;
                                LoginClass.Vencimiento = FE.Vencimiento;
                            }
                        }
                    }
                    else
                    {
                        LoginClass.Tok = login.Token;
                        LoginClass.Sig = login.Sign;
                        // Started without being awaited, so Facturar carries on while the ticket
                        // is saved. An exception raised after the method's first await does not
                        // reach the catch below.
                        ActualizarCredenciales();
                    }
                }

                var authRequest = new FEAuthRequest();
                authRequest.Cuit = Cuit;
                authRequest.Sign = LoginClass.Sig;
                authRequest.Token = LoginClass.Tok;

                var service = new Service();
                service.Url = FuncionesDB.Configuracion("UrlWsfe");
                service.ClientCertificates.Add(login.certificado);

                var req = new FECAERequest();
                var cab = new FECAECabRequest();
                var det = new FECAEDetRequest();
                // One record per request: CantReg is 1, FeDetReq holds a single detail, and
                // CbteDesde equals CbteHasta.
                cab.CantReg = 1;
                cab.PtoVta = PtoVenta;
                cab.CbteTipo = CbteTipo;

                req.FeCabReq = cab;

                det.Concepto = 1;
                det.DocTipo = DocTipo;
                det.DocNro = DocNro;
                det.CondicionIVAReceptorId = CondicionIVAReceptor;
                // XML serialization leaves out a value whose matching Specified flag is false, so
                // this flag, like MonCotizSpecified, must be set for the field to be sent.
                det.CondicionIVAReceptorIdSpecified = true;

                if (CbteTipo == 13 || CbteTipo == 3 || CbteTipo == 8 || CbteTipo == 12 || CbteTipo == 2 || CbteTipo == 7)  //Si son ND o NC se debe agregar el campo de asociados a la factura
                {
                    // The associated voucher reuses this call's Cuit and PtoVenta; only its type
                    // and number come from CbteTipoAnterior and NroFactAnterior.
                    var CompAso = new CbteAsoc();
                    CompAso.Cuit = Cuit.ToString();
                    CompAso.PtoVta = PtoVenta;
                    CompAso.Nro = NroFactAnterior;
                    CompAso.Tipo = CbteTipoAnterior;
                    var CompAsoList = new List<CbteAsoc> { CompAso };
                    det.CbtesAsoc = CompAsoList.ToArray();
                }


                var lastRes = new FERecuperaLastCbteResponse();
                // Numbering comes from the service: if the last authorized number for this point
                // of sale and type is 41, this invoice is sent as 42.
                lastRes = service.FECompUltimoAutorizado(authRequest, PtoVenta, CbteTipo);
                int last = lastRes.CbteNro;

                det.CbteDesde = last + 1;
                det.CbteHasta = last + 1;
                // The issue date is today's local date as eight digits: year, month, day.
                det.CbteFch = DateTime.Now.ToString("yyyyMMdd");

                // Under Monotributo the whole Total goes out as the net amount with no rate array,
                // and Neto and IVA are ignored; a Total of 1000 sends ImpNeto 1000 and ImpTotal
                // 1000.
                if (TipoAfip == "Monotributo")
                {
                    det.ImpNeto = Total;
                    det.ImpTotal = Total;
                    det.ImpTotConc = 0;
                    det.ImpOpEx = 0;
                    det.ImpTrib = 0;
                }
                else
                {
                    // Neto, IVA and Total are sent as given, and none is derived from the others;
                    // the same Neto and IVA also fill the single rate entry below.
                    det.ImpNeto = Neto;
                    det.ImpIVA = IVA;
                    det.ImpTotal = Total;
                    det.ImpTotConc = 0;
                    det.ImpOpEx = 0;
                    det.ImpTrib = 0;

                    var alicuota = new AlicIva();
                    alicuota.Id = 5;
                    alicuota.BaseImp = Neto;
                    alicuota.Importe = IVA;

                    var alicuota_iva = new List<AlicIva> { alicuota };

                    det.Iva = alicuota_iva.ToArray();
                }

                det.MonId = "PES";
                det.CanMisMonExt = null;
                det.MonCotiz = 1;
                det.MonCotizSpecified = true;

                var detList = new List<FECAEDetRequest> { det };
                req.FeDetReq = detList.ToArray();

                var r = service.FECAESolicitar(authRequest, req);

                if (r.FeCabResp == null)
                {
                    // A missing header means the service returned nothing usable, so only a
                    // generic message is shown.
                    new frmMessageBox("Error", "Error al intentar realizar el comprobante fiscal.", "Error").ShowDialog();
                    return null;
                }
                // Only a result of "A" produces a value; the number returned is the one computed
                // above, not one read back from the response.
                if (r.FeCabResp.Resultado == "A")
                {
                    ResultadoAFIP ItemResul = new ResultadoAFIP();
                    ItemResul.CAE = r.FeDetResp[0].CAE;
                    ItemResul.CAEFchVto = r.FeDetResp[0].CAEFchVto;
                    ItemResul.CbteNumero = det.CbteDesde;
                    return ItemResul;
                }
                else
                {
                    // Every error, observation and event is shown in its own modal dialog, one
                    // after another, before null is returned.
                    if (r.Errors != null)
                    {
                        foreach (var item in r.Errors)
                        {
                            new frmMessageBox("Error", "Código: " + item.Code.ToString() + " Error: " + item.Msg, "Error").ShowDialog();
                        }
                    }
                    if (r.FeDetResp[0].Observaciones != null)
                    {
                        foreach (var item in r.FeDetResp[0].Observaciones)
                        {
                            new frmMessageBox("Error", "Código: " + item.Code.ToString() + " Observación: " + item.Msg, "Error").ShowDialog();
                        }
                    }
                    if (r.Events != null)
                    {
                        foreach (var item in r.Events)
                        {
                            new frmMessageBox("Error", "Código: " + item.Code.ToString() + " Evento: " + item.Msg, "Error").ShowDialog();
                        }
                    }
                    return null;

                }
            }
            catch (Exception err)
            {
                // Any exception from the login, the database fallback or the service calls ends up
                // here: its message is shown and null is returned.
                new frmMessageBox("Error", err.Message, "Error").ShowDialog();
                return null;
            }
        }
        /// <summary>
        /// Stores the new ticket in the FactElectronica row, which is written first when the table
        /// has none.
        /// </summary>
        private static async void ActualizarCredenciales()
        {
            if (frmLogin.Paralelo)
            {
                // Only the first row is read. A missing row is inserted, and an existing one is
                // updated by Id_FactElectronica, so the table is meant to hold a single ticket.
                var FE = FuncionesLocal.Conn.QueryFirstOrDefault<Models.FactElectronicaLocal>("Select * from \"FactElectronica\"");
                bool Nuevo = FE == null;
                if (Nuevo) FE = new Models.FactElectronicaLocal();
                FE.Sign = LoginClass.Sig;
                FE.Token = LoginClass.Tok;
                FE.Vencimiento = LoginClass.Vencimiento.ToString();
                if (Nuevo) FuncionesLocal.InsertarDatos(FE, "Id_FactElectronica", "FactElectronica");
                else FuncionesLocal.ActualizarDatos(FE, "Id_FactElectronica", "FactElectronica");
            }
            else
            {
                // Same steps through the remote API, which stores the due time as a DateTime
                // rather than text.
                var FE = await ApiDB.QueryFirstOrDefaultAsync<FactElectronica>("Select * from \"FactElectronica\"");
                bool Nuevo = FE == null;
                if (Nuevo) FE = new FactElectronica();
                FE.Sign = LoginClass.Sig;
                FE.Token = LoginClass.Tok;
                FE.Vencimiento = LoginClass.Vencimiento;
                if (Nuevo) await ApiDB.InsertAsync("FactElectronica", FE);
                else await ApiDB.UpdateAsync("FactElectronica", "Id_FactElectronica", FE);
            }
        }
    }
}
