-- Escolar: the school's careers, their study plans and subjects, with the stored procedures that
-- the program calls, for MariaDB. Run inside an empty database of that name.

CREATE TABLE Carreras (
    clave_carrera VARCHAR(10) NOT NULL PRIMARY KEY,
    Nombrecarrera VARCHAR(150) NOT NULL,
    NombreAbreviado VARCHAR(60),
    GradoCarrera VARCHAR(60),
    TitFemenino VARCHAR(150),
    TitMasculino VARCHAR(150),
    ClaveSep911 VARCHAR(20),
    ColorArea VARCHAR(20),
    ColorDepto VARCHAR(20),
    ColorLetraArea VARCHAR(20),
    ColorLetraDepto VARCHAR(20)
);

CREATE TABLE PlanesEstudio (
    clave_carrera VARCHAR(10) NOT NULL,
    clave_plan_estudios INT NOT NULL,
    descripcion VARCHAR(200),
    inicio_vigencia DATE,
    fin_vigencia DATE,
    fecha_aprobacion_hcdu DATE,
    total_periodos INT NOT NULL,
    periodo_lectivo VARCHAR(30),
    orden_niveles VARCHAR(30),
    niveles_largos VARCHAR(30),
    niveles_num_romanos INT NOT NULL,
    TotalCreditos INT NOT NULL,
    CreditosObligatorios INT NOT NULL,
    CreditosOptativosTotal INT NOT NULL,
    CreditosOptativosCursar INT NOT NULL,
    Regularizacion_materia INT NOT NULL,
    Regularizaciones_plan INT NOT NULL,
    total_sinodales INT NOT NULL,
    nombre_area_especializacion VARCHAR(150),
    PRIMARY KEY (clave_carrera, clave_plan_estudios)
);

CREATE TABLE Materias (
    Clave_materia INT NOT NULL PRIMARY KEY,
    nombre VARCHAR(150) NOT NULL,
    creditos INT NOT NULL,
    numero_examenes INT NOT NULL,
    duracion_examen INT NOT NULL,
    horas_por_semana INT NOT NULL,
    horas_practica INT NOT NULL,
    horas_teoria INT NOT NULL,
    nivel INT NOT NULL,
    materia_comun INT NOT NULL,
    clave_tipo INT,
    clave_area INT,
    clave_departamento INT,
    clave_clasificacion VARCHAR(10),
    clave_entidad VARCHAR(10),
    clave_habitat VARCHAR(20),
    Nombre_Materia_Constancias VARCHAR(150),
    tipo_aula INT
);

CREATE TABLE MateriasxPlanEstudio (
    Clave_materia INT NOT NULL,
    Clave_carrera VARCHAR(10) NOT NULL,
    Clave_plan_estudios INT NOT NULL,
    clave_tipologia INT,
    nivel INT,
    clave_habitat VARCHAR(20),
    clave_tipo VARCHAR(10),
    linea_conocimiento INT,
    creditos INT,
    clave_area_especializacion INT,
    aplica_pasantia INT,
    seleccionar_libre INT,
    aplica_regularizacion INT,
    PRIMARY KEY (Clave_materia, Clave_carrera, Clave_plan_estudios)
);

CREATE TABLE MateriasRequisito (
    clave_materia INT NOT NULL,
    clave_carrera VARCHAR(10) NOT NULL,
    clave_plan_estudios INT NOT NULL,
    clave_materia_requisito INT NOT NULL,
    PRIMARY KEY (clave_materia, clave_carrera, clave_plan_estudios, clave_materia_requisito)
);

CREATE TABLE MateriasEquivalentes (
    clave_materia INT NOT NULL,
    clave_carrera VARCHAR(10) NOT NULL,
    clave_plan_estudios INT NOT NULL,
    clave_materia_equivalente INT NOT NULL,
    PRIMARY KEY (clave_materia, clave_carrera, clave_plan_estudios, clave_materia_equivalente)
);

-- Catalogues whose names Consulta_Datos_Materia joins in.
CREATE TABLE Areas (clave_area INT NOT NULL PRIMARY KEY, NombreArea VARCHAR(100) NOT NULL);
CREATE TABLE Departamentos (clave_departamento INT NOT NULL PRIMARY KEY, NombreDepto VARCHAR(100) NOT NULL);
CREATE TABLE Clasificaciones (clave_clasificacion VARCHAR(10) NOT NULL PRIMARY KEY, NombreClasificacion VARCHAR(100) NOT NULL);
CREATE TABLE TiposMateria (clave_tipo INT NOT NULL PRIMARY KEY, NombreTipoMateria VARCHAR(100) NOT NULL);
CREATE TABLE TiposAula (tipo_aula INT NOT NULL PRIMARY KEY, DescripcionAula VARCHAR(100) NOT NULL);

