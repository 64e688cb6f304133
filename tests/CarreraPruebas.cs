/*
 * Checks the career part of the plan window end to end. Careers are stored straight into the
 * database, the window is opened, its buttons are clicked, and the captions of the message boxes
 * each click shows are compared. btnNuevaCarrera both starts and saves a new or modified career.
 * btnModifcarCarrera starts a modification and, while editing, cancels. After a save the career
 * combo is reloaded, so picking the career again reads the stored row back into the text boxes.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Planes_Estudio
{
    public class CarreraPruebas
    {
        [Fact]
        public void NuevaCarreraGuardadaSeListaYSeLee()
        {
            // A second career gives Elige another item to pick first when the wanted one is
            // already selected.
            Prueba.GuardaCarrera("NVA0", "Nueva cero");
            using (frmPlanEstudios ventana = Prueba.AbreVentana())
            {
                Assert.Empty(ventana.Pulsa("btnNuevaCarrera"));
                Assert.Equal("Cancelar Carrera", ventana.Texto("btnModifcarCarrera"));
                // In CamposCarrera order: key, name, short name, degree, the Sep911 key, then the
                // female and male titles.
                string[] valores = { "NVA1", "Nueva uno", "Nva", "Maestría", "911N", "Maestra", "Maestro" };
                ventana.Escribe(Prueba.CamposCarrera, valores);
                // Saving shows exactly one box, with this caption.
                Assert.Equal(new[] { "Guardando carrera" }, ventana.Pulsa("btnNuevaCarrera"));
                Assert.Equal("Nueva Carrera", ventana.Texto("btnNuevaCarrera"));
                Assert.True(ventana.Control<ComboBox>("cboCarreras").Enabled);
                Assert.Contains("Nueva uno", ventana.Lista("cboCarreras"));
                Prueba.SinMensajes(() => ventana.Control<ComboBox>("cboCarreras").Elige("Nueva uno"));
                Assert.Equal(valores, Prueba.CamposCarrera.Select(ventana.Texto));
            }
        }

        [Fact]
        public void CarreraModificadaGuardaSusNuevosValores()
        {
            Prueba.GuardaCarrera("MOD0", "Modificar cero");
            Prueba.GuardaCarrera("MOD1", "Modificar uno");
            using (frmPlanEstudios ventana = Prueba.AbreVentana())
            {
                Prueba.SinMensajes(() => ventana.Control<ComboBox>("cboCarreras").Elige("Modificar uno"));
                // Modifying shows no box and keeps the key read-only, so only the other fields can
                // change.
                Assert.Empty(ventana.Pulsa("btnModifcarCarrera"));
                Assert.True(ventana.Control<TextBox>("txtClaveCarrera").ReadOnly);
                Assert.Equal("Modificar uno", ventana.Texto("txtNombreCarrera"));
                ventana.Escribe(new[] { "txtNombreCarrera", "txtGradoEstudios" }, new[] { "Modificada uno", "Doctorado" });
                Assert.Equal(new[] { "Modificación de datos de carreras" }, ventana.Pulsa("btnNuevaCarrera"));
                // The old name is gone, which shows the row was updated in place and the list
                // reloaded.
                Assert.DoesNotContain("Modificar uno", ventana.Lista("cboCarreras"));
                Prueba.SinMensajes(() => ventana.Control<ComboBox>("cboCarreras").Elige("Modificada uno"));
                Assert.Equal(new[] { "MOD1", "Modificada uno", "Doctorado" }, new[] { "txtClaveCarrera", "txtNombreCarrera", "txtGradoEstudios" }.Select(ventana.Texto));
            }
        }

        [Fact]
        public void CarreraConClaveRepetidaMuestraElErrorYNoSeGuarda()
        {
            Prueba.GuardaCarrera("REP", "Repetida");
            using (frmPlanEstudios ventana = Prueba.AbreVentana())
            {
                ventana.Pulsa("btnNuevaCarrera");
                ventana.Escribe(new[] { "txtClaveCarrera", "txtNombreCarrera" }, new[] { "REP", "Repetida otra vez" });
                // Saving a duplicate key shows the same caption as a good save, so only the list
                // tells the outcome: the first row stays and no second one appears.
                Assert.Equal(new[] { "Guardando carrera" }, ventana.Pulsa("btnNuevaCarrera"));
                string[] carreras = ventana.Lista("cboCarreras");
                Assert.Contains("Repetida", carreras);
                Assert.DoesNotContain("Repetida otra vez", carreras);
            }
        }

        [Fact]
        public void CancelarCarreraVuelveALaCarreraElegida()
        {
            Prueba.GuardaCarrera("CAN", "Cancelada");
            using (frmPlanEstudios ventana = Prueba.AbreVentana())
            {
                Prueba.SinMensajes(() => ventana.Control<ComboBox>("cboCarreras").Elige("Cancelada"));
                ventana.Pulsa("btnNuevaCarrera");
                ventana.Escribe(new[] { "txtClaveCarrera", "txtNombreCarrera" }, new[] { "CAN2", "No guardada" });
                // While a new career is being typed, btnModifcarCarrera cancels. No box is shown,
                // both buttons get their captions back, and the fields reload the career chosen
                // before.
                Assert.Empty(ventana.Pulsa("btnModifcarCarrera"));
                Assert.Equal(new[] { "Nueva Carrera", "Modificar" }, new[] { "btnNuevaCarrera", "btnModifcarCarrera" }.Select(ventana.Texto));
                Assert.True(ventana.Control<ComboBox>("cboCarreras").Enabled);
                Assert.True(ventana.Control<TextBox>("txtClaveCarrera").ReadOnly);
                Assert.DoesNotContain("No guardada", ventana.Lista("cboCarreras"));
                Assert.Equal(new[] { "CAN", "Cancelada" }, new[] { "txtClaveCarrera", "txtNombreCarrera" }.Select(ventana.Texto));
                Assert.True(ventana.Control<Button>("btnNuevoPlan").Visible);
            }
        }
    }
}
