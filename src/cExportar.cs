/*
 * Exports a fixed set of tables from a local SQLite database into one XML file on disk. exportar
 * first builds IN-lists of evaluated work-centre codes and contracts. It then runs two update
 * passes that copy motivo, probabilidad and severidad values onto respuestas rows. Only after that
 * does it run 29 queries in array order, writing each result row as an element named after its
 * table, with one child element per column. Every method opens its own connection from the shared
 * connection string, and all SQL is built by concatenation, with escapar doubling single quotes in
 * embedded values.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.SQLite;
using System.Web.Services;
using System.IO;

namespace GalaxyImport
{
    /// <summary>
    /// Holds only static members, so nothing is kept between calls apart from the connection string
    /// constant.
    /// </summary>
    class cExportar
    {
        /// <summary>
        /// Every method here builds its connection from this string, so all reads and updates go to
        /// the same database file. exportar writes its XML into the same folder.
        /// </summary>
        public const string cadenaConexion = @"Data Source=c:\tecnicos\database.db;Version=3;";

        /// <summary>
        /// Returns an empty string when the XML file has been written to the end, and the exception
        /// message otherwise, so callers check the result instead of catching. The tecnico argument
        /// is used only as a constant column value in the ubicaciones export.
        /// </summary>
        public static string exportar(string tecnico)
        {
            SQLiteCommand comm;
            SQLiteConnection conexion = null;
            SQLiteDataReader leer = null;

            // Created before the try block with append set to false, so an earlier export file is
            // overwritten at once. If this constructor throws, the exception leaves the method
            // instead of being turned into a returned message.
            StreamWriter escritor = new StreamWriter(@"c:\tecnicos\exportarT.xml", false);
            int j;
            string s = "";
            // tabla and consulta are parallel arrays: entry i of tabla names the element that
            // wraps each row of query i. Both must keep the same length and order when a table is
            // added or removed, and the loop bound is taken from tabla.
            string[] tabla = new string[29];
            string[] consulta = new string[29];
            string objetivos = "";
            string contratos = "";

            try
            {
                // Both lists come back as SQL text of the form ('a', 'b'), ready to follow IN.
                // They are computed before any query string is built because several queries embed
                // them.
                objetivos = obtenerObjetivos("codobjetivo");
                contratos = obtenerContratos("contrato");

                tabla[0] = "trabajadores";
                tabla[1] = "contratostrabajadores";
                tabla[2] = "maquinaria";
                tabla[3] = "contratosmaquinaria";
                tabla[4] = "partetecnico";
                tabla[5] = "centrostrabajo";
                tabla[6] = "respuestas_medidasCorrectoras_preguntasRiesgosEspecificos_tiposRiesgo_centrosTrabajo";
                tabla[7] = "respuestas_maquinaria_contratosmaquinaria";
                tabla[8] = "respuestas_puestosTrabajoAEvaluar";
                tabla[9] = "respuestas_medidasCorrectoras_preguntasRiesgosEspecificos_tiposRiesgo_puestosTrabajoAEvaluar";
                tabla[10] = "respuestas_centrosTrabajo";
                tabla[11] = "medidasEmergencia";
                tabla[12] = "evaluacionespuestotrabajomaquinaria";
                tabla[13] = "respuestas";
                tabla[14] = "respuestas_medidasCorrectoras_preguntasRiesgosEspecificos_tiposRiesgo_contratosmaquinaria_maquinaria";
                tabla[15] = "planesprevencion";
                tabla[16] = "partetecnico_centrostrabajo";
                tabla[17] = "ubicaciones";
                tabla[18] = "evaluacionestrabajador";
                tabla[19] = "planesPrevencionCentrosTrabajo";
                tabla[20] = "PlanesPrevencionObjetivos";
                tabla[21] = "planesPrevencionValoracionIntegracion";
                tabla[22] = "RecursosHumanos";
                tabla[23] = "procesoscentro";
                tabla[24] = "medicionesambientales";
                tabla[25] = "equiposmedicion";
                tabla[26] = "imagenesRiesgosEspecificos";
                tabla[27] = "evaluacionEstudiosEspecificos";
                tabla[28] = "evaluacionEstudiosNecesarios";

                consulta[0] = "SELECT * from trabajadores where ultimaactualizacion is not null";
                consulta[1] = "SELECT * from contratostrabajadores where ultimaactualizacion is not null";
                consulta[2] = "SELECT * from maquinaria where ultimaactualizacion is not null";
                // The alias names the machine element cod_maquinaria instead of maquinaria, since
                // element names are taken from the result column names.
                consulta[3] = "SELECT maquinaria as cod_maquinaria, contrato, rowguid, delegacion, ultimaactualizacion from contratosmaquinaria where ultimaactualizacion is not null";
                // Only first-visit partes for contracts in the list are exported, newest first.
                consulta[4] = "SELECT * FROM partetecnico WHERE contrato IN " + contratos + " AND (concepto='1ª Visita' or concepto='Ult-1ª Visita') ORDER BY fecha DESC";
                // No space is needed after IN because the list text starts with its own opening
                // parenthesis. A centre is exported if it has been updated or if it appears among
                // the evaluated objectives.
                consulta[5] = "SELECT * FROM centrosTrabajo WHERE ultimaActualizacion IS NOT NULL OR codCentroTrabajo IN" + objetivos;
                // Joins each answer to its corrective measure, to that measure's risk question and
                // to the question's risk type. It is restricted to work centres that are in both
                // the contract list and the objective list.
                consulta[6] = "SELECT respuestas.*, centrosTrabajo.contrato, centrosTrabajo.codcentrotrabajo, medidasCorrectoras.antigua, medidasCorrectoras.medida, medidasCorrectoras.categoriaMedida, medidasCorrectoras.codpregunta AS codPreguntaRiesgoEspecificos, preguntasRiesgosEspecificos.pregunta, tiposRiesgo.riesgo, tiposRiesgo.orden  FROM respuestas, medidasCorrectoras, preguntasRiesgosEspecificos, tiposRiesgo, centrosTrabajo WHERE preguntasRiesgosEspecificos.codpreguntasRiesgosEspecificos=medidasCorrectoras.codpregunta AND preguntasRiesgosEspecificos.riesgo=tiposRiesgo.codtipoRiesgo AND respuestas.codpregunta=medidasCorrectoras.codmedida AND respuestas.codobjetivo=centrosTrabajo.codcentrotrabajo AND objetivo='centrostrabajo' AND centrosTrabajo.contrato IN" + contratos + " AND centrosTrabajo.codcentrotrabajo IN" + objetivos + " ";
                consulta[7] = "SELECT DISTINCT maquinaria.codmaquinaria, contratosmaquinaria.contrato FROM maquinaria, contratosmaquinaria WHERE contratosmaquinaria.maquinaria=maquinaria.codmaquinaria AND contratosmaquinaria.contrato IN" + contratos;
                consulta[8] = "SELECT DISTINCT puestosTrabajoAEvaluar.codpuestoTrabajoAEvaluar, puestosTrabajoAEvaluar.puestoTrabajo, objetivo, puestosTrabajoAEvaluar.contrato, puestostrabajoaevaluar.descripcion FROM respuestas inner join puestosTrabajoAEvaluar on respuestas.codobjetivo=puestosTrabajoAEvaluar.codpuestoTrabajoAEvaluar where objetivo='evaluacionespuestotrabajo' AND puestosTrabajoAEvaluar.contrato IN" + contratos;

                // Not exported itself. Its text is nested as a subquery in consulta[9] to limit
                // the measures to work posts that have answers under contracts in the list.
                string puestos = "SELECT DISTINCT puestosTrabajoAEvaluar.codpuestoTrabajoAEvaluar FROM respuestas, puestosTrabajoAEvaluar WHERE respuestas.codobjetivo=puestosTrabajoAEvaluar.codpuestoTrabajoAEvaluar AND objetivo='evaluacionespuestotrabajo' AND puestosTrabajoAEvaluar.contrato in " + contratos;
                consulta[9] = "SELECT respuestas.*, puestosTrabajoAEvaluar.codpuestotrabajoaevaluar, puestosTrabajoAEvaluar.contrato, medidasCorrectoras.antigua, medidasCorrectoras.medida, medidasCorrectoras.categoriaMedida, medidasCorrectoras.codpregunta AS codPreguntaRiesgoEspecificos, preguntasRiesgosEspecificos.pregunta, tiposRiesgo.riesgo, tiposRiesgo.orden FROM respuestas, medidasCorrectoras, preguntasRiesgosEspecificos, tiposRiesgo, puestosTrabajoAEvaluar WHERE preguntasRiesgosEspecificos.codpreguntasRiesgosEspecificos=medidasCorrectoras.codpregunta AND preguntasRiesgosEspecificos.riesgo=tiposRiesgo.codtipoRiesgo AND respuestas.codpregunta=medidasCorrectoras.codmedida AND respuestas.codobjetivo=puestosTrabajoAEvaluar.codpuestoTrabajoAEvaluar AND objetivo='evaluacionespuestotrabajo' AND puestosTrabajoAEvaluar.contrato IN" + contratos + " AND puestosTrabajoAEvaluar.codpuestoTrabajoAEvaluar IN (" + puestos + ") ";
                
                // Unlike the queries around it, this one uses neither list and covers every
                // evaluated centre that has answers.
                consulta[10] = "SELECT DISTINCT codobjetivo, contrato, DGETipoEvaluacion, centroEvaluado, objetivo FROM respuestas, centrosTrabajo WHERE respuestas.codobjetivo=centrosTrabajo.codcentrotrabajo AND objetivo='centrostrabajo' AND centroEvaluado='si'";
                consulta[11] = "SELECT * FROM medidasEmergencia where exportar = 'si'";
                consulta[12] = "SELECT DISTINCT * FROM evaluacionespuestotrabajomaquinaria";
                
                consulta[13] = "SELECT DISTINCT objetivo, codobjetivo FROM respuestas";
                // Like puestos, this text is used only inside consulta[14], where it limits
                // machine answers to machines answered under listed contracts. consulta[14] also
                // keeps only answers whose respuesta is 'si'.
                string maquinas = "SELECT DISTINCT maquinaria.codmaquinaria FROM respuestas, maquinaria, contratosmaquinaria WHERE respuestas.codobjetivo=maquinaria.codmaquinaria AND objetivo='maquinaria' AND contratosmaquinaria.maquinaria=maquinaria.codmaquinaria AND contratosmaquinaria.contrato IN" + contratos;

                consulta[14] = "SELECT contratosmaquinaria.contrato, antigua, maquinaria.codmaquinaria, respuestas.*, medidasCorrectoras.medida, medidasCorrectoras.categoriaMedida, medidasCorrectoras.codpregunta AS codPreguntaRiesgoEspecificos, preguntasRiesgosEspecificos.pregunta, tiposRiesgo.riesgo, tiposRiesgo.orden FROM respuestas, medidasCorrectoras, preguntasRiesgosEspecificos, tiposRiesgo, contratosmaquinaria, maquinaria WHERE maquinaria.codmaquinaria=contratosmaquinaria.maquinaria AND preguntasRiesgosEspecificos.codpreguntasRiesgosEspecificos=medidasCorrectoras.codpregunta AND preguntasRiesgosEspecificos.riesgo=tiposRiesgo.codtipoRiesgo AND respuestas.codpregunta=medidasCorrectoras.codmedida AND respuestas.codobjetivo=maquinaria.codmaquinaria AND objetivo='maquinaria' AND contratosmaquinaria.contrato in " + contratos + " AND maquinaria.codmaquinaria in (" + maquinas + ")  and respuesta  = 'si'";
                
                consulta[15] = "SELECT * FROM planesprevencion where exportar = 'si'";
                // The date and hours come from the centre's evaluation; the date is exported under
                // the element name fecha.
                consulta[16] = "SELECT partetecnico.contrato, partetecnico.centroTrabajo, centrostrabajo.fechaevaluacion as fecha, centrostrabajo.horainicio, centrostrabajo.horafin, partetecnico.rowguid, centrostrabajo.centroevaluado from partetecnico inner join centrostrabajo on partetecnico.centrotrabajo = centrostrabajo.codcentrotrabajo where centrostrabajo.centroevaluado = 'si'";
                // The technician name is inserted as a quoted literal column named Tecnico, so
                // every exported ubicaciones row carries it. Only locations without a codubicacion
                // are exported, oldest first.
                consulta[17] = "SELECT longitud, latitud, altitud, fecha, tipo, '" + escapar(tecnico) + "' as Tecnico from ubicaciones WHERE codubicacion IS NULL ORDER BY fecha ASC";
                consulta[18] = "select DISTINCT contratostrabajadores.trabajador, centrostrabajo.codcentrotrabajo, puestostrabajoaevaluar.puestotrabajo from (puestostrabajoaevaluar inner join contratostrabajadores on puestostrabajoaevaluar.puestotrabajo = contratostrabajadores.puestotrabajo) inner join centrostrabajo on contratostrabajadores.contrato = centrostrabajo.contrato ";
                consulta[19] = "select planesprevencioncentrostrabajo.* from planesPrevencionCentrosTrabajo inner join centrostrabajo on planesprevencioncentrostrabajo.centrotrabajo = centrostrabajo.codcentrotrabajo";
                consulta[20] = "select * from PlanesPrevencionObjetivos";
                consulta[21] = "select * from planesPrevencionValoracionIntegracion";
                consulta[22] = "select * from RecursosHumanos";
                // Processes are limited to centres marked as evaluated through a subquery, not
                // through the objective list.
                consulta[23] = "SELECT * FROM procesoscentro where centrotrabajo in (select codcentrotrabajo from centrostrabajo where  centroevaluado = 'si')";
                consulta[24] = "select * from medicionesambientales";
                consulta[25] = "select * from equiposmedicion";
                consulta[26] = "select * from imagenesRiesgosEspecificos";
                consulta[27] = "select * from evaluacionEstudiosEspecificos";
                consulta[28] = "select * from evaluacionEstudiosNecesarios";
                
                // This connection is opened before the two update passes, which open their own
                // connections. The export queries run after the passes, so respuestas.* in queries
                // 6, 9 and 14 already carries the copied motivo, probabilidad and severidad.
                conexion = new SQLiteConnection(cadenaConexion);
                comm = new SQLiteCommand();
                comm.Connection = conexion;
                comm.Connection.Open();
                pasarMotivosARespuestas();
                pasarProbabilidadSeveridadARespuestas();
                

                escritor.WriteLine(@"<NewDataSet>");

                // Tables are written strictly in array order, and each query's reader is closed
                // before the next command text is set.
                for (int i = 0; i <= tabla.Length - 1; i++)
                {
                    comm.CommandText = consulta[i];
                    leer = comm.ExecuteReader();
                    // When a query returns nothing, one element for the table is still written,
                    // with every column holding the same fixed text used for NULL values, so each
                    // column name appears in the file. The while loop below then adds nothing.
                    if (false == leer.HasRows)
                    {
                        escritor.WriteLine(@"<" + tabla[i] + ">");
                        for (j = 0; j <= leer.FieldCount - 1; j++)
                        {
                            s = @"<" + leer.GetName(j) + ">";
                            s += "æø";
                            s += @"</" + leer.GetName(j) + ">";
                            escritor.WriteLine(s);
                        }
                        escritor.WriteLine(@"</" + tabla[i] + ">");
                    }
                    while (leer.Read())
                    {
                        escritor.WriteLine(@"<" + tabla[i] + ">");
                        for (j = 0; j <= leer.FieldCount - 1; j++)
                        {
                            s = @"<" + leer.GetName(j) + ">";

                            // The six columns accepted by columnaEnMinusculas take this branch,
                            // and their values are written with their case unchanged.
                            if (columnaEnMinusculas(leer.GetName(j).ToLower()))
                            {
                                if (leer.IsDBNull(j) == false)
                                {
                                    if (leer.GetName(j).ToLower() == "rowguid")
                                    {
                                        // Braces are removed from rowguid before escaping. "&" is
                                        // replaced first so the entities added afterwards are not
                                        // escaped a second time: "a<b" becomes "a&lt;b", not
                                        // "a&amp;lt;b".
                                        s += leer.GetString(j).Replace(@"{", "").Replace(@"}", "").Replace(@"&", "&amp;").Replace(@"<", "&lt;").Replace(@">", "&gt;").Replace(@"""", "&quot;").Replace(@"'", "&apos;");
                                    }
                                    else
                                    {
                                        // Columns declared float or int are converted with
                                        // ToString on the boxed value, and every other declared
                                        // type is read with GetString. The same XML escaping is
                                        // then applied to both.
                                        if (leer.GetDataTypeName(j) == "float" | leer.GetDataTypeName(j) == "int")
                                        {
                                            s += leer[j].ToString().Replace(@"&", "&amp;").Replace(@"<", "&lt;").Replace(@">", "&gt;").Replace(@"""", "&quot;").Replace(@"'", "&apos;");
                                        }
                                        else
                                        {
                                            s += leer.GetString(j).Replace(@"&", "&amp;").Replace(@"<", "&lt;").Replace(@">", "&gt;").Replace(@"""", "&quot;").Replace(@"'", "&apos;");
                                        }
                                    }
                                }
                                else
                                {
                                    // A NULL column still gets its element, holding the fixed text
                                    // that is also used for empty result sets.
                                    s += @"æø";
                                }
                            }
                            else
                            {
                                // Every other column is handled as above, except that a rowguid
                                // value is upper-cased after its braces are removed and it is
                                // escaped; for example, {ab-12} becomes AB-12.
                                if (leer.IsDBNull(j) == false)
                                {
                                    if (leer.GetName(j).ToLower() == "rowguid")
                                    {
                                        s += leer.GetString(j).Replace(@"{", "").Replace(@"}", "").Replace(@"&", "&amp;").Replace(@"<", "&lt;").Replace(@">", "&gt;").Replace(@"""", "&quot;").Replace(@"'", "&apos;").ToUpper();
                                    }
                                    else
                                    {
                                        if (leer.GetDataTypeName(j) == "float" | leer.GetDataTypeName(j) == "int")
                                        {
                                            s += leer[j].ToString().Replace(@"&", "&amp;").Replace(@"<", "&lt;").Replace(@">", "&gt;").Replace(@"""", "&quot;").Replace(@"'", "&apos;");
                                        }
                                        else
                                        {
                                            s += leer.GetString(j).Replace(@"&", "&amp;").Replace(@"<", "&lt;").Replace(@">", "&gt;").Replace(@"""", "&quot;").Replace(@"'", "&apos;");
                                        }
                                    }
                                }
                                else
                                {
                                    s += @"æø";
                                }
                            }
                            // Element names are written from the raw column names without
                            // escaping, so any column alias added to a query must be a valid XML
                            // name.
                            s += @"</" + leer.GetName(j) + ">";
                            escritor.WriteLine(s);
                        }
                        escritor.WriteLine(@"</" + tabla[i] + ">");
                    }
                    leer.Close();
                }
                // The root is closed with Write rather than WriteLine, so the file ends without a
                // trailing newline. Close flushes the buffered text to disk.
                escritor.Write(@"</NewDataSet>");
                escritor.Close();

                comm.Connection.Close();
                conexion.Close();

                return "";
            }
            catch (Exception exp) { 
                // On any failure the writer is closed with whatever was written so far and without
                // the closing root element. The reader and the connection are also closed if they
                // were created.
                escritor.Close();
                if (leer != null) leer.Close();
                if (conexion != null) conexion.Close();
                return exp.Message; 
            }
        }
        /// <summary>
        /// Returns a reader that is still open on its own connection. The caller must close the
        /// reader, which also closes the connection.
        /// </summary>
        public static SQLiteDataReader dameCentros()
        {
            SQLiteConnection conexion;
            SQLiteCommand comm;
            SQLiteDataReader leer;
            conexion = new SQLiteConnection(cadenaConexion);
            comm = new SQLiteCommand();
            comm.Connection = conexion;
            comm.Connection.Open();
            // Returns one row per parte whose centre is marked as evaluated, linking the two
            // tables through codcentrotrabajo = centrotrabajo.
            comm.CommandText = @"select partetecnico.contrato, partetecnico.empresa, partetecnico.direccion, partetecnico.fecha, partetecnico.horainicio from centrosTrabajo, partetecnico where centroEvaluado = 'si' and codcentrotrabajo = centrotrabajo";
            leer = comm.ExecuteReader(CommandBehavior.CloseConnection);
            return leer;
        }

        /// <summary>
        /// Builds an IN-list of the codes of evaluated work centres that have answers, reading each
        /// code from the column named by campo, which must be one the query selects. Example: rows
        /// C1 and C'2 build ('C1', 'C''2', and cutting the last two characters then adding a
        /// parenthesis gives ('C1', 'C''2'). With no rows, the fixed one-element list set at the
        /// start is returned unchanged.
        /// </summary>
        private static string obtenerObjetivos(string campo)
        {
            string objetivos = "('û®')";
            SQLiteCommand comm = new SQLiteCommand(@"SELECT DISTINCT codobjetivo FROM respuestas, centrosTrabajo WHERE respuestas.codobjetivo=centrosTrabajo.codcentrotrabajo AND centroEvaluado='si' AND objetivo='centrostrabajo'");
            SQLiteConnection conexion = new SQLiteConnection(cadenaConexion);
            comm.Connection = conexion;
            comm.Connection.Open();
            SQLiteDataReader leer = comm.ExecuteReader();

            if (leer.HasRows)
            {
                objetivos = "(";
                while (leer.Read())
                {                    
                    objetivos = objetivos + "'" + escapar(leer[campo]) + "', ";
                }

                if (objetivos.Contains(","))
                    objetivos = objetivos.Substring(0, objetivos.Length - 2) + ")";
                else
                    objetivos = "('û®')";
            }
            comm.Connection.Close();
            conexion.Close();
            
            return objetivos;
        }

        /// <summary>
        /// Built the same way as obtenerObjetivos, but over the distinct contrato values. It
        /// returns the same fixed one-element list when there are no rows, and campo must name the
        /// selected contrato column.
        /// </summary>
        private static string obtenerContratos(string campo)
        {
            string contratos = "('û®')";
            SQLiteCommand comm = new SQLiteCommand(@"SELECT DISTINCT contrato FROM respuestas, centrosTrabajo WHERE centroEvaluado='si' AND objetivo='centrostrabajo'");
            SQLiteConnection conexion = new SQLiteConnection(cadenaConexion);
            comm.Connection = conexion;
            comm.Connection.Open();
            SQLiteDataReader leer = comm.ExecuteReader();

            if (leer.HasRows)
            {
                contratos = "(";
                while (leer.Read())
                {
                    contratos = contratos + "'" + escapar(leer[campo]) + "', ";
                }

                if (contratos.Contains(","))
                    contratos = contratos.Substring(0, contratos.Length - 2) + ")";
                else
                    contratos = "('û®')";
            }
            comm.Connection.Close();
            conexion.Close();

            return contratos;
        }

        /// <summary>
        /// Copies each motivo from motivosriesgosespecificos onto the respuestas rows of the same
        /// objective whose answered measure belongs to that specific-risk question. Rows whose
        /// motivo is NULL, empty or the text 'null' are skipped. Each source row runs its own
        /// UPDATE, so when several rows target the same respuesta, the one read last wins.
        /// </summary>
        public static void pasarMotivosARespuestas()
        {
            SQLiteCommand comconsulta;
            SQLiteConnection consultaconexion;
            SQLiteDataReader consultaleer;

            string sql = "select distinct codriesgoespecifico, objetivo, codobjetivo, motivo from motivosriesgosespecificos where motivo is not null and motivo <> '' and motivo <> 'null'";
            comconsulta = new SQLiteCommand(sql);
            consultaconexion = new SQLiteConnection(cadenaConexion);
            comconsulta.Connection = consultaconexion;
            comconsulta.Connection.Open();
            consultaleer = comconsulta.ExecuteReader();
            if (consultaleer.HasRows)
            {
                while (consultaleer.Read())
                {
                    string consulta, actualizacion;

                    // The join chain runs from respuestas.codpregunta to
                    // medidascorrectoras.codmedida, then from medidascorrectoras.codpregunta to
                    // the risk question. It finds every answer to a measure under the given
                    // question for the given objective code.
                    consulta = "select respuestas.codrespuesta from (respuestas inner join medidascorrectoras on respuestas.codpregunta = medidascorrectoras.codmedida) inner join preguntasriesgosespecificos on medidascorrectoras.codpregunta = preguntasriesgosespecificos.codpreguntasriesgosespecificos where codpreguntasriesgosespecificos = '" + escapar(consultaleer["codriesgoespecifico"]) + "'  and respuestas.codobjetivo = '" + escapar(consultaleer["codobjetivo"]) + "'";
                    actualizacion = "update respuestas set motivo = '" + escapar(consultaleer["motivo"]) + "' where codrespuesta in (" + consulta + ")";

                    // The update runs on the same connection whose reader is still being iterated.
                    EjecutaConsulta(actualizacion, consultaconexion);

                    
                }
            }
            comconsulta.Connection.Close();
            consultaconexion.Close();
        }

        /// <summary>
        /// Does the same pass as pasarMotivosARespuestas for probabilidad and severidad, taking
        /// every probabilidadseveridad row without filtering. Columns are read by position (0
        /// codriesgoespecifico, 2 codobjetivo, 3 probabilidad, 4 severidad), so the select list
        /// order must not change. Both values are written as quoted text.
        /// </summary>
        public static void pasarProbabilidadSeveridadARespuestas()
        {
            SQLiteCommand comconsulta;
            SQLiteConnection consultaconexion;
            SQLiteDataReader consultaleer;
            
            string sql = "select codriesgoespecifico, objetivo, codobjetivo, probabilidad, severidad from probabilidadseveridad";
            comconsulta = new SQLiteCommand(sql);
            consultaconexion = new SQLiteConnection(cadenaConexion);
            comconsulta.Connection = consultaconexion;
            comconsulta.Connection.Open();
            consultaleer = comconsulta.ExecuteReader();
            if (consultaleer.HasRows)
            {
                while (consultaleer.Read())
                {
                    string consulta, actualizacion;

                    consulta = "select respuestas.codrespuesta from (respuestas inner join medidascorrectoras on respuestas.codpregunta = medidascorrectoras.codmedida) inner join preguntasriesgosespecificos on medidascorrectoras.codpregunta = preguntasriesgosespecificos.codpreguntasriesgosespecificos where codpreguntasriesgosespecificos = '" + escapar(consultaleer.GetString(0)) + "'  and respuestas.codobjetivo = '" + escapar(consultaleer.GetString(2)) + "'";
                    actualizacion = "update respuestas set probabilidad = '" + escapar(consultaleer[3]) + "', severidad = '" + escapar(consultaleer[4]) + "' where codrespuesta in (" + consulta + ")";

                    EjecutaConsulta(actualizacion, consultaconexion);


                }
            }
            comconsulta.Connection.Close();
            consultaconexion.Close();
        }

        /// <summary>
        /// The caller passes the lower-cased column name, so matching these six names is in effect
        /// case-insensitive. True selects the export branch that never changes a value's case.
        /// </summary>
        private static bool columnaEnMinusculas(string col)
        {
            if (col.Equals("observaciones") | col.Equals("conclusiones") | col.Equals("descripcionempresa") | col.Equals("descripcioncentrotrabajo") | col.Equals("medida") | col.Equals("motivo")) return true;
            return false;
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal; for example,
        /// d'Or becomes d''Or. Any object is accepted because reader fields are passed in directly.
        /// </summary>
        private static string escapar(object valor)
        {
            return Convert.ToString(valor).Replace("'", "''");
        }

        /// <summary>
        /// Runs a statement that returns no rows on a connection the caller has already opened and
        /// will close; only the command is disposed here.
        /// </summary>
        public static void EjecutaConsulta(String s, SQLiteConnection conexion)
        {
            using (SQLiteCommand command = new SQLiteCommand(conexion))
            {
                command.CommandText = s;
                command.ExecuteNonQuery();
            }
        }
    }
}
