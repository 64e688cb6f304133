/*
 * Exercises ConexionEscolar directly, as the screens call it. Each test connects, calls lookup,
 * insert, load and update methods, and checks both the returned value and the captions of any
 * message boxes shown. BuscarMateria, BuscarMateriaPlan and the requisite and equivalence pair
 * lookups return true while the key is free, and false with a box once it is taken. Loaded values
 * land in properties or in BindingSource lists, which are read back column by column.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Planes_Estudio
{
    /// <summary>The data class's calls that the program's other screens make, called as they call them.</summary>
    public class ConexionPruebas
    {
        /// <summary>
        /// The text both insert methods return on success; a refused insert returns other text
        /// instead of throwing.
        /// </summary>
        const string Insertada = "Se ha insertado correctamente la materia";

        static ConexionEscolar Conectada()
        {
            var datos = new ConexionEscolar();
            Prueba.SinMensajes(() => datos.Conectar(Program.DatosConexion));
            return datos;
        }

        /// <summary>
        /// Each row's value in the column as text, in the list's current order.
        /// </summary>
        static string[] Columna(BindingSource lista, string columna)
        {
            return lista.Cast<DataRowView>().Select(fila => fila[columna].ToString()).ToArray();
        }

        static void GuardaMateria(ConexionEscolar datos, int clave, string nombre, int nivel = 1)
        {
            // Only key, name and level vary; the internal key is H plus the number, e.g. H101, and
            // the constancias name adds a suffix to the name.
            Assert.Equal(Insertada, datos.InsertarMateria(clave, nombre, 8, 2, 120, 5, 2, 3, nivel, 0, 1, 1, 1, "OB", "H" + clave, nombre + " (constancia)", 1));
        }

        static void EnPlan(ConexionEscolar datos, int clave, string carrera, int plan, int nivel = 1, int seleccionLibre = 0)
        {
            // Places the subject in the career's plan with fixed values; seleccionLibre is the
            // only flag that varies, used by Seleccionar below.
            Assert.Equal(Insertada, datos.InsertarMatPlan(clave, carrera, plan, 1, nivel, "H" + clave, "OB", 7, 8, 0, 0, seleccionLibre, 1));
        }

        [Fact]
        public void RegistrarMateriaSoloConClaveLibre()
        {
            ConexionEscolar datos = Conectada();
            // True with no box means key 101 is still free.
            Assert.True(Prueba.Sin(() => datos.BuscarMateria(101)));
            GuardaMateria(datos, 101, "Álgebra");
            // Once stored, the same lookup returns false and shows this caption.
            Assert.False(Prueba.Con("Buscando materias en la base de datos", () => datos.BuscarMateria(101)));
            // A second insert of the same key is refused through the returned text.
            Assert.StartsWith("No se ha insertado el registro", datos.InsertarMateria(101, "Otra", 1, 1, 1, 1, 1, 1, 1, 0, 1, 1, 1, "OB", "H", "Otra", 1));
            datos.Desconectar();
        }

        [Fact]
        public void CargarMateriaConLosNombresDeSusClaves()
        {
            Prueba.Ejecuta("insert into Areas values (@p0, @p1)", 11, "Ciencias básicas");
            Prueba.Ejecuta("insert into Departamentos values (@p0, @p1)", 12, "Matemáticas");
            Prueba.Ejecuta("insert into Clasificaciones values (@p0, @p1)", "CB", "Básica");
            Prueba.Ejecuta("insert into TiposMateria values (@p0, @p1)", 13, "Teórica");
            Prueba.Ejecuta("insert into TiposAula values (@p0, @p1)", 14, "Laboratorio");
            ConexionEscolar datos = Conectada();
            // Arguments run key, name, credits, number of exams, exam time, weekly hours, practice
            // hours, theory hours, level, common flag, type, area, department, classification,
            // internal key, constancias name and classroom type; there is no entidad argument.
            Assert.Equal(Insertada, datos.InsertarMateria(102, "Cálculo", 9, 3, 90, 6, 2, 4, 2, 1, 13, 11, 12, "CB", "H102", "Cálculo diferencial", 14));
            Assert.True(Prueba.Sin(() => datos.CargarMateria(102)));
            // TipoMateria comes back as the string "13" and MateriaComun as a byte; with no
            // entidad stored, ClaveEntidad is empty.
            Assert.Equal(new object[] { 102, "Cálculo", 9, 90, 6, 4, 2, 2, (byte)1, "13", 11, 12, "CB", "", "H102", "Cálculo diferencial", 14, 3 },
                new object[] { datos.Clave_Materia, datos.NombreMateria, datos.Creditos, datos.TiempoExamen, datos.HorasSemana, datos.HorasTeoria, datos.HorasPractica,
                    datos.NivelMateria, datos.MateriaComun, datos.TipoMateria, datos.ClaveArea, datos.ClaveDepartamento, datos.ClasificacionMateria, datos.ClaveEntidad,
                    datos.ClaveInterna, datos.NombreMateriaConstancias, datos.TipoAula, datos.NumeroExamenes });
            // The five descriptions are looked up from the catalog rows added above, one per key.
            Assert.Equal(new[] { "Ciencias básicas", "Matemáticas", "Básica", "Teórica", "Laboratorio" },
                new[] { datos.DescArea, datos.DescDepto, datos.DesClasificacion, datos.DescTipoMateria, datos.DescTipoAula });
            // With the area key cleared, the load shows a box and returns false, so loading
            // depends on that key.
            Prueba.Ejecuta("update Materias set clave_area = null where Clave_materia = @p0", 102);
            Assert.False(Prueba.Con("Buscando datos de materia", () => datos.CargarMateria(102)));
            Assert.True(Prueba.Sin(() => datos.BuscarMateria(199)));
            // A free key, confirmed by BuscarMateria, fails to load the same way.
            Assert.False(Prueba.Con("Buscando datos de materia", () => datos.CargarMateria(199)));
            datos.Desconectar();
        }

        [Fact]
        public void ModificarMateriaGuardaCadaCampo()
        {
            ConexionEscolar datos = Conectada();
            GuardaMateria(datos, 103, "Física");
            // ModificarMateria takes the same order as InsertarMateria plus the entidad key before
            // the internal key, and answers with this box; the lambda returns 0 only to fit Con.
            Prueba.Con("Modificación de datos de materias", () => { datos.ModificarMateria(103, "Física II", 10, 4, 100, 7, 3, 4, 5, 1, 2, 3, 4, "OP", "E1", "H9", "Física moderna", 2); return 0; });
            Prueba.Sin(() => datos.CargarMateria(103));
            Assert.Equal(new object[] { "Física II", 10, 4, 100, 7, 3, 4, 5, (byte)1, "2", 3, 4, "OP", "E1", "H9", "Física moderna", 2 },
                new object[] { datos.NombreMateria, datos.Creditos, datos.NumeroExamenes, datos.TiempoExamen, datos.HorasSemana, datos.HorasPractica, datos.HorasTeoria,
                    datos.NivelMateria, datos.MateriaComun, datos.TipoMateria, datos.ClaveArea, datos.ClaveDepartamento, datos.ClasificacionMateria, datos.ClaveEntidad,
                    datos.ClaveInterna, datos.NombreMateriaConstancias, datos.TipoAula });
            datos.Desconectar();
        }

        [Fact]
        public void MateriaEnPlanesSeAgregaSeCargaYSeModificaOMueve()
        {
            ConexionEscolar datos = Conectada();
            GuardaMateria(datos, 104, "Química");
            // BuscarMatPlanEstudio has the opposite sense: false while the subject is in no plan,
            // true once it is in one.
            Assert.False(Prueba.Sin(() => datos.BuscarMatPlanEstudio(104)));
            Assert.True(Prueba.Sin(() => datos.BuscarMateriaPlan(104, "QUI", 1)));
            EnPlan(datos, 104, "QUI", 1);
            Assert.False(Prueba.Con("Buscando materia en planes de estudio", () => datos.BuscarMateriaPlan(104, "QUI", 1)));
            Assert.True(Prueba.Sin(() => datos.BuscarMatPlanEstudio(104)));
            Prueba.Con("Modificación de datos de materias", () => { datos.ModificaMateriaPlan(104, "QUI", 1, 2, 3, "H5", "OP", 9, 6, 1, 1, 0, 0, "QUI", 1); return 0; });
            Prueba.Sin(() => { datos.CargaMateriaPlan(104); return 0; });
            // Single() checks that the subject still has exactly one plan row.
            Assert.Equal(new[] { "QUI", "1", "3", "9", "6", "OP" }, new[] { "Clave_carrera", "Clave_plan_estudios", "nivel", "linea_conocimiento", "creditos", "clave_tipo" }.Select(c => Columna(datos.BSMplan, c).Single()));
            // Changing the leading career and plan to QUI2 and 4 moves the row rather than copying
            // it.
            Prueba.Con("Modificación de datos de materias", () => { datos.ModificaMateriaPlan(104, "QUI2", 4, 2, 3, "H5", "OP", 9, 6, 1, 1, 0, 0, "QUI", 1); return 0; });
            Prueba.Sin(() => { datos.CargaMateriaPlan(104); return 0; });
            Assert.Equal(new[] { "QUI2", "4" }, new[] { "Clave_carrera", "Clave_plan_estudios" }.Select(c => Columna(datos.BSMplan, c).Single()));
            datos.Desconectar();
        }

        [Fact]
        public void RequisitosDeNivelMenorSeOfrecenYSeRegistranUnaVez()
        {
            ConexionEscolar datos = Conectada();
            // Subjects 111 to 115 get levels 1, 2, 3, 3 and 4 in plan REQ 1.
            int[] niveles = { 1, 2, 3, 3, 4 };
            for (int i = 0; i < niveles.Length; i++)
            {
                GuardaMateria(datos, 111 + i, "Materia " + (111 + i), niveles[i]);
                EnPlan(datos, 111 + i, "REQ", 1, niveles[i]);
            }
            // For 113 at level 3, only lower levels are offered: 111 and 112, not 114 at the same
            // level nor 115 above.
            Assert.True(Prueba.Sin(() => datos.BuscarMateriaRequisito(113, "REQ", 1, 3)));
            Assert.Equal(new[] { "111", "112" }, Columna(datos.BSBrequisitos, "Clave_materia").OrderBy(c => c));
            Assert.True(Prueba.Sin(() => datos.BuscarMateria_Requisito_Registrado(113, "REQ", 1, 111)));
            // Here the plan comes last, after the requisite key, unlike in the lookups.
            Prueba.SinMensajes(() => datos.InsertaMatRequisito(113, "REQ", 111, 1));
            Assert.False(Prueba.Con("Buscando materias para requisito", () => datos.BuscarMateria_Requisito_Registrado(113, "REQ", 1, 111)));
            Assert.True(Prueba.Sin(() => datos.BuscarRequisitosMateria(113, "REQ", 1)));
            Assert.Equal(new[] { "111" }, Columna(datos.BSRequisitos, "clave_materia_requisito"));
            Assert.True(Prueba.Sin(() => datos.BuscarMateriaRequisito(113, "REQ", 1, 3)));
            // A requisite already registered is no longer offered, leaving only 112.
            Assert.Equal(new[] { "112" }, Columna(datos.BSBrequisitos, "Clave_materia"));
            // Level 1 has nothing below it, so the call gives false, a box, and an emptied list.
            Assert.False(Prueba.Con("Buscando materias para requisito", () => datos.BuscarMateriaRequisito(111, "REQ", 1, 1)));
            Assert.Empty(datos.BSBrequisitos);
            datos.Desconectar();
        }

        [Fact]
        public void EquivalenciasSeRegistranUnaVezYSeListan()
        {
            ConexionEscolar datos = Conectada();
            GuardaMateria(datos, 121, "Programación");
            GuardaMateria(datos, 122, "Algoritmos");
            Assert.False(Prueba.Sin(() => datos.BuscaMateriasEquivalentes(121, "EQU", 1)));
            Assert.True(Prueba.Sin(() => datos.BuscarEquivalenciaMateria(121, 122, "EQU", 1)));
            // Neither subject was placed in plan EQU 1, yet the equivalence is stored.
            Prueba.SinMensajes(() => datos.InsertaMatEquivalente(121, "EQU", 122, 1));
            Assert.False(Prueba.Con("Agregando materia equivalente", () => datos.BuscarEquivalenciaMateria(121, 122, "EQU", 1)));
            Assert.True(Prueba.Sin(() => datos.BuscaMateriasEquivalentes(121, "EQU", 1)));
            // The listing gives the equivalent subject's name, not the queried one.
            Assert.Equal(new[] { "Algoritmos" }, Columna(datos.BSBequivalencias, "nombre"));
            datos.Desconectar();
        }

        [Fact]
        public void ListadosDeCarrerasPlanesYSeleccion()
        {
            Prueba.GuardaCarrera("LIS", "Listados");
            // Columns follow the PlanesEstudio table order after the career, with a null end of
            // validity.
            foreach (int plan in new[] { 1, 2 })
                Prueba.GuardaPlan("LIS", plan, "Listado " + plan, "2020-08-01", null, "2020-05-15", 9, "Semestre", "Ascendente", "Semestres", 0, 400, 350, 50, 20, 3, 10, 5, "Redes");
            ConexionEscolar datos = Conectada();
            GuardaMateria(datos, 131, "Libre");
            GuardaMateria(datos, 132, "Obligatoria");
            EnPlan(datos, 131, "LIS", 1, seleccionLibre: 1);
            EnPlan(datos, 132, "LIS", 1);
            // Busca_Datos_Plan_Estudios answers true for stored plan 2 and false for plan 9, which
            // was never stored.
            Assert.True(Prueba.Sin(() => datos.Busca_Datos_Plan_Estudios("LIS", 2)));
            Assert.False(Prueba.Sin(() => datos.Busca_Datos_Plan_Estudios("LIS", 9)));
            // CargaCatalogo and its siblings run the stored procedure named by the first argument
            // and fill BSCatalogo with its rows.
            datos.CargaCatalogo("Listado_Carreras");
            Assert.Contains("Listados", Columna(datos.BSCatalogo, "Nombrecarrera"));
            datos.CargaPlanestudio("Listado_planes_carrera", "LIS");
            Assert.Equal(new[] { "1", "2" }, Columna(datos.BSCatalogo, "clave_plan_estudios"));
            datos.CargaPlanestudioSS("Listado_datos_plan_estudios", "LIS", 2);
            Assert.Equal(new[] { "Listado 2" }, Columna(datos.BSCatalogo, "descripcion"));
            // Seleccionar fills BSSeleccion with subjects whose plan row has the free-selection
            // flag: 131 appears, 132 does not.
            datos.Seleccionar();
            string[] libres = Columna(datos.BSSeleccion, "nombre");
            Assert.Contains("Libre", libres);
            Assert.DoesNotContain("Obligatoria", libres);
            // An unknown procedure name is not turned into a box; the SqlException reaches the
            // caller.
            var error = Assert.Throws<SqlException>(() => datos.CargaCatalogo("Listado_Inexistente"));
            Assert.Equal("PROCEDURE Escolar.Listado_Inexistente does not exist", error.Errors[0].Message);
            datos.Desconectar();
        }

        [Fact]
        public void ConexionQueNoAbreYConsultaQueFallaSeAvisan()
        {
            // Same server and credentials, but a catalog that does not exist, with pooling off so
            // the attempt opens its own connection.
            var cadena = new SqlConnectionStringBuilder(Program.DatosConexion) { InitialCatalog = "BaseInexistente", Pooling = false };
            // A connection that cannot open is reported by this box, not by an exception.
            Assert.Equal(new[] { "Acceso a la Base de Datos" }, Prueba.Mensajes(() => new ConexionEscolar().Conectar(cadena.ConnectionString)));
            ConexionEscolar datos = Conectada();
            Prueba.SinMensajes(datos.Desconectar);
            // After Desconectar, a query reports its failure by a box and a false result.
            Assert.False(Prueba.Con("Buscando materia en planes de estudio", () => datos.BuscarMatPlanEstudio(101)));
        }
    }
}