DELIMITER //

CREATE PROCEDURE Listado_Carreras()
BEGIN
    SELECT c.clave_carrera, c.Nombrecarrera FROM Carreras c ORDER BY c.Nombrecarrera;
END //

CREATE PROCEDURE Listado_Datos_Carrera(IN ClaveCarrera VARCHAR(10))
BEGIN
    SELECT c.* FROM Carreras c WHERE c.clave_carrera = ClaveCarrera;
END //

CREATE PROCEDURE ActualizaCarrera(IN Carrera_Clave VARCHAR(10), IN Nombre_Carrera VARCHAR(150),
    IN Nombre_Corto_Carrera VARCHAR(60), IN Grado_Academico_Carrera VARCHAR(60),
    IN Titulo_Carrera_Femenino VARCHAR(150), IN Titulo_Carrera_Masculino VARCHAR(150),
    IN Clave_Carrera_Sep911 VARCHAR(20))
BEGIN
    UPDATE Carreras c SET c.Nombrecarrera = Nombre_Carrera, c.NombreAbreviado = Nombre_Corto_Carrera,
        c.GradoCarrera = Grado_Academico_Carrera, c.TitFemenino = Titulo_Carrera_Femenino,
        c.TitMasculino = Titulo_Carrera_Masculino, c.ClaveSep911 = Clave_Carrera_Sep911
    WHERE c.clave_carrera = Carrera_Clave;
END //

CREATE PROCEDURE Listado_planes_carrera(IN Carrera VARCHAR(10))
BEGIN
    SELECT p.clave_plan_estudios FROM PlanesEstudio p WHERE p.clave_carrera = Carrera ORDER BY p.clave_plan_estudios;
END //

CREATE PROCEDURE Listado_datos_plan_estudios(IN Carrera VARCHAR(10), IN ClavePlan INT)
BEGIN
    SELECT p.* FROM PlanesEstudio p WHERE p.clave_carrera = Carrera AND p.clave_plan_estudios = ClavePlan;
END //

CREATE PROCEDURE ActualizaPlanEstudios(IN Carrera VARCHAR(10), IN ClavePlan INT, IN PlanDescripcion VARCHAR(200),
    IN InicioVigencia DATE, IN FinVigencia DATE, IN FechaAprobacion DATE, IN TotalPeriodos INT,
    IN TipoPeriodo VARCHAR(30), IN OrdenNiveles VARCHAR(30), IN NivelesLargos VARCHAR(30), IN NivelesRomanos INT,
    IN Creditos INT, IN Creditos_Obligatorios INT, IN CreditosOptativos INT, IN Creditos_OptativosCursar INT,
    IN RegusxMateria INT, IN RegusxPlan INT, IN TotalSinodales INT, IN NombreAEspecializacion VARCHAR(150))
BEGIN
    UPDATE PlanesEstudio p SET p.descripcion = PlanDescripcion, p.inicio_vigencia = InicioVigencia,
        p.fin_vigencia = FinVigencia, p.fecha_aprobacion_hcdu = FechaAprobacion, p.total_periodos = TotalPeriodos,
        p.periodo_lectivo = TipoPeriodo, p.orden_niveles = OrdenNiveles, p.niveles_largos = NivelesLargos,
        p.niveles_num_romanos = NivelesRomanos, p.TotalCreditos = Creditos,
        p.CreditosObligatorios = Creditos_Obligatorios, p.CreditosOptativosTotal = CreditosOptativos,
        p.CreditosOptativosCursar = Creditos_OptativosCursar, p.Regularizacion_materia = RegusxMateria,
        p.Regularizaciones_plan = RegusxPlan, p.total_sinodales = TotalSinodales,
        p.nombre_area_especializacion = NombreAEspecializacion
    WHERE p.clave_carrera = Carrera AND p.clave_plan_estudios = ClavePlan;
END //

CREATE PROCEDURE Busca_Materia_Registrada(IN ClaveMateria INT)
BEGIN
    SELECT m.Clave_materia FROM Materias m WHERE m.Clave_materia = ClaveMateria;
END //

