/*
 * Converts the image named by the first argument into an ESC/POS GS v 0 command and saves it to
 * the second path. It then opens a form whose label a background thread changes through Delegados,
 * using the third argument as the text. That thread reads the label back on the UI thread and
 * closes the form, which ends Application.Run.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Common.Utils;
using Common.ValueObjects;

namespace Ejemplo
{
    static class Program
    {
        // Uso: Ejemplo.exe IMAGEN SALIDA TEXTO
        [STAThread]
        static void Main(string[] args)
        {
            // Comando GS v 0 de la imagen, tal como iria a la impresora de tickets
            byte[] comando = EscPosImageHelper.GetImageCommand(new Bitmap(args[0]));
            File.WriteAllBytes(args[1], comando);
            Console.WriteLine("Comando ESC/POS: " + comando.Length + " bytes en " + args[1]);

            Form forma = new Form();
            Label etiqueta = new Label();
            forma.Controls.Add(etiqueta);
            Delegados delegados = new Delegados();
            // Actualizacion automatica en segundo plano: modifica la etiqueta desde otro hilo
            delegados.llamadaActualizacionAutomatica = () =>
            {
                // Runs on a thread-pool thread, so these calls reach the label from outside the UI
                // thread; the matching test expects the text set and the label hidden and
                // disabled.
                delegados.modificarControles(OpcionesModificarControles.ASIGNAR_TEXTO, etiqueta, args[2], false);
                delegados.modificarControles(OpcionesModificarControles.MOSTRAR_OCULTAR, etiqueta, null, false);
                delegados.modificarControles(OpcionesModificarControles.ACTIVAR_DESACTIVAR, etiqueta, null, false);
                // The property reads and Close go through Invoke so they run on the UI thread.
                forma.Invoke((MethodInvoker)(() =>
                {
                    Console.WriteLine("Label: Text=" + etiqueta.Text + " Visible=" + etiqueta.Visible + " Enabled=" + etiqueta.Enabled);
                    forma.Close();
                }));
            };
            // Started from Shown so the form's handle exists before the worker calls Invoke.
            forma.Shown += (s, e) => delegados.asyncronaActualizacionAutomatica = delegados.llamadaActualizacionAutomatica.BeginInvoke(null, null);
            Application.Run(forma);
        }
    }
}
