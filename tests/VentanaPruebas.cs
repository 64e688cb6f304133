/*
 * Checks what the window shows on opening and when a career or plan is picked. Careers come from
 * the database into cboCarreras. Picking one fills the career fields and its plan list, and
 * picking a plan shows the plan group with every plan field.
 */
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
                string[] nombres = ventana.Lista("cboCarreras");
                Assert.Contains("Inicio Uno", nombres);
                Assert.Contains("Inicio Dos", nombres);
            }
        }

        [Fact]
        public void ElegirCarreraLlenaSusCamposYSusPlanes()
        {
            // Two careers with every displayed column, each value tagged with its letter so a
            // stale field would show.
            foreach (string letra in new[] { "A", "B" })
                Prueba.Ejecuta("insert into Carreras (clave_carrera, Nombrecarrera, NombreAbreviado, GradoCarrera, TitFemenino, TitMasculino, ClaveSep911) values (@p0, @p1, @p2, @p3, @p4, @p5, @p6)",
                    "ELI" + letra, "Elige " + letra, "El" + letra, "Grado " + letra, "Licenciada " + letra, "Licenciado " + letra, "911" + letra);
            // Plans 7 and 3 only for ELIB, stored out of order.
            foreach (int plan in new[] { 7, 3 })
                Prueba.GuardaPlan("ELIB", plan, "Plan", "2020-08-01", null, "2020-05-15", 9, "Semestre", "Ascendente", "Semestres", 0, 400, 350, 50, 20, 3, 10, 5, "Redes");
            using (frmPlanEstudios ventana = Prueba.AbreVentana())
            {
                ComboBox carreras = ventana.Control<ComboBox>("cboCarreras");
                // B first, then A, so the second pick must replace B's fields and plans.
                foreach (string letra in new[] { "B", "A" })
                {
                    Prueba.SinMensajes(() => carreras.Elige("Elige " + letra));
                    // Field order differs from the insert: the Sep911 key comes before the two
                    // titles.
                    Assert.Equal(new[] { "ELI" + letra, "Elige " + letra, "El" + letra, "Grado " + letra, "911" + letra, "Licenciada " + letra, "Licenciado " + letra },
                        Prueba.CamposCarrera.Select(ventana.Texto));
                    // B's plans come back as 3 then 7 though stored 7 then 3; ELIA has none, so
                    // the list is emptied.
                    Assert.Equal(letra == "B" ? new[] { "3", "7" } : new string[0], ventana.Lista("cboPlanEstudios"));
                }
            }
        }

        [Fact]
        public void ElegirPlanMuestraCadaCampoDelPlan()
        {
            Prueba.GuardaCarrera("PLN", "Planes");
            // A second career for Elige to pick first.
            Prueba.GuardaCarrera("PLN0", "Planes cero");
            Prueba.GuardaPlan("PLN", 1, "Plan uno", "2010-08-01", "2019-07-31", "2010-05-15", 8, "Cuatrimestre", "Descendente", "Cuatrimestres", 0, 300, 250, 50, 10, 2, 6, 3, "Software");
            Prueba.GuardaPlan("PLN", 2, "Plan dos", "2020-08-01", "2025-07-31", "2020-05-15", 9, "Semestre", "Ascendente", "Semestres", 1, 400, 350, 50, 20, 3, 10, 5, "Redes");
            using (frmPlanEstudios ventana = Prueba.AbreVentana())
            {
                Prueba.SinMensajes(() => ventana.Control<ComboBox>("cboCarreras").Elige("Planes"));
                Prueba.SinMensajes(() => ventana.Control<ComboBox>("cboPlanEstudios").Elige("2"));
                // The plan group appears once a plan is picked.
                Assert.True(ventana.Control<GroupBox>("gpPlanEstudios").Visible);
                // Plan 2's columns in table order, matching CamposPlan.
                Assert.Equal(new[] { "2", "Plan dos", "2020-08-01", "2025-07-31", "2020-05-15", "9", "Semestre", "Ascendente", "Semestres", "1", "400", "350", "50", "20", "3", "10", "5", "Redes" },
                    Prueba.CamposPlan.Select(ventana.Texto));
            }
        }
    }
}