CREATE PROCEDURE Consulta_Datos_Materia(IN ClaveMateria INT)
BEGIN
    SELECT m.*, a.NombreArea, d.NombreDepto, c.NombreClasificacion, t.NombreTipoMateria, u.DescripcionAula
    FROM Materias m
    LEFT JOIN Areas a ON a.clave_area = m.clave_area
    LEFT JOIN Departamentos d ON d.clave_departamento = m.clave_departamento
    LEFT JOIN Clasificaciones c ON c.clave_clasificacion = m.clave_clasificacion
    LEFT JOIN TiposMateria t ON t.clave_tipo = m.clave_tipo
    LEFT JOIN TiposAula u ON u.tipo_aula = m.tipo_aula
    WHERE m.Clave_materia = ClaveMateria;
END //

CREATE PROCEDURE ActualizaMaterias(IN ClaveMateria INT, IN NombreMateria VARCHAR(150), IN Creditos INT,
    IN NumExamenes INT, IN TiempoExamen INT, IN HorasxSemana INT, IN HorasPractica INT, IN HorasTeoria INT,
    IN Nivel INT, IN MateriaComun INT, IN TipoMateria INT, IN AreaMateria INT, IN DeptoMateria INT,
    IN ClasificacionMateria VARCHAR(10), IN EntidadMateria VARCHAR(10), IN ClaveInterna VARCHAR(20),
    IN NombreMateriaConstancia VARCHAR(150), IN TipoAula INT)
BEGIN
    UPDATE Materias m SET m.nombre = NombreMateria, m.creditos = Creditos, m.numero_examenes = NumExamenes,
        m.duracion_examen = TiempoExamen, m.horas_por_semana = HorasxSemana, m.horas_practica = HorasPractica,
        m.horas_teoria = HorasTeoria, m.nivel = Nivel, m.materia_comun = MateriaComun, m.clave_tipo = TipoMateria,
        m.clave_area = AreaMateria, m.clave_departamento = DeptoMateria, m.clave_clasificacion = ClasificacionMateria,
        m.clave_entidad = EntidadMateria, m.clave_habitat = ClaveInterna,
        m.Nombre_Materia_Constancias = NombreMateriaConstancia, m.tipo_aula = TipoAula
    WHERE m.Clave_materia = ClaveMateria;
END //

CREATE PROCEDURE Busca_MateriaxPlan(IN ClaveMateria INT)
BEGIN
    SELECT mp.Clave_carrera, mp.Clave_plan_estudios FROM MateriasxPlanEstudio mp WHERE mp.Clave_materia = ClaveMateria;
END //

CREATE PROCEDURE Busca_MateriaxPlan_Registrada(IN ClaveMateria INT, IN ClaveCarrera VARCHAR(10), IN ClavePlan INT)
BEGIN
    SELECT mp.Clave_materia FROM MateriasxPlanEstudio mp
    WHERE mp.Clave_materia = ClaveMateria AND mp.Clave_carrera = ClaveCarrera AND mp.Clave_plan_estudios = ClavePlan;
END //

CREATE PROCEDURE Consulta_Datos_Materia_Plan(IN ClaveMateria INT)
BEGIN
    SELECT mp.* FROM MateriasxPlanEstudio mp WHERE mp.Clave_materia = ClaveMateria;
END //

CREATE PROCEDURE ActualizaMateriasPlan(IN ClaveMateria INT, IN ClaveCarrera VARCHAR(10), IN ClavePlanEstudios INT,
    IN ClaveTipologia INT, IN Nivel INT, IN ClaveInterna VARCHAR(20), IN TipoMateria VARCHAR(10), IN PosicionMapa INT,
    IN Creditos INT, IN AreaEspecializacion INT, IN AplicaPasantia INT, IN SeleccionarLibre INT,
    IN AplicaRegularizacion INT, IN CarreraOriginal VARCHAR(10), IN PlanOriginal INT)
BEGIN
    UPDATE MateriasxPlanEstudio mp SET mp.Clave_carrera = ClaveCarrera, mp.Clave_plan_estudios = ClavePlanEstudios,
        mp.clave_tipologia = ClaveTipologia, mp.nivel = Nivel, mp.clave_habitat = ClaveInterna,
        mp.clave_tipo = TipoMateria, mp.linea_conocimiento = PosicionMapa, mp.creditos = Creditos,
        mp.clave_area_especializacion = AreaEspecializacion, mp.aplica_pasantia = AplicaPasantia,
        mp.seleccionar_libre = SeleccionarLibre, mp.aplica_regularizacion = AplicaRegularizacion
    WHERE mp.Clave_materia = ClaveMateria AND mp.Clave_carrera = CarreraOriginal AND mp.Clave_plan_estudios = PlanOriginal;
