/*
 * Wraps one SQL Server connection for a Windows Forms program that keeps subjects, careers, study
 * plans, prerequisites and equivalences. Conectar must run first, because every other method
 * builds its command on the connection it opens. Lookups that expect one row copy its columns into
 * this object's properties. List lookups load their rows into a DataTable wrapped in one of the
 * BindingSource properties, for a form to bind. The caller reads those properties only after the
 * matching lookup returns. Most failures are shown in a message box and come back as false or as a
 * returned message string rather than as exceptions.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;

namespace Planes_Estudio
{
    /// <summary>
    /// Holds one connection plus the last values read or set for a subject, a career and a plan, so
    /// one instance serves as both the data access layer and the record being edited.
    /// </summary>
    class ConexionEscolar
    {
        /// <summary>
        /// The connection every command in this class uses. It is null until Conectar assigns it,
        /// and each call to Conectar replaces it with a new connection.
        /// </summary>
        SqlConnection EscolarConexion;
        /// <summary>
        /// Clave_Materia through DescTipoAula are filled only by a successful CargarMateria, and
        /// keep the values of the last subject loaded until the next one. Creditos is the
        /// exception: Busca_Datos_Plan_Estudios also writes it.
        /// </summary>
        public int Clave_Materia {get;private set;}
        public string NombreMateria { get; private set; }
        public int Creditos { get; private set; }
        public int TiempoExamen { get; private set; }
        public int HorasSemana { get; private set; }
        public int HorasTeoria { get; private set; }
        public int HorasPractica { get; private set; }
        public int NivelMateria { get; private set; }
        /// <summary>
        /// Read with Convert.ToByte. A column value above 255 or below 0 therefore fails the whole
        /// load instead of being truncated.
        /// </summary>
        public byte MateriaComun { get; private set; }
        public string TipoMateria { get; private set; }
        public int ClaveArea { get; private set; }
        public int ClaveDepartamento { get; private set; }
        public string ClasificacionMateria { get; private set; }
        public string ClaveEntidad { get; private set; }
        public string ClaveInterna { get; private set; }
        public string NombreMateriaConstancias { get; private set; }
        public int TipoAula { get; private set; }
        public int NumeroExamenes { get; private set; }
        public string DescTipoMateria { get; private set; }
        public string DescTipologia {get; private set;}
        public string DescArea { get; private set; }
        public string DescDepto { get; private set; }
        public string DesClasificacion { get; private set; }
        public string DescTipoAula { get; private set; }
        public string NombreCarrera { get; private set; }
        /// <summary>
        /// Written by Busca_Datos_Plan_Estudios. InsertarPlan and ModificarPlan take the area as an
        /// argument instead of reading this property.
        /// </summary>
        public string NombreAEspecializacion { get; private set; }
        public int ClaveCarrera { get; private set; }
        /// <summary>
        /// Set from the clave_plan_estudios column when Busca_Datos_Plan_Estudios finds its row.
        /// </summary>
        public int ClavePlanEstudios { get; private set; }
        /// <summary>
        /// Rows from Consulta_Datos_Materia_Plan for the subject given to CargaMateriaPlan,
        /// replaced on each successful call.
        /// </summary>
        public BindingSource BSMplan { get; private set; }
        public int TipologiaMateria { get; private set; }
        public int SeleccionLibre { get; private set; }
        /// <summary>
        /// Shared by CargaCatalogo, CargaPlanestudio and CargaPlanestudioSS. Whichever of them ran
        /// last decides what it holds, so a form must read it right after its own call.
        /// </summary>
        public BindingSource BSCatalogo { get; private set; }
        /// <summary>
        /// Rows of Listado_Seleccion, replaced by each successful Seleccionar.
        /// </summary>
        public BindingSource BSSeleccion { get; private set; }
        /// <summary>
        /// Rows from Busca_Materias_Requisito, set by BuscarRequisitosMateria even when the table
        /// is empty.
        /// </summary>
        public BindingSource BSRequisitos {get; private set;}
        /// <summary>
        /// Several lookups write their loaded table here, so it always holds the rows of whichever
        /// of them ran last. Its setter is public, so callers can also replace it.
        /// </summary>
        public BindingSource BSBrequisitos{get; set;}
        /// <summary>
        /// Rows from Busca_Materia_Equivalencias, set by BuscarMateriasEquivalentes before it
        /// checks whether any rows came back.
        /// </summary>
        public BindingSource BSBequivalencias{get; set;}
        /// <summary>
        /// The career fields below are filled by Busca_Datos_carrera and read back by
        /// ParametrosCarrera. The four color fields are only read from the database: neither the
        /// insert nor the update sends them.
        /// </summary>
        public string Carrera_Clave { get; set; }
        public string Nombre_Carrera { get; set; }
        public string Nombre_Corto_Carrera { get; set; }
        public string Titulo_Carrera_Masculino { get; set; }
        public string Titulo_Carrera_Femenino { get; set; }
        public string Grado_Academico_Carrera { get; set; }
        public string Clave_Carrera_Sep911 { get; set; }
        public string Carrera_Color_Area { get; set; }
        public string Carrera_Color_Depto { get; set; }
        public string Carrera_Color_Letra_Area { get; set; }
        public string Carrera_Color_Letra_Depto { get; set; }
        /// <summary>
        /// The plan fields below are filled by Busca_Datos_Plan_Estudios and sent by
        /// ParametrosPlan. The three dates are kept as text. A null date read from the database
        /// becomes an empty string through DBNull.ToString, and ParametrosPlan turns an empty
        /// string back into a database null, so a plan read and saved unchanged keeps its null
        /// dates.
        /// </summary>
        public string PlanDescripcion { get; set; }
        public int Creditos_Obligatorios { get; set; }
        public int CreditosOptativos { get; set; }
        public int Creditos_OptativosCursar { get; set; }
        public string InicioVigencia { get; set; }
        public string FinVigencia { get; set; }
        public string FechaAprobacion { get; set; }
        public int TotalPeriodos { get; set; }
        public string TipoPeriodo { get; set; }
        public string OrdenNiveles { get; set; }
        public string NivelesLargos { get; set; }
        /// <summary>
        /// Stored as a byte and sent as one, so the column is expected to hold a small flag-like
        /// number.
        /// </summary>
        public byte NivelesRomanos { get; set; }
        public int RegusxMateria { get; set; }
        public int RegusxPlan { get; set; }
        public int TotalSinodales { get; set; }
        /// <summary>
        /// Opens a new connection from the given connection string. On failure the error is only
        /// shown, nothing is returned or thrown, and a caller learns of it when its first command
        /// fails. If the constructor itself throws, for example on a malformed string, the field
        /// keeps its previous value. If Open throws, the field holds the new, unopened connection.
        /// </summary>
        public void Conectar(string DatosConexion)
        {
            try
            {
                EscolarConexion = new SqlConnection(DatosConexion);
                EscolarConexion.Open();
            }
            catch (Exception Er)
            {
                MessageBox.Show("Error al abrir la base de datos" + Er.ToString(), "Acceso a la Base de Datos", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        /// <summary>
        /// Needs Conectar to have assigned the field first. On a null field this throws
        /// NullReferenceException. Closing an already closed SqlConnection does not throw.
        /// </summary>
        public void Desconectar()
        {
            EscolarConexion.Close();
        }
        /// <summary>
        /// Checks whether a subject key already exists. The result reads as "may be added": true
        /// when Busca_Materia_Registrada returns no rows, and false both when it does and when the
        /// query fails. Callers cannot tell a duplicate from an error by the return value alone.
        /// Only the duplicate case shows the information box.
        /// </summary>
        public bool BuscarMateria(int ClaveMateria)
        {
            SqlCommand Consultacomand = new SqlCommand("Busca_Materia_Registrada", EscolarConexion);
            Consultacomand.CommandType = CommandType.StoredProcedure;
            Consultacomand.Parameters.AddWithValue("ClaveMateria", ClaveMateria);
            try
            {
                // SingleResult limits the reader to the first result set. Only HasRows is
                // consulted, so the row contents never matter here.
                SqlDataReader dr = Consultacomand.ExecuteReader(CommandBehavior.SingleResult);
                if (dr.HasRows)
                {
                    MessageBox.Show("La materia ya se encuentra registrada, No se pueden volver a dar de alta", "Buscando materias en la base de datos", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    dr.Close();
                    return false;
                }
                else
                {
                    dr.Close();
                    return true;
                }
            }
            catch (Exception Er)
            {
                MessageBox.Show("No se pudo realizar la consulta a la Base de Datos, debido al siguiente error" + Er.ToString(), "Buscando materias en la base de datos", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

        }
        /// <summary>
        /// Opposite sense to BuscarMateria: true means Busca_MateriaxPlan returned at least one
        /// row. No message is shown when rows are found. A failed query also returns false, so
        /// false covers both "not found" and "could not check".
        /// </summary>
        public bool BuscarMatPlanEstudio(int ClaveMateria)
        {
            SqlCommand Consultacomand = new SqlCommand("Busca_MateriaxPlan", EscolarConexion);
            Consultacomand.CommandType = CommandType.StoredProcedure;
            Consultacomand.Parameters.AddWithValue("ClaveMateria", ClaveMateria);
            try
            {
                // The reader is closed on both branches before returning, which frees the
                // connection for the next command.
                SqlDataReader dr = Consultacomand.ExecuteReader(CommandBehavior.SingleResult);
                if (dr.HasRows)
                {
                    dr.Close();
                    return true;
                }
                else
                {
                    dr.Close();
                    return false;
                }
            }
            catch (Exception Er)
            {
                MessageBox.Show("No se pudo realizar la consulta de la información debido al siguiente error: " + Er.ToString(), "Buscando materia en planes de estudio", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        /// <summary>
        /// Same "may be added" sense as BuscarMateria, scoped to one career and plan. True when the
        /// subject has no row there, and false on a duplicate, which shows a message, or on an
        /// error.
        /// </summary>
        public bool BuscarMateriaPlan(int ClaveMateria, string ClaveCarrera, int ClavePlan)
        {
            SqlCommand Consultacomand = new SqlCommand("Busca_MateriaxPlan_Registrada", EscolarConexion);
            Consultacomand.CommandType = CommandType.StoredProcedure;
            Consultacomand.Parameters.AddWithValue("ClaveMateria", ClaveMateria);
            Consultacomand.Parameters.AddWithValue("ClaveCarrera", ClaveCarrera);
            Consultacomand.Parameters.AddWithValue("ClavePlan", ClavePlan);
            try
            {
                SqlDataReader dr = Consultacomand.ExecuteReader(CommandBehavior.SingleResult);
                if (dr.HasRows)
                {
                    MessageBox.Show("La materia ya se encuentra registrada, No se puede volver a dar de alta", "Buscando materia en planes de estudio", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    dr.Close();
                    return false;
                }
                else
                {
                    dr.Close();
                    return true;
                }
                
            }
            catch (Exception Er)
            {
                MessageBox.Show("No se pudo realizar la consulta a la Base de Datos, debido al siguiente error" + Er.ToString(), "Buscando materia en planes de estudio", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

        }
        /// <summary>
        /// Loads the prerequisites of a subject within a career and plan into BSRequisitos. Returns
        /// true whenever the query runs, even with zero rows, so callers check the table's row
        /// count to know whether there are any. On failure BSRequisitos keeps its previous value.
        /// </summary>
        public bool BuscarRequisitosMateria(int ClaveMateria, string ClaveCarrera, int ClavePlan)
        {
            SqlCommand Consultacomand = new SqlCommand("Busca_Materias_Requisito", EscolarConexion);
            Consultacomand.CommandType = CommandType.StoredProcedure;
            Consultacomand.Parameters.AddWithValue("ClaveMateria", ClaveMateria);
            Consultacomand.Parameters.AddWithValue("ClaveCarrera", ClaveCarrera);
            Consultacomand.Parameters.AddWithValue("ClavePlan", ClavePlan);
            try
            {
                SqlDataReader SqlDr = Consultacomand.ExecuteReader(CommandBehavior.SingleResult);
                // A new BindingSource and DataTable on every call, so a grid bound to the old
                // BSRequisitos does not see the new rows until it is rebound to the property.
                BindingSource Bsource = new BindingSource();
                DataTable Tabla = new DataTable();
                Tabla.Load(SqlDr);
                Bsource.DataSource = Tabla;
                SqlDr.Close();
                BSRequisitos = Bsource;
                return true;
            }
            catch (Exception Er)
            {
                MessageBox.Show("No se pudo realizar la consulta a la Base de Datos, debido al siguiente error" + Er.ToString(), "Buscando requisitos de materia", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

        }
        /// <summary>
        /// Lists the subjects that may be chosen as prerequisites for a subject at level MatNivel,
        /// sent as the NivelMateria parameter. Returns true when at least one candidate exists.
        /// With none it shows a warning and returns false. A query error also returns false, after
        /// the error box.
        /// </summary>
        public bool BuscarMateriaRequisito(int ClaveMateria, string ClaveCarrera, int ClavePlan, int MatNivel)
        {
            SqlCommand Consultacomand = new SqlCommand("Busca_Materias_Para_Requisito", EscolarConexion);
            Consultacomand.CommandType = CommandType.StoredProcedure;
            Consultacomand.Parameters.AddWithValue("ClaveMateria", ClaveMateria);
            Consultacomand.Parameters.AddWithValue("ClaveCarrera", ClaveCarrera);
            Consultacomand.Parameters.AddWithValue("ClavePlan", ClavePlan);
            Consultacomand.Parameters.AddWithValue("NivelMateria",MatNivel);
            try
            {
                SqlDataReader SqlDr = Consultacomand.ExecuteReader(CommandBehavior.SingleResult);
                BindingSource Bsource = new BindingSource();
                DataTable Tabla = new DataTable();
                Tabla.Load(SqlDr);
                Bsource.DataSource = Tabla;
                // Assigned before the row count is checked, so an empty result still replaces
                // BSBrequisitos and clears any grid rebound to it.
                BSBrequisitos = Bsource;
                if (Tabla.Rows.Count > 0)
                {
                    SqlDr.Close();
                    return true;
                }
                else
                {
                    SqlDr.Close();
                    MessageBox.Show("No existen materias posibles para que sean requisito", "Buscando materias para requisito", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                
            }
            catch (Exception Er)
            {
                MessageBox.Show("No se pudo realizar la consulta a la Base de Datos, debido al siguiente error" + Er.ToString(), "Buscando materias para requisito", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

        }
        /// <summary>
        /// Checks whether ClaveRequisito is already registered as a prerequisite of the subject in
        /// that career and plan. True means it is not and may be added. False means it is, shown
        /// with a warning, or that the query failed. The loaded rows also replace BSBrequisitos in
        /// both cases.
        /// </summary>
        public bool BuscarMateria_Requisito_Registrado(int ClaveMateria, string ClaveCarrera, int ClavePlan, int ClaveRequisito)
        {
            SqlCommand Consultacomand = new SqlCommand("Busca_Materia_Requisito_Registrada", EscolarConexion);
            Consultacomand.CommandType = CommandType.StoredProcedure;
            Consultacomand.Parameters.AddWithValue("ClaveMateria", ClaveMateria);
            Consultacomand.Parameters.AddWithValue("ClaveCarrera", ClaveCarrera);
            Consultacomand.Parameters.AddWithValue("ClavePlan", ClavePlan);
            // The prerequisite key goes out as ClaveMatRequisito, the same name
            // InsertaMatRequisito uses for it.
            Consultacomand.Parameters.AddWithValue("ClaveMatRequisito", ClaveRequisito);
            try
            {
                SqlDataReader SqlDr = Consultacomand.ExecuteReader(CommandBehavior.SingleResult);
                BindingSource Bsource = new BindingSource();
                DataTable Tabla = new DataTable();
                Tabla.Load(SqlDr);
                Bsource.DataSource = Tabla;
                BSBrequisitos = Bsource;
                if (Tabla.Rows.Count > 0)
                {
                    SqlDr.Close();
                    MessageBox.Show("La materia ya está registrada como requisito", "Buscando materias para requisito", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                    
                }
                else
                {
                    SqlDr.Close();
                    return true;
                }
            }
            catch (Exception Er)
            {
                MessageBox.Show("No se pudo realizar la consulta a la Base de Datos, debido al siguiente error" + Er.ToString(), "Buscando materias para requisito", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

        }
        /// <summary>
        /// Loads the equivalences of a subject into BSBequivalencias and returns true only when
        /// there is at least one. An empty result returns false with no message, unlike
        /// BuscarMateriaRequisito. This procedure takes the plan as ClavePlanEstudios, not
        /// ClavePlan, so each call must match its own procedure's parameter names.
        /// </summary>
        public bool BuscaMateriasEquivalentes(int ClaveMateria, string ClaveCarrera, int ClavePlan)
        {
            SqlCommand Consultacomand = new SqlCommand("Busca_Materia_Equivalencias", EscolarConexion);
            Consultacomand.CommandType = CommandType.StoredProcedure;
            Consultacomand.Parameters.AddWithValue("Clavemateria", ClaveMateria);
            Consultacomand.Parameters.AddWithValue("ClaveCarrera", ClaveCarrera);
            Consultacomand.Parameters.AddWithValue("ClavePlanEstudios",ClavePlan);
            try
            {
                SqlDataReader SqlDr = Consultacomand.ExecuteReader(CommandBehavior.SingleResult);
                BindingSource Bsource = new BindingSource();
                DataTable Tabla = new DataTable();
                Tabla.Load(SqlDr);
                Bsource.DataSource = Tabla;
                BSBequivalencias = Bsource;
                if (Tabla.Rows.Count > 0)
                {
                    SqlDr.Close();
                    return true;

                }
                else
                {
                    SqlDr.Close();
                    return false;
                }
            }
            catch (Exception Er)
            {
                MessageBox.Show("No se pudo realizar la consulta a la Base de Datos, debido al siguiente error" + Er.ToString(), "Buscando materias equivalentes", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

        }
        /// <summary>
        /// Duplicate check for an equivalence pair: true when the pair is not yet registered. On a
        /// duplicate it warns and returns false, and on an error it returns false after the error
        /// box. The loaded table is written to BSBrequisitos in both the found and not-found cases.
        /// </summary>
        public bool BuscarEquivalenciaMateria(int ClaveMateria, int ClaveMatEquivalente, string ClaveCarrera, int ClavePlan)
        {
            SqlCommand Consultacomand = new SqlCommand("Busca_Materia_Equivalencia_Registrada", EscolarConexion);
            Consultacomand.CommandType = CommandType.StoredProcedure;
            Consultacomand.Parameters.AddWithValue("Clavemateria", ClaveMateria);
            Consultacomand.Parameters.AddWithValue("ClaveCarrera", ClaveCarrera);
            Consultacomand.Parameters.AddWithValue("ClavePlanEstudios", ClavePlan);
            // The equivalent subject goes out as ClaveMateriaEquivale here, while
            // InsertaMatEquivalente sends ClaveMatEquivale. The names follow each procedure
            // separately.
            Consultacomand.Parameters.AddWithValue("ClaveMateriaEquivale", ClaveMatEquivalente);
            try
            {
                SqlDataReader SqlDr = Consultacomand.ExecuteReader(CommandBehavior.SingleResult);
                BindingSource Bsource = new BindingSource();
                DataTable Tabla = new DataTable();
                Tabla.Load(SqlDr);
                Bsource.DataSource = Tabla;
                BSBrequisitos = Bsource;
                if (Tabla.Rows.Count > 0)
                {
                    SqlDr.Close();
                    MessageBox.Show("La materia ya está registrada como equivalencia", "Agregando materia equivalente", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;

                }
                else
                {
                    SqlDr.Close();
                    return true;
                }
            }
            catch (Exception Er)
            {
                MessageBox.Show("No se pudo realizar la consulta a la Base de Datos, debido al siguiente error" + Er.ToString(), "Agregando materia equivalente", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

        }
        /// <summary>
        /// Reads one plan of a career into the plan properties, plus ClavePlanEstudios, Creditos
        /// and NombreAEspecializacion. Returns true only when a row was found, and false with no
        /// message when none exists. The square brackets are T-SQL identifier quoting and do not
        /// change which procedure runs.
        /// </summary>
        public bool Busca_Datos_Plan_Estudios(string QCarrera,int QPlanEstudio)
        {
            SqlCommand Consultacomand = new SqlCommand("[Listado_datos_plan_estudios]", EscolarConexion);
            Consultacomand.CommandType = CommandType.StoredProcedure;
            Consultacomand.Parameters.AddWithValue("Carrera", QCarrera);
            Consultacomand.Parameters.AddWithValue("ClavePlan", QPlanEstudio);
            SqlDataReader Dr;
            try
            {
                // SingleRow asks the provider for at most one row, so if the procedure returned
                // several, only the first is used.
                Dr = Consultacomand.ExecuteReader(CommandBehavior.SingleRow);
                if (Dr.HasRows)
                {
                    Dr.Read();
                    // The columns are copied one by one. If a numeric column is null, Convert
                    // throws InvalidCastException, the catch reports it and returns false, and the
                    // properties assigned before that column already hold the new plan's values.
                    ClavePlanEstudios = Convert.ToInt32(Dr["clave_plan_estudios"]);
                    PlanDescripcion = Dr["descripcion"].ToString();
                    InicioVigencia = Dr["inicio_vigencia"].ToString();
                    FinVigencia = Dr["fin_vigencia"].ToString();
                    FechaAprobacion = Dr["fecha_aprobacion_hcdu"].ToString();
                    // Convert.ToInt32 accepts the column's boxed numeric value directly. For
                    // example, a boxed short 8 becomes 8.
                    TotalPeriodos = Convert.ToInt32(Dr["total_periodos"]);
                    TipoPeriodo = Dr["periodo_lectivo"].ToString();
                    OrdenNiveles = Dr["orden_niveles"].ToString();
                    NivelesLargos = Dr["niveles_largos"].ToString();
                    // Convert.ToByte throws OverflowException for values outside 0–255, for
                    // example 300, so this column must stay byte-sized.
                    NivelesRomanos = Convert.ToByte(Dr["niveles_num_romanos"]);
                    // Total credits of the plan go into Creditos, the same property CargarMateria
                    // uses for a subject's credits. Whichever lookup ran last owns its value.
                    Creditos = Convert.ToInt32(Dr["TotalCreditos"]); 
                    Creditos_Obligatorios = Convert.ToInt32(Dr["CreditosObligatorios"]);
                    CreditosOptativos = Convert.ToInt32(Dr["CreditosOptativosTotal"]);
                    Creditos_OptativosCursar = Convert.ToInt32(Dr["CreditosOptativosCursar"]);
                    RegusxMateria = Convert.ToInt32(Dr["Regularizacion_materia"]);
                    RegusxPlan = Convert.ToInt32(Dr["Regularizaciones_plan"]);
                    TotalSinodales = Convert.ToInt32(Dr["total_sinodales"]);
                    NombreAEspecializacion = Dr["nombre_area_especializacion"].ToString();
                    Dr.Close();
                    return true;
                }
                else
                {
                    Dr.Close();
                    return false;
                }
                
            }
            catch (Exception Er)
            {
                
                MessageBox.Show("No se pudo realizar la consulta a la Base de Datos, debido al siguiente error" + Er.ToString(), "Buscando datos de Plan de estudios", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        /// <summary>
        /// Fills the eleven career properties from Listado_Datos_Carrera. It shows a warning and
        /// returns false when the career does not exist, and shows an error and returns false when
        /// the query fails. Every column is read with ToString, so a null value becomes an empty
        /// string instead of failing.
        /// </summary>
        public bool Busca_Datos_carrera(string QCarrera)
        {
            SqlCommand Consultacomand = new SqlCommand("Listado_Datos_Carrera", EscolarConexion);
            Consultacomand.CommandType = CommandType.StoredProcedure;
            Consultacomand.Parameters.AddWithValue("ClaveCarrera", QCarrera);
            SqlDataReader Dr;
            try
            {
                Dr = Consultacomand.ExecuteReader(CommandBehavior.SingleRow);
                if (Dr.HasRows)
                {
                    
                    Dr.Read();
                    Carrera_Clave = Dr["clave_carrera"].ToString();
                    Nombre_Carrera = Dr["Nombrecarrera"].ToString();
                    Nombre_Corto_Carrera = Dr["NombreAbreviado"].ToString();
                    Grado_Academico_Carrera = Dr["GradoCarrera"].ToString();
                    Titulo_Carrera_Femenino = Dr["TitFemenino"].ToString();
                    Titulo_Carrera_Masculino = Dr["TitMasculino"].ToString();
                    Clave_Carrera_Sep911 = Dr["ClaveSep911"].ToString();
                    Carrera_Color_Area = Dr["ColorArea"].ToString();
                    Carrera_Color_Depto = Dr["ColorDepto"].ToString();
                    Carrera_Color_Letra_Area = Dr["ColorLetraArea"].ToString();
                    Carrera_Color_Letra_Depto = Dr["ColorLetraDepto"].ToString();
                    Dr.Close();
                    return true;
                    
                }
                else
                {
                    Dr.Close();
                    MessageBox.Show("No está registrada la carrera que busca", "Buscando datos de Carrera", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            catch (Exception Er)
            {
                MessageBox.Show("No se pudo realizar la consulta a la Base de Datos, debido al siguiente error" + Er.ToString(), "Buscando datos de Carrera", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        /// <summary>
        /// Loads one subject into the subject properties. True means found. False means either not
        /// registered, shown as a warning, or failed, shown as an error. The reader is declared
        /// outside the try block so the catch can close it when a conversion fails halfway through
        /// the row.
        /// </summary>
        public bool CargarMateria(int ClaveMateria)
        {
            SqlDataReader Dr = null;
            try
            {
                SqlCommand Consultacomand = new SqlCommand("Consulta_Datos_Materia", EscolarConexion);
                Consultacomand.CommandType = CommandType.StoredProcedure;
                Consultacomand.Parameters.AddWithValue("ClaveMateria",ClaveMateria);
                Dr = Consultacomand.ExecuteReader(CommandBehavior.SingleRow);
                if (Dr.HasRows)
                {
                    Dr.Read();
                    // The key comes from the argument, not from a column, so it matches what the
                    // caller asked for even though the row does not return it.
                    Clave_Materia = ClaveMateria;
                    NombreMateria = Dr["nombre"].ToString();
                    // Numbers go through text first. For example, a value of 6 becomes "6" and
                    // then 6. A null column becomes "" and throws FormatException, which the catch
                    // turns into the error box with false, after the earlier properties have
                    // already been overwritten.
                    Creditos = Convert.ToInt32(Dr["creditos"].ToString());
                    TiempoExamen = Convert.ToInt32(Dr["duracion_examen"].ToString());
                    HorasSemana = Convert.ToInt32(Dr["horas_por_semana"].ToString());
                    HorasTeoria = Convert.ToInt32(Dr["horas_teoria"].ToString());
                    HorasPractica = Convert.ToInt32(Dr["horas_practica"].ToString());
                    NivelMateria = Convert.ToInt32(Dr["nivel"].ToString());
                    MateriaComun = Convert.ToByte(Dr["materia_comun"]);
                    TipoMateria = Dr["clave_tipo"].ToString();
                    ClaveArea = Convert.ToInt32(Dr["clave_area"].ToString());
                    ClaveDepartamento = Convert.ToInt32(Dr["clave_departamento"].ToString());
                    ClasificacionMateria = Dr["clave_clasificacion"].ToString();
                    ClaveEntidad = Dr["clave_entidad"].ToString();
                    // The clave_habitat column is stored in ClaveInterna, the name
                    // ModificarMateria's procedure also uses for it.
                    ClaveInterna = Dr["clave_habitat"].ToString();
                    NombreMateriaConstancias = Dr["Nombre_Materia_Constancias"].ToString();
                    // Unlike its neighbors, TipoAula is converted from the boxed value without
                    // going through text, so a null here throws InvalidCastException rather than
                    // FormatException. Both land in the same catch.
                    TipoAula = Convert.ToInt32(Dr["tipo_aula"]);
                    NumeroExamenes = Convert.ToInt32(Dr["numero_examenes"].ToString());
                    DescArea = Dr["NombreArea"].ToString();
                    DescDepto = Dr["NombreDepto"].ToString();
                    DesClasificacion = Dr["NombreClasificacion"].ToString();
                    DescTipoMateria = Dr["NombreTipoMateria"].ToString();
                    DescTipoAula = Dr["DescripcionAula"].ToString();
                    Dr.Close();
                    return true;
                }
                else
                {
                    Dr.Close();
                    MessageBox.Show("No está registrada la materia que busca", "Buscando datos de materia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            catch (Exception Er)
            {
                // Dr is still null if the command failed before a reader existed, so closing it
                // needs this check.
                if (Dr != null)
                    Dr.Close();
                MessageBox.Show("No se pueden consultar los datos, debido al siguiente error: " + Er.ToString(), "Buscando datos de materia", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        /// <summary>
        /// Loads every plan that includes the subject into BSMplan, with no return value.
        /// ExecuteReader runs before the try block, so an error executing the procedure reaches the
        /// caller as an exception. Only errors while loading the table are shown here.
        /// </summary>
        public void CargaMateriaPlan(int ClaveMateria)
        {
            SqlCommand Consultacomand = new SqlCommand("Consulta_Datos_Materia_Plan", EscolarConexion);
            Consultacomand.CommandType = CommandType.StoredProcedure;
            Consultacomand.Parameters.AddWithValue("ClaveMateria",ClaveMateria);
            // The reader is open from this point, and the connection cannot run another command
            // until it is closed. That is why it is closed after loading.
            SqlDataReader Dr = Consultacomand.ExecuteReader(CommandBehavior.SingleResult);
            try
            {
                BindingSource Bsource = new BindingSource();
                DataTable Tabla = new DataTable();
                Tabla.Load(Dr);
                Bsource.DataSource = Tabla;
                BSMplan = Bsource;
                Dr.Close();
            }
            catch (Exception Er)
            {
                MessageBox.Show("No se pueden consultar los datos, debido al siguiente error: " + Er.ToString(), "Error en la consulta de datos", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Loads Listado_Seleccion, which takes no parameters, into BSSeleccion. As in
        /// CargaMateriaPlan, an execution error escapes to the caller, and only load errors are
        /// shown.
        /// </summary>
        public void Seleccionar()
        {
            SqlCommand Consultacomand = new SqlCommand("Listado_Seleccion", EscolarConexion);
            Consultacomand.CommandType = CommandType.StoredProcedure;
            
            SqlDataReader Dr = Consultacomand.ExecuteReader(CommandBehavior.SingleResult);
            try
            {
                BindingSource Bsource = new BindingSource();
                DataTable Tabla = new DataTable();
                Tabla.Load(Dr);
                Bsource.DataSource = Tabla;
                BSSeleccion = Bsource;
                Dr.Close();
            }
            catch (Exception Er)
            {
                MessageBox.Show("No se pueden consultar los datos, debido al siguiente error: " + Er.ToString(), "Error en la consulta de datos", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Updates a subject through ActualizaMaterias and reports success or failure in a message
        /// box, with nothing returned. The success box appears whenever ExecuteNonQuery does not
        /// throw, including when no row matched the key, because its affected-row count is not
        /// checked.
        /// </summary>
        public void ModificarMateria(int ClaveMateria, string Nombremateria, int creditos, int Nexamenes, int TiempoExamen, int HSemana, int HPractica, int HTeoria, int NivelMat, byte MatComun, int ClaveTipoMat, int ClaveArea, int Clavedepto, string ClasificacionMat, string ClaveEntidad, string ClaveHabitat, string NombrematConstancia, int TipoAula)
        {
            try
            {
                SqlCommand Consultacomand = new SqlCommand("ActualizaMaterias", EscolarConexion);
                Consultacomand.CommandType = CommandType.StoredProcedure;
                Consultacomand.Parameters.AddWithValue("ClaveMateria", ClaveMateria);
                Consultacomand.Parameters.AddWithValue("NombreMateria", Nombremateria);
                Consultacomand.Parameters.AddWithValue("Creditos", creditos);
                Consultacomand.Parameters.AddWithValue("NumExamenes", Nexamenes);
                Consultacomand.Parameters.AddWithValue("TiempoExamen", TiempoExamen);
                Consultacomand.Parameters.AddWithValue("HorasxSemana", HSemana);
                Consultacomand.Parameters.AddWithValue("HorasPractica", HPractica);
                Consultacomand.Parameters.AddWithValue("HorasTeoria", HTeoria);
                Consultacomand.Parameters.AddWithValue("Nivel", NivelMat);
                // The common-subject flag is a byte here but an int in InsertarMateria.
                // AddWithValue infers the SQL type from the .NET type, giving tinyint here and int
                // there.
                Consultacomand.Parameters.AddWithValue("MateriaComun", MatComun);
                Consultacomand.Parameters.AddWithValue("TipoMateria", ClaveTipoMat);
                Consultacomand.Parameters.AddWithValue("AreaMateria", ClaveArea);
                Consultacomand.Parameters.AddWithValue("DeptoMateria", Clavedepto);
                Consultacomand.Parameters.AddWithValue("ClasificacionMateria", ClasificacionMat);
                // The entity key is sent only by this update. InsertarMateria's column list has no
                // entity column, so it can only be set through this method.
                Consultacomand.Parameters.AddWithValue("EntidadMateria", ClaveEntidad);
                // The value passed in as ClaveHabitat travels under the procedure's ClaveInterna
                // name, matching how CargarMateria reads clave_habitat into ClaveInterna.
                Consultacomand.Parameters.AddWithValue("ClaveInterna", ClaveHabitat);
                Consultacomand.Parameters.AddWithValue("NombreMateriaConstancia", NombrematConstancia);
                Consultacomand.Parameters.AddWithValue("TipoAula", TipoAula);
                Consultacomand.ExecuteNonQuery();
                MessageBox.Show("La información se ha modificado correctamente: ", "Modificación de datos de materias", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception Er)
            {
                MessageBox.Show("No se puede modificar la información debido a un error: " + Er.ToString(), "Error al modificar la información", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Updates a subject's row in a plan through ActualizaMateriasPlan. It sends the career and
        /// plan given in Clavecarrera and PlanEstudios, and also the pair given in CarreraOriginal
        /// and PlanOriginal. Both pairs must therefore be supplied, and they may differ. Success
        /// and failure are both shown in a message box.
        /// </summary>
        public void ModificaMateriaPlan(int ClaveMateria, string Clavecarrera, int PlanEstudios, int Tipologia, int NivelMateria,string ClaveInterna, string ClaveTipo,int PosicionMateria, int Creditos, int Aespecializacion, int Pasantia, int SeleccionLibre, int AplicaRegus,string CarreraOriginal,int PlanOriginal)
        {
            try
            {
                SqlCommand Consultacomand = new SqlCommand("ActualizaMateriasPlan", EscolarConexion);
                Consultacomand.CommandType = CommandType.StoredProcedure;
                Consultacomand.Parameters.AddWithValue("ClaveMateria", ClaveMateria);
                Consultacomand.Parameters.AddWithValue("ClaveCarrera", Clavecarrera);
                Consultacomand.Parameters.AddWithValue("ClavePlanEstudios", PlanEstudios);
                Consultacomand.Parameters.AddWithValue("ClaveTipologia", Tipologia);
                Consultacomand.Parameters.AddWithValue("Nivel", NivelMateria);
                Consultacomand.Parameters.AddWithValue("ClaveInterna", ClaveInterna);
                // The type key is a string here but an int in ModificarMateria. Each matches its
                // own procedure's parameter, so the two are not interchangeable.
                Consultacomand.Parameters.AddWithValue("TipoMateria", ClaveTipo);
                // PosicionMateria travels as PosicionMapa. InsertarMatPlan stores the same kind of
                // value in linea_conocimiento.
                Consultacomand.Parameters.AddWithValue("PosicionMapa", PosicionMateria);
                Consultacomand.Parameters.AddWithValue("Creditos", Creditos);
                Consultacomand.Parameters.AddWithValue("AreaEspecializacion", Aespecializacion);
                Consultacomand.Parameters.AddWithValue("AplicaPasantia", Pasantia);
                Consultacomand.Parameters.AddWithValue("SeleccionarLibre", SeleccionLibre);
                Consultacomand.Parameters.AddWithValue("AplicaRegularizacion", AplicaRegus);
                Consultacomand.Parameters.AddWithValue("CarreraOriginal",CarreraOriginal);
                Consultacomand.Parameters.AddWithValue("PlanOriginal",PlanOriginal);
                Consultacomand.ExecuteNonQuery();
                MessageBox.Show("La información se ha modificado correctamente: ", "Modificación de datos de materias", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception Er)
            {
                MessageBox.Show("No se puede modificar la información debido a un error: " + Er.ToString(), "Error al modificar la información", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


        }
        /// <summary>
        /// Inserts a subject with a parameterized INSERT instead of a procedure, and returns a
        /// message instead of showing one, so the caller decides how to display it. The success
        /// text is returned unless an exception occurs. Any exception, including a SqlException
        /// from the server, becomes the failure text with its full details.
        /// </summary>
        public string InsertarMateria(int ClaveMateria, string Nombremateria, int creditos, int Nexamenes, int TiempoExamen, int HSemana, int HPractica, int HTeoria, int NivelMat, int MatComun, int ClaveTipoMat, int ClaveArea, int Clavedepto, string ClasificacionMat, string ClaveHabitat, string NombrematConstancia, int TipoAula)
        {
            string Mensaje = "Se ha insertado correctamente la materia";
            try
            {
                // The column list and the values list are positional: the nth column receives the
                // nth placeholder. Adding a column means adding it to both lists in the same place
                // and adding a matching AddWithValue below.
                SqlCommand Insercioncomand = new SqlCommand("Insert into Materias (" +
                                                        "Clave_materia" + "," +
                                                        "nombre" + "," +
                                                        "creditos" + "," +
                                                        "numero_examenes" + "," +
                                                        "duracion_examen" + "," +
                                                        "horas_por_semana" + "," +
                                                        "horas_practica" + "," +
                                                        "horas_teoria" + "," +
                                                        "nivel" + "," +
                                                        "materia_comun" + "," +
                                                        "clave_tipo" + "," +
                                                        "clave_area" + "," +
                                                        "clave_departamento" + "," +
                                                        "clave_clasificacion" + "," +
                                                        "clave_habitat" + "," +
                                                        "Nombre_Materia_Constancias" + "," +
                                                        "tipo_aula" +
                                                        ")" +
                                                        "values(" +
                                                        "@ClaveMateria" + "," +
                                                        "@NombreMateria" + "," +
                                                        "@Creditos" + "," +
                                                        "@NumExamenes" + "," +
                                                        "@TiempoExamen" + "," +
                                                        "@HorasSemana" + "," +
                                                        "@HorasPractica" + "," +
                                                        "@HorasTeoria" + "," +
                                                        "@Nivel" + "," +
                                                        "@MateriaComun" + "," +
                                                        "@TipoMateria" + "," +
                                                        "@AreaMateria" + "," +
                                                        "@DeptoMateria" + "," +
                                                        "@ClasificacionMateria" + "," +
                                                        "@ClaveHabitat" + "," +
                                                        "@NombreMateriaConstancia" + "," +
                                                        "@TipoAula" +
                                                        ")", EscolarConexion);
                // Placeholders are matched to these parameters by name, @ included, so each name
                // here must match its placeholder in the statement exactly.
                Insercioncomand.Parameters.AddWithValue("@ClaveMateria", ClaveMateria);
                Insercioncomand.Parameters.AddWithValue("@NombreMateria", Nombremateria);
                Insercioncomand.Parameters.AddWithValue("@Creditos", creditos);
                Insercioncomand.Parameters.AddWithValue("@NumExamenes", Nexamenes);
                Insercioncomand.Parameters.AddWithValue("@TiempoExamen", TiempoExamen);
                Insercioncomand.Parameters.AddWithValue("@HorasSemana", HSemana);
                Insercioncomand.Parameters.AddWithValue("@HorasPractica", HPractica);
                Insercioncomand.Parameters.AddWithValue("@HorasTeoria", HTeoria);
                Insercioncomand.Parameters.AddWithValue("@Nivel", NivelMat);
                Insercioncomand.Parameters.AddWithValue("@MateriaComun", MatComun);
                Insercioncomand.Parameters.AddWithValue("@TipoMateria", ClaveTipoMat);
                Insercioncomand.Parameters.AddWithValue("@AreaMateria", ClaveArea);
                Insercioncomand.Parameters.AddWithValue("@DeptoMateria", Clavedepto);
                Insercioncomand.Parameters.AddWithValue("@ClasificacionMateria", ClasificacionMat);
                Insercioncomand.Parameters.AddWithValue("@ClaveHabitat", ClaveHabitat);
                Insercioncomand.Parameters.AddWithValue("@NombreMateriaConstancia", NombrematConstancia);
                Insercioncomand.Parameters.AddWithValue("@TipoAula", TipoAula);
                // ExecuteNonQuery's row count is not checked. Reaching the return without an
                // exception is what makes the message read as success.
                Insercioncomand.ExecuteNonQuery();
            }
            catch (Exception Er)
            {
                Mensaje = "No se ha insertado el registro, debido al siguiente error: "+Er.ToString() ;
            }
            return Mensaje;
        }
        /// <summary>
        /// Inserts the career held in the Carrera_* and related properties and returns a message the
        /// same way InsertarMateria does.
        /// </summary>
        public string InsertarCarrera()
        {
            // Reads the career from the Carrera_* and related properties, so the caller sets them
            // before calling. A property left null is sent with a null value, which SqlClient
            // treats as not supplied, and the server's missing-parameter error comes back as the
            // failure message.
            string Mensaje = "Se ha insertado correctamente la carrera";
            try
            {
                SqlCommand Insercioncomand = new SqlCommand("Insert into Carreras (clave_carrera,Nombrecarrera,NombreAbreviado,GradoCarrera,TitFemenino,TitMasculino,ClaveSep911)" +
                                                        "values(@Carrera_Clave,@Nombre_Carrera,@Nombre_Corto_Carrera,@Grado_Academico_Carrera,@Titulo_Carrera_Femenino,@Titulo_Carrera_Masculino,@Clave_Carrera_Sep911)", EscolarConexion);
                // Adds the seven parameters whose names match the placeholders of the statement
                // above.
                ParametrosCarrera(Insercioncomand);
                Insercioncomand.ExecuteNonQuery();
            }
            catch (Exception Er)
            {
                Mensaje = "No se ha insertado el registro, debido al siguiente error: " + Er.ToString();
            }
            return Mensaje;
        }
        /// <summary>
        /// Updates the career held in the same properties through ActualizaCarrera. Success and
        /// failure are both reported here, as ModificarMateria does.
        /// </summary>
        public void ModificarCarrera()
        {
            try
            {
                // Sends the same seven names as the insert. SqlClient accepts the @ prefix on
                // procedure parameter names, so one helper serves both command types.
                SqlCommand Consultacomand = new SqlCommand("ActualizaCarrera", EscolarConexion);
                Consultacomand.CommandType = CommandType.StoredProcedure;
                ParametrosCarrera(Consultacomand);
                Consultacomand.ExecuteNonQuery();
                MessageBox.Show("La información se ha modificado correctamente: ", "Modificación de datos de carreras", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception Er)
            {
                MessageBox.Show("No se puede modificar la información debido a un error: " + Er.ToString(), "Error al modificar la información", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// The career's seven fields, each under the name of its property, for the insert and the
        /// procedure alike.
        /// </summary>
        void ParametrosCarrera(SqlCommand Comando)
        {
            // These names are used both as INSERT placeholders and as ActualizaCarrera's parameter
            // names. Renaming one here means changing both the statement and the procedure.
            Comando.Parameters.AddWithValue("@Carrera_Clave", Carrera_Clave);
            Comando.Parameters.AddWithValue("@Nombre_Carrera", Nombre_Carrera);
            Comando.Parameters.AddWithValue("@Nombre_Corto_Carrera", Nombre_Corto_Carrera);
            Comando.Parameters.AddWithValue("@Grado_Academico_Carrera", Grado_Academico_Carrera);
            Comando.Parameters.AddWithValue("@Titulo_Carrera_Femenino", Titulo_Carrera_Femenino);
            Comando.Parameters.AddWithValue("@Titulo_Carrera_Masculino", Titulo_Carrera_Masculino);
            Comando.Parameters.AddWithValue("@Clave_Carrera_Sep911", Clave_Carrera_Sep911);
        }
        /// <summary>
        /// Inserts the career's plan held in the plan properties, with the key, total credits and
        /// area of specialisation that those properties can't take here, and returns a message the same way InsertarMateria does.
        /// </summary>
        public string InsertarPlan(string Carrera, int ClavePlan, int TotalCreditos, string AreaEspecializacion)
        {
            // Nineteen columns and placeholders, matched by position in the statement and by name
            // to ParametrosPlan. The plan properties must be set first, and a null one fails the
            // insert with the missing-parameter error reported through the message.
            string Mensaje = "Se ha insertado correctamente el plan de estudios";
            try
            {
                SqlCommand Insercioncomand = new SqlCommand("Insert into PlanesEstudio (clave_carrera,clave_plan_estudios,descripcion,inicio_vigencia,fin_vigencia,fecha_aprobacion_hcdu," +
                                                        "total_periodos,periodo_lectivo,orden_niveles,niveles_largos,niveles_num_romanos,TotalCreditos,CreditosObligatorios," +
                                                        "CreditosOptativosTotal,CreditosOptativosCursar,Regularizacion_materia,Regularizaciones_plan,total_sinodales,nombre_area_especializacion)" +
                                                        "values(@Carrera,@ClavePlan,@PlanDescripcion,@InicioVigencia,@FinVigencia,@FechaAprobacion," +
                                                        "@TotalPeriodos,@TipoPeriodo,@OrdenNiveles,@NivelesLargos,@NivelesRomanos,@Creditos,@Creditos_Obligatorios," +
                                                        "@CreditosOptativos,@Creditos_OptativosCursar,@RegusxMateria,@RegusxPlan,@TotalSinodales,@NombreAEspecializacion)", EscolarConexion);
                // Career, plan key, total credits and area come from the arguments. Everything
                // else comes from the properties.
                ParametrosPlan(Insercioncomand, Carrera, ClavePlan, TotalCreditos, AreaEspecializacion);
                Insercioncomand.ExecuteNonQuery();
            }
            catch (Exception Er)
            {
                Mensaje = "No se ha insertado el registro, debido al siguiente error: " + Er.ToString();
            }
            return Mensaje;
        }
        /// <summary>
        /// Updates the career's plan with the same values through ActualizaPlanEstudios. Success and
        /// failure are both reported here, as ModificarMateria does.
        /// </summary>
        public void ModificarPlan(string Carrera, int ClavePlan, int TotalCreditos, string AreaEspecializacion)
        {
            try
            {
                // Uses the same parameter set as InsertarPlan, so ActualizaPlanEstudios must
                // declare the same nineteen names.
                SqlCommand Consultacomand = new SqlCommand("ActualizaPlanEstudios", EscolarConexion);
                Consultacomand.CommandType = CommandType.StoredProcedure;
                ParametrosPlan(Consultacomand, Carrera, ClavePlan, TotalCreditos, AreaEspecializacion);
                Consultacomand.ExecuteNonQuery();
                MessageBox.Show("La información se ha modificado correctamente: ", "Modificación de datos de planes de estudio", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception Er)
            {
                MessageBox.Show("No se puede modificar la información debido a un error: " + Er.ToString(), "Error al modificar la información", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// The plan's fields: the arguments, then the plan properties under their own names, for the
        /// insert and the procedure alike. An empty date is sent as no date.
        /// </summary>
        void ParametrosPlan(SqlCommand Comando, string Carrera, int ClavePlan, int TotalCreditos, string AreaEspecializacion)
        {
            // The first three and the last parameter come from the arguments. @Creditos carries
            // TotalCreditos, not the Creditos property, which Busca_Datos_Plan_Estudios and
            // CargarMateria also write.
            Comando.Parameters.AddWithValue("@Carrera", Carrera);
            Comando.Parameters.AddWithValue("@ClavePlan", ClavePlan);
            Comando.Parameters.AddWithValue("@Creditos", TotalCreditos);
            Comando.Parameters.AddWithValue("@PlanDescripcion", PlanDescripcion);
            // "" is sent as DBNull.Value. For example, an empty FinVigencia stores a null date,
            // and any other text is sent as a string for the server to convert. The (object) cast
            // gives both branches of the conditional a common type. A null property is not equal
            // to "", so it is sent as null, which SqlClient treats as an unsupplied parameter.
            Comando.Parameters.AddWithValue("@InicioVigencia", InicioVigencia == "" ? (object)DBNull.Value : InicioVigencia);
            Comando.Parameters.AddWithValue("@FinVigencia", FinVigencia == "" ? (object)DBNull.Value : FinVigencia);
            Comando.Parameters.AddWithValue("@FechaAprobacion", FechaAprobacion == "" ? (object)DBNull.Value : FechaAprobacion);
            Comando.Parameters.AddWithValue("@TotalPeriodos", TotalPeriodos);
            Comando.Parameters.AddWithValue("@TipoPeriodo", TipoPeriodo);
            Comando.Parameters.AddWithValue("@OrdenNiveles", OrdenNiveles);
            Comando.Parameters.AddWithValue("@NivelesLargos", NivelesLargos);
            // Sent as a byte, so it reaches the server as tinyint, matching how
            // Busca_Datos_Plan_Estudios reads it back with Convert.ToByte.
            Comando.Parameters.AddWithValue("@NivelesRomanos", NivelesRomanos);
            Comando.Parameters.AddWithValue("@Creditos_Obligatorios", Creditos_Obligatorios);
            Comando.Parameters.AddWithValue("@CreditosOptativos", CreditosOptativos);
            Comando.Parameters.AddWithValue("@Creditos_OptativosCursar", Creditos_OptativosCursar);
            Comando.Parameters.AddWithValue("@RegusxMateria", RegusxMateria);
            Comando.Parameters.AddWithValue("@RegusxPlan", RegusxPlan);
            Comando.Parameters.AddWithValue("@TotalSinodales", TotalSinodales);
            // The area name comes from the argument. The NombreAEspecializacion property only
            // receives what the lookup read and is not sent.
            Comando.Parameters.AddWithValue("@NombreAEspecializacion", AreaEspecializacion);
        }
        /// <summary>
        /// Adds a subject to a career's plan with a parameterized INSERT into thirteen columns, and
        /// returns a success or failure message the same way InsertarMateria does.
        /// </summary>
        public string InsertarMatPlan(int ClaveMateria, string ClaveCarrera, int ClavePlan, int ClaveTipologia, int NivelMat, string ClaveHabitat, string ClaveTipo, int OrdeMapa, int Creditos, int ClaveAEspecializacion, int AplicaPasantia, int SeleccionLibre, int AplicaRegus)
        {
            string Mensaje = "Se ha insertado correctamente la materia";
            try
            {
                SqlCommand Insercioncomand = new SqlCommand("Insert into MateriasxPlanEstudio (" +
                                                        "Clave_materia" + "," +
                                                        "Clave_carrera" + "," +
                                                        "Clave_plan_estudios" + "," +
                                                        "clave_tipologia" + "," +
                                                        "nivel" + "," +
                                                        "clave_habitat" + "," +
                                                        "clave_tipo" + "," +
                                                        "linea_conocimiento" + "," +
                                                        "creditos" + "," +
                                                        "clave_area_especializacion" + "," +
                                                        "aplica_pasantia" + "," +
                                                        "seleccionar_libre" + "," +
                                                        "aplica_regularizacion" +
                                                        ")" +
                                                        "values(" +
                                                        "@ClaveMateria" + "," +
                                                        "@ClaveCarrera" + "," +
                                                        "@ClavePlan" + "," +
                                                        "@ClaveTipologia" + "," +
                                                        "@Nivel" + "," +
                                                        "@ClaveHabitat" + "," +
                                                        "@ClaveTipo" + "," +
                                                        "@OrdenMapa" + "," +
                                                        "@Creditos" + "," +
                                                        "@AreaEspecializacion" + "," +
                                                        "@AplicaPasantia" + "," +
                                                        "@SeleccionLibre" + "," +
                                                        "@AplicaRegularizacion" +
                                                        ")", EscolarConexion);
                Insercioncomand.Parameters.AddWithValue("@ClaveMateria", ClaveMateria);
                Insercioncomand.Parameters.AddWithValue("@ClaveCarrera", ClaveCarrera);
                Insercioncomand.Parameters.AddWithValue("@ClavePlan", ClavePlan);
                Insercioncomand.Parameters.AddWithValue("@ClaveTipologia", ClaveTipologia);
                Insercioncomand.Parameters.AddWithValue("@Nivel", NivelMat);
                Insercioncomand.Parameters.AddWithValue("@ClaveHabitat", ClaveHabitat);
                Insercioncomand.Parameters.AddWithValue("@ClaveTipo", ClaveTipo);
                // OrdeMapa is stored in the linea_conocimiento column under the @OrdenMapa
                // placeholder. The placeholder name and the argument name differ, and only the
                // placeholder must match.
                Insercioncomand.Parameters.AddWithValue("@OrdenMapa", OrdeMapa);
                Insercioncomand.Parameters.AddWithValue("@Creditos", Creditos);
                Insercioncomand.Parameters.AddWithValue("@AreaEspecializacion", ClaveAEspecializacion);
                Insercioncomand.Parameters.AddWithValue("@AplicaPasantia", AplicaPasantia);
                Insercioncomand.Parameters.AddWithValue("@SeleccionLibre", SeleccionLibre);
                Insercioncomand.Parameters.AddWithValue("@AplicaRegularizacion", AplicaRegus);
                Insercioncomand.ExecuteNonQuery();
            }
            catch (Exception Er)
            {
                Mensaje = "No se ha insertado el registro, debido al siguiente error: " + Er.ToString();
            }
            return Mensaje;
        }
        /// <summary>
        /// Runs the procedure named by the caller, with no parameters, and puts its rows in
        /// BSCatalogo. Any procedure name runs as long as it needs no arguments. An execution
        /// error, such as an unknown name, escapes to the caller because ExecuteReader is outside
        /// the try.
        /// </summary>
        public void CargaCatalogo(string NombreCatalogo)
        {
            SqlCommand Consultacomand = new SqlCommand(NombreCatalogo, EscolarConexion);
            Consultacomand.CommandType = CommandType.StoredProcedure;
            SqlDataReader Dr = Consultacomand.ExecuteReader(CommandBehavior.SingleResult);
            try
            {
                BindingSource Bsource = new BindingSource();
                DataTable Tabla = new DataTable();
                Tabla.Load(Dr);
                Bsource.DataSource = Tabla;
                BSCatalogo = Bsource;
                Dr.Close();
            }
            catch (Exception Er)
            {
                MessageBox.Show("No se pueden consultar los datos, debido al siguiente error: " + Er.ToString(), "Error en la consulta de datos", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Same as CargaCatalogo with one Carrera parameter, so the named procedure must declare
        /// exactly that parameter. Its rows replace BSCatalogo.
        /// </summary>
        public void CargaPlanestudio(string NombreCatalogo, string Carrera)
        {
            SqlCommand Consultacomand = new SqlCommand(NombreCatalogo, EscolarConexion);
            Consultacomand.CommandType = CommandType.StoredProcedure;
            Consultacomand.Parameters.AddWithValue("Carrera",Carrera);
            SqlDataReader Dr = Consultacomand.ExecuteReader(CommandBehavior.SingleResult);
            try
            {
                BindingSource Bsource = new BindingSource();
                DataTable Tabla = new DataTable();
                Tabla.Load(Dr);
                Bsource.DataSource = Tabla;
                BSCatalogo = Bsource;
                Dr.Close();
            }
            catch (Exception Er)
            {
                MessageBox.Show("No se pueden consultar los datos, debido al siguiente error: " + Er.ToString(), "Error en la consulta de datos", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Same again with Carrera and ClavePlan. Its rows also replace BSCatalogo, overwriting
        /// anything CargaCatalogo or CargaPlanestudio loaded.
        /// </summary>
        public void CargaPlanestudioSS(string NombreCatalogo, string Carrera,int PlanEstudio)
        {
            SqlCommand Consultacomand = new SqlCommand(NombreCatalogo, EscolarConexion);
            Consultacomand.CommandType = CommandType.StoredProcedure;
            Consultacomand.Parameters.AddWithValue("Carrera", Carrera);
            Consultacomand.Parameters.AddWithValue("ClavePlan", PlanEstudio);
            SqlDataReader Dr = Consultacomand.ExecuteReader(CommandBehavior.SingleResult);
            try
            {
                BindingSource Bsource = new BindingSource();
                DataTable Tabla = new DataTable();
                Tabla.Load(Dr);
                Bsource.DataSource = Tabla;
                BSCatalogo = Bsource;
                Dr.Close();
            }
            catch (Exception Er)
            {
                MessageBox.Show("No se pueden consultar los datos, debido al siguiente error: " + Er.ToString(), "Error en la consulta de datos", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Registers a prerequisite through Inserta_Materia_Requisito. It shows nothing on success
        /// and an error box on failure, and returns nothing, so the caller cannot tell the two
        /// apart. The prerequisite key comes before the plan in this signature, the reverse of the
        /// lookup methods, so positional calls must follow this order.
        /// </summary>
        public void InsertaMatRequisito(int ClaveMateria, string ClaveCarrera,int ClaveMatRequisito, int ClavePlanEstudios)
        {
            SqlCommand Insercioncomand = new SqlCommand("Inserta_Materia_Requisito", EscolarConexion);
            Insercioncomand.CommandType = CommandType.StoredProcedure;
            Insercioncomand.Parameters.AddWithValue("ClaveMateria", ClaveMateria);
            Insercioncomand.Parameters.AddWithValue("ClaveCarrera",ClaveCarrera);
            Insercioncomand.Parameters.AddWithValue("ClaveMatRequisito",ClaveMatRequisito);
            Insercioncomand.Parameters.AddWithValue("ClavePlanEstudios",ClavePlanEstudios);
            try
            {
                Insercioncomand.ExecuteNonQuery();
            }
            catch (Exception Er)
            {
                MessageBox.Show("No se puede agregar la materia requisito, debido al siguiente error: " + Er.ToString(), "Agregando materia requisito", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Registers an equivalence through Inserta_Materia_Equivalencia, with the same silent
        /// success, error box on failure, and argument order as InsertaMatRequisito. The equivalent
        /// subject goes out as ClaveMatEquivale, which is not the name BuscarEquivalenciaMateria
        /// uses for the same key.
        /// </summary>
        public void InsertaMatEquivalente(int ClaveMateria, string ClaveCarrera, int ClaveMatEquivalente, int ClavePlanEstudios)
        {
            SqlCommand Insercioncomand = new SqlCommand("Inserta_Materia_Equivalencia", EscolarConexion);
            Insercioncomand.CommandType = CommandType.StoredProcedure;
            Insercioncomand.Parameters.AddWithValue("ClaveMateria", ClaveMateria);
            Insercioncomand.Parameters.AddWithValue("ClaveCarrera",ClaveCarrera);
            Insercioncomand.Parameters.AddWithValue("ClaveMatEquivale",ClaveMatEquivalente);
            Insercioncomand.Parameters.AddWithValue("ClavePlanEstudios",ClavePlanEstudios);
            try
            {
                Insercioncomand.ExecuteNonQuery();
            }
            catch (Exception Er)
            {
                MessageBox.Show("No se puede agregar la materia Equivalente, debido al siguiente error: " + Er.ToString(), "Agregando materia equivalente", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

    }

}
