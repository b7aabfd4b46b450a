using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Lanrevan.Tests
{
    /// <summary>
    /// Runs the tests on one UI thread with a message loop, as the program runs, and answers its
    /// modal dialogs: frmMessageBox boxes are recorded in Mensajes; "Info" and "Error" boxes are
    /// closed with Ok, "Pregunta" boxes and frmInputBox take the next queued answer.
    /// </summary>
    public static class UI
    {
        private static Contexto contexto;
        public static readonly List<string> Mensajes = new List<string>();
        public static readonly Queue<DialogResult> Preguntas = new Queue<DialogResult>();
        public static readonly Queue<string> Entradas = new Queue<string>();

        /// <summary>
        /// Counts the async void handlers still running, so a test can wait for them.
        /// </summary>
        private class Contexto : SynchronizationContext
        {
            public int Pendientes;
            private readonly Control marshal = new Control();
            public Contexto() { var asa = marshal.Handle; }
            public override void Post(SendOrPostCallback d, object state) { marshal.BeginInvoke(d, state); }
            public override void Send(SendOrPostCallback d, object state) { marshal.Invoke(d, state); }
            public override void OperationStarted() { Interlocked.Increment(ref Pendientes); }
            public override void OperationCompleted() { Interlocked.Decrement(ref Pendientes); }
            public override SynchronizationContext CreateCopy() { return this; }
        }

        private static void Arrancar()
        {
            if (contexto != null)
                return;
            var listo = new ManualResetEventSlim();
            var hilo = new Thread(() =>
            {
                Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
                contexto = new Contexto();
                SynchronizationContext.SetSynchronizationContext(contexto);
                var temporizador = new System.Windows.Forms.Timer { Interval = 100 };
                temporizador.Tick += (s, e) => ResponderDialogos();
                temporizador.Start();
                WindowsFormsSynchronizationContext.AutoInstall = false;
                listo.Set();
                Application.Run();
            });
            hilo.SetApartmentState(ApartmentState.STA);
            hilo.IsBackground = true;
            hilo.Start();
            listo.Wait();
        }

        /// <summary>
        /// Runs a test's body on the UI thread and waits for it, rethrowing its failure.
        /// </summary>
        public static void Ejecutar(Func<Task> cuerpo, int segundos = 120)
        {
            Arrancar();
            var fin = new TaskCompletionSource<bool>();
            contexto.Post(async _ =>
            {
                try
                {
                    Mensajes.Clear();
                    Preguntas.Clear();
                    Entradas.Clear();
                    // A failed test may have left its windows open, modal ones blocking the next.
                    foreach (var ventana in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !(f is frmInicio)).ToList())
                        ventana.Close();
                    await cuerpo();
                    fin.SetResult(true);
                }
                catch (Exception ex)
                {
                    fin.SetException(ex);
                }
            }, null);
            if (!fin.Task.Wait(TimeSpan.FromSeconds(segundos)))
                throw new TimeoutException("La prueba no terminó en " + segundos + " s. Mensajes: " + string.Join(" | ", Mensajes));
            fin.Task.GetAwaiter().GetResult();
        }

        /// <summary>
        /// Queues an action on the UI thread, for a click that opens a modal form.
        /// </summary>
        public static void Publicar(Action accion)
        {
            contexto.Post(_ => accion(), null);
        }

        /// <summary>
        /// Waits until the condition holds, letting the message loop run meanwhile.
        /// </summary>
        public static async Task Esperar(Func<bool> condicion, int segundos = 30)
        {
            var limite = DateTime.Now.AddSeconds(segundos);
            while (!condicion())
            {
                if (DateTime.Now > limite)
                    throw new TimeoutException("Condición no cumplida. Mensajes: " + string.Join(" | ", Mensajes));
                await Task.Delay(50);
            }
        }

        /// <summary>
        /// Waits until every async void handler started so far has finished (the test's own body,
        /// run by Ejecutar as one of them, is the one left).
        /// </summary>
        public static Task Terminar(int segundos = 60)
        {
            return Esperar(() => contexto.Pendientes <= 1, segundos);
        }

        /// <summary>
        /// Waits for an open form of type T and returns it.
        /// </summary>
        public static async Task<T> Formulario<T>(int segundos = 30) where T : Form
        {
            await Esperar(() => Application.OpenForms.OfType<T>().Any(f => f.Visible), segundos);
            return Application.OpenForms.OfType<T>().Last(f => f.Visible);
        }

        /// <summary>
        /// Lets queued clicks start, then waits for every handler and the dialogs it opened (the
        /// forms open before, such as a modal screen under test, stay open).
        /// </summary>
        public static async Task Hecho()
        {
            var abiertos = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList();
            await Task.Delay(50);
            await Esperar(() => !Application.OpenForms.Cast<Form>().Any(f => f.Visible && f.Modal && !abiertos.Contains(f)));
            await Terminar();
        }

        /// <summary>
        /// Clicks a button (queued: its handler may open a modal dialog) and waits as Hecho does.
        /// </summary>
        public static Task Pulsar(Button boton)
        {
            Publicar(() => boton.PerformClick());
            return Hecho();
        }

        /// <summary>
        /// Opens a form from the main window's menu, in the admin's session, once the handlers started
        /// before have ended (a modal form opened under one would hold it), and waits until it has
        /// loaded (cargado, where given, and its handlers).
        /// </summary>
        public static async Task<T> Abrir<T>(string menu, Func<T, bool> cargado = null) where T : Form
        {
            await Sesion.Iniciar();
            await Terminar();
            Menu(menu);
            var formulario = await Formulario<T>();
            if (cargado != null)
                await Esperar(() => cargado(formulario));
            await Hecho();
            return formulario;
        }

        public static T Control<T>(Form formulario, string nombre) where T : System.Windows.Forms.Control
        {
            return (T)formulario.Controls.Find(nombre, true).Single();
        }

        /// <summary>
        /// A form's field by name, private ones included (menu items, controls).
        /// </summary>
        public static T Campo<T>(object formulario, string nombre)
        {
            return (T)formulario.GetType().GetField(nombre, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic).GetValue(formulario);
        }

        /// <summary>
        /// Clicks a menu entry of the main window; the form it opens is modal, so the click is queued.
        /// </summary>
        public static void Menu(string nombre)
        {
            var item = Campo<ToolStripMenuItem>(Sesion.Inicio, nombre);
            Publicar(() => item.PerformClick());
        }

        private static void ResponderDialogos()
        {
            foreach (var caja in Application.OpenForms.OfType<frmMessageBox>().Where(f => f.Visible).ToList())
            {
                string texto = Control<Label>(caja, "txtTitulo").Text + ": " + Control<TextBox>(caja, "txtMensaje").Text;
                if (caja.btnOk.Visible)
                {
                    Mensajes.Add(texto);
                    caja.btnOk.PerformClick();
                }
                else if (Preguntas.Count > 0)
                {
                    Mensajes.Add(texto);
                    var respuesta = Preguntas.Dequeue();
                    (respuesta == DialogResult.Yes ? caja.btnSi : respuesta == DialogResult.No ? caja.btnNo : caja.btnCancelar).PerformClick();
                }
            }
            // The standard MessageBox (Mono's MessageBox+MessageBoxForm, buttons "OK", "Yes", "No"...):
            // recorded the same way; OK alone is pressed, a question takes the next queued answer.
            foreach (var caja in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().FullName == "System.Windows.Forms.MessageBox+MessageBoxForm").ToList())
            {
                var botones = caja.Controls.OfType<Button>().ToList();
                bool soloOk = botones.Count == 1 && botones[0].Text == "OK";
                if (!soloOk && Preguntas.Count == 0)
                    continue;
                Mensajes.Add(caja.Text + ": " + Campo<string>(caja, "msgbox_text"));
                string boton = soloOk ? "OK" : Preguntas.Dequeue().ToString();
                botones.First(b => b.Text == boton).PerformClick();
            }
            foreach (var entrada in Application.OpenForms.OfType<frmInputBox>().Where(f => f.Visible).ToList())
            {
                if (Entradas.Count > 0)
                {
                    entrada.txtRespuesta.Text = Entradas.Dequeue();
                    entrada.btnAceptar.PerformClick();
                }
            }
        }
    }
}
