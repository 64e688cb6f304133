/*
 * Checks the plan part of the window. Each test stores a career with plan 1 and opens the window
 * with that career chosen. It then starts, saves, modifies or rejects a plan through the buttons
 * and reads the text boxes back. btnNuevoPlan both starts a new plan and saves one being typed or
 * modified, while btnModificarPlan starts a modification and then reads Cancelar Plan. Saving a
 * new plan shows one box whose caption is the same whether or not the row was stored.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Planes_Estudio
{
    public class PlanPruebas
    {
        /// <summary>
        /// Plan columns after the key, in CamposPlan order; the null end of validity reads back as
        /// an empty text box.
        /// </summary>
        static readonly object[] Plan = { "Plan", "2000-08-01", null, "2000-05-15", 10, "Semestre", "Ascendente", "Semestres", 0, 450, 400, 50, 25, 2, 8, 3, "Ninguna" };

        /// <summary>A window with the career chosen, whose plan 1 is stored.</summary>
        static frmPlanEstudios ConCarrera(string clave)
        {
            Prueba.GuardaCarrera(clave, "Carrera " + clave);
            // A second career, so Elige has another item to pick first.
            Prueba.GuardaCarrera(clave + "0", "Carrera " + clave + "0");
            // Plan key 1 goes before the shared columns.
            Prueba.GuardaPlan(clave, new object[] { 1 }.Concat(Plan).ToArray());
            frmPlanEstudios ventana = Prueba.AbreVentana();
            Prueba.SinMensajes(() => ventana.Control<ComboBox>("cboCarreras").Elige("Carrera " + clave));
            return ventana;
        }

        [Fact]
        public void NuevoPlanGuardadoSeListaYSeLee()
        {
            using (frmPlanEstudios ventana = ConCarrera("NPL"))
            {
                // Starting a new plan shows no box, empties every plan field and locks the career
                // combo.
                Assert.Empty(ventana.Pulsa("btnNuevoPlan"));
                Assert.All(Prueba.CamposPlan.Select(ventana.Texto), Assert.Empty);
                Assert.False(ventana.Control<ComboBox>("cboCarreras").Enabled);
                // Plan 4 with an empty end of validity.
                string[] valores = { "4", "Plan cuatro", "2024-08-01", "", "2024-05-15", "8", "Trimestre", "Descendente", "Trimestres", "1", "380", "300", "80", "40", "4", "12", "5", "Datos" };
                ventana.Escribe(Prueba.CamposPlan, valores);
                Assert.Equal(new[] { "Guardando plan de estudios" }, ventana.Pulsa("btnNuevoPlan"));
                Assert.Equal(new[] { "Nuevo Plan de Estudios", "Modificar" }, new[] { "btnNuevoPlan", "btnModificarPlan" }.Select(ventana.Texto));
                // The new plan joins plan 1 in the list.
                Assert.Equal(new[] { "1", "4" }, ventana.Lista("cboPlanEstudios"));
                Prueba.SinMensajes(() => ventana.Control<ComboBox>("cboPlanEstudios").Elige("4"));
                Assert.Equal(valores, Prueba.CamposPlan.Select(ventana.Texto));
            }
        }

        [Fact]
        public void PlanModificadoGuardaSusNuevosValores()
        {
            // Stored before the window opens, so plan 2 is already in the list when the career is
            // chosen.
            Prueba.GuardaPlan("MPL", new object[] { 2 }.Concat(Plan).ToArray());
            using (frmPlanEstudios ventana = ConCarrera("MPL"))
            {
                Prueba.SinMensajes(() => ventana.Control<ComboBox>("cboPlanEstudios").Elige("2"));
                Assert.Empty(ventana.Pulsa("btnModificarPlan"));
                Assert.True(ventana.Control<TextBox>("txtClavePlan").ReadOnly);
                Assert.Equal("Cancelar Plan", ventana.Texto("btnModificarPlan"));
                // A null leaves that box as loaded; here the description, start date, credit
                // totals, txtSindoales and area change.
                ventana.Escribe(Prueba.CamposPlan, new[] { null, "Plan dos cambiado", "2001-01-01", null, null, null, null, null, null, null, "460", "410", null, null, null, null, "4", "Redes" });
                Assert.Equal(new[] { "Modificación de datos de planes de estudio" }, ventana.Pulsa("btnNuevoPlan"));
                Prueba.SinMensajes(() => ventana.Control<ComboBox>("cboPlanEstudios").Elige("2"));
                Assert.Equal(new[] { "2", "Plan dos cambiado", "2001-01-01", "", "460", "410", "4", "Redes" },
                    new[] { "txtClavePlan", "txtDescribePlan", "txtInicioVigencia", "txtFinVigencia", "txtTotalCreditos", "txtCreditosObligatorios", "txtSindoales", "txtDescAreaEspecializacion" }.Select(ventana.Texto));
                // After saving, the plan fields are read-only again.
                Assert.True(ventana.Control<TextBox>("txtDescribePlan").ReadOnly);
            }
        }

        [Fact]
        public void CampoNumericoConTextoSeAvisaYNoSeGuarda()
        {
            using (frmPlanEstudios ventana = ConCarrera("TPL"))
            {
                ventana.Pulsa("btnNuevoPlan");
                // ocho in txtTotalPeriodos is not a number.
                ventana.Escribe(Prueba.CamposPlan, new[] { "5", "Plan cinco", "2024-08-01", "2030-07-31", "2024-05-15", "ocho", "Semestre", "Ascendente", "Semestres", "0", "400", "300", "100", "50", "1", "6", "3", "Redes" });
                Assert.Equal(new[] { "Guardando plan de estudios" }, ventana.Pulsa("btnNuevoPlan"));
                // The window stays in new-plan mode with fields editable, and a separate
                // connection confirms plan 5 was not stored.
                Assert.Equal("Guardar Plan", ventana.Texto("btnNuevoPlan"));
                Assert.False(ventana.Control<TextBox>("txtTotalPeriodos").ReadOnly);
                var datos = new ConexionEscolar();
                datos.Conectar(Program.DatosConexion);
                Assert.False(datos.Busca_Datos_Plan_Estudios("TPL", 5));
                datos.Desconectar();
            }
        }
    }
}
