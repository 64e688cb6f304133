using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Planes_Estudio
{
    public class VentanaPruebas
    {
        [Fact]
        public void AlAbrirListaLasCarreras()
        {
            Prueba.GuardaCarrera("INI1", "Inicio Uno");
            Prueba.GuardaCarrera("INI2", "Inicio Dos");
            using (frmPlanEstudios ventana = Prueba.AbreVentana())
            {
                ComboBox carreras = ventana.Control<ComboBox>("cboCarreras");
                var nombres = carreras.Items.Cast<object>().Select(carreras.GetItemText).ToList();
                Assert.Contains("Inicio Uno", nombres);
                Assert.Contains("Inicio Dos", nombres);
            }
        }
    }
}
