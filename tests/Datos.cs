using System.IO;
using Mono.Data.Sqlite;
using Xunit;

// The forms share one database file and one display, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MitaTra.Tests
{
	/// <summary>
	/// Makes the database that ConexionBD names, under the test run's working folder, from
	/// db/sincodb.sql and the tests' own rows.
	/// </summary>
	static class Datos
	{
		const string Carpeta = "C:/wellavik_html/db";

		// 1234 has a row in every section; 2210 and 5000 have none. A CRLF is the line break
		// that Access text carries.
		const string Filas = @"
INSERT INTO Perfil VALUES (2210, 'Pilotos', 'Vuelan aviones', '', '', '', '', '', '', '', '');
INSERT INTO Perfil VALUES (1234, 'Choferes de autobús', 'Conducen autobuses', 'Transporte seguro', 'Rutas',
  'Manejo', 'Cortesía', 'Técnico' || char(13, 10) || 'Bachillerato', 'Curso A' || char(13, 10) || 'Curso B',
  'Conducir' || char(13, 10) || 'Cobrar', 'Chofer' || char(10) || 'Conductor');
INSERT INTO Perfil (id_ClaveGU, NombreGU) VALUES (5000, 'Sin características');
INSERT INTO ocupaciones_busqueda (id_grupo_unitario, o71) VALUES (2210, 'Chofer de aeropuerto');
INSERT INTO ocupaciones_busqueda (id_grupo_unitario, o1, o5) VALUES (1234, 'Chofer de autobús', 'Chofer urbano');
INSERT INTO ocupaciones_busqueda (id_grupo_unitario, o1) VALUES (5000, 'Piloto');
INSERT INTO NOC VALUES (1, '7411', 'Conductores de autobús'), (2, '7412', 'Choferes de transporte');
INSERT INTO SOC VALUES (1, '53-3052', 'Bus drivers');
INSERT INTO Responsabilidad VALUES (1, 'Cuidar', 'Cuida la unidad');
INSERT INTO Conocimiento VALUES (1, 'Vialidad', 'Reglamento de tránsito');
INSERT INTO Maquinaria VALUES (1, 'Autobús', 'Unidad de pasajeros');
INSERT INTO Habilidad_Gerencial VALUES (1, 'Planear', 'Planea la ruta');
INSERT INTO Competencia_Social VALUES (1, 'Trato', 'Trato al público');
INSERT INTO Actitud_Habito_Valor VALUES (1, 'Puntualidad', 'Llega a tiempo');
INSERT INTO Destreza VALUES (1, 'Reflejos', 'Reacciona rápido');
INSERT INTO Destreza_Fisica VALUES (1, 'Vista', 'Buena visión');
INSERT INTO Riesgo VALUES (1, 'Ruido', 'Motor encendido', 'A'), (2, 'Polvo', 'Caminos de terracería', 'B');
INSERT INTO Equipo_Proteccion VALUES (1, 'Cinturón', 'Cinturón de seguridad');
INSERT INTO Escolaridad VALUES (1, 'Secundaria', 'No se escribe');
INSERT INTO Experiencia VALUES (1, 'Dos años', 'No se escribe');
INSERT INTO Perfil_Caracteristica VALUES (1234, 21, 2), (1234, 21, 99), (1234, 21, 1), (1234, 20, 1),
  (1234, 4, 1), (1234, 5, 1), (1234, 6, 1), (1234, 7, 1), (1234, 8, 1), (1234, 9, 1), (1234, 10, 1),
  (1234, 11, 1), (1234, 12, 2), (1234, 12, 1), (1234, 12, 3), (1234, 13, 1), (1234, 14, 1), (1234, 15, 1);";

		public static void Crear()
		{
			Directory.CreateDirectory(Carpeta);
			File.Delete(Carpeta + "/sincodb.accdb");
			using (SqliteConnection conexion = new SqliteConnection("Data Source=" + Carpeta + "/sincodb.accdb"))
			{
				conexion.Open();
				new SqliteCommand(File.ReadAllText("sincodb.sql") + Filas, conexion).ExecuteNonQuery();
			}
		}
	}
}
