/*
 * Runs the window on an STA thread with the Escolar connection string from configuration.
 */
using System;
using System.Configuration;
using System.Windows.Forms;

namespace Planes_Estudio
{
    static class Program
    {
        /// <summary>
        /// The connection string named Escolar in App.config.
        /// </summary>
        internal static string DatosConexion
        {
            // A missing Escolar entry yields null here, so this throws.
            get { return ConfigurationManager.ConnectionStrings["Escolar"].ConnectionString; }
        }

        [STAThread]
        static void Main()
        {
            Application.Run(new frmPlanEstudios(DatosConexion));
        }
    }
}
