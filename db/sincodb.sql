-- Schema of the profiles database (C:\wellavik_html\db\sincodb.accdb), in SQLite: the tables and
-- columns that the screens read. The build makes an empty database from it; load the data into that.

CREATE TABLE Perfil (
  id_ClaveGU INTEGER PRIMARY KEY,
  NombreGU TEXT, Descripcion TEXT, Vision TEXT, Conocimientos TEXT, Habilidades TEXT, Actitudes TEXT,
  Carrera TEXT, Capacitacion TEXT, Funciones TEXT, Ocupaciones TEXT
);

-- Up to 71 occupation names for each unit group, searched by word.
CREATE TABLE ocupaciones_busqueda (
  id_grupo_unitario INTEGER,
  o1 TEXT, o2 TEXT, o3 TEXT, o4 TEXT, o5 TEXT, o6 TEXT, o7 TEXT, o8 TEXT, o9 TEXT, o10 TEXT, o11 TEXT, o12 TEXT,
  o13 TEXT, o14 TEXT, o15 TEXT, o16 TEXT, o17 TEXT, o18 TEXT, o19 TEXT, o20 TEXT, o21 TEXT, o22 TEXT, o23 TEXT, o24 TEXT,
  o25 TEXT, o26 TEXT, o27 TEXT, o28 TEXT, o29 TEXT, o30 TEXT, o31 TEXT, o32 TEXT, o33 TEXT, o34 TEXT, o35 TEXT, o36 TEXT,
  o37 TEXT, o38 TEXT, o39 TEXT, o40 TEXT, o41 TEXT, o42 TEXT, o43 TEXT, o44 TEXT, o45 TEXT, o46 TEXT, o47 TEXT, o48 TEXT,
  o49 TEXT, o50 TEXT, o51 TEXT, o52 TEXT, o53 TEXT, o54 TEXT, o55 TEXT, o56 TEXT, o57 TEXT, o58 TEXT, o59 TEXT, o60 TEXT,
  o61 TEXT, o62 TEXT, o63 TEXT, o64 TEXT, o65 TEXT, o66 TEXT, o67 TEXT, o68 TEXT, o69 TEXT, o70 TEXT, o71 TEXT
);

-- Links a unit group (id_Perfil_Caracteristica) to catalogue rows: id_tipo names the catalogue, ID_DETALLE the row.
-- 4 Responsabilidad, 5 Conocimiento, 6 Maquinaria, 7 Habilidad_Gerencial, 8 Competencia_Social,
-- 9 Actitud_Habito_Valor, 10 Destreza, 11 Destreza_Fisica, 12 Riesgo, 13 Equipo_Proteccion,
-- 14 Escolaridad, 15 Experiencia, 20 SOC, 21 NOC.
CREATE TABLE Perfil_Caracteristica (id_Perfil_Caracteristica INTEGER, id_tipo INTEGER, ID_DETALLE INTEGER);

CREATE TABLE SOC (Id_SOC INTEGER PRIMARY KEY, Desc_General TEXT, Desc_Detallada TEXT);
CREATE TABLE NOC (Id_NOC INTEGER PRIMARY KEY, Desc_General TEXT, Desc_Detallada TEXT);
CREATE TABLE Responsabilidad (Id_Responsabilidad INTEGER PRIMARY KEY, Desc_General TEXT, Desc_Detallada TEXT);
CREATE TABLE Conocimiento (id_Conocimiento INTEGER PRIMARY KEY, Desc_General TEXT, Desc_Detallada TEXT);
CREATE TABLE Maquinaria (Id_Maquinaria INTEGER PRIMARY KEY, Desc_General TEXT, Desc_Detallada TEXT);
CREATE TABLE Habilidad_Gerencial (Id_Habilidad_Gerencial INTEGER PRIMARY KEY, Desc_General TEXT, Desc_Detallada TEXT);
CREATE TABLE Competencia_Social (Id_Competencia_Social INTEGER PRIMARY KEY, Desc_General TEXT, Desc_Detallada TEXT);
CREATE TABLE Actitud_Habito_Valor (Id_Act_Hab_Val INTEGER PRIMARY KEY, Desc_General TEXT, Desc_Detallada TEXT);
CREATE TABLE Destreza (Id_Destreza INTEGER PRIMARY KEY, Desc_General TEXT, Desc_Detallada TEXT);
CREATE TABLE Destreza_Fisica (Id_Destreza_Fisica INTEGER PRIMARY KEY, Desc_General TEXT, Desc_Detallada TEXT);
CREATE TABLE Riesgo (Id_Riesgo INTEGER PRIMARY KEY, Desc_General TEXT, Desc_Detallada TEXT, Status TEXT);
CREATE TABLE Equipo_Proteccion (Id_Equipo_Proteccion INTEGER PRIMARY KEY, Desc_General TEXT, Desc_Detallada TEXT);
CREATE TABLE Escolaridad (Id_Escolaridad INTEGER PRIMARY KEY, Desc_General TEXT, Desc_Detallada TEXT);
CREATE TABLE Experiencia (Id_Experiencia INTEGER PRIMARY KEY, Desc_General TEXT, Desc_Detallada TEXT);
