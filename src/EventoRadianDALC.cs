/*
 * Reads, inserts, updates and deletes rows of the "EventoRadian" table through the helpers
 * inherited from BaseDALC. The list and element queries, the deletes and the updates all turn a
 * Filtro into a parameter table plus a condition string in the same way, then send it through
 * GetDataTable or ExecuteNonQuery. The instance methods take and return IEntity and IDALC types
 * and pass the call to static methods, which exist in pairs with and without an NpgsqlTransaction.
 * Failures never throw to the caller: they come back as null or -1, with the reason in the out
 * error string.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Data.Common;
using Npgsql;
using Models;
namespace GarlaRex
{
	/// <summary>
	/// The class keeps no state of its own, so each call builds its own Hashtable of parameters and
	/// its own SQL text.
	/// </summary>
	public class EventoRadianDALC : BaseDALC, IDALC
    {
		/// <summary>
		/// Passes a null transaction, so the query runs on the connection alone, and returns the
		/// typed list as a plain IList.
		/// </summary>
		public IList getList(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, out string error)
		{
            return getListS(filtro, paginaInicial, registrosPagina, conexion, null, out error);
		}
        /// <summary>
        /// Returns null when the data helper gives no table or an exception is caught. A table with
        /// no rows gives an empty list, and each row becomes one EventoRadian through
        /// EventoRadian.getObject.
        /// </summary>
        public static List<EventoRadian> getListS(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            // Holds the values that AddWhereParameter registers for each criterion, so the query
            // text and its parameters are built together.
            Hashtable parametros = new Hashtable();
            string strWhere = string.Empty;

            #region filtro
            if (filtro != null)
            {
                // Each criterion adds its parameter and appends its condition text to strWhere, in
                // the order of filtro.criterios.
                foreach (Criterio criterio in filtro.criterios)
                {
                    AddWhereParameter(parametros, criterio, ref strWhere);
                }
                if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                {
                    // When an advanced criterion is given it goes first, right after Where, and
                    // the text from the criteria is appended to it unchanged, keeping its leading
                    // characters.
                    strWhere = " Where " + filtro.criterioAvanzado + strWhere;
                }
                else if (strWhere != string.Empty)
                {
                    // With no advanced criterion, the first four characters of the accumulated
                    // text are cut off before Where is prepended. A null filter or an empty one
                    // leaves strWhere empty, and the select then reads the whole table.
                    strWhere = " Where " + strWhere.Substring(4);
                }
            }
            #endregion

            // The column list is fixed, and it is what EventoRadian.getObject reads each row from.
            string strQuery = @"Select ""EventoRadian"".""Id_EventoRadian"", ""EventoRadian"".""CodigoEmpresa"", ""EventoRadian"".""CodigoEventoRadian"", ""EventoRadian"".""NombreEventoRadian"", ""EventoRadian"".""Usuario"", ""EventoRadian"".""Estado"" From ""EventoRadian"" " + strWhere;

            try
            {
                // Set before the call because error is an out parameter; GetDataTable then
                // overwrites it through its own out argument.
                error = string.Empty;
                List<EventoRadian> lista = new List<EventoRadian>();
                DataTable dtConsulta = null;
                // Only this null check chooses between the two GetDataTable overloads; paging
                // values go through unchanged in both.
                if (transaccion == null)
                {
                    dtConsulta = GetDataTable(strQuery, parametros, paginaInicial, registrosPagina, conexion, out error);
                }
                else
                {
                    dtConsulta = GetDataTable(strQuery, parametros, paginaInicial, registrosPagina, conexion, transaccion, out error);
                }
                if (dtConsulta == null) return null;
                foreach (DataRow row in dtConsulta.Rows)
                {
                    lista.Add(EventoRadian.getObject(row));
                }
                return lista;
            }
            catch (Exception ex)
            {
                // The error text joins the SQL that failed, the exception message and the stack
                // trace, separated by newlines.
                error = strQuery + "\n" + ex.Message + "\n" + ex.StackTrace;
                return null;
            }
        }
        /// <summary>
        /// Lista de dataset 
        /// </summary>
        /// <param name="filtro"></param>
        /// <param name="paginaInicial"></param>
        /// <param name="registrosPagina"></param>
        /// <param name="conexion"></param>
        /// <param name="transaccion"></param>
        /// <param name="error"></param>
        /// <returns></returns>
        public static DataTable getListDS(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Hashtable parametros = new Hashtable();
            string strWhere = string.Empty;

            #region filtro
            if (filtro != null)
            {
                foreach (Criterio criterio in filtro.criterios)
                {
                    AddWhereParameter(parametros, criterio, ref strWhere);
                }
                if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                {
                    strWhere = " Where " + filtro.criterioAvanzado + strWhere;
                }
                else if (strWhere != string.Empty)
                {
                    strWhere = " Where " + strWhere.Substring(4);
                }
            }
            #endregion

            string strQuery = @"Select ""EventoRadian"".""Id_EventoRadian"", ""EventoRadian"".""CodigoEmpresa"", ""EventoRadian"".""CodigoEventoRadian"", ""EventoRadian"".""NombreEventoRadian"", ""EventoRadian"".""Usuario"", ""EventoRadian"".""Estado"" From ""EventoRadian"" " + strWhere;

            try
            {
                error = string.Empty;
                DataTable dtConsulta = null;
                if (transaccion == null)
                {
                    dtConsulta = GetDataTable(strQuery, parametros, paginaInicial, registrosPagina, conexion, out error);
                }
                else
                {
                    dtConsulta = GetDataTable(strQuery, parametros, paginaInicial, registrosPagina, conexion, transaccion, out error);
                }
                return dtConsulta;
            }
            catch (Exception ex)
            {
                // As in getListS, the failed SQL, the message and the stack trace are joined into
                // error.
                error = strQuery + "\n" + ex.Message + "\n" + ex.StackTrace;
                return null;
            }
        }
		/// <summary>
		/// Works on the connection alone; the filter goes unchanged to getElementS.
		/// </summary>
		public IEntity getElement(Filtro filtro, NpgsqlConnection conexion, out string error)
		{
            return getElementS(filtro, conexion, null, out error);
		}
		/// <summary>
		/// Wraps the id in a Filtro holding one criterion, Id_EventoRadian equal to idFiltro, and
		/// looks it up without a transaction.
		/// </summary>
		public IEntity getElement(long idFiltro, NpgsqlConnection conexion, out string error)
        {
            return getElementS(new Filtro() { criterios = {
            EventoRadian.nuevoCriterio(EventoRadian.Elemento.Id_EventoRadian,Criterio.EOperadorBinario.EQUIVALENTE,idFiltro)
            }
            }, conexion, null, out error);
        }
        /// <summary>
        /// Returns an object only when the query yields exactly one row. Zero rows or more than one
        /// row give null, and error may still be empty in that case, so callers must not treat an
        /// empty error as proof that a row was found.
        /// </summary>
        public static EventoRadian getElementS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Hashtable parametros = new Hashtable();
            string strWhere = string.Empty;

            #region filtro
            if (filtro != null)
            {
                foreach (Criterio criterio in filtro.criterios)
                {
                    AddWhereParameter(parametros, criterio, ref strWhere);
                }
                if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                {
                    strWhere = " Where " + filtro.criterioAvanzado + strWhere;
                }
                else if (strWhere != string.Empty)
                {
                    strWhere = " Where " + strWhere.Substring(4);
                }
            }
            #endregion;

            string strQuery = @"Select ""EventoRadian"".""Id_EventoRadian"", ""EventoRadian"".""CodigoEmpresa"", ""EventoRadian"".""CodigoEventoRadian"", ""EventoRadian"".""NombreEventoRadian"", ""EventoRadian"".""Usuario"", ""EventoRadian"".""Estado"" From ""EventoRadian"" " + strWhere;

            try
            {
                error = string.Empty;
                DataTable dtConsulta = null;
                if (transaccion == null)
                {
                    // Both paging arguments are 0 here, unlike the list methods, which pass the
                    // caller's values.
                    dtConsulta = GetDataTable(strQuery, parametros, 0, 0, conexion, out error);
                }
                else
                {
                    dtConsulta = GetDataTable(strQuery, parametros, 0, 0, conexion, transaccion, out error);
                }
                // A null table also lands on the final return null below, after the error from
                // GetDataTable has been stored.
                if (dtConsulta != null && dtConsulta.Rows.Count == 1)
                {
                    return EventoRadian.getObject(dtConsulta.Rows[0]);
                }
            }
            catch (Exception ex)
            {
                error = strQuery + "\n" + ex.Message + "\n" + ex.StackTrace;
            }
            return null;
        }
		/// <summary>
		/// Deletes by id: one equality criterion on Id_EventoRadian, without a transaction.
		/// </summary>
		public int delete(long idFiltro, NpgsqlConnection conexion, out string error)
        {
            return deleteS(new Filtro() { criterios = {
            EventoRadian.nuevoCriterio(EventoRadian.Elemento.Id_EventoRadian,Criterio.EOperadorBinario.EQUIVALENTE,idFiltro)
            }
            }, conexion, out error);
        }
        /// <summary>
        /// Same id filter as the overload above, run inside the caller's transaction.
        /// </summary>
        public int delete(long idFiltro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return deleteS(new Filtro() { criterios = {
            EventoRadian.nuevoCriterio(EventoRadian.Elemento.Id_EventoRadian,Criterio.EOperadorBinario.EQUIVALENTE,idFiltro)
            }
            }, conexion, transaccion, out error);
        }
		public int delete(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            return deleteS(filtro, conexion, out error);
        }
        public int delete(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return deleteS(filtro, conexion, transaccion, out error);
        }
		/// <summary>
		/// Returns the result of ExecuteNonQuery. It returns -1 when no condition text was built or
		/// an exception is caught, so a null or empty filter stops before any Delete is sent.
		/// </summary>
		public static int deleteS(Filtro filtro, NpgsqlConnection conexion, out string error)
		{
            #region filtro
            Hashtable parametros = new Hashtable();
            string strWhere = string.Empty;
            if (filtro != null)
            {
                foreach (Criterio criterio in filtro.criterios)
                {
                    AddWhereParameter(parametros, criterio, ref strWhere);
                }
                if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                {
                    // Unlike the select methods, the condition is first prefixed with " And ",
                    // which is cut back when the statement is built below.
                    strWhere = " And " + filtro.criterioAvanzado + strWhere;
                }
                else if (strWhere != string.Empty)
                {
                    // Trace with criteria text T only: this makes " And " + T.Substring(4), and
                    // the Substring(4) at the Delete line then leaves " " + T.Substring(4). This
                    // is the same condition the select methods place after Where.
                    strWhere = " And " + strWhere.Substring(4);
                }
            }
            // This guard keeps a Delete from running without a Where condition.
            if (strWhere == string.Empty)
            {
                error = "No se especificaron valores de filtro.";
                return -1;
            }
            #endregion
            // Substring(4) removes " And", the first four characters of " And ", so Where is
            // followed by a space and then the condition.
            strWhere = "Delete From \"EventoRadian\" Where " + strWhere.Substring(4);

            try
            {
                return ExecuteNonQuery(strWhere, parametros, conexion, out error);
            }
            catch (Exception ex)
            {
                // The text reported on failure is the full Delete statement, because strWhere now
                // holds it.
                error = strWhere + "\n" + ex.Message + "\n" + ex.StackTrace;
                return -1;
            }
		}
        /// <summary>
        /// Matches the overload above step for step; the only difference is that ExecuteNonQuery
        /// also receives the transaction.
        /// </summary>
        public static int deleteS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            #region filtro
            Hashtable parametros = new Hashtable();
            string strWhere = string.Empty;
            if (filtro != null)
            {
                foreach (Criterio criterio in filtro.criterios)
                {
                    AddWhereParameter(parametros, criterio, ref strWhere);
                }
                if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                {
                    strWhere = " And " + filtro.criterioAvanzado + strWhere;
                }
                else if (strWhere != string.Empty)
                {
                    strWhere = " And " + strWhere.Substring(4);
                }
            }
            if (strWhere == string.Empty)
            {
                error = "No se especificaron valores de filtro.";
                return -1;
            }
            #endregion
            // The same " And " removal as in the transaction-free deleteS.
            strWhere = "Delete From \"EventoRadian\" Where " + strWhere.Substring(4);

            try
            {
                return ExecuteNonQuery(strWhere, parametros, conexion, transaccion, out error);
            }
            catch (Exception ex)
            {
                error = strWhere + "\n" + ex.Message + "\n" + ex.StackTrace;
                return -1;
            }
        }
		/// <summary>
		/// Casts the IEntity to EventoRadian; an object of another type fails the cast here, before
		/// updateS is reached.
		/// </summary>
		public int update(IEntity _objeto, Filtro filtro, NpgsqlConnection conexion, out string error)
		{
            return updateS(((EventoRadian)_objeto), filtro, conexion, out error);
		}
        public int update(IEntity _objeto, Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return updateS(((EventoRadian)_objeto), filtro, conexion, transaccion, out error);
        }

		/// <summary>
		/// Builds a filter matching Id_EventoRadian equal to idFiltro and updates only that row.
		/// </summary>
		public int update(IEntity _objeto, long idFiltro, NpgsqlConnection conexion, out string error)
        {
            Filtro filtro = new Filtro();
            filtro.criterios.Add(EventoRadian.nuevoCriterio(EventoRadian.Elemento.Id_EventoRadian,Criterio.EOperadorBinario.EQUIVALENTE,idFiltro));
            return updateS(((EventoRadian)_objeto), filtro, conexion, out error);
        }
        public int update(IEntity _objeto, long idFiltro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Filtro filtro = new Filtro();
            filtro.criterios.Add(EventoRadian.nuevoCriterio(EventoRadian.Elemento.Id_EventoRadian,Criterio.EOperadorBinario.EQUIVALENTE,idFiltro));
            return updateS(((EventoRadian)_objeto), filtro, conexion, transaccion, out error);
        }
        /// <summary>
        /// Only the fields whose bSet flag is true go into the Set list, so an object with no flag
        /// set changes nothing and returns -1. Id_EventoRadian is never part of the Set list. The
        /// method returns the ExecuteNonQuery result, or -1 when either list is empty or an
        /// exception is caught.
        /// </summary>
        public static int updateS(EventoRadian objeto, Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            Hashtable parametros = new Hashtable();
            
            string strSet = string.Empty;
            string strWhere = string.Empty;
            if (objeto != null)
            {
                // Each AddUpdateParameter call registers a value and appends its assignment to
                // strSet, in the order of the checks below.
                if (objeto.bSetCodigoEmpresa)
                	AddUpdateParameter(parametros,"CodigoEmpresa", objeto.CodigoEmpresa, ref strSet);
                if (objeto.bSetCodigoEventoRadian)
                	AddUpdateParameter(parametros,"CodigoEventoRadian", objeto.CodigoEventoRadian, ref strSet);
                if (objeto.bSetNombreEventoRadian)
                	AddUpdateParameter(parametros,"NombreEventoRadian", objeto.NombreEventoRadian, ref strSet);
                if (objeto.bSetUsuario)
                	AddUpdateParameter(parametros,"Usuario", objeto.Usuario, ref strSet);
                if (objeto.bSetEstado)
                	AddUpdateParameter(parametros,"Estado", objeto.Estado, ref strSet);
            }
            if (filtro != null)
            {
                foreach (Criterio criterio in filtro.criterios)
                {
                    AddWhereParameter(parametros, criterio, ref strWhere);
                }
                if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                {
                    // The Where clause is built the same way as in the select methods, using Where
                    // rather than the And prefix of deleteS.
                    strWhere = " Where " + filtro.criterioAvanzado + strWhere;
                }
                else if (strWhere != string.Empty)
                {
                    strWhere = " Where " + strWhere.Substring(4);
                }
            }
            // A null object or a null or empty filter stops the update here, so no Update runs
            // over the whole table.
            if (string.IsNullOrEmpty(strSet) || string.IsNullOrEmpty(strWhere))
            {
                error = "No se especificaron valores de actualizacion o filtro.";
                return -1;
            }
            try
            {
                // Substring(1) drops the first character of the accumulated Set text before it
                // follows Set.
                return ExecuteNonQuery("Update \"EventoRadian\" Set " + strSet.Substring(1) + strWhere, parametros, conexion, out error);
            }
            catch (Exception ex)
            {
                error = "Update \"EventoRadian\" Set " + strSet.Substring(1) + strWhere + "\n" + ex.Message + "\n" + ex.StackTrace;
                return -1;
            }
        }
        /// <summary>
        /// Same steps as the transaction-free updateS; ExecuteNonQuery also receives the
        /// transaction.
        /// </summary>
        public static int updateS(EventoRadian objeto, Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Hashtable parametros = new Hashtable();

            string strSet = string.Empty;
            string strWhere = string.Empty;
            if (objeto != null)
            {
                if (objeto.bSetCodigoEmpresa)
                    AddUpdateParameter(parametros, "CodigoEmpresa", objeto.CodigoEmpresa, ref strSet);
                if (objeto.bSetCodigoEventoRadian)
                    AddUpdateParameter(parametros, "CodigoEventoRadian", objeto.CodigoEventoRadian, ref strSet);
                if (objeto.bSetNombreEventoRadian)
                    AddUpdateParameter(parametros, "NombreEventoRadian", objeto.NombreEventoRadian, ref strSet);
                if (objeto.bSetUsuario)
                    AddUpdateParameter(parametros, "Usuario", objeto.Usuario, ref strSet);
                if (objeto.bSetEstado)
                    AddUpdateParameter(parametros, "Estado", objeto.Estado, ref strSet);
            }
            if (filtro != null)
            {
                foreach (Criterio criterio in filtro.criterios)
                {
                    AddWhereParameter(parametros, criterio, ref strWhere);
                }
                if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                {
                    strWhere = " Where " + filtro.criterioAvanzado + strWhere;
                }
                else if (strWhere != string.Empty)
                {
                    strWhere = " Where " + strWhere.Substring(4);
                }
            }
            if (string.IsNullOrEmpty(strSet) || string.IsNullOrEmpty(strWhere))
            {
                error = "No se especificaron valores de actualizacion o filtro.";
                return -1;
            }
            try
            {
                return ExecuteNonQuery("Update \"EventoRadian\" Set " + strSet.Substring(1) + strWhere, parametros, conexion,transaccion, out error);
            }
            catch (Exception ex)
            {
                error = "Update \"EventoRadian\" Set " + strSet.Substring(1) + strWhere + "\n" + ex.Message + "\n" + ex.StackTrace;
                return -1;
            }
        }
		/// <summary>
		/// Casts to EventoRadian and inserts without a transaction, returning the value of createS.
		/// </summary>
		public long create(IEntity _objeto, NpgsqlConnection conexion, out string error)
		{
			return createS(((EventoRadian)_objeto), conexion, out error);
		}
        public long create(IEntity _objeto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return createS(((EventoRadian)_objeto), conexion, transaccion, out error);
        }
		/// <summary>
		/// All five data columns are always inserted, whether or not their bSet flags are true;
		/// Id_EventoRadian is not in the column list. A null object returns -1 with an error and no
		/// database call is made.
		/// </summary>
		public static long createS(EventoRadian objeto, NpgsqlConnection conexion, out string error)
        {
            if (objeto == null)
            {
                error = "No se especificaron valores de inserción.";
                return -1;
            }
            Hashtable parametros = new Hashtable();
            string strQuery = @"Insert Into ""EventoRadian""(""CodigoEmpresa"", ""CodigoEventoRadian"", ""NombreEventoRadian"", ""Usuario"", ""Estado"") Values (@CodigoEmpresa, @CodigoEventoRadian, @NombreEventoRadian, @Usuario, @Estado) ";

            AddInsertParameter(parametros, "CodigoEmpresa", objeto.CodigoEmpresa);
            AddInsertParameter(parametros, "CodigoEventoRadian", objeto.CodigoEventoRadian);
            AddInsertParameter(parametros, "NombreEventoRadian", objeto.NombreEventoRadian);
            AddInsertParameter(parametros, "Usuario", objeto.Usuario);
            AddInsertParameter(parametros, "Estado", objeto.Estado);

            try
            {
                // A null Id_EventoRadian selects ExecuteNonQueryIdentity, and its result is
                // returned. Otherwise the result of ExecuteNonQuery is returned.
                if (objeto.Id_EventoRadian == null)
                {
                    return ExecuteNonQueryIdentity(strQuery, parametros, conexion, out error);
                }
                else
                {
                    strQuery = strQuery.Replace("\"Id_EventoRadian\",","").Replace("@Id_EventoRadian,","");
                    return ExecuteNonQuery(strQuery, parametros, conexion, out error);
                }
            }
            catch (Exception ex)
            {
                // On failure, error holds the insert statement followed by the message and the
                // stack trace.
                error = strQuery + "\n" + ex.Message + "\n" + ex.StackTrace;
                return -1;
            }
        }
        /// <summary>
        /// Same insert as above, with both execution paths run inside the caller's transaction.
        /// </summary>
        public static long createS(EventoRadian objeto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            if (objeto == null)
            {
                error = "No se especificaron valores de inserción.";
                return -1;
            }
            Hashtable parametros = new Hashtable();
            string strQuery = @"Insert Into ""EventoRadian""(""CodigoEmpresa"", ""CodigoEventoRadian"", ""NombreEventoRadian"", ""Usuario"", ""Estado"") Values (@CodigoEmpresa, @CodigoEventoRadian, @NombreEventoRadian, @Usuario, @Estado) ";

            AddInsertParameter(parametros, "CodigoEmpresa", objeto.CodigoEmpresa);
            AddInsertParameter(parametros, "CodigoEventoRadian", objeto.CodigoEventoRadian);
            AddInsertParameter(parametros, "NombreEventoRadian", objeto.NombreEventoRadian);
            AddInsertParameter(parametros, "Usuario", objeto.Usuario);
            AddInsertParameter(parametros, "Estado", objeto.Estado);

            try
            {
                // The same null-id choice between ExecuteNonQueryIdentity and ExecuteNonQuery as
                // in the other createS.
                if (objeto.Id_EventoRadian == null)
                {
                    return ExecuteNonQueryIdentity(strQuery, parametros, conexion, transaccion, out error);
                }
                else
                {
                    strQuery = strQuery.Replace("\"Id_EventoRadian\",", "").Replace("@Id_EventoRadian,", "");
                    return ExecuteNonQuery(strQuery, parametros, conexion, transaccion, out error);
                }
            }
            catch (Exception ex)
            {
                error = strQuery + "\n" + ex.Message + "\n" + ex.StackTrace;
                return -1;
            }
        }
    }
}
