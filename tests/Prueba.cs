using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Planes_Estudio
{
    /// <summary>What the tests share: the window's controls, real message boxes, and data stored in MariaDB.</summary>
    static class Prueba
    {
        public static readonly string[] CamposCarrera = { "txtClaveCarrera", "txtNombreCarrera", "txtNombreCarreraCorto", "txtGradoEstudios",
            "txtClaveSep911", "txtTituloFemenino", "txtTituloMasculino" };

        public static readonly string[] CamposPlan = { "txtClavePlan", "txtDescribePlan", "txtInicioVigencia", "txtFinVigencia",
            "txtAprobacionPlan", "txtTotalPeriodos", "txtTipoPeriodo", "txtOrdenNiveles", "txtNivelesLargos",
            "txtNivelesRomanos", "txtTotalCreditos", "txtCreditosObligatorios", "txtCreditosOptativos",
            "txtCreditosOptativosCursar", "txtRegusMateria", "txtRegusPlan", "txtSindoales", "txtDescAreaEspecializacion" };

        /// <summary>
        /// Runs the action while a timer of this thread closes each message box it opens, and
        /// returns their captions in order.
        /// </summary>
        public static List<string> Mensajes(Action accion)
        {
            var titulos = new List<string>();
            using (var reloj = new Timer { Interval = 50 })
            {
                reloj.Tick += delegate
                {
                    foreach (Form caja in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        titulos.Add(caja.Text);
                        caja.Close();
                    }
                };
                reloj.Start();
                accion();
            }
            return titulos;
        }

        /// <summary>Runs the action and fails if it shows any message box.</summary>
        public static void SinMensajes(Action accion)
        {
            Assert.Empty(Mensajes(accion));
        }

        /// <summary>Runs the call, fails if it shows a message box, and returns its result.</summary>
        public static T Sin<T>(Func<T> llamada)
        {
            T resultado = default(T);
            SinMensajes(() => resultado = llamada());
            return resultado;
        }

        /// <summary>Runs the call, fails unless it shows just the box of that caption, and returns its result.</summary>
        public static T Con<T>(string titulo, Func<T> llamada)
        {
            T resultado = default(T);
            Assert.Equal(new[] { titulo }, Mensajes(() => resultado = llamada()));
            return resultado;
        }

        /// <summary>The window as Program creates it, shown, so that its Load handler has run.</summary>
        public static frmPlanEstudios AbreVentana()
        {
            var ventana = new frmPlanEstudios(Program.DatosConexion);
            SinMensajes(ventana.Show);
            return ventana;
        }

        public static T Control<T>(this frmPlanEstudios ventana, string nombre)
        {
            return (T)typeof(frmPlanEstudios).GetField(nombre, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ventana);
        }

        public static string Texto(this frmPlanEstudios ventana, string nombre)
        {
            return ventana.Control<Control>(nombre).Text;
        }

        /// <summary>Clicks the button and returns the captions of the message boxes it showed.</summary>
        public static List<string> Pulsa(this frmPlanEstudios ventana, string boton)
        {
            return Mensajes(ventana.Control<Button>(boton).PerformClick);
        }

        /// <summary>Types each text into the text box of the same place in the names; a null text is left out.</summary>
        public static void Escribe(this frmPlanEstudios ventana, string[] nombres, string[] textos)
        {
            for (int i = 0; i < nombres.Length; i++)
            {
                if (textos[i] == null)
                    continue;
                TextBox caja = ventana.Control<TextBox>(nombres[i]);
                Assert.False(caja.ReadOnly, nombres[i] + " es de solo lectura");
                caja.Text = textos[i];
            }
        }

        /// <summary>The texts that the combo lists.</summary>
        public static string[] Lista(this frmPlanEstudios ventana, string combo)
        {
            ComboBox lista = ventana.Control<ComboBox>(combo);
            return lista.Items.Cast<object>().Select(lista.GetItemText).ToArray();
        }

        /// <summary>
        /// Picks the item shown as the text, as a user does from the list. One already shown is
        /// picked after another, since setting the same index again raises no event.
        /// </summary>
        public static void Elige(this ComboBox combo, string texto)
        {
            int indice = combo.FindStringExact(texto);
            Assert.True(indice >= 0, texto + " no está en la lista");
            if (combo.SelectedIndex == indice)
                combo.SelectedIndex = indice == 0 ? 1 : 0;
            combo.SelectedIndex = indice;
        }

        /// <summary>Runs a statement whose values are given as @p0, @p1 and so on.</summary>
        public static void Ejecuta(string sentencia, params object[] valores)
        {
            using (var conexion = new SqlConnection(Program.DatosConexion))
            using (var comando = new SqlCommand(sentencia, conexion))
            {
                for (int i = 0; i < valores.Length; i++)
                    comando.Parameters.AddWithValue("@p" + i, valores[i]);
                conexion.Open();
                comando.ExecuteNonQuery();
            }
        }

        public static void GuardaCarrera(string clave, string nombre)
        {
            Ejecuta("insert into Carreras (clave_carrera, Nombrecarrera) values (@p0, @p1)", clave, nombre);
        }

        /// <summary>Stores a plan with every column given, in the table's order after the career.</summary>
        public static void GuardaPlan(string carrera, params object[] columnas)
        {
            Ejecuta("insert into PlanesEstudio values (@p0" + string.Concat(columnas.Select((c, i) => ", @p" + (i + 1))) + ")",
                new object[] { carrera }.Concat(columnas).ToArray());
        }
    }
}
