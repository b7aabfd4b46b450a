/*
 * Work starts only when the form is first shown. The async handler streams the zip at urlZip into
 * a temp file and updates the bar. It then writes each entry under Application.StartupPath. Last,
 * it removes the temp file and closes the form, whether the update succeeded or failed.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Net.Http;
using System.Windows.Forms;

namespace Lanrevan
{
    /// <summary>
    /// Downloads the update zip that the vendor's service named, unpacks it into the program
    /// folder over the installed files and offers to restart the program.
    /// </summary>
    public partial class frmActualizar : Form
    {
        private readonly string urlZip;

        public frmActualizar(string urlZip)
        {
            InitializeComponent();
            this.urlZip = urlZip;
        }

        /// <summary>
        /// Async void, as an event handler must be, so an exception escaping it would reach the UI
        /// thread; the try/catch keeps everything inside. Awaits resume on the UI thread, which
        /// lets the label and bar be set directly.
        /// </summary>
        private async void frmActualizar_Shown(object sender, EventArgs e)
        {
            // GetTempFileName already creates an empty file, which File.Create below overwrites
            // and the finally block deletes.
            string zip = Path.GetTempFileName();
            try
            {
                lblEstado.Text = "Descargando actualización...";
                using (var client = new HttpClient())
                using (var response = await client.GetAsync(urlZip, HttpCompletionOption.ResponseHeadersRead))
                {
                    response.EnsureSuccessStatusCode();
                    // Is 0 when the server sends no Content-Length. The bar then stays still until
                    // it is set to 100 below.
                    long total = response.Content.Headers.ContentLength ?? 0;
                    using (var origen = await response.Content.ReadAsStreamAsync())
                    using (var destino = File.Create(zip))
                    {
                        byte[] buffer = new byte[81920];
                        long leidos = 0;
                        int n;
                        while ((n = await origen.ReadAsync(buffer, 0, buffer.Length)) > 0)
                        {
                            await destino.WriteAsync(buffer, 0, n);
                            leidos += n;
                            if (total > 0)
                                pbDescarga.Value = (int)(leidos * 100 / total);
                        }
                    }
                }

                lblEstado.Text = "Instalando actualización...";
                // The using block above has already closed the temp file, so the zip is complete
                // and unlocked here.
                using (ZipArchive archivo = ZipFile.OpenRead(zip))
                {
                    foreach (ZipArchiveEntry entrada in archivo.Entries)
                    {
                        // Folder entries have no name; their files create them.
                        if (entrada.Name == "")
                            continue;
                        // FullName keeps the zip's folder path, so entries land in matching
                        // subfolders under the program folder.
                        string destino = Path.Combine(Application.StartupPath, entrada.FullName);
                        // Does nothing when the folder already exists.
                        Directory.CreateDirectory(Path.GetDirectoryName(destino));
                        // The running program's files can't be overwritten on Windows, but they can
                        // be renamed: the installed copy is set aside as .old until the next update.
                        if (File.Exists(destino))
                        {
                            // File.Delete does not throw when the .old file is absent, so the
                            // first update needs no check.
                            File.Delete(destino + ".old");
                            File.Move(destino, destino + ".old");
                        }
                        // ExtractToFile without overwrite throws if the target exists; the rename
                        // above makes sure it doesn't.
                        entrada.ExtractToFile(destino);
                    }
                }
                pbDescarga.Value = 100;
                lblEstado.Text = "Actualización instalada.";

                // Restart starts a new instance and exits this one. With any other answer, the new
                // files stay on disk while the program keeps running.
                if (new frmMessageBox("Actualizar", "La actualización se instaló correctamente. ¿Reiniciar el sistema ahora?", "Pregunta").ShowDialog() == DialogResult.Yes)
                    Application.Restart();
            }
            catch (Exception ex)
            {
                // Catches download, HTTP status and extraction failures alike. Files already
                // renamed or extracted before the failure are left as they are.
                new frmMessageBox("Error", "Error al descargar la actualización: " + ex.Message, "Error").ShowDialog();
            }
            finally
            {
                // Runs whether the update succeeded or failed. The temp file exists even if the
                // download never started, because GetTempFileName created it.
                File.Delete(zip);
            }
            Close();
        }
    }
}