END //

CREATE PROCEDURE Listado_Seleccion()
BEGIN
    SELECT DISTINCT m.Clave_materia, m.nombre FROM MateriasxPlanEstudio mp
    JOIN Materias m ON m.Clave_materia = mp.Clave_materia
    WHERE mp.seleccionar_libre = 1 ORDER BY m.nombre;
END //

CREATE PROCEDURE Busca_Materias_Requisito(IN ClaveMateria INT, IN ClaveCarrera VARCHAR(10), IN ClavePlan INT)
BEGIN
    SELECT r.clave_materia_requisito, m.nombre FROM MateriasRequisito r
    LEFT JOIN Materias m ON m.Clave_materia = r.clave_materia_requisito
    WHERE r.clave_materia = ClaveMateria AND r.clave_carrera = ClaveCarrera AND r.clave_plan_estudios = ClavePlan;
END //

CREATE PROCEDURE Busca_Materias_Para_Requisito(IN ClaveMateria INT, IN ClaveCarrera VARCHAR(10), IN ClavePlan INT,
    IN NivelMateria INT)
BEGIN
    SELECT mp.Clave_materia, m.nombre, mp.nivel FROM MateriasxPlanEstudio mp
    JOIN Materias m ON m.Clave_materia = mp.Clave_materia
    WHERE mp.Clave_carrera = ClaveCarrera AND mp.Clave_plan_estudios = ClavePlan AND mp.nivel < NivelMateria
        AND mp.Clave_materia <> ClaveMateria
        AND NOT EXISTS (SELECT 1 FROM MateriasRequisito r WHERE r.clave_materia = ClaveMateria
            AND r.clave_carrera = ClaveCarrera AND r.clave_plan_estudios = ClavePlan
            AND r.clave_materia_requisito = mp.Clave_materia);
END //

CREATE PROCEDURE Busca_Materia_Requisito_Registrada(IN ClaveMateria INT, IN ClaveCarrera VARCHAR(10), IN ClavePlan INT,
    IN ClaveMatRequisito INT)
BEGIN
    SELECT r.clave_materia_requisito FROM MateriasRequisito r
    WHERE r.clave_materia = ClaveMateria AND r.clave_carrera = ClaveCarrera AND r.clave_plan_estudios = ClavePlan
        AND r.clave_materia_requisito = ClaveMatRequisito;
END //

CREATE PROCEDURE Inserta_Materia_Requisito(IN ClaveMateria INT, IN ClaveCarrera VARCHAR(10), IN ClaveMatRequisito INT,
    IN ClavePlanEstudios INT)
BEGIN
    INSERT INTO MateriasRequisito (clave_materia, clave_carrera, clave_plan_estudios, clave_materia_requisito)
    VALUES (ClaveMateria, ClaveCarrera, ClavePlanEstudios, ClaveMatRequisito);
END //

CREATE PROCEDURE Busca_Materia_Equivalencias(IN ClaveMateria INT, IN ClaveCarrera VARCHAR(10), IN ClavePlanEstudios INT)
BEGIN
    SELECT e.clave_materia_equivalente, m.nombre FROM MateriasEquivalentes e
    LEFT JOIN Materias m ON m.Clave_materia = e.clave_materia_equivalente
    WHERE e.clave_materia = ClaveMateria AND e.clave_carrera = ClaveCarrera AND e.clave_plan_estudios = ClavePlanEstudios;
END //

CREATE PROCEDURE Busca_Materia_Equivalencia_Registrada(IN ClaveMateria INT, IN ClaveCarrera VARCHAR(10),
    IN ClavePlanEstudios INT, IN ClaveMateriaEquivale INT)
BEGIN
    SELECT e.clave_materia_equivalente FROM MateriasEquivalentes e
    WHERE e.clave_materia = ClaveMateria AND e.clave_carrera = ClaveCarrera AND e.clave_plan_estudios = ClavePlanEstudios
        AND e.clave_materia_equivalente = ClaveMateriaEquivale;
END //

CREATE PROCEDURE Inserta_Materia_Equivalencia(IN ClaveMateria INT, IN ClaveCarrera VARCHAR(10), IN ClaveMatEquivale INT,
    IN ClavePlanEstudios INT)
BEGIN
    INSERT INTO MateriasEquivalentes (clave_materia, clave_carrera, clave_plan_estudios, clave_materia_equivalente)
    VALUES (ClaveMateria, ClaveCarrera, ClavePlanEstudios, ClaveMatEquivale);
END //

DELIMITER ;
