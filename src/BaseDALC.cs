using Models;
using Npgsql;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GarlaRex
{
    public class BaseDALC
    {
        #region "Variables"

        /// <summary>
        /// The connection that CreaConexion hands out, shared by every instance and every thread in
        /// the process. A method given a null connection runs on its own copy of it, since
        /// NpgsqlConnection cannot run two commands at once; a transactional one runs on it, where
        /// IniciarTransaccion starts the transaction.
        /// </summary>
        protected static NpgsqlConnection _db = new NpgsqlConnection();
        #endregion

        #region "Metodos Estaticos en comun"

        /// <summary>
        /// Appends one " AND ..." condition to sql for each criterion, so the caller's SQL must
        /// already contain a WHERE clause, typically WHERE 1=1, for the result to be valid.
        /// </summary>
        protected static void AddWhereParameter(IDictionary parameters, Criterio criterio, ref string sql)
        {
            // Unary criteria add only text and never a parameter. The element text is always
            // concatenated straight into the SQL, so it must be a column expression and never a
            // value.
            if (criterio.esOperacionUnaria)
            {
                switch (criterio.operadorUnario)
                {
                    case Criterio.EOperadorUnario.NULO:
                        sql += " AND " + criterio.elemento + " is NULL ";
                        break;
                    case Criterio.EOperadorUnario.NONULO:
                        sql += " AND not " + criterio.elemento + " is NULL ";
                        break;
                }
            }
            else
            {
                #region "Where"

                // The parameter name is the column part after the first dot, with double quotes
                // removed and "W" appended. For example "t.\"Nombre\"" gives NombreW. The suffix
                // keeps a filter parameter from sharing a name with an update parameter for the
                // same column when both clauses end up in one statement.
                string name = criterio.elemento.Substring(criterio.elemento.IndexOf(".") + 1).Replace("\"", "") + "W";


                switch (criterio.operadorBinario)
                {
                    case Criterio.EOperadorBinario.LIKE: //operador LIKE
                        sql += " AND " + criterio.elemento + " like @" + name;
                        break;
                    case Criterio.EOperadorBinario.DIFERENTE: //operador '<>'
                        sql += " AND " + criterio.elemento + " <> @" + name;
                        break;
                    case Criterio.EOperadorBinario.EQUIVALENTE: //operador '='
                        sql += " AND " + criterio.elemento + " = @" + name;
                        break;
                    case Criterio.EOperadorBinario.MAYOR: //operador '>'
                        sql += " AND " + criterio.elemento + " > @" + name;
                        break;
                    case Criterio.EOperadorBinario.MAYORIGUAL: //operador '>='
                        sql += " AND " + criterio.elemento + " >= @" + name;
                        break;
                    case Criterio.EOperadorBinario.MENOR: //operador '<'
                        sql += " AND " + criterio.elemento + " < @" + name;
                        break;
                    case Criterio.EOperadorBinario.MENORIGUAL: //operador '<='
                        sql += " AND " + criterio.elemento + " <= @" + name;
                        break;
                }

                // A binary operator has nothing to bind without a value; NULL tests must use the
                // unary operators instead.
                if (criterio.valor == null)
                {
                    throw new Exception("Operación no válida.");
                }
                #endregion

                // Hashtable.Add throws on a duplicate key, so two binary criteria on the same
                // column in one filter fail here. Because the null check comes first, the SQL text
                // has already been extended when a null value is rejected, so the caller's string
                // must be discarded after that exception.
                parameters.Add(name, criterio.valor);

            }
        }

        /// <summary>
        /// Each call prepends ", ", so the caller's SET clause must already hold at least one
        /// assignment before the first call. A null value is written as a literal NULL instead of
        /// being bound, so no parameter is added for it. The parameter name is the bare column
        /// name, which AddWhereParameter avoids through its "W" suffix.
        /// </summary>
        protected static void AddUpdateParameter(IDictionary parameters, string name, object value, ref string sql)
        {
            if (value == null)
            {
                sql += ", \"" + name + "\" = null ";
            }
            else
            {
                sql += ", \"" + name + "\" = @" + name;
                parameters.Add(name, value);
            }
        }

        /// <summary>
        /// A null value is bound as DBNull.Value because a parameter holding a plain null would not
        /// be sent as SQL NULL. The name must still be unique in the table.
        /// </summary>
        protected static void AddInsertParameter(IDictionary parameters, string name, object value)
        {
            if (value != null)
                parameters.Add(name, value);
            else
                parameters.Add(name, DBNull.Value);
        }

        /// <summary>
        /// When open is false, the connection is left as it is; the DataAdapter opens and closes a
        /// closed connection on its own during Fill.
        /// </summary>
        private static void openDataBase(NpgsqlConnection conexion, bool open)
        {
            if (conexion == null)
                throw new Exception("No se ha inicializado la conexión.");

            if (open)
                if (conexion.State != ConnectionState.Open)
                    conexion.Open();

        }

        /// <summary>
        /// Throws when the connection is null. Because the callers invoke it from finally, that
        /// exception replaces the error-string return.
        /// </summary>
        private static void closeDataBase(NpgsqlConnection conexion)
        {
            if (conexion == null)
                throw new Exception("No se ha inicializado la conexión.");

            if (conexion.State != ConnectionState.Closed)
                conexion.Close();

        }

        /// <summary>
        /// Retorna un comando nuevo dependiendo de la conexion
        /// </summary>
        /// <param name="sql">sql a preparar</param>
        /// <param name="conexion">conexion de Base datos de referencia</param>
        /// <returns>NpgsqlCommand</returns>
        private static NpgsqlCommand GetCommand(string sql, NpgsqlConnection conexion)
        {
            // The comparison uses the exact runtime type name, so a subclass of NpgsqlConnection
            // is rejected with "Opción no válida.".
            if (conexion.GetType().ToString() == "Npgsql.NpgsqlConnection")
                return new NpgsqlCommand(sql, conexion);
            else
                throw new Exception("Opción no válida.");
        }

        /// <summary>
        /// Retorna un comando nuevo dependiendo del tipo de la conexion
        /// </summary>
        /// <param name="sql">sql a preparar</param>
        /// <param name="conexion">conexion de Base datos de referencia</param>
        /// <returns>NpgsqlCommand</returns>
        private static NpgsqlCommand GetCommand(string sql, NpgsqlConnection conexion, NpgsqlTransaction transaccion)
        {
            if (conexion.GetType().ToString() == "Npgsql.NpgsqlConnection")
                return new NpgsqlCommand(sql, conexion, transaccion);
            else
                throw new Exception("Opción no válida.");
        }

        /// <summary>
        /// Retorna un comando nuevo dependiendo del tipo de la conexion
        /// </summary>
        /// <param name="sql">sql a preparar</param>
        /// <param name="conexion">conexion de Base datos de referencia</param>
        /// <returns>NpgsqlCommand</returns>
        private static NpgsqlCommand GetCommandForIdentity(string sql, NpgsqlConnection conexion)
        {
            // The insert returns lastval(): the key it just drew from its identity sequence.
            if (conexion.GetType().ToString() == "Npgsql.NpgsqlConnection")
                return new NpgsqlCommand(sql + " RETURNING lastval()", conexion);
            else
                throw new Exception("Opción no válida.");
        }

        /// <summary>
        /// Retorna un comando nuevo dependiendo del tipo de la conexion
        /// </summary>
        /// <param name="sql">sql a preparar</param>
        /// <param name="conexion">conexion de Base datos de referencia</param>
        /// <returns>NpgsqlCommand</returns>
        private static NpgsqlCommand GetCommandForIdentity(string sql, NpgsqlConnection conexion, NpgsqlTransaction transaccion)
        {
            if (conexion.GetType().ToString() == "Npgsql.NpgsqlConnection")
                return new NpgsqlCommand(sql + " RETURNING lastval()", conexion, transaccion);
            else
                throw new Exception("Opción no válida.");
        }

        /// <summary>
        /// Retorna un parametro nuevo dependiendo del tipo de la conexion
        /// </summary>
        /// <param name="nombre">nombre del parametro</param>
        /// <param name="valor">valor del parametro</param>
        /// <param name="conexion">conexion de Base datos de referencia</param>
        /// <returns>NpgsqlParameter</returns>
        private static NpgsqlParameter GetParameter(NpgsqlConnection conexion, string nombre, object valor)
        {
            // A null connection gives a null parameter, and adding null to the parameter
            // collection throws. Callers have already swapped a null connection for _db or its
            // copy before reaching here.
            if (conexion != null)
                return new NpgsqlParameter(nombre, valor);
            else
                return null;
        }

        /// <summary>
        /// Retorna un Adaptador nuevo dependiendo del tipo de la conexion
        /// </summary>
        /// <param name="comando">comando de la base de datos</param>
        /// <returns>NpgsqlDataAdapter</returns>
        private static NpgsqlDataAdapter GetAdapter(NpgsqlCommand comando)
        {
            return new NpgsqlDataAdapter(comando);
        }
        #endregion

        #region "Metodos Estaticos de Base Datoss"

        /// <summary>
        /// Retorna la conexión a la base de datos.
        /// </summary>
        public NpgsqlConnection CreaConexion()
        {
            return _db;
        }

        /// <summary>
        /// Finaliza y valida la transaccion de la base de datos
        /// </summary>
        /// <param name="Transaccion">Estado de transaccion actual</param>
        /// <returns>boolean</returns>
        public bool FinalizarTransaccion(NpgsqlTransaction Transaccion)
        {
            // Returns false and does nothing when no transaction is given. The same holds for
            // DeshacerTransaccion.
            if (Transaccion != null)
            {
                Transaccion.Commit();
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Deshace la transaccion actual de la base de datos
        /// </summary>
        /// <param name="Transaccion">Estado de transaccion actual</param>
        /// <returns>boolean</returns>
        public bool DeshacerTransaccion(NpgsqlTransaction Transaccion)
        {
            if (Transaccion != null)
            {
                Transaccion.Rollback();
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Inicia una transaccion en la conexion de CreaConexion, abriendola si hace falta
        /// </summary>
        /// <param name="Transaccion">recibe la transaccion iniciada; false si ya habia una</param>
        /// <returns>boolean</returns>
        public bool IniciarTransaccion(ref NpgsqlTransaction Transaccion)
        {
            if (Transaccion == null)
            {
                openDataBase(_db, true);
                Transaccion = _db.BeginTransaction();
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Statement Select para la obtencion de datos segun una consulta en especifico
        /// </summary>
        /// <param name="sql">comando a preparar</param>
        /// <param name="parameters">parametros para sql</param>
        /// <param name="paginaInicial">pagina inicial a mostrar</param>
        /// <param name="registrosPagina">tamaño de registos por pagina</param>
        /// <param name="conexion">conexion de la base de datos</param>
        /// <param name="error">Errores de ejecucion de consulta</param>
        /// <returns>datatable poblado o null</returns>
        protected static DataTable GetDataTable(string sql, IDictionary parameters, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, out string error)
        {
            error = string.Empty;
            if (conexion == null)
                conexion = (NpgsqlConnection)((ICloneable)_db).Clone();

            NpgsqlCommand command = null;
            DataSet ds = new DataSet();
            NpgsqlDataAdapter adapter = null;

            try
            {
                openDataBase(conexion, false);

                command = GetCommand(sql, conexion);
                // The timeout is 1800 seconds, which is 30 minutes, and applies only to this
                // overload. The transactional overload keeps the Npgsql default.
                command.CommandTimeout = 1800;

                if (parameters != null)
                {
                    foreach (string parameter in parameters.Keys)
                    {
                        command.Parameters.Add(GetParameter(conexion, parameter, parameters[parameter]));
                    }
                }

                adapter = GetAdapter(command);

                // A page size of 0 means no paging, and the whole result set is loaded into the
                // first table of the DataSet.
                if (registrosPagina != 0)
                {
                    // Fill skips paginaInicial * registrosPagina rows and keeps the next
                    // registrosPagina, so the page index is zero-based: page 2 with 20 rows per
                    // page returns rows 40 to 59. The paging is applied to the result the server
                    // returns, so every earlier row still travels over the wire before being
                    // skipped.
                    adapter.Fill(ds, paginaInicial * registrosPagina, registrosPagina, "Tabla");
                }
                else
                    adapter.Fill(ds);

                // With paging the rows go into a table named "Tabla", and without paging into the
                // adapter's default table; either way it is the only table in a fresh DataSet, so
                // index 0 finds it.
                return ds.Tables[0];
            }
            catch (Exception ex)
            {
                // Failures come back as null plus the message and stack trace in error; nothing is
                // thrown to the caller except from closeDataBase.
                error = ex.Message + " " + ex.StackTrace;
                return null;
            }
            finally
            {
                if (command != null)
                {
                    command.Parameters.Clear();
                    command.Dispose();
                }
                if (adapter != null)
                {
                    adapter.Dispose();
                }
                // The connection is closed even when the caller passed it in open, so a caller
                // reusing it afterwards has to reopen it.
                closeDataBase(conexion);
            }
        }


        /// <summary>
        /// Statement Select para la obtencion de datos segun una consulta en especifico
        /// </summary>
        /// <param name="sql">comando a preparar</param>
        /// <param name="parameters">parametros para sql</param>
        /// <param name="paginaInicial">pagina inicial a mostrar</param>
        /// <param name="registrosPagina">tamaño de registos por pagina</param>
        /// <param name="conexion">conexion de la base de datos</param>
        /// <param name="error">Errores de ejecucion de consulta</param>
        /// <returns>datatable poblado o null</returns>
        protected static DataTable GetDataTable(string sql, IDictionary parameters, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            error = string.Empty;
            if (conexion == null)
                conexion = _db;

            NpgsqlCommand command = null;
            DataSet ds = new DataSet();
            NpgsqlDataAdapter adapter = null;

            try
            {
                openDataBase(conexion, false);

                // The transactional variants never close the connection, because closing it would
                // end the transaction. The caller owns opening and closing it.
                command = GetCommand(sql, conexion, transaccion);

                if (parameters != null)
                {
                    foreach (string parameter in parameters.Keys)
                    {
                        command.Parameters.Add(GetParameter(conexion, parameter, parameters[parameter]));
                    }
                }

                adapter = GetAdapter(command);

                if (registrosPagina != 0)
                {
                    adapter.Fill(ds, paginaInicial * registrosPagina, registrosPagina, "Tabla");
                }
                else
                    adapter.Fill(ds);

                return ds.Tables[0];
            }
            catch (Exception ex)
            {
                // Unlike the overload without a transaction, only the message is returned here,
                // with no stack trace.
                error = ex.Message;
                return null;
            }
            finally
            {
                if (command != null)
                {
                    command.Parameters.Clear();
                    command.Dispose();
                }
                if (adapter != null)
                {
                    adapter.Dispose();
                }
            }
        }

        /// <summary>
        /// Statement para la ejecución de un procedimiento o sql de alteración de base de datos
        /// </summary>
        /// <param name="sql">comando a preparar</param>
        /// <param name="parameters">parametros de ejecución</param>
        /// <param name="conexion">conexión a la base de datos</param>
        /// <param name="error">Errores de ejecucion de comando</param>
        /// <returns>-1 si hubo un error al ejecutar o si no se modifico nada</returns>
        protected static int ExecuteNonQuery(string sql, IDictionary parameters, NpgsqlConnection conexion, out string error)
        {
            error = string.Empty;
            if (conexion == null)
                conexion = (NpgsqlConnection)((ICloneable)_db).Clone();

            NpgsqlCommand command = null;

            try
            {
                openDataBase(conexion, true);
                command = GetCommand(sql, conexion);

                if (parameters != null)
                {
                    foreach (string parameter in parameters.Keys)
                    {
                        command.Parameters.Add(GetParameter(conexion, parameter, parameters[parameter]));
                    }
                }

                // ExecuteNonQuery returns the affected row count, 0 when nothing matched. A
                // failure returns -1, so callers can tell the two cases apart.
                return command.ExecuteNonQuery();
            }
            catch (NpgsqlException pEx)
            {
                error = "Ocurrió un error al ejecutar comando, verifique que el registro no esta siendo referenciado en otro lugar. <!-- SQL error: " + pEx.Message + "-->";
                // This assignment overwrites the one above, so the text returned contains the SQL,
                // the message and the stack trace.
                error = "Ocurrió un error al ejecutar comando," + sql + "\n" + pEx.Message + "\n" + pEx.StackTrace;
                return -1;
            }

            catch (Exception pEx)
            {
                error = sql + "\n" + pEx.Message + "\n" + pEx.StackTrace;
                return -1;
            }
            finally
            {
                // The connection is closed before the command is disposed; closeDataBase throwing
                // here would skip that disposal.
                closeDataBase(conexion);
                if (command != null)
                {
                    command.Parameters.Clear();
                    command.Dispose();
                }
            }
        }



        /// <summary>
        /// Statement para la ejecución de un procedimiento o sql de alteración de base de datos
        /// </summary>
        /// <param name="sql">comando a preparar</param>
        /// <param name="parameters">parametros de ejecución</param>
        /// <param name="conexion">conexión a la base de datos</param>
        /// <param name="error">Errores de ejecucion de comando</param>
        /// <returns>-1 si hubo un error al ejecutar o si no se modifico nada</returns>
        protected static int ExecuteNonQuery(string sql, IDictionary parameters, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            error = string.Empty;
            if (conexion == null)
                conexion = _db;

            NpgsqlCommand command = null;

            try
            {
                openDataBase(conexion, true);
                command = GetCommand(sql, conexion, transaccion);
                // The transaction has already been set by GetCommand, so this assignment sets the
                // same transaction again.
                command.Transaction = transaccion;
                if (parameters != null)
                {
                    foreach (string parameter in parameters.Keys)
                    {
                        command.Parameters.Add(GetParameter(conexion, parameter, parameters[parameter]));
                    }
                }
                return command.ExecuteNonQuery();
            }
            catch (NpgsqlException pEx)
            {
                error = "Ocurrió un error al ejecutar comando, verifique que el registro no esta siendo referenciado en otro lugar. <!-- SQL error: " + pEx.Message + "-->";
                error = "Ocurrió un error al ejecutar comando," + sql + "\n" + pEx.Message + "\n" + pEx.StackTrace;
                return -1;
            }
            catch (Exception pEx)
            {
                error = sql + "\n" + pEx.Message + "\n" + pEx.StackTrace;
                return -1;
            }
            finally
            {
                if (command != null)
                {
                    command.Parameters.Clear();
                    command.Dispose();
                }
            }
        }

        /// <summary>
        /// Statement para la ejecución de un procedimiento o sql de alteración de base de datos
        /// </summary>
        /// <param name="sql">comando a preparar</param>
        /// <param name="parameters">parametros de ejecución</param>
        /// <param name="conexion">conexión a la base de datos</param>
        /// <param name="error">Errores de ejecucion de comando</param>
        /// <returns>-1 si hubo un error al ejecutar o si no se modifico nada</returns>
        protected static long ExecuteNonQueryIdentity(string sql, IDictionary parameters, NpgsqlConnection conexion, out string error)
        {
            error = string.Empty;
            if (conexion == null)
                conexion = (NpgsqlConnection)((ICloneable)_db).Clone();

            NpgsqlCommand command = null;


            try
            {

                openDataBase(conexion, true);
                command = GetCommandForIdentity(sql, conexion);

                if (parameters != null)
                {
                    foreach (string parameter in parameters.Keys)
                    {
                        command.Parameters.Add(GetParameter(conexion, parameter, parameters[parameter]));
                    }
                }

                // GetCommandForIdentity makes the insert return lastval(), so the scalar is the new
                // key. A failure returns -1.
                return Convert.ToInt64(command.ExecuteScalar());
            }
            catch (Exception pEx)
            {

                error = sql + "\n" + pEx.Message + "\n" + pEx.StackTrace;
                return -1;
            }
            finally
            {
                closeDataBase(conexion);
                if (command != null)
                {
                    command.Parameters.Clear();
                    command.Dispose();
                }
            }
        }

        /// <summary>
        /// Statement para la ejecución de un procedimiento o sql de alteración de base de datos con retorno de identidad
        /// </summary>
        /// <param name="sql">comando a preparar</param>
        /// <param name="parameters">parametros de ejecución</param>
        /// <param name="conexion">conexión a la base de datos</param>
        /// <param name="error">Errores de ejecucion de comando</param>
        /// <returns>-1 si hubo un error al ejecutar o si no se modifico nada</returns>
        protected static long ExecuteNonQueryIdentity(string sql, IDictionary parameters, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            error = string.Empty;
            if (conexion == null)
                conexion = _db;

            NpgsqlCommand command = null;


            try
            {

                openDataBase(conexion, true);
                command = GetCommandForIdentity(sql, conexion, transaccion);

                if (parameters != null)
                {
                    foreach (string parameter in parameters.Keys)
                    {
                        command.Parameters.Add(GetParameter(conexion, parameter, parameters[parameter]));
                    }
                }

                return Convert.ToInt64(command.ExecuteScalar());
            }
            catch (Exception pEx)
            {

                error = sql + "\n" + pEx.Message + "\n" + pEx.StackTrace;
                return -1;
            }
            finally
            {
                if (command != null)
                {
                    command.Parameters.Clear();
                    command.Dispose();
                }
            }
        }


        /// <summary>
        /// Statement para la ejecución de un procedimiento o sql que devuelve unicamente una columna y un registro 
        /// </summary>
        /// <param name="sql">comando a preparar</param>
        /// <param name="parameters">parametros de ejecución</param>
        /// <param name="conexion">conexión a la base de datos</param>
        /// <param name="error">Errores de ejecucion de comando</param>
        /// <returns>null si no existe 1 columna en 1 registro de lo contrario devuelve el registro</returns>
        protected static object ExecuteScalar(string sql, IDictionary parameters, NpgsqlConnection conexion, out string error)
        {
            error = string.Empty;
            if (conexion == null)
                conexion = (NpgsqlConnection)((ICloneable)_db).Clone();

            NpgsqlCommand command = null;

            try
            {
                openDataBase(conexion, true);
                command = GetCommand(sql, conexion);

                if (parameters != null)
                {
                    foreach (string parameter in parameters.Keys)
                    {
                        command.Parameters.Add(GetParameter(conexion, parameter, parameters[parameter]));
                    }
                }
                // Returns null when there are no rows, DBNull.Value when the first column is SQL
                // NULL, and also null on failure, in which case error is set. Callers must check
                // error to tell no rows apart from a failure.
                return command.ExecuteScalar();
            }
            catch (Exception pEx)
            {

                error = sql + "\n" + pEx.Message + "\n" + pEx.StackTrace;
                return null;
            }
            finally
            {
                closeDataBase(conexion);
                if (command != null)
                {
                    command.Parameters.Clear();
                    command.Dispose();
                }
            }
        }

        /// <summary>
        /// Statement para la ejecución de un procedimiento o sql que devuelve unicamente una columna y un registro 
        /// </summary>
        /// <param name="sql">comando a preparar</param>
        /// <param name="parameters">parametros de ejecución</param>
        /// <param name="conexion">conexión a la base de datos</param>
        /// <param name="error">Errores de ejecucion de comando</param>
        /// <returns>null si no existe 1 columna en 1 registro de lo contrario devuelve el registro</returns>
        protected static object ExecuteScalar(string sql, IDictionary parameters, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            error = string.Empty;
            if (conexion == null)
                conexion = _db;

            NpgsqlCommand command = null;

            try
            {
                openDataBase(conexion, true);
                command = GetCommand(sql, conexion, transaccion);

                if (parameters != null)
                {
                    foreach (string parameter in parameters.Keys)
                    {
                        command.Parameters.Add(GetParameter(conexion, parameter, parameters[parameter]));
                    }
                }
                return command.ExecuteScalar();
            }
            catch (Exception pEx)
            {

                error = sql + "\n" + pEx.Message + "\n" + pEx.StackTrace;
                return null;
            }
            finally
            {
                if (command != null)
                {
                    command.Parameters.Clear();
                    command.Dispose();
                }
            }
        }

        /// <summary>
        /// Copies Datos, keeping only the rows that match Condicion (DataView RowFilter syntax) and
        /// the columns listed in Campos, then removes duplicate rows. A bad filter or a failed copy
        /// throws to the caller.
        /// </summary>
        public static DataTable CopiaTabla(DataTable Datos, string Campos, string Condicion)
        {
            // Split does not trim, so "a, b" looks for a column named " b". Campos must be
            // comma-separated with no spaces. A null Campos throws here, before the try, and
            // reaches the caller.
            string[] cArre = Campos.Split(',');
            string Eliminar = "";
            DataTable resultado = new DataTable();
            try
            {
                DataTable Dt = Datos.Copy();

                //Filtrar los datos
                if (!string.IsNullOrEmpty(Condicion))
                {
                    Dt.DefaultView.RowFilter = Condicion;
                }

                //Elimina las columnas que no se necesitan
                if (!string.IsNullOrEmpty(Campos))
                {
                    foreach (DataColumn IColumna in Dt.Columns)
                    {
                        int encontrada = 0;
                        foreach (string cCampo in cArre)
                        {
                            if (IColumna.ColumnName == cCampo)
                            {
                                encontrada = 1;
                            }
                        }

                        if (encontrada == 0)
                        {
                            // Columns to remove are only collected during the loop; removing them
                            // inside the foreach would modify Columns while it is being enumerated
                            // and throw.
                            Eliminar = Eliminar + IColumna.ColumnName + ",";
                        }
                    }

                    // The trailing comma leaves an empty final entry; the Contains check makes it
                    // harmless.
                    string[] columnasEliminar = Eliminar.Split(',');
                    foreach (string nombreColumna in columnasEliminar)
                    {
                        if (Dt.Columns.Contains(nombreColumna))
                        {
                            Dt.Columns.Remove(nombreColumna);
                        }
                    }
                }





                //Eliminación de repetidos
                resultado = Dt.DefaultView.ToTable(true, new string[] { });
            }
            catch (Exception)
            {
                throw;
            }

            return resultado;
        }





        #endregion


        /// <summary>
        /// Metodo para la Ejecucion de un procedimiento almacenado
        /// </summary>
        /// <param name="sql">comando a preparar</param>
        /// <param name="parameters">parametros de ejecución</param>
        /// <param name="conexion">conexión a la base de datos</param>
        /// <param name="error">Errores de ejecucion de comando</param>
        /// <returns>-1 si hubo un error al ejecutar o si no se modifico nada</returns>
        protected static int ExeStoredProcedure(string sql, Hashtable parameters, NpgsqlConnection conexion, out string error)
        {
            error = string.Empty;
            if (conexion == null)
                conexion = (NpgsqlConnection)((ICloneable)_db).Clone();

            NpgsqlCommand command = null;

            try
            {
                openDataBase(conexion, true);
                command = GetCommand(sql, conexion);
                // The timeout is 180 seconds, far shorter than the 1800 used by GetDataTable.
                command.CommandTimeout = 180;
                // With CommandType.StoredProcedure, sql must be only the procedure name, and
                // parameters are passed by name, so the Hashtable keys must match the procedure's
                // argument names.
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = sql;
                if (parameters != null)
                {
                    foreach (string parameter in parameters.Keys)
                    {
                        command.Parameters.Add(GetParameter(conexion, parameter, parameters[parameter]));
                    }
                }

                return command.ExecuteNonQuery();
            }
            catch (NpgsqlException pEx)
            {
                // The SQL error text is placed inside an HTML comment, so a web page shows only
                // the generic message while the detail stays in the page source.
                error = "Verifique los datos que se estan enviando <!-- SQL error: " + pEx.Message + "-->";
                return -1;
            }
            catch (Exception pEx)
            {
                error = pEx.Message;
                return -1;
            }
            finally
            {
                closeDataBase(conexion);
                if (command != null)
                {
                    command.Parameters.Clear();
                    command.Dispose();
                }
            }
        }

    }
}
