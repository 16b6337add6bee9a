/*
 * xUnit tests for the two shared helpers. One runs Delegados.modificarControles from a background
 * thread and checks the label afterwards on the UI thread. The other checks the exact GS v 0 bytes
 * produced for a small bitmap.
 */
using System.Drawing;
using System.Windows.Forms;
using Common.Utils;
using Common.ValueObjects;
using Xunit;

namespace Common.Tests
{
    public class PruebasCommon
    {
        [Fact]
        public void modificarControlesDesdeOtroHiloCambiaTextoVisibleYActivo()
        {
            Form forma = new Form();
            Label etiqueta = new Label();
            forma.Controls.Add(etiqueta);
            Delegados delegados = new Delegados();
            // Set inside the worker and read after Application.Run returns; visible and activo
            // start true so the asserts show the calls changed them.
            bool requeriaInvoke = false, visible = true, activo = true;
            string texto = null;
            delegados.llamadaActualizacionAutomatica = () =>
            {
                // Recorded to prove the calls came from a thread other than the UI thread.
                requeriaInvoke = etiqueta.InvokeRequired;
                delegados.modificarControles(OpcionesModificarControles.ASIGNAR_TEXTO, etiqueta, "Total: 10", false);
                delegados.modificarControles(OpcionesModificarControles.MOSTRAR_OCULTAR, etiqueta, null, false);
                delegados.modificarControles(OpcionesModificarControles.ACTIVAR_DESACTIVAR, etiqueta, null, false);
                forma.Invoke((MethodInvoker)(() => { texto = etiqueta.Text; visible = etiqueta.Visible; activo = etiqueta.Enabled; forma.Close(); }));
            };
            forma.Shown += (s, e) => delegados.asyncronaActualizacionAutomatica = delegados.llamadaActualizacionAutomatica.BeginInvoke(null, null);
            Application.Run(forma);
            Assert.True(requeriaInvoke);
            Assert.Equal("Total: 10", texto);
            Assert.False(visible);
            Assert.False(activo);
        }

        [Fact]
        public void GetImageCommandMarcaSoloLosPixelesOscuros()
        {
            Bitmap imagen = new Bitmap(10, 2);
            Graphics.FromImage(imagen).Clear(Color.White);
            imagen.SetPixel(0, 0, Color.Black);
            imagen.SetPixel(9, 0, Color.Black);
            // Fully transparent black, which the expected bytes leave unmarked.
            imagen.SetPixel(5, 0, Color.FromArgb(0, Color.Black));
            imagen.SetPixel(3, 1, Color.Black);
            imagen.SetPixel(8, 1, Color.Black);
            // GS v 0 with mode 0, width 2 bytes (10 pixels need two 8-pixel bytes) and height 2
            // rows, both low byte first; row 0 has pixels 0 and 9, giving 0x80 0x40, and row 1 has
            // pixels 3 and 8, giving 0x10 0x80, with the leftmost pixel in the high bit.
            byte[] esperado = { 0x1D, 0x76, 0x30, 0x00, 0x02, 0x00, 0x02, 0x00, 0x80, 0x40, 0x10, 0x80 };
            Assert.Equal(esperado, EscPosImageHelper.GetImageCommand(imagen));
        }
    }
}
