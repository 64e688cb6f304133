namespace Planes_Estudio
{
    partial class frmPlanEstudios
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cboCarreras = new System.Windows.Forms.ComboBox();
            this.lblCarreras = new System.Windows.Forms.Label();
            this.btnNuevaCarrera = new System.Windows.Forms.Button();
            this.gbCarrera = new System.Windows.Forms.GroupBox();
            this.cboPlanEstudios = new System.Windows.Forms.ComboBox();
            this.txtClaveSep911 = new System.Windows.Forms.TextBox();
            this.txtGradoEstudios = new System.Windows.Forms.TextBox();
            this.txtNombreCarreraCorto = new System.Windows.Forms.TextBox();
            this.txtClaveCarrera = new System.Windows.Forms.TextBox();
            this.txtTituloFemenino = new System.Windows.Forms.TextBox();
            this.txtTituloMasculino = new System.Windows.Forms.TextBox();
            this.txtNombreCarrera = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblPlanEstudios = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblcarrera = new System.Windows.Forms.Label();
            this.gpPlanEstudios = new System.Windows.Forms.GroupBox();
            this.lblCreditosOptativos = new System.Windows.Forms.Label();
            this.lblTipoPeriodo = new System.Windows.Forms.Label();
            this.lblRegularizacionesPlan = new System.Windows.Forms.Label();
            this.lblNivelesRomanos = new System.Windows.Forms.Label();
            this.lblAreaEspecializacion = new System.Windows.Forms.Label();
            this.lblSindoales = new System.Windows.Forms.Label();
            this.lblRegularizacionesMateria = new System.Windows.Forms.Label();
            this.lblNiveleslargos = new System.Windows.Forms.Label();
            this.lblCreditosOptativosCursar = new System.Windows.Forms.Label();
            this.lblOrdenNiveles = new System.Windows.Forms.Label();
            this.lblTotalCreditos = new System.Windows.Forms.Label();
            this.lblCreditosObligatorios = new System.Windows.Forms.Label();
            this.lblperiodos = new System.Windows.Forms.Label();
            this.lblFechaAprobacion = new System.Windows.Forms.Label();
            this.lblFinVigencia = new System.Windows.Forms.Label();
            this.lbliniciovigencia = new System.Windows.Forms.Label();
            this.txtCreditosOptativos = new System.Windows.Forms.TextBox();
            this.lblClavePlan = new System.Windows.Forms.Label();
            this.lblDescPlan = new System.Windows.Forms.Label();
            this.txtSindoales = new System.Windows.Forms.TextBox();
            this.txtRegusPlan = new System.Windows.Forms.TextBox();
            this.txtTipoPeriodo = new System.Windows.Forms.TextBox();
            this.txtCreditosOptativosCursar = new System.Windows.Forms.TextBox();
            this.txtNivelesRomanos = new System.Windows.Forms.TextBox();
            this.txtRegusMateria = new System.Windows.Forms.TextBox();
            this.txtNivelesLargos = new System.Windows.Forms.TextBox();
            this.txtTotalCreditos = new System.Windows.Forms.TextBox();
            this.txtCreditosObligatorios = new System.Windows.Forms.TextBox();
            this.txtOrdenNiveles = new System.Windows.Forms.TextBox();
            this.txtTotalPeriodos = new System.Windows.Forms.TextBox();
            this.txtAprobacionPlan = new System.Windows.Forms.TextBox();
            this.txtFinVigencia = new System.Windows.Forms.TextBox();
            this.txtClavePlan = new System.Windows.Forms.TextBox();
            this.txtInicioVigencia = new System.Windows.Forms.TextBox();
            this.txtDescAreaEspecializacion = new System.Windows.Forms.TextBox();
            this.txtDescribePlan = new System.Windows.Forms.TextBox();
            this.btnNuevoPlan = new System.Windows.Forms.Button();
            this.btnModifcarCarrera = new System.Windows.Forms.Button();
            this.btnModificarPlan = new System.Windows.Forms.Button();
            this.gbCarrera.SuspendLayout();
            this.gpPlanEstudios.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboCarreras
            // 
            this.cboCarreras.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboCarreras.FormattingEnabled = true;
            this.cboCarreras.Location = new System.Drawing.Point(12, 48);
            this.cboCarreras.Name = "cboCarreras";
            this.cboCarreras.Size = new System.Drawing.Size(832, 26);
            this.cboCarreras.TabIndex = 0;
            this.cboCarreras.SelectedIndexChanged += new System.EventHandler(this.cboCarreras_SelectedIndexChanged);
            // 
            // lblCarreras
            // 
            this.lblCarreras.AutoSize = true;
            this.lblCarreras.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCarreras.Location = new System.Drawing.Point(13, 13);
            this.lblCarreras.Name = "lblCarreras";
            this.lblCarreras.Size = new System.Drawing.Size(395, 20);
            this.lblCarreras.TabIndex = 1;
            this.lblCarreras.Text = "Seleccione una carrera, para ver sus planes de estudio";
            // 
            // btnNuevaCarrera
            // 
            this.btnNuevaCarrera.BackColor = System.Drawing.Color.YellowGreen;
            this.btnNuevaCarrera.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNuevaCarrera.Location = new System.Drawing.Point(851, 35);
            this.btnNuevaCarrera.Name = "btnNuevaCarrera";
            this.btnNuevaCarrera.Size = new System.Drawing.Size(141, 39);
            this.btnNuevaCarrera.TabIndex = 2;
            this.btnNuevaCarrera.Text = "Nueva Carrera";
            this.btnNuevaCarrera.UseVisualStyleBackColor = false;
            this.btnNuevaCarrera.Click += new System.EventHandler(this.btnNuevaCarrera_Click);
            // 
            // gbCarrera
            // 
            this.gbCarrera.Controls.Add(this.cboPlanEstudios);
            this.gbCarrera.Controls.Add(this.txtClaveSep911);
            this.gbCarrera.Controls.Add(this.txtGradoEstudios);
            this.gbCarrera.Controls.Add(this.txtNombreCarreraCorto);
            this.gbCarrera.Controls.Add(this.txtClaveCarrera);
            this.gbCarrera.Controls.Add(this.txtTituloFemenino);
            this.gbCarrera.Controls.Add(this.txtTituloMasculino);
            this.gbCarrera.Controls.Add(this.txtNombreCarrera);
            this.gbCarrera.Controls.Add(this.label3);
            this.gbCarrera.Controls.Add(this.label2);
            this.gbCarrera.Controls.Add(this.label1);
            this.gbCarrera.Controls.Add(this.lblPlanEstudios);
            this.gbCarrera.Controls.Add(this.label4);
            this.gbCarrera.Controls.Add(this.label6);
            this.gbCarrera.Controls.Add(this.label5);
            this.gbCarrera.Controls.Add(this.lblcarrera);
            this.gbCarrera.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbCarrera.Location = new System.Drawing.Point(12, 119);
            this.gbCarrera.Name = "gbCarrera";
            this.gbCarrera.Size = new System.Drawing.Size(980, 271);
            this.gbCarrera.TabIndex = 3;
            this.gbCarrera.TabStop = false;
            this.gbCarrera.Text = "Datos de la carrera";
            // 
            // cboPlanEstudios
            // 
            this.cboPlanEstudios.FormattingEnabled = true;
            this.cboPlanEstudios.Location = new System.Drawing.Point(535, 25);
            this.cboPlanEstudios.Name = "cboPlanEstudios";
            this.cboPlanEstudios.Size = new System.Drawing.Size(98, 28);
            this.cboPlanEstudios.TabIndex = 2;
            this.cboPlanEstudios.SelectedIndexChanged += new System.EventHandler(this.cboPlanEstudios_SelectedIndexChanged);
            // 
            // txtClaveSep911
            // 
            this.txtClaveSep911.Location = new System.Drawing.Point(810, 96);
            this.txtClaveSep911.Name = "txtClaveSep911";
            this.txtClaveSep911.Size = new System.Drawing.Size(164, 26);
            this.txtClaveSep911.TabIndex = 1;
            // 
            // txtGradoEstudios
            // 
            this.txtGradoEstudios.Location = new System.Drawing.Point(535, 96);
            this.txtGradoEstudios.Name = "txtGradoEstudios";
            this.txtGradoEstudios.Size = new System.Drawing.Size(98, 26);
            this.txtGradoEstudios.TabIndex = 1;
            // 
            // txtNombreCarreraCorto
            // 
            this.txtNombreCarreraCorto.Location = new System.Drawing.Point(135, 96);
            this.txtNombreCarreraCorto.Name = "txtNombreCarreraCorto";
            this.txtNombreCarreraCorto.Size = new System.Drawing.Size(138, 26);
            this.txtNombreCarreraCorto.TabIndex = 1;
            // 
            // txtClaveCarrera
            // 
            this.txtClaveCarrera.Location = new System.Drawing.Point(135, 27);
            this.txtClaveCarrera.Name = "txtClaveCarrera";
            this.txtClaveCarrera.Size = new System.Drawing.Size(98, 26);
            this.txtClaveCarrera.TabIndex = 1;
            // 
            // txtTituloFemenino
            // 
            this.txtTituloFemenino.Location = new System.Drawing.Point(134, 160);
            this.txtTituloFemenino.Name = "txtTituloFemenino";
            this.txtTituloFemenino.Size = new System.Drawing.Size(839, 26);
            this.txtTituloFemenino.TabIndex = 1;
            // 
            // txtTituloMasculino
            // 
            this.txtTituloMasculino.Location = new System.Drawing.Point(134, 128);
            this.txtTituloMasculino.Name = "txtTituloMasculino";
            this.txtTituloMasculino.Size = new System.Drawing.Size(839, 26);
            this.txtTituloMasculino.TabIndex = 1;
            // 
            // txtNombreCarrera
            // 
            this.txtNombreCarrera.Location = new System.Drawing.Point(135, 59);
            this.txtNombreCarrera.Name = "txtNombreCarrera";
            this.txtNombreCarrera.Size = new System.Drawing.Size(839, 26);
            this.txtNombreCarrera.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(679, 102);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(115, 20);
            this.label3.TabIndex = 0;
            this.label3.Text = "Clave SEP 911";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(396, 102);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 20);
            this.label2.TabIndex = 0;
            this.label2.Text = "Grado Estudios";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 102);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(108, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Nombre Corto";
            // 
            // lblPlanEstudios
            // 
            this.lblPlanEstudios.AutoSize = true;
            this.lblPlanEstudios.Location = new System.Drawing.Point(396, 36);
            this.lblPlanEstudios.Name = "lblPlanEstudios";
            this.lblPlanEstudios.Size = new System.Drawing.Size(128, 20);
            this.lblPlanEstudios.TabIndex = 0;
            this.lblPlanEstudios.Text = "Plan de Estudios";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 33);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(105, 20);
            this.label4.TabIndex = 0;
            this.label4.Text = "Clave Carrera";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(7, 166);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(117, 20);
            this.label6.TabIndex = 0;
            this.label6.Text = "Título femenino";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 134);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(122, 20);
            this.label5.TabIndex = 0;
            this.label5.Text = "Título masculino";
            // 
            // lblcarrera
            // 
            this.lblcarrera.AutoSize = true;
            this.lblcarrera.Location = new System.Drawing.Point(7, 65);
            this.lblcarrera.Name = "lblcarrera";
            this.lblcarrera.Size = new System.Drawing.Size(122, 20);
            this.lblcarrera.TabIndex = 0;
            this.lblcarrera.Text = "Nombre Carrera";
            // 
            // gpPlanEstudios
            // 
            this.gpPlanEstudios.Controls.Add(this.lblCreditosOptativos);
            this.gpPlanEstudios.Controls.Add(this.lblTipoPeriodo);
            this.gpPlanEstudios.Controls.Add(this.lblRegularizacionesPlan);
            this.gpPlanEstudios.Controls.Add(this.lblNivelesRomanos);
            this.gpPlanEstudios.Controls.Add(this.lblAreaEspecializacion);
            this.gpPlanEstudios.Controls.Add(this.lblSindoales);
            this.gpPlanEstudios.Controls.Add(this.lblRegularizacionesMateria);
            this.gpPlanEstudios.Controls.Add(this.lblNiveleslargos);
            this.gpPlanEstudios.Controls.Add(this.lblCreditosOptativosCursar);
            this.gpPlanEstudios.Controls.Add(this.lblOrdenNiveles);
            this.gpPlanEstudios.Controls.Add(this.lblTotalCreditos);
            this.gpPlanEstudios.Controls.Add(this.lblCreditosObligatorios);
            this.gpPlanEstudios.Controls.Add(this.lblperiodos);
            this.gpPlanEstudios.Controls.Add(this.lblFechaAprobacion);
            this.gpPlanEstudios.Controls.Add(this.lblFinVigencia);
            this.gpPlanEstudios.Controls.Add(this.lbliniciovigencia);
            this.gpPlanEstudios.Controls.Add(this.txtCreditosOptativos);
            this.gpPlanEstudios.Controls.Add(this.lblClavePlan);
            this.gpPlanEstudios.Controls.Add(this.lblDescPlan);
            this.gpPlanEstudios.Controls.Add(this.txtSindoales);
            this.gpPlanEstudios.Controls.Add(this.txtRegusPlan);
            this.gpPlanEstudios.Controls.Add(this.txtTipoPeriodo);
            this.gpPlanEstudios.Controls.Add(this.txtCreditosOptativosCursar);
            this.gpPlanEstudios.Controls.Add(this.txtNivelesRomanos);
            this.gpPlanEstudios.Controls.Add(this.txtRegusMateria);
            this.gpPlanEstudios.Controls.Add(this.txtNivelesLargos);
            this.gpPlanEstudios.Controls.Add(this.txtTotalCreditos);
            this.gpPlanEstudios.Controls.Add(this.txtCreditosObligatorios);
            this.gpPlanEstudios.Controls.Add(this.txtOrdenNiveles);
            this.gpPlanEstudios.Controls.Add(this.txtTotalPeriodos);
            this.gpPlanEstudios.Controls.Add(this.txtAprobacionPlan);
            this.gpPlanEstudios.Controls.Add(this.txtFinVigencia);
            this.gpPlanEstudios.Controls.Add(this.txtClavePlan);
            this.gpPlanEstudios.Controls.Add(this.txtInicioVigencia);
            this.gpPlanEstudios.Controls.Add(this.txtDescAreaEspecializacion);
            this.gpPlanEstudios.Controls.Add(this.txtDescribePlan);
            this.gpPlanEstudios.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gpPlanEstudios.Location = new System.Drawing.Point(12, 435);
            this.gpPlanEstudios.Name = "gpPlanEstudios";
            this.gpPlanEstudios.Size = new System.Drawing.Size(980, 394);
            this.gpPlanEstudios.TabIndex = 4;
            this.gpPlanEstudios.TabStop = false;
            this.gpPlanEstudios.Text = "Datos del Plan de Estudios";
            // 
            // lblCreditosOptativos
            // 
            this.lblCreditosOptativos.AutoSize = true;
            this.lblCreditosOptativos.Location = new System.Drawing.Point(712, 153);
            this.lblCreditosOptativos.Name = "lblCreditosOptativos";
            this.lblCreditosOptativos.Size = new System.Drawing.Size(178, 20);
            this.lblCreditosOptativos.TabIndex = 0;
            this.lblCreditosOptativos.Text = "Total Créditos Optativos";
            // 
            // lblTipoPeriodo
            // 
            this.lblTipoPeriodo.AutoSize = true;
            this.lblTipoPeriodo.Location = new System.Drawing.Point(224, 105);
            this.lblTipoPeriodo.Name = "lblTipoPeriodo";
            this.lblTipoPeriodo.Size = new System.Drawing.Size(97, 20);
            this.lblTipoPeriodo.TabIndex = 0;
            this.lblTipoPeriodo.Text = "Tipo Período";
            // 
            // lblRegularizacionesPlan
            // 
            this.lblRegularizacionesPlan.AutoSize = true;
            this.lblRegularizacionesPlan.Location = new System.Drawing.Point(326, 186);
            this.lblRegularizacionesPlan.Name = "lblRegularizacionesPlan";
            this.lblRegularizacionesPlan.Size = new System.Drawing.Size(192, 20);
            this.lblRegularizacionesPlan.TabIndex = 0;
            this.lblRegularizacionesPlan.Text = "Regularizaciones por plan";
            // 
            // lblNivelesRomanos
            // 
            this.lblNivelesRomanos.AutoSize = true;
            this.lblNivelesRomanos.Location = new System.Drawing.Point(802, 105);
            this.lblNivelesRomanos.Name = "lblNivelesRomanos";
            this.lblNivelesRomanos.Size = new System.Drawing.Size(99, 20);
            this.lblNivelesRomanos.TabIndex = 0;
            this.lblNivelesRomanos.Text = "Niv. Romano";
            // 
            // lblAreaEspecializacion
            // 
            this.lblAreaEspecializacion.AutoSize = true;
            this.lblAreaEspecializacion.Location = new System.Drawing.Point(7, 264);
            this.lblAreaEspecializacion.Name = "lblAreaEspecializacion";
            this.lblAreaEspecializacion.Size = new System.Drawing.Size(178, 20);
            this.lblAreaEspecializacion.TabIndex = 0;
            this.lblAreaEspecializacion.Text = "Área de Especialización";
            // 
            // lblSindoales
            // 
            this.lblSindoales.AutoSize = true;
            this.lblSindoales.Location = new System.Drawing.Point(7, 227);
            this.lblSindoales.Name = "lblSindoales";
            this.lblSindoales.Size = new System.Drawing.Size(318, 20);
            this.lblSindoales.TabIndex = 0;
            this.lblSindoales.Text = "Total de Sinodales para examen profesional";
            // 
            // lblRegularizacionesMateria
            // 
            this.lblRegularizacionesMateria.AutoSize = true;
            this.lblRegularizacionesMateria.Location = new System.Drawing.Point(7, 186);
            this.lblRegularizacionesMateria.Name = "lblRegularizacionesMateria";
            this.lblRegularizacionesMateria.Size = new System.Drawing.Size(215, 20);
            this.lblRegularizacionesMateria.TabIndex = 0;
            this.lblRegularizacionesMateria.Text = "Regularizaciones por materia";
            // 
            // lblNiveleslargos
            // 
            this.lblNiveleslargos.AutoSize = true;
            this.lblNiveleslargos.Location = new System.Drawing.Point(605, 105);
            this.lblNiveleslargos.Name = "lblNiveleslargos";
            this.lblNiveleslargos.Size = new System.Drawing.Size(112, 20);
            this.lblNiveleslargos.TabIndex = 0;
            this.lblNiveleslargos.Text = "Niveles Largos";
            // 
            // lblCreditosOptativosCursar
            // 
            this.lblCreditosOptativosCursar.AutoSize = true;
            this.lblCreditosOptativosCursar.Location = new System.Drawing.Point(687, 186);
            this.lblCreditosOptativosCursar.Name = "lblCreditosOptativosCursar";
            this.lblCreditosOptativosCursar.Size = new System.Drawing.Size(203, 20);
            this.lblCreditosOptativosCursar.TabIndex = 0;
            this.lblCreditosOptativosCursar.Text = "Créditos Optativos a Cursar";
            // 
            // lblOrdenNiveles
            // 
            this.lblOrdenNiveles.AutoSize = true;
            this.lblOrdenNiveles.Location = new System.Drawing.Point(410, 105);
            this.lblOrdenNiveles.Name = "lblOrdenNiveles";
            this.lblOrdenNiveles.Size = new System.Drawing.Size(107, 20);
            this.lblOrdenNiveles.TabIndex = 0;
            this.lblOrdenNiveles.Text = "Orden Niveles";
            // 
            // lblTotalCreditos
            // 
            this.lblTotalCreditos.AutoSize = true;
            this.lblTotalCreditos.Location = new System.Drawing.Point(6, 153);
            this.lblTotalCreditos.Name = "lblTotalCreditos";
            this.lblTotalCreditos.Size = new System.Drawing.Size(107, 20);
            this.lblTotalCreditos.TabIndex = 0;
            this.lblTotalCreditos.Text = "Total Créditos";
            // 
            // lblCreditosObligatorios
            // 
            this.lblCreditosObligatorios.AutoSize = true;
            this.lblCreditosObligatorios.Location = new System.Drawing.Point(360, 153);
            this.lblCreditosObligatorios.Name = "lblCreditosObligatorios";
            this.lblCreditosObligatorios.Size = new System.Drawing.Size(156, 20);
            this.lblCreditosObligatorios.TabIndex = 0;
            this.lblCreditosObligatorios.Text = "Créditos Obligatorios";
            // 
            // lblperiodos
            // 
            this.lblperiodos.AutoSize = true;
            this.lblperiodos.Location = new System.Drawing.Point(7, 105);
            this.lblperiodos.Name = "lblperiodos";
            this.lblperiodos.Size = new System.Drawing.Size(110, 20);
            this.lblperiodos.TabIndex = 0;
            this.lblperiodos.Text = "Total Períodos";
            // 
            // lblFechaAprobacion
            // 
            this.lblFechaAprobacion.AutoSize = true;
            this.lblFechaAprobacion.Location = new System.Drawing.Point(609, 67);
            this.lblFechaAprobacion.Name = "lblFechaAprobacion";
            this.lblFechaAprobacion.Size = new System.Drawing.Size(215, 20);
            this.lblFechaAprobacion.TabIndex = 0;
            this.lblFechaAprobacion.Text = "Fecha Aprobación del HCDU";
            // 
            // lblFinVigencia
            // 
            this.lblFinVigencia.AutoSize = true;
            this.lblFinVigencia.Location = new System.Drawing.Point(356, 67);
            this.lblFinVigencia.Name = "lblFinVigencia";
            this.lblFinVigencia.Size = new System.Drawing.Size(96, 20);
            this.lblFinVigencia.TabIndex = 0;
            this.lblFinVigencia.Text = "Fin Vigencia";
            // 
            // lbliniciovigencia
            // 
            this.lbliniciovigencia.AutoSize = true;
            this.lbliniciovigencia.Location = new System.Drawing.Point(7, 67);
            this.lbliniciovigencia.Name = "lbliniciovigencia";
            this.lbliniciovigencia.Size = new System.Drawing.Size(111, 20);
            this.lbliniciovigencia.TabIndex = 0;
            this.lbliniciovigencia.Text = "Inicio Vigencia";
            // 
            // txtCreditosOptativos
            // 
            this.txtCreditosOptativos.Location = new System.Drawing.Point(897, 150);
            this.txtCreditosOptativos.Name = "txtCreditosOptativos";
            this.txtCreditosOptativos.Size = new System.Drawing.Size(77, 26);
            this.txtCreditosOptativos.TabIndex = 1;
            // 
            // lblClavePlan
            // 
            this.lblClavePlan.AutoSize = true;
            this.lblClavePlan.Location = new System.Drawing.Point(7, 26);
            this.lblClavePlan.Name = "lblClavePlan";
            this.lblClavePlan.Size = new System.Drawing.Size(83, 20);
            this.lblClavePlan.TabIndex = 0;
            this.lblClavePlan.Text = "Clave Plan";
            // 
            // lblDescPlan
            // 
            this.lblDescPlan.AutoSize = true;
            this.lblDescPlan.Location = new System.Drawing.Point(224, 26);
            this.lblDescPlan.Name = "lblDescPlan";
            this.lblDescPlan.Size = new System.Drawing.Size(127, 20);
            this.lblDescPlan.TabIndex = 0;
            this.lblDescPlan.Text = "Descripción Plan";
            // 
            // txtSindoales
            // 
            this.txtSindoales.Location = new System.Drawing.Point(331, 224);
            this.txtSindoales.Name = "txtSindoales";
            this.txtSindoales.Size = new System.Drawing.Size(77, 26);
            this.txtSindoales.TabIndex = 1;
            // 
            // txtRegusPlan
            // 
            this.txtRegusPlan.Location = new System.Drawing.Point(522, 183);
            this.txtRegusPlan.Name = "txtRegusPlan";
            this.txtRegusPlan.Size = new System.Drawing.Size(77, 26);
            this.txtRegusPlan.TabIndex = 1;
            // 
            // txtTipoPeriodo
            // 
            this.txtTipoPeriodo.Location = new System.Drawing.Point(328, 103);
            this.txtTipoPeriodo.Name = "txtTipoPeriodo";
            this.txtTipoPeriodo.Size = new System.Drawing.Size(77, 26);
            this.txtTipoPeriodo.TabIndex = 1;
            // 
            // txtCreditosOptativosCursar
            // 
            this.txtCreditosOptativosCursar.Location = new System.Drawing.Point(896, 183);
            this.txtCreditosOptativosCursar.Name = "txtCreditosOptativosCursar";
            this.txtCreditosOptativosCursar.Size = new System.Drawing.Size(77, 26);
            this.txtCreditosOptativosCursar.TabIndex = 1;
            // 
            // txtNivelesRomanos
            // 
            this.txtNivelesRomanos.Location = new System.Drawing.Point(913, 103);
            this.txtNivelesRomanos.Name = "txtNivelesRomanos";
            this.txtNivelesRomanos.Size = new System.Drawing.Size(60, 26);
            this.txtNivelesRomanos.TabIndex = 1;
            // 
            // txtRegusMateria
            // 
            this.txtRegusMateria.Location = new System.Drawing.Point(236, 183);
            this.txtRegusMateria.Name = "txtRegusMateria";
            this.txtRegusMateria.Size = new System.Drawing.Size(77, 26);
            this.txtRegusMateria.TabIndex = 1;
            // 
            // txtNivelesLargos
            // 
            this.txtNivelesLargos.Location = new System.Drawing.Point(717, 103);
            this.txtNivelesLargos.Name = "txtNivelesLargos";
            this.txtNivelesLargos.Size = new System.Drawing.Size(77, 26);
            this.txtNivelesLargos.TabIndex = 1;
            // 
            // txtTotalCreditos
            // 
            this.txtTotalCreditos.Location = new System.Drawing.Point(130, 150);
            this.txtTotalCreditos.Name = "txtTotalCreditos";
            this.txtTotalCreditos.Size = new System.Drawing.Size(77, 26);
            this.txtTotalCreditos.TabIndex = 1;
            // 
            // txtCreditosObligatorios
            // 
            this.txtCreditosObligatorios.Location = new System.Drawing.Point(522, 150);
            this.txtCreditosObligatorios.Name = "txtCreditosObligatorios";
            this.txtCreditosObligatorios.Size = new System.Drawing.Size(77, 26);
            this.txtCreditosObligatorios.TabIndex = 1;
            // 
            // txtOrdenNiveles
            // 
            this.txtOrdenNiveles.Location = new System.Drawing.Point(522, 103);
            this.txtOrdenNiveles.Name = "txtOrdenNiveles";
            this.txtOrdenNiveles.Size = new System.Drawing.Size(77, 26);
            this.txtOrdenNiveles.TabIndex = 1;
            // 
            // txtTotalPeriodos
            // 
            this.txtTotalPeriodos.Location = new System.Drawing.Point(130, 103);
            this.txtTotalPeriodos.Name = "txtTotalPeriodos";
            this.txtTotalPeriodos.Size = new System.Drawing.Size(77, 26);
            this.txtTotalPeriodos.TabIndex = 1;
            // 
            // txtAprobacionPlan
            // 
            this.txtAprobacionPlan.Location = new System.Drawing.Point(834, 64);
            this.txtAprobacionPlan.Name = "txtAprobacionPlan";
            this.txtAprobacionPlan.Size = new System.Drawing.Size(139, 26);
            this.txtAprobacionPlan.TabIndex = 1;
            // 
            // txtFinVigencia
            // 
            this.txtFinVigencia.Location = new System.Drawing.Point(460, 64);
            this.txtFinVigencia.Name = "txtFinVigencia";
            this.txtFinVigencia.Size = new System.Drawing.Size(139, 26);
            this.txtFinVigencia.TabIndex = 1;
            // 
            // txtClavePlan
            // 
            this.txtClavePlan.Location = new System.Drawing.Point(130, 25);
            this.txtClavePlan.Name = "txtClavePlan";
            this.txtClavePlan.Size = new System.Drawing.Size(88, 26);
            this.txtClavePlan.TabIndex = 1;
            // 
            // txtInicioVigencia
            // 
            this.txtInicioVigencia.Location = new System.Drawing.Point(130, 64);
            this.txtInicioVigencia.Name = "txtInicioVigencia";
            this.txtInicioVigencia.Size = new System.Drawing.Size(139, 26);
            this.txtInicioVigencia.TabIndex = 1;
            // 
            // txtDescAreaEspecializacion
            // 
            this.txtDescAreaEspecializacion.Location = new System.Drawing.Point(190, 261);
            this.txtDescAreaEspecializacion.Name = "txtDescAreaEspecializacion";
            this.txtDescAreaEspecializacion.Size = new System.Drawing.Size(783, 26);
            this.txtDescAreaEspecializacion.TabIndex = 1;
            // 
            // txtDescribePlan
            // 
            this.txtDescribePlan.Location = new System.Drawing.Point(360, 25);
            this.txtDescribePlan.Name = "txtDescribePlan";
            this.txtDescribePlan.Size = new System.Drawing.Size(613, 26);
            this.txtDescribePlan.TabIndex = 1;
            // 
            // btnNuevoPlan
            // 
            this.btnNuevoPlan.BackColor = System.Drawing.Color.YellowGreen;
            this.btnNuevoPlan.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNuevoPlan.Location = new System.Drawing.Point(803, 399);
            this.btnNuevoPlan.Name = "btnNuevoPlan";
            this.btnNuevoPlan.Size = new System.Drawing.Size(189, 39);
            this.btnNuevoPlan.TabIndex = 2;
            this.btnNuevoPlan.Text = "Nuevo Plan de Estudios";
            this.btnNuevoPlan.UseVisualStyleBackColor = false;
            this.btnNuevoPlan.Click += new System.EventHandler(this.btnNuevoPlan_Click);
            // 
            // btnModifcarCarrera
            // 
            this.btnModifcarCarrera.BackColor = System.Drawing.Color.Gold;
            this.btnModifcarCarrera.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnModifcarCarrera.Location = new System.Drawing.Point(854, 80);
            this.btnModifcarCarrera.Name = "btnModifcarCarrera";
            this.btnModifcarCarrera.Size = new System.Drawing.Size(141, 39);
            this.btnModifcarCarrera.TabIndex = 2;
            this.btnModifcarCarrera.Text = "Modificar";
            this.btnModifcarCarrera.UseVisualStyleBackColor = false;
            this.btnModifcarCarrera.Click += new System.EventHandler(this.btnModifcarCarrera_Click);
            // 
            // btnModificarPlan
            // 
            this.btnModificarPlan.BackColor = System.Drawing.Color.Gold;
            this.btnModificarPlan.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnModificarPlan.Location = new System.Drawing.Point(608, 399);
            this.btnModificarPlan.Name = "btnModificarPlan";
            this.btnModificarPlan.Size = new System.Drawing.Size(189, 39);
            this.btnModificarPlan.TabIndex = 2;
            this.btnModificarPlan.Text = "Modificar";
            this.btnModificarPlan.UseVisualStyleBackColor = false;
            this.btnModificarPlan.Click += new System.EventHandler(this.btnModificarPlan_Click);
            // 
            // frmPlanEstudios
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.ClientSize = new System.Drawing.Size(1007, 837);
            this.Controls.Add(this.gpPlanEstudios);
            this.Controls.Add(this.gbCarrera);
            this.Controls.Add(this.btnModificarPlan);
            this.Controls.Add(this.btnNuevoPlan);
            this.Controls.Add(this.btnModifcarCarrera);
            this.Controls.Add(this.btnNuevaCarrera);
            this.Controls.Add(this.lblCarreras);
            this.Controls.Add(this.cboCarreras);
            this.Name = "frmPlanEstudios";
            this.Text = "Mantenimiento de la información de planes de estudio";
            this.Load += new System.EventHandler(this.frmPlanEstudios_Load);
            this.gbCarrera.ResumeLayout(false);
            this.gbCarrera.PerformLayout();
            this.gpPlanEstudios.ResumeLayout(false);
            this.gpPlanEstudios.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cboCarreras;
        private System.Windows.Forms.Label lblCarreras;
        private System.Windows.Forms.Button btnNuevaCarrera;
        private System.Windows.Forms.GroupBox gbCarrera;
        private System.Windows.Forms.TextBox txtNombreCarrera;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblcarrera;
        private System.Windows.Forms.TextBox txtClaveSep911;
        private System.Windows.Forms.TextBox txtGradoEstudios;
        private System.Windows.Forms.TextBox txtNombreCarreraCorto;
        private System.Windows.Forms.TextBox txtClaveCarrera;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtTituloFemenino;
        private System.Windows.Forms.TextBox txtTituloMasculino;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cboPlanEstudios;
        private System.Windows.Forms.Label lblPlanEstudios;
        private System.Windows.Forms.GroupBox gpPlanEstudios;
        private System.Windows.Forms.Label lblDescPlan;
        private System.Windows.Forms.TextBox txtDescribePlan;
        private System.Windows.Forms.Label lblCreditosOptativos;
        private System.Windows.Forms.Label lblTipoPeriodo;
        private System.Windows.Forms.Label lblRegularizacionesPlan;
        private System.Windows.Forms.Label lblNivelesRomanos;
        private System.Windows.Forms.Label lblAreaEspecializacion;
        private System.Windows.Forms.Label lblSindoales;
        private System.Windows.Forms.Label lblRegularizacionesMateria;
        private System.Windows.Forms.Label lblNiveleslargos;
        private System.Windows.Forms.Label lblCreditosOptativosCursar;
        private System.Windows.Forms.Label lblOrdenNiveles;
        private System.Windows.Forms.Label lblCreditosObligatorios;
        private System.Windows.Forms.Label lblperiodos;
        private System.Windows.Forms.Label lblFechaAprobacion;
        private System.Windows.Forms.Label lblFinVigencia;
        private System.Windows.Forms.Label lbliniciovigencia;
        private System.Windows.Forms.TextBox txtCreditosOptativos;
        private System.Windows.Forms.TextBox txtSindoales;
        private System.Windows.Forms.TextBox txtRegusPlan;
        private System.Windows.Forms.TextBox txtTipoPeriodo;
        private System.Windows.Forms.TextBox txtCreditosOptativosCursar;
        private System.Windows.Forms.TextBox txtNivelesRomanos;
        private System.Windows.Forms.TextBox txtRegusMateria;
        private System.Windows.Forms.TextBox txtNivelesLargos;
        private System.Windows.Forms.TextBox txtCreditosObligatorios;
        private System.Windows.Forms.TextBox txtOrdenNiveles;
        private System.Windows.Forms.TextBox txtTotalPeriodos;
        private System.Windows.Forms.TextBox txtAprobacionPlan;
        private System.Windows.Forms.TextBox txtFinVigencia;
        private System.Windows.Forms.TextBox txtInicioVigencia;
        private System.Windows.Forms.TextBox txtDescAreaEspecializacion;
        private System.Windows.Forms.Label lblTotalCreditos;
        private System.Windows.Forms.TextBox txtTotalCreditos;
        private System.Windows.Forms.Label lblClavePlan;
        private System.Windows.Forms.TextBox txtClavePlan;
        private System.Windows.Forms.Button btnNuevoPlan;
        private System.Windows.Forms.Button btnModifcarCarrera;
        private System.Windows.Forms.Button btnModificarPlan;
    }
}
