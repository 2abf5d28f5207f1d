/*
 * xUnit tests that build a database from the riesgo fixture plus per-test rows, call cExportar,
 * and check the exported XML and the rows left in the database. They cover which centres, answers
 * and locations are written, how text is escaped, how motivo, probabilidad and severidad are
 * copied onto every answer of a risk, what dameCentros lists, and that a missing schema comes back
 * as an error string.
 */
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace GalaxyImport.Tests
{
    public class cExportarTests : BaseDatos
    {
        // Risk P1 with corrective measures M1 and M2, both answered for centre CT1 of contract C-01,
        // and M1 answered as R3 for centre CT2.
        private const string riesgo =
            "INSERT INTO centrosTrabajo (codCentroTrabajo, contrato, centroEvaluado) VALUES ('CT1', 'C-01', 'si');" +
            "INSERT INTO tiposRiesgo VALUES ('TR1', 'Caídas', '1');" +
            "INSERT INTO preguntasRiesgosEspecificos VALUES ('P1', 'TR1', '¿Suelo resbaladizo?');" +
            "INSERT INTO medidasCorrectoras VALUES ('M1', 'P1', 'Secar & <limpiar> \"ya\" ''hoy''', 'orden', 'no'), ('M2', 'P1', 'Señalizar', 'orden', 'no');" +
            "INSERT INTO respuestas (codrespuesta, objetivo, codobjetivo, codpregunta, respuesta) VALUES ('R1', 'centrostrabajo', 'CT1', 'M1', 'si'), ('R2', 'centrostrabajo', 'CT1', 'M2', 'si'), ('R3', 'centrostrabajo', 'CT2', 'M1', NULL);";

        [Fact]
        public void exportarEscribeLasFilasDeCadaTabla()
        {
            crearBaseDatos(riesgo +
                "INSERT INTO centrosTrabajo (codCentroTrabajo, contrato, centroEvaluado) VALUES ('CT2', 'C-01', 'no');" +
                "INSERT INTO partetecnico (contrato, centroTrabajo, concepto) VALUES ('C-01', 'CT1', '1ª Visita');" +
                "INSERT INTO RecursosHumanos VALUES ('{ab-12}');");

            Assert.Equal("", cExportar.exportar("tecnico"));

            string texto = leerExportacion();
            XElement raiz = XElement.Parse(texto);
            Assert.Equal("C-01", (string)raiz.Element("partetecnico").Element("contrato"));
            // CT2 has centroEvaluado 'no', so only CT1 is exported.
            Assert.Equal(new[] { "CT1" }, raiz.Elements("centrostrabajo").Select(c => (string)c.Element("codCentroTrabajo")));
            XElement[] respuestas = raiz.Elements("respuestas_medidasCorrectoras_preguntasRiesgosEspecificos_tiposRiesgo_centrosTrabajo").ToArray();
            // R3, the answer for CT2, must be absent; the codes are sorted so the order in the
            // file does not matter.
            Assert.Equal(new[] { "R1", "R2" }, respuestas.Select(r => (string)r.Element("codrespuesta")).OrderBy(c => c));
            Assert.Equal("æø", (string)respuestas[0].Element("motivo"));
            Assert.Equal("æø", (string)respuestas[0].Element("probabilidad"));
            // This is checked on the raw text because parsing would unescape it: the SQL '' stores
            // one quote, and each of & < > " ' must appear as its entity.
            Assert.Contains("<medida>Secar &amp; &lt;limpiar&gt; &quot;ya&quot; &apos;hoy&apos;</medida>", texto);
            Assert.Equal("æø", (string)raiz.Element("trabajadores").Element("ultimaactualizacion"));
            // The stored value '{ab-12}' comes out without braces and in upper case, as 'AB-12'.
            Assert.Equal("AB-12", (string)raiz.Element("RecursosHumanos").Element("rowguid"));
        }

        [Fact]
        public void exportarEscribeLasUbicacionesNoEnviadasDelTecnico()
        {
            crearBaseDatos(
                "INSERT INTO ubicaciones VALUES (NULL, -3.7, 40.4, 650, '2026-12-02 10:00', 'gps'), (NULL, -3.6, 40.5, 600, '2026-12-01 09:00', 'gps'), ('U1', -4, 41, 700, '2026-11-30 08:00', 'gps');");

            Assert.Equal("", cExportar.exportar("O'Neil"));

            string texto = leerExportacion();
            XElement[] ubicaciones = XElement.Parse(texto).Elements("ubicaciones").ToArray();
            // Only the two rows with NULL in the first column are written, in the reverse of
            // insertion order, which is ascending fecha; the 'U1' row is left out.
            Assert.Equal(new[] { "2026-12-01 09:00", "2026-12-02 10:00" }, ubicaciones.Select(u => (string)u.Element("fecha")));
            Assert.Equal(new[] { "-3.6", "40.5", "600" }, new[] { "longitud", "latitud", "altitud" }.Select(c => (string)ubicaciones[0].Element(c)));
            // The apostrophe in the technician name is written as &apos;.
            Assert.Contains("<Tecnico>O&apos;Neil</Tecnico>", texto);
        }

        [Fact]
        public void dameCentrosListaSoloLosCentrosEvaluados()
        {
            crearBaseDatos(
                "INSERT INTO centrosTrabajo (codCentroTrabajo, contrato, centroEvaluado) VALUES ('ct1', 'c-01', 'si'), ('ct2', 'c-02', 'no');" +
                "INSERT INTO partetecnico (contrato, centroTrabajo, empresa, direccion, fecha, horainicio) VALUES ('c-01', 'ct1', 'Acme', 'Calle Mayor 1', '2026-12-01', '09:00'), ('c-02', 'ct2', 'Otra', 'Calle Sol 2', '2026-12-02', '10:00');");

            DataTable centros = new DataTable();
            SQLiteDataReader leer = cExportar.dameCentros();
            centros.Load(leer);
            leer.Close();

            DataRow centro = Assert.Single(centros.Rows.Cast<DataRow>());
            // The row carries contrato, empresa, direccion, fecha and horainicio from partetecnico
            // in that order, with no centre code column.
            Assert.Equal(new object[] { "c-01", "Acme", "Calle Mayor 1", "2026-12-01", "09:00" }, centro.ItemArray);
        }

        [Fact]
        public void exportarCopiaElMotivoATodasLasRespuestasDelRiesgo()
        {
            crearBaseDatos(riesgo +
                "INSERT INTO motivosriesgosespecificos VALUES ('P1', 'centrostrabajo', 'CT1', 'Suelo mojado');");

            Assert.Equal("", cExportar.exportar("tecnico"));

            // M1 and M2 both belong to question P1, so the single motivo for P1 and CT1 reaches
            // both R1 and R2; R3 targets CT2 and stays NULL, which is read back as "".
            Assert.Equal("Suelo mojado", consultar("SELECT motivo FROM respuestas WHERE codrespuesta = 'R1'"));
            Assert.Equal("Suelo mojado", consultar("SELECT motivo FROM respuestas WHERE codrespuesta = 'R2'"));
            Assert.Equal("", consultar("SELECT motivo FROM respuestas WHERE codrespuesta = 'R3'"));
        }

        [Fact]
        public void exportarCopiaProbabilidadYSeveridadATodasLasRespuestasDelRiesgo()
        {
            crearBaseDatos(riesgo +
                "INSERT INTO probabilidadseveridad VALUES ('P1', 'centrostrabajo', 'CT2', NULL, 'Leve'), ('P1', 'centrostrabajo', 'CT1', 'Alta', 'Grave');");

            Assert.Equal("", cExportar.exportar("tecnico"));

            // Each answer takes the pair from the row that matches its own target, not from the
            // first row inserted.
            Assert.Equal("Alta|Grave", consultar("SELECT probabilidad || '|' || severidad FROM respuestas WHERE codrespuesta = 'R1'"));
            Assert.Equal("Alta|Grave", consultar("SELECT probabilidad || '|' || severidad FROM respuestas WHERE codrespuesta = 'R2'"));
            // In SQLite, || yields NULL when any operand is NULL, so '|Leve' means that R3's
            // probabilidad is stored as an empty string, not as NULL.
            Assert.Equal("|Leve", consultar("SELECT probabilidad || '|' || severidad FROM respuestas WHERE codrespuesta = 'R3'"));
        }

        [Fact]
        public void exportarSinTablasDevuelveElError()
        {
            // No crearBaseDatos call is made here, so no tables exist and exportar must return an
            // error text containing SQLite's 'no such table' message instead of throwing.
            string error = cExportar.exportar("tecnico");

            Assert.Contains("no such table", error);
        }
    }
}
