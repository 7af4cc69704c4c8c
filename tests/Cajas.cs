/*
 * Runs an action while a 20 ms Windows Forms timer closes each open form, so code that shows modal
 * message boxes can be tested without a user. On each tick, every open form is recorded as "title:
 * text", with the text read from a private field by reflection, and the form's DialogResult is set
 * to the chosen answer. Mostradas and Rechaza both go through Ejecutar. They differ only in
 * whether the action must finish or must throw S_ComprasExcepcion. Parallel runs are disabled
 * because Application.OpenForms is shared by the whole process.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Obj_Compras;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Obj_Compras.Tests
{
    /// <summary>
    /// Cierra los mensajes que muestra la librería y guarda "Título: mensaje" de cada uno
    /// </summary>
    public static class Cajas
    {
        public static List<string> Mostradas(Action accion, DialogResult respuesta = DialogResult.OK)
        {
            var mostradas = new List<string>();
            Assert.Null(Ejecutar(accion, mostradas, respuesta));
            return mostradas;
        }

        /// <summary>
        /// La acción debe lanzar S_ComprasExcepcion; devuelve los mensajes que el usuario vio
        /// </summary>
        public static List<string> Rechaza(Action accion)
        {
            var mostradas = new List<string>();
            // IsType requires the exact type, so a subclass of S_ComprasExcepcion would fail here.
            Assert.IsType<S_ComprasExcepcion>(Ejecutar(accion, mostradas, DialogResult.OK));
            return mostradas;
        }

        static Exception Ejecutar(Action accion, List<string> mostradas, DialogResult respuesta)
        {
            var campo = typeof(Form).Assembly.GetType("System.Windows.Forms.MessageBox+MessageBoxForm")
                .GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            // This Timer is the Windows Forms one, so it ticks on the UI thread while the modal
            // box runs its message loop.
            using (var reloj = new Timer { Interval = 20 })
            {
                reloj.Tick += (s, e) =>
                {
                    // ToList copies the collection because setting DialogResult closes forms while
                    // the loop runs.
                    foreach (Form caja in Application.OpenForms.Cast<Form>().ToList())
                    {
                        mostradas.Add(caja.Text + ": " + campo.GetValue(caja));
                        caja.DialogResult = respuesta;
                    }
                };
                reloj.Start();
                // The exception is returned instead of rethrown, so the using block still disposes
                // the timer.
                try { accion(); }
                catch (Exception e) { return e; }
            }
            return null;
        }
    }
}
