/*
 * Lets a user browse careers and their study plans, and create or edit either, on one form backed
 * by a single ConexionEscolar object. Picking a career in cboCarreras reads its record and its
 * plan list, and picking a plan in cboPlanEstudios reads that plan and shows it read-only. Each
 * database step opens the connection with DatosConexion and closes it before its handler returns.
 * The buttons are two-state: their Text decides what a click runs, and the ReadOnly state of a key
 * text box tells a save whether to insert or modify. After a save, the handlers call the cancel
 * branches and the selection handlers directly to rebuild the view.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Planes_Estudio
{
    public partial class frmPlanEstudios : Form
    {
        /// <summary>
        /// Passed to every Conectar call; the constructor sets it before any event can run.
        /// </summary>
        public string DatosConexion { get; set; }
        /// <summary>
        /// One instance used by all handlers, in both directions: lookups fill its properties for
        /// display, and the save branches set them from the text boxes before calling the insert or
        /// modify methods.
        /// </summary>
        ConexionEscolar DatosPlanesEstudio = new ConexionEscolar();
        
        /// <summary>
        /// Only stores the connection data; nothing is read from the database until Load.
        /// </summary>
        public frmPlanEstudios(string ConexionDatos)
        {
            DatosConexion = ConexionDatos;
            InitializeComponent();
        }

        /// <summary>
        /// Runs on Load and again after each career save. It rebinds the career list and returns
        /// the form to its starting view, with the career and plan groups and their buttons hidden.
        /// </summary>
        private void frmPlanEstudios_Load(object sender, EventArgs e)
        {
            DatosPlanesEstudio.Conectar(DatosConexion);
            DatosPlanesEstudio.CargaCatalogo("Listado_Carreras");
            DatosPlanesEstudio.Desconectar();
            // Binding a data source can raise SelectedIndexChanged before ValueMember is set,
            // while SelectedValue is not yet the key. With the handler detached, no career is read
            // until the user changes the selection.
            cboCarreras.SelectedIndexChanged -= new EventHandler(cboCarreras_SelectedIndexChanged);
            cboCarreras.DataSource = DatosPlanesEstudio.BSCatalogo;
            cboCarreras.DisplayMember = "Nombrecarrera";
            cboCarreras.ValueMember = "clave_carrera";
            cboCarreras.SelectedIndexChanged += new EventHandler(cboCarreras_SelectedIndexChanged);
            DeshabilitaTextBox();
            gpPlanEstudios.Visible = false;
            btnNuevoPlan.Visible = false;
            gbCarrera.Visible = false;
            btnModifcarCarrera.Visible = false;
            btnModificarPlan.Visible = false;
        }

        /// <summary>
        /// Reads the chosen career and its plan list. The key goes into txtClaveCarrera first,
        /// because the plan handler and the plan save take the career key from that text box, not
        /// from the combo.
        /// </summary>
        private void cboCarreras_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtClaveCarrera.Text = cboCarreras.SelectedValue.ToString();
            DatosPlanesEstudio.Conectar(DatosConexion);
            // If no record is found, the connection is closed and the fields and groups keep what
            // they showed before.
            if (DatosPlanesEstudio.Busca_Datos_carrera(txtClaveCarrera.Text))
            {
                txtNombreCarrera.Text = DatosPlanesEstudio.Nombre_Carrera;
                txtNombreCarreraCorto.Text = DatosPlanesEstudio.Nombre_Corto_Carrera;
                txtGradoEstudios.Text = DatosPlanesEstudio.Grado_Academico_Carrera;
                txtClaveSep911.Text = DatosPlanesEstudio.Clave_Carrera_Sep911;
                txtTituloFemenino.Text = DatosPlanesEstudio.Titulo_Carrera_Femenino;
                txtTituloMasculino.Text = DatosPlanesEstudio.Titulo_Carrera_Masculino;

                // As in frmPlanEstudios_Load, the plan handler is detached during binding, so no
                // plan is read here. The plan group stays hidden until a plan is chosen.
                cboPlanEstudios.SelectedIndexChanged -= new EventHandler(cboPlanEstudios_SelectedIndexChanged);
                DatosPlanesEstudio.CargaPlanestudio("Listado_planes_carrera",txtClaveCarrera.Text);
                cboPlanEstudios.DataSource = DatosPlanesEstudio.BSCatalogo;
                cboPlanEstudios.DisplayMember = "clave_plan_estudios";
                cboPlanEstudios.ValueMember = "clave_plan_Estudios";
                cboPlanEstudios.SelectedIndexChanged += new EventHandler(cboPlanEstudios_SelectedIndexChanged);
                // Closed only after the plan list is bound, because CargaPlanestudio runs on the
                // connection opened above.
                DatosPlanesEstudio.Desconectar();
                // Hides the previous career's plan group; the plan "Modificar" button appears
                // again only once a plan of this career has been read.
                gpPlanEstudios.Visible = false;
                gbCarrera.Visible = true;
                btnNuevoPlan.Visible = true;
                btnModifcarCarrera.Visible = true;
                btnModificarPlan.Visible = false;
            }
            else
            {
                DatosPlanesEstudio.Desconectar();
            }
        }

        /// <summary>
        /// Besides locking the career fields, this sets txtClaveCarrera read-only, and the career
        /// save takes that to mean "modify an existing career".
        /// </summary>
        private void DeshabilitaTextBox()
        {
            txtClaveCarrera.ReadOnly = true;
            txtClaveSep911.ReadOnly = true;
            txtGradoEstudios.ReadOnly = true;
            txtNombreCarrera.ReadOnly = true;
            txtNombreCarreraCorto.ReadOnly = true;
            txtTituloFemenino.ReadOnly = true;
            txtTituloMasculino.ReadOnly = true;
        }

        /// <summary>
        /// Also unlocks txtClaveCarrera, which puts the career save into insert mode. The career
        /// "Modificar" locks the key again after calling this through EdicionCarrera.
        /// </summary>
        private void HabilitaTextBox()
        {
            txtClaveCarrera.ReadOnly = false;
            txtClaveSep911.ReadOnly = false;
            txtGradoEstudios.ReadOnly = false;
            txtNombreCarrera.ReadOnly = false;
            txtNombreCarreraCorto.ReadOnly = false;
            txtTituloFemenino.ReadOnly = false;
            txtTituloMasculino.ReadOnly = false;
        }

        /// <summary>
        /// Locks every plan field, txtClavePlan included. The plan save reads a read-only
        /// txtClavePlan as "modify".
        /// </summary>
        private void DeshabilitaTextBoxPlan()
        {
            txtClavePlan.ReadOnly = true;
            txtDescribePlan.ReadOnly = true;
            txtInicioVigencia.ReadOnly = true;
            txtFinVigencia.ReadOnly = true;
            txtAprobacionPlan.ReadOnly = true;
            txtTotalPeriodos.ReadOnly = true;
            txtTipoPeriodo.ReadOnly = true;
            txtOrdenNiveles.ReadOnly = true;
            txtNivelesLargos.ReadOnly = true;
            txtNivelesRomanos.ReadOnly = true;
            txtTotalCreditos.ReadOnly = true;
            txtCreditosObligatorios.ReadOnly = true;
            txtCreditosOptativos.ReadOnly = true;
            txtCreditosOptativosCursar.ReadOnly = true;
            txtRegusMateria.ReadOnly = true;
            txtRegusPlan.ReadOnly = true;
            txtSindoales.ReadOnly = true;
            txtDescAreaEspecializacion.ReadOnly = true;
        }

        /// <summary>
        /// Unlocks txtClavePlan as well, so an entry opened only through this saves as a new plan.
        /// </summary>
        private void HabilitaTextBoxPlan()
        {
            txtClavePlan.ReadOnly = false;
            txtDescribePlan.ReadOnly = false;
            txtInicioVigencia.ReadOnly = false;
            txtFinVigencia.ReadOnly = false;
            txtAprobacionPlan.ReadOnly = false;
            txtTotalPeriodos.ReadOnly = false;
            txtTipoPeriodo.ReadOnly = false;
            txtOrdenNiveles.ReadOnly = false;
            txtNivelesLargos.ReadOnly = false;
            txtNivelesRomanos.ReadOnly = false;
            txtTotalCreditos.ReadOnly = false;
            txtCreditosObligatorios.ReadOnly = false;
            txtCreditosOptativos.ReadOnly = false;
            txtCreditosOptativosCursar.ReadOnly = false;
            txtRegusMateria.ReadOnly = false;
            txtRegusPlan.ReadOnly = false;
            txtSindoales.ReadOnly = false;
            txtDescAreaEspecializacion.ReadOnly = false;
        }

        /// <summary>
        /// Blanks the key too, so a new career starts with an empty key box instead of the shown
        /// career's key.
        /// </summary>
        private void LimpiaTextBoxCarrera()
        {
            txtClaveCarrera.Text = string.Empty;
            txtNombreCarrera.Text = string.Empty;
            txtNombreCarreraCorto.Text = string.Empty;
            txtGradoEstudios.Text = string.Empty;
            txtClaveSep911.Text = string.Empty;
            txtTituloFemenino.Text = string.Empty;
            txtTituloMasculino.Text = string.Empty;
        }

        /// <summary>
        /// Leaves txtClaveCarrera as it is, because a new plan is stored under that career.
        /// </summary>
        private void LimpiaTexBoxPlan()
        {
            txtClavePlan.Text = string.Empty;
            txtDescribePlan.Text = string.Empty;
            txtInicioVigencia.Text = string.Empty;
            txtFinVigencia.Text = string.Empty;
            txtAprobacionPlan.Text = string.Empty;
            txtTotalPeriodos.Text = string.Empty;
            txtTipoPeriodo.Text = string.Empty;
            txtOrdenNiveles.Text = string.Empty;
            txtNivelesLargos.Text = string.Empty;
            txtNivelesRomanos.Text = string.Empty;
            txtTotalCreditos.Text = string.Empty;
            txtCreditosObligatorios.Text = string.Empty;
            txtCreditosOptativos.Text = string.Empty;
            txtCreditosOptativosCursar.Text = string.Empty;
            txtRegusMateria.Text = string.Empty;
            txtRegusPlan.Text = string.Empty;
            txtSindoales.Text = string.Empty;
            txtDescAreaEspecializacion.Text = string.Empty;
        }

        /// <summary>
        /// Reads the plan by two keys: the career key from txtClaveCarrera, set by the career
        /// handler, and the plan key taken from the combo's value converted to an int.
        /// </summary>
        private void cboPlanEstudios_SelectedIndexChanged(object sender, EventArgs e)
        {
            DatosPlanesEstudio.Conectar(DatosConexion);
            if (!DatosPlanesEstudio.Busca_Datos_Plan_Estudios(txtClaveCarrera.Text,Convert.ToInt32(cboPlanEstudios.SelectedValue)))
            {
                // A plan that was not read shows no fields, rather than those of the plan before.
                gpPlanEstudios.Visible = false;
                btnModificarPlan.Visible = false;
                DatosPlanesEstudio.Desconectar();
                return;
            }
            // Numeric properties are shown with ToString; the plan save converts these same fields
            // back into numbers.
            txtClavePlan.Text = DatosPlanesEstudio.ClavePlanEstudios.ToString();
            txtDescribePlan.Text = DatosPlanesEstudio.PlanDescripcion;
            txtInicioVigencia.Text = DatosPlanesEstudio.InicioVigencia;
            txtFinVigencia.Text = DatosPlanesEstudio.FinVigencia;
            txtAprobacionPlan.Text = DatosPlanesEstudio.FechaAprobacion;
            txtTotalPeriodos.Text = DatosPlanesEstudio.TotalPeriodos.ToString();
            txtTipoPeriodo.Text = DatosPlanesEstudio.TipoPeriodo;
            txtOrdenNiveles.Text = DatosPlanesEstudio.OrdenNiveles;
            txtNivelesLargos.Text = DatosPlanesEstudio.NivelesLargos;
            txtNivelesRomanos.Text = DatosPlanesEstudio.NivelesRomanos.ToString();
            txtTotalCreditos.Text = DatosPlanesEstudio.Creditos.ToString();
            txtCreditosObligatorios.Text = DatosPlanesEstudio.Creditos_Obligatorios.ToString();
            txtCreditosOptativos.Text = DatosPlanesEstudio.CreditosOptativos.ToString();
            txtCreditosOptativosCursar.Text = DatosPlanesEstudio.Creditos_OptativosCursar.ToString();
            txtRegusMateria.Text = DatosPlanesEstudio.RegusxMateria.ToString();
            txtRegusPlan.Text = DatosPlanesEstudio.RegusxPlan.ToString();
            txtSindoales.Text = DatosPlanesEstudio.TotalSinodales.ToString();
            txtDescAreaEspecializacion.Text = DatosPlanesEstudio.NombreAEspecializacion;
            // DeshabilitaTextBoxPlan shows the plan read-only and also puts txtClavePlan back into
            // the "modify" state.
            gpPlanEstudios.Visible = true;
            btnModificarPlan.Visible = true;
            DeshabilitaTextBoxPlan();
            DatosPlanesEstudio.Desconectar();
        }

        /// <summary>
        /// Works as a two-state button: its own Text decides which action runs. The strings in the
        /// cases must match the Text values assigned in EdicionCarrera and btnModifcarCarrera_Click
        /// exactly.
        /// </summary>
        private void btnNuevaCarrera_Click(object sender, EventArgs e)
        {
            Button Botom = (Button)sender;
            switch (Botom.Text)
            {
                // EdicionCarrera unlocks the key through HabilitaTextBox, so a save from this
                // state inserts.
                case "Nueva Carrera":
                    LimpiaTextBoxCarrera();
                    EdicionCarrera();
                    break;
                case "Guardar Carrera":
                    // The properties are set before connecting, and the insert or modify call
                    // reads them from the object.
                    DatosPlanesEstudio.Carrera_Clave = txtClaveCarrera.Text;
                    DatosPlanesEstudio.Nombre_Carrera = txtNombreCarrera.Text;
                    DatosPlanesEstudio.Nombre_Corto_Carrera = txtNombreCarreraCorto.Text;
                    DatosPlanesEstudio.Grado_Academico_Carrera = txtGradoEstudios.Text;
                    DatosPlanesEstudio.Clave_Carrera_Sep911 = txtClaveSep911.Text;
                    DatosPlanesEstudio.Titulo_Carrera_Femenino = txtTituloFemenino.Text;
                    DatosPlanesEstudio.Titulo_Carrera_Masculino = txtTituloMasculino.Text;
                    DatosPlanesEstudio.Conectar(DatosConexion);
                    // "Modificar" leaves the shown career's key read-only; a typed key is a new career.
                    if (txtClaveCarrera.ReadOnly)
                        DatosPlanesEstudio.ModificarCarrera();
                    else
                        MessageBox.Show(DatosPlanesEstudio.InsertarCarrera(), "Guardando carrera", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    DatosPlanesEstudio.Desconectar();
                    // btnModifcarCarrera holds "Cancelar Carrera" here, set by EdicionCarrera, so
                    // this call runs its cancel branch. That branch locks the fields, resets the
                    // buttons and, when the list has a selection, reads the career again.
                    btnModifcarCarrera_Click(btnModifcarCarrera, e);
                    // Loads the career list again, so that it holds the new or changed name.
                    frmPlanEstudios_Load(this, e);
                    break;
            }
        }

        /// <summary>
        /// The entry state that "Nueva Carrera" and "Modificar" share: the career fields editable and
        /// the plan controls hidden.
        /// </summary>
        private void EdicionCarrera()
        {
            // The plan selector is hidden while the career is edited; the cancel branch of
            // btnModifcarCarrera shows it again.
            lblPlanEstudios.Visible = false;
            cboPlanEstudios.Visible = false;
            // With cboCarreras disabled, its handler cannot refill the fields during entry.
            cboCarreras.Enabled = false;
            // The same button now cancels the entry.
            btnModifcarCarrera.Text = "Cancelar Carrera";
            btnModifcarCarrera.Visible = true;
            btnNuevoPlan.Visible = false;
            btnModificarPlan.Visible = false;
            gbCarrera.Visible = true;
            // Unlocks txtClaveCarrera too; a caller that edits an existing career locks it again
            // after this returns.
            HabilitaTextBox();
            gpPlanEstudios.Visible = false;
            btnNuevaCarrera.Text = "Guardar Carrera";
        }

        /// <summary>
        /// Two-state, like btnNuevaCarrera. "Modificar" opens the shown career for editing, and
        /// "Cancelar Carrera" ends any career entry, new or changed. The career save also calls it
        /// to leave entry.
        /// </summary>
        private void btnModifcarCarrera_Click(object sender, EventArgs e)
        {
            Button Botom = (Button)sender;
            switch (Botom.Text)
            {
                case "Cancelar Carrera":
                    DeshabilitaTextBox();
                    lblPlanEstudios.Visible = true;
                    cboPlanEstudios.Visible = true;
                    // Hidden here; the selection handler below shows the group and the "Modificar"
                    // button again when it finds the career. After a cancel with no selection,
                    // both stay hidden.
                    gbCarrera.Visible = false;
                    btnNuevaCarrera.Text = "Nueva Carrera";
                    cboCarreras.Enabled = true;
                    btnModifcarCarrera.Text = "Modificar";
                    btnModifcarCarrera.Visible = false;
                    // Shows again the career that the list holds, in place of the fields typed in.
                    if (cboCarreras.SelectedValue != null)
                        cboCarreras_SelectedIndexChanged(cboCarreras, e);
                    break;
                case "Modificar":
                    EdicionCarrera();
                    // Must come after EdicionCarrera, whose HabilitaTextBox unlocks the key. The
                    // locked key keeps the career's identity and tells the save to modify.
                    txtClaveCarrera.ReadOnly = true;
                    break;
            }
        }

        /// <summary>
        /// The plan's two-state button, as btnNuevaCarrera is the career's: "Nuevo Plan de Estudios"
        /// opens empty plan fields for the career in txtClaveCarrera, "Guardar Plan" stores them.
        /// </summary>
        private void btnNuevoPlan_Click(object sender, EventArgs e)
        {
            Button Botom = (Button)sender;
            switch (Botom.Text)
            {
                // btnNuevoPlan is shown only after a career has been read, so txtClaveCarrera
                // holds the key the new plan is stored under.
                case "Nuevo Plan de Estudios":
                    LimpiaTexBoxPlan();
                    EdicionPlan();
                    break;
                case "Guardar Plan":
                    // ClavePlan and TotalCreditos stay local and go to the insert or modify call
                    // as arguments; the other numbers are set on the object directly.
                    int ClavePlan, TotalCreditos;
                    // The first failing conversion ends the try. For example, Convert.ToInt32
                    // throws FormatException for "" or "12a", and Convert.ToByte throws
                    // OverflowException for "300" in txtNivelesRomanos, since a byte holds only 0
                    // to 255. Properties set before the failing field keep their new values.
                    try
                    {
                        ClavePlan = Convert.ToInt32(txtClavePlan.Text);
                        TotalCreditos = Convert.ToInt32(txtTotalCreditos.Text);
                        DatosPlanesEstudio.TotalPeriodos = Convert.ToInt32(txtTotalPeriodos.Text);
                        DatosPlanesEstudio.NivelesRomanos = Convert.ToByte(txtNivelesRomanos.Text);
                        DatosPlanesEstudio.Creditos_Obligatorios = Convert.ToInt32(txtCreditosObligatorios.Text);
                        DatosPlanesEstudio.CreditosOptativos = Convert.ToInt32(txtCreditosOptativos.Text);
                        DatosPlanesEstudio.Creditos_OptativosCursar = Convert.ToInt32(txtCreditosOptativosCursar.Text);
                        DatosPlanesEstudio.RegusxMateria = Convert.ToInt32(txtRegusMateria.Text);
                        DatosPlanesEstudio.RegusxPlan = Convert.ToInt32(txtRegusPlan.Text);
                        DatosPlanesEstudio.TotalSinodales = Convert.ToInt32(txtSindoales.Text);
                    }
                    catch (Exception Er)
                    {
                        // The entry stays open, so that the field can be corrected.
                        MessageBox.Show("No se puede guardar el plan de estudios, debido al siguiente error: " + Er.ToString(), "Guardando plan de estudios", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }
                    // The text fields are copied only after every number has converted.
                    DatosPlanesEstudio.PlanDescripcion = txtDescribePlan.Text;
                    DatosPlanesEstudio.InicioVigencia = txtInicioVigencia.Text;
                    DatosPlanesEstudio.FinVigencia = txtFinVigencia.Text;
                    DatosPlanesEstudio.FechaAprobacion = txtAprobacionPlan.Text;
                    DatosPlanesEstudio.TipoPeriodo = txtTipoPeriodo.Text;
                    DatosPlanesEstudio.OrdenNiveles = txtOrdenNiveles.Text;
                    DatosPlanesEstudio.NivelesLargos = txtNivelesLargos.Text;
                    DatosPlanesEstudio.Conectar(DatosConexion);
                    // "Modificar" leaves the shown plan's key read-only; a typed key is a new plan.
                    if (txtClavePlan.ReadOnly)
                        DatosPlanesEstudio.ModificarPlan(txtClaveCarrera.Text, ClavePlan, TotalCreditos, txtDescAreaEspecializacion.Text);
                    else
                        MessageBox.Show(DatosPlanesEstudio.InsertarPlan(txtClaveCarrera.Text, ClavePlan, TotalCreditos, txtDescAreaEspecializacion.Text), "Guardando plan de estudios", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    DatosPlanesEstudio.Desconectar();
                    // btnModificarPlan holds "Cancelar Plan" here, set by EdicionPlan, so this
                    // runs its cancel branch. That branch unlocks both combos before the career is
                    // read again.
                    btnModificarPlan_Click(btnModificarPlan, e);
                    // Chooses the career again, which loads its plan list again.
                    cboCarreras_SelectedIndexChanged(cboCarreras, e);
                    break;
            }
        }

        /// <summary>
        /// The entry state that "Nuevo Plan de Estudios" and the plan's "Modificar" share.
        /// </summary>
        private void EdicionPlan()
        {
            // Shows the group even for a new plan, when no plan has been chosen yet.
            gpPlanEstudios.Visible = true;
            HabilitaTextBoxPlan();
            // Both combos are disabled so that their selection handlers cannot overwrite the fields
            // being typed in.
            cboCarreras.Enabled = false;
            cboPlanEstudios.Enabled = false;
            // Both plan buttons switch to their second state; the click handlers dispatch on these
            // exact strings.
            btnNuevoPlan.Text = "Guardar Plan";
            btnModificarPlan.Text = "Cancelar Plan";
            btnNuevoPlan.Visible = true;
            btnModificarPlan.Visible = true;
        }

        /// <summary>
        /// Shares its state with btnNuevoPlan, as btnModifcarCarrera does with btnNuevaCarrera.
        /// </summary>
        private void btnModificarPlan_Click(object sender, EventArgs e)
        {
            // "Modificar" opens the shown plan for editing, and "Cancelar Plan" ends any plan
            // entry. The plan save also reaches "Cancelar Plan".
            Button Botom = (Button)sender;
            switch (Botom.Text)
            {
                case "Modificar":
                    EdicionPlan();
                    // Must come after EdicionPlan, whose HabilitaTextBoxPlan unlocks the key.
                    // Locking it marks the save as a modify of this plan.
                    txtClavePlan.ReadOnly = true;
                    break;
                case "Cancelar Plan":
                    // Locks the fields and restores both button texts; the group stays visible
                    // with the text the fields now hold.
                    DeshabilitaTextBoxPlan();
                    cboCarreras.Enabled = true;
                    cboPlanEstudios.Enabled = true;
                    btnNuevoPlan.Text = "Nuevo Plan de Estudios";
                    btnModificarPlan.Text = "Modificar";
                    break;
            }
        }
    }
}
