using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Pruebas
{
    /// <summary>
    /// Cada prueba corre en es-ES, como el anfitrión, sobre una copia nueva de datos.xml
    /// </summary>
    public abstract class Prueba : IDisposable
    {
        /// <summary>
        /// First exception thrown while answering a dialog. It is kept until Dispose so the test
        /// fails once the modal loop has returned, not inside it.
        /// </summary>
        private static Exception Fallo;
        /// <summary>
        /// The dialog being answered right now. Later ticks skip it instead of taking a second
        /// answer from the queue for the same dialog.
        /// </summary>
        private static Form Atendido;
        private static readonly Queue<Action<Form>> Respuestas = new Queue<Action<Form>>();
        /// <summary>
        /// A WinForms timer ticks on the UI thread, so it keeps running inside the modal loop of
        /// whatever dialog is open.
        /// </summary>
        private static readonly System.Windows.Forms.Timer Reloj = new System.Windows.Forms.Timer { Interval = 150 };

        static Prueba()
        {
            // Cada respuesta corre fuera del tic del reloj, para que el reloj siga atendiendo los avisos que abra
            Reloj.Tick += (s, e) =>
            {
                // The last visible modal form is the innermost dialog, such as a warning opened
                // over a data dialog.
                var dialogo = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible);
                if (dialogo == null || dialogo == Atendido) return;

                // With no answer queued, an unexpected dialog throws. The catch below records it
                // and closes the dialog, so the test cannot hang.
                var respuesta = Respuestas.Count == 0 ? (f => throw new InvalidOperationException("Diálogo inesperado: " + f.Text)) : Respuestas.Dequeue();
                // Saved so a nested dialog opened by an answer hands control back to the outer one
                // when it finishes.
                var anterior = Atendido;
                Atendido = dialogo;
                dialogo.BeginInvoke(new Action(() =>
                {
                    try
                    {
                        respuesta(dialogo);
                    }
                    catch (Exception ex)
                    {
                        Fallo = Fallo ?? ex;
                        // Leftover answers are dropped so they are not applied to later, unrelated
                        // dialogs.
                        Respuestas.Clear();
                        dialogo.Close();
                    }
                    // Reached only after the answer returns, so any modal it opened has already
                    // closed.
                    Atendido = anterior;
                }));
            };
        }

        protected Prueba()
        {
            // es-ES makes input such as "12,5" parse as 12.5 and numbers display with a decimal
            // comma.
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES");
            // Static state is shared by every test, which is why the assembly turns off parallel
            // runs.
            Respuestas.Clear();
            Fallo = null;
            // Overwrites the previous test's changes so each test starts from datos.xml.
            File.Copy(Ruta("datos.xml"), Ruta("bd-prueba.xml"), true);
        }

        /// <summary>
        /// Lo que falló al responder a un diálogo hace fallar la prueba
        /// </summary>
        public void Dispose()
        {
            if (Fallo != null) throw new Exception("Fallo al responder a un diálogo", Fallo);
        }

        protected static string Ruta(string fichero) => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fichero);

        /// <summary>
        /// Pone en cola lo que se hará con cada diálogo modal que se abra, por orden
        /// </summary>
        protected static void Responder(params Action<Form>[] respuestas)
        {
            foreach (var respuesta in respuestas) Respuestas.Enqueue(respuesta);
            // Nothing here stops the timer, so an unanswered dialog in a later test also fails.
            Reloj.Start();
        }

        /// <summary>
        /// Pulsa el botón del diálogo con ese texto ("Aceptar", "Cancelar", o "OK", "Yes", "No" en los avisos)
        /// </summary>
        protected static void PulsarBoton(Form dialogo, string texto) => Buscar<Button>(dialogo).First(x => x.Text == texto).PerformClick();

        /// <summary>
        /// Depth-first: a control's descendants come before the control itself.
        /// </summary>
        protected static IEnumerable<T> Buscar<T>(Control raiz) where T : Control =>
            raiz.Controls.Cast<Control>().SelectMany(x => Buscar<T>(x).Concat(x is T t ? new[] { t } : new T[0]));

        protected static void Pulsar(Control raiz, string boton) =>
            Buscar<ToolStrip>(raiz).SelectMany(x => x.Items.Cast<ToolStripItem>()).First(x => x.Name == "Boton" + boton).PerformClick();

        protected static T Mostrar<T>(T ventana) where T : Form
        {
            ventana.Show();
            // Lets the form's load and show handlers run before the test reads its controls.
            Application.DoEvents();
            return ventana;
        }
    }
}
