/*
 * Test base that gives each test its own temporary working directory, restored and deleted on
 * Dispose. It also has helpers to build the database from the schema file plus extra rows, to read
 * a single value back and to read the exported XML. Tests run one at a time because they all
 * change the process-wide current directory.
 */
using System;
using System.Data.SQLite;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GalaxyImport.Tests
{
    /// <summary>
    /// Runs each test in a fresh temporary working directory, where c:\tecnicos\database.db is
    /// made from src/database.sql.
    /// </summary>
    public abstract class BaseDatos : IDisposable
    {
        private readonly string directorioAnterior = Directory.GetCurrentDirectory();
        private readonly string directorio = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly string esquema = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "database.sql"));

        protected BaseDatos()
        {
            Directory.CreateDirectory(directorio);
            Directory.SetCurrentDirectory(directorio);
        }

        protected void crearBaseDatos(string filas)
        {
            using (SQLiteConnection conexion = new SQLiteConnection(cExportar.cadenaConexion))
            {
                conexion.Open();
                cExportar.EjecutaConsulta(esquema + filas, conexion);
            }
        }

        protected string consultar(string sql)
        {
            using (SQLiteConnection conexion = new SQLiteConnection(cExportar.cadenaConexion))
            {
                conexion.Open();
                using (SQLiteCommand comm = new SQLiteCommand(sql, conexion))
                {
                    // Convert.ToString turns a NULL column or an empty result into an empty
                    // string, so tests compare NULL as "".
                    return Convert.ToString(comm.ExecuteScalar());
                }
            }
        }

        protected string leerExportacion()
        {
            return File.ReadAllText(@"c:\tecnicos\exportarT.xml");
        }

        public void Dispose()
        {
            // The old working directory is restored first so that the temporary one is not in use
            // when it is deleted recursively.
            Directory.SetCurrentDirectory(directorioAnterior);
            Directory.Delete(directorio, true);
        }
    }
}
