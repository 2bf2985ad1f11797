/*
 * Builds parameterised PostgreSQL statements for the "FacturaElectronica" table and runs them
 * through Npgsql using the BaseDALC helpers. It covers four operations: select (as entities or as
 * a raw DataTable), delete, update and insert. Each public instance method forwards to a static
 * method ending in S. Each static method comes in a plain form and a transactional form, and the
 * transactional form calls the helper overload that takes the NpgsqlTransaction. Every filter
 * follows one path: each Criterio goes through AddWhereParameter into a shared parameter Hashtable
 * and a text fragment, and any raw criterioAvanzado text is placed ahead of those fragments.
 * Failures caught inside the try blocks come back through the out error string, with null or -1 as
 * the return value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Npgsql;
using Models;
 
namespace GarlaRex
{
    /// <summary>
    /// Maneja los procesos de acceso a datos para el objeto FacturaElectronica.
    /// </summary>
    public class FacturaElectronicaDALC : BaseDALC, IDALC
    {

        //inicio listar

        /// <summary>
        /// Obtiene una lista de objetos
        /// </summary>
        /// <param name="filtro">Condiciones que debe cumplir la lista</param>
        /// <param name="paginaInicial">En que inicia la paginacion. -1 -> sin paginacion</param>
        /// <param name="registrosPagina">Numero de registros por pagina</param>
        /// <param name="conexion">Conexion a la base de datos</param>
        /// <param name="error">Error presentado en la operacion</param>
        /// <returns>Objetos de tipo FacturaElectronica</returns>
        public IList getList(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, out string error)
        {
            // Passing a null transaction makes getListS choose the non-transactional GetDataTable
            // overload. The List<FacturaElectronica> it returns is handed back as a plain IList to
            // satisfy IDALC.
            return getListS(filtro, paginaInicial, registrosPagina, conexion, null, out error);
        }

        /// <summary>
        /// Obtiene una lista de objetos
        /// </summary>
        /// <param name="filtro">Condiciones que debe cumplir la lista</param>
        /// <param name="paginaInicial">En que inicia la paginacion. -1 -> sin paginacion</param>
        /// <param name="registrosPagina">Numero de registros por pagina</param>
        /// <param name="conexion">Conexion a la base de datos</param>
        /// <param name="error">Error de la operacion</param>
        /// <returns>Objetos de tipo FacturaElectronica</returns>
        public static List<FacturaElectronica> getListS(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            // One Hashtable collects the parameters that AddWhereParameter creates for every
            // criterion, and it goes to GetDataTable together with the SQL text.
            Hashtable parametros = new Hashtable();

            // Stays empty when the filter is null or has no criteria and no advanced text. In that
            // case the SELECT has no WHERE clause and reads the whole table, limited only by
            // paging.
            string filtroCriterios = string.Empty;
            if (filtro != null)
            {
                // Each criterion adds its parameter and appends a fragment to filtroCriterios. The
                // fragments accumulate in the order the criteria appear in the list.
                foreach (Criterio criterio in filtro.criterios)
                    AddWhereParameter(parametros, criterio, ref filtroCriterios);
                // With advanced text, the criteria fragments follow it unchanged, so they join it
                // through their own leading connector. Without it, Substring(4) removes the first
                // four characters so the clause does not start with a connector.
                if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                    filtroCriterios = " Where " + filtro.criterioAvanzado + filtroCriterios;
                else if (filtroCriterios != string.Empty)
                    filtroCriterios = " Where " + filtroCriterios.Substring(4);
            }
        
            // getListDS and getElementS repeat this column list word for word. Adding or renaming
            // a column means editing all three queries as well as the insert and update code
            // below.
            string sql = "Select \"FacturaElectronica\".\"Id_FacturaElectronica\", \"FacturaElectronica\".\"CodigoEmpresa\", \"FacturaElectronica\".\"Sucursal\", \"FacturaElectronica\".\"Tipo\", \"FacturaElectronica\".\"Numero\", \"FacturaElectronica\".\"CodigoTercero\", \"FacturaElectronica\".\"FechaFactura\", \"FacturaElectronica\".\"TipoSoporte\", \"FacturaElectronica\".\"NumeroSoporte\", \"FacturaElectronica\".\"CUFE\", \"FacturaElectronica\".\"Descripcion\", \"FacturaElectronica\".\"Respuesta\", \"FacturaElectronica\".\"Mensaje\", \"FacturaElectronica\".\"FechaEnvio\", \"FacturaElectronica\".\"Intentos\", \"FacturaElectronica\".\"Usuario\", \"FacturaElectronica\".\"Estado\", \"FacturaElectronica\".\"Clase\" From \"FacturaElectronica\" " + filtroCriterios;

            try
            {
                error = string.Empty;
                List<FacturaElectronica> lista = new List<FacturaElectronica>();
                DataTable tabla = null;
                // The caller decides whether the read takes part in an open transaction. A null
                // transaction selects the two-argument helper overload.
                if (transaccion == null)
                    tabla = GetDataTable(sql, parametros, paginaInicial, registrosPagina, conexion, out error);
                else
                    tabla = GetDataTable(sql, parametros, paginaInicial, registrosPagina, conexion, transaccion, out error);
                // A null table is how GetDataTable reports failure. The method then returns null
                // and leaves error as GetDataTable set it.
                if (tabla == null) return null;
                // An empty result set gives an empty list rather than null, so callers can tell
                // "no rows" apart from a failed read.
                foreach (DataRow dr in tabla.Rows)
                    lista.Add(FacturaElectronica.getObject(dr));
                return lista;
            }
            catch (Exception ex)
            {
                // The error text joins the SQL, the exception message and the stack trace with
                // newlines. Parameter values are not included, so the SQL shows only their
                // placeholders.
                error = sql + "\n" + ex.Message + "\n" + ex.StackTrace;
                return null;
            }
        }

        /// <summary>
        /// Same filter handling and SELECT as getListS, but it returns the DataTable exactly as
        /// GetDataTable produced it, without mapping rows to entities. It returns null when the
        /// query throws.
        /// </summary>
        public static DataTable getListDS(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Hashtable parametros = new Hashtable();

            string filtroCriterios = string.Empty;
            // A null filter leaves the WHERE clause out entirely, so every row is returned,
            // subject to the paging arguments.
            if (filtro != null)
            {
                foreach (Criterio criterio in filtro.criterios)
                    AddWhereParameter(parametros, criterio, ref filtroCriterios);
                // The clause is built the same way as in getListS: advanced text first with the
                // fragments appended, or else the fragments with their first four characters cut.
                if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                    filtroCriterios = " Where " + filtro.criterioAvanzado + filtroCriterios;
                else if (filtroCriterios != string.Empty)
                    filtroCriterios = " Where " + filtroCriterios.Substring(4);
            }
        
            string sql = "Select \"FacturaElectronica\".\"Id_FacturaElectronica\", \"FacturaElectronica\".\"CodigoEmpresa\", \"FacturaElectronica\".\"Sucursal\", \"FacturaElectronica\".\"Tipo\", \"FacturaElectronica\".\"Numero\", \"FacturaElectronica\".\"CodigoTercero\", \"FacturaElectronica\".\"FechaFactura\", \"FacturaElectronica\".\"TipoSoporte\", \"FacturaElectronica\".\"NumeroSoporte\", \"FacturaElectronica\".\"CUFE\", \"FacturaElectronica\".\"Descripcion\", \"FacturaElectronica\".\"Respuesta\", \"FacturaElectronica\".\"Mensaje\", \"FacturaElectronica\".\"FechaEnvio\", \"FacturaElectronica\".\"Intentos\", \"FacturaElectronica\".\"Usuario\", \"FacturaElectronica\".\"Estado\", \"FacturaElectronica\".\"Clase\" From \"FacturaElectronica\" " + filtroCriterios;

            try
            {
                error = string.Empty;
                DataTable tabla = null;
                // Chooses the helper overload by whether a transaction was supplied.
                if (transaccion == null)
                    tabla = GetDataTable(sql, parametros, paginaInicial, registrosPagina, conexion, out error);
                else
                    tabla = GetDataTable(sql, parametros, paginaInicial, registrosPagina, conexion, transaccion, out error);
                return tabla;
            }
            catch (Exception ex)
            {
                // On an exception the method returns null, and error carries the SQL, the message
                // and the stack trace.
                error = sql + "\n" + ex.Message + "\n" + ex.StackTrace;
                return null;
            }
        }
//fin listar

        //inicio obtener

        /// <summary>
        /// Obtiene un unico objeto
        /// </summary>
        /// <param name="filtro">Condiciones que debe cumplir el objeto</param>
        /// <param name="conexion">Conexion a la base de datos</param>
        /// <param name="error">Error presentado en la operacion</param>
        /// <returns>Objeto de tipo FacturaElectronica</returns>
        public IEntity getElement(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            // The filter-based lookup runs outside any transaction.
            return getElementS(filtro, conexion, null, out error);
        }
        /// <summary>
        /// Lookup by primary key. It wraps idFiltro in a one-criterion filter that tests
        /// Id_FacturaElectronica for equality.
        /// </summary>
        public IEntity getElement(long idFiltro, NpgsqlConnection conexion, out string error)
        {
            // The collection initializer adds the criterion to the criterios list that Filtro
            // already holds, and getElementS then builds " Where " from it.
            return getElementS(new Filtro() { criterios = { FacturaElectronica.nuevoCriterio(FacturaElectronica.Elemento.Id_FacturaElectronica, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro) } }, conexion, null, out error);
        }

        /// <summary>
        /// Obtiene un unico objeto
        /// </summary>
        /// <param name="filtro">Condiciones que debe cumplir el objeto</param>
        /// <param name="conexion">Conexion a la base de datos</param>
        /// <param name="error">Error presentado en la operacion</param>
        /// <returns>Objeto de tipo FacturaElectronica</returns>
        public static FacturaElectronica getElementS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            // Uses the same filter-to-WHERE construction as getListS.
            Hashtable parametros = new Hashtable();
        
            string filtroCriterios = string.Empty;
            // A null filter gives an unfiltered SELECT. That succeeds only when the table holds
            // exactly one row.
            if (filtro != null)
            {
                foreach (Criterio criterio in filtro.criterios)
                    AddWhereParameter(parametros, criterio, ref filtroCriterios);
                // Advanced text goes first and the criteria fragments are appended. Without
                // advanced text, the first four characters of the fragments are removed.
                if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                    filtroCriterios = " Where " + filtro.criterioAvanzado + filtroCriterios;
                else if (filtroCriterios != string.Empty)
                    filtroCriterios = " Where " + filtroCriterios.Substring(4);
            }
        
            string sql = "Select \"FacturaElectronica\".\"Id_FacturaElectronica\", \"FacturaElectronica\".\"CodigoEmpresa\", \"FacturaElectronica\".\"Sucursal\", \"FacturaElectronica\".\"Tipo\", \"FacturaElectronica\".\"Numero\", \"FacturaElectronica\".\"CodigoTercero\", \"FacturaElectronica\".\"FechaFactura\", \"FacturaElectronica\".\"TipoSoporte\", \"FacturaElectronica\".\"NumeroSoporte\", \"FacturaElectronica\".\"CUFE\", \"FacturaElectronica\".\"Descripcion\", \"FacturaElectronica\".\"Respuesta\", \"FacturaElectronica\".\"Mensaje\", \"FacturaElectronica\".\"FechaEnvio\", \"FacturaElectronica\".\"Intentos\", \"FacturaElectronica\".\"Usuario\", \"FacturaElectronica\".\"Estado\", \"FacturaElectronica\".\"Clase\" From \"FacturaElectronica\" " + filtroCriterios;
        
            try
            {
                error = string.Empty;
                DataTable tabla=null;
                // The caller's paging is not used here. Both paging arguments are fixed at zero
                // for a single-object lookup.
                if (transaccion == null)
                    tabla = GetDataTable(sql, parametros, 0, 0, conexion, out error);
                else
                    tabla = GetDataTable(sql, parametros, 0, 0, conexion, transaccion, out error);

                // Exactly one row is required. With zero rows or with two or more, the method
                // falls through and returns null, so the return value alone does not separate "not
                // found" or "ambiguous" from a failed query.
                if (tabla != null && tabla.Rows.Count == 1)
                    return FacturaElectronica.getObject(tabla.Rows[0]);
            }
            catch (Exception ex)
            {
                // Unlike the list methods, the catch block does not return. Control reaches the
                // shared return null below.
                error = sql + "\n" + ex.Message + "\n" + ex.StackTrace;
            }
            // Reached after an exception, a null table, or a row count other than one.
            return null;
        }

        //fin obtener

        //inicio eliminar

        /// <summary>
        /// Elimina un objeto
        /// </summary>
        /// <param name="idFiltro">Clave unica del objeto</param>
        /// <param name="conexion">Conexion a la base de datos</param>
        /// <param name="error">Error presentado en la operacion</param>
        /// <returns>Cantidad de registros eliminados</returns>
        public int delete(long idFiltro, NpgsqlConnection conexion, out string error)
        {
            // Deletes by primary key outside a transaction. It builds an equality filter on
            // Id_FacturaElectronica, so at most the rows with that id are removed.
            return deleteS(new Filtro() { criterios = { FacturaElectronica.nuevoCriterio(FacturaElectronica.Elemento.Id_FacturaElectronica, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro) } }, conexion, out error);
        }
        /// <summary>
        /// Same key-based delete, but the statement runs on the supplied transaction.
        /// </summary>
        public int delete(long idFiltro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return deleteS(new Filtro() { criterios = { FacturaElectronica.nuevoCriterio(FacturaElectronica.Elemento.Id_FacturaElectronica, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro) } }, conexion, transaccion, out error);
        }
        /// <summary>
        /// Forwards the caller's filter unchanged. A null or empty filter ends in deleteS's guard
        /// and returns -1.
        /// </summary>
        public int delete(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            return deleteS(filtro, conexion, out error);
        }
        /// <summary>
        /// Transactional form of the filter-based delete.
        /// </summary>
        public int delete(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return deleteS(filtro, conexion, transaccion, out error);
        }

        /// <summary>
        /// Elimina los objetos que cumplen el filtro
        /// </summary>
        /// <param name="filtro">Condiciones que deben cumplir los objetos</param>
        /// <param name="conexion">Conexion a la base de datos</param>
        /// <param name="error">Error presentado en la operacion</param>
        /// <returns>Cantidad de registros eliminados</returns>
        public static int deleteS(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            // The parameter table is filled only by the criteria, because a DELETE has no value
            // assignments.
            Hashtable parametros = new Hashtable();
            string filtroCriterios = string.Empty;
            // Builds the condition with a leading " And " instead of " Where ". The prefix is cut
            // off again when the statement is assembled.
            if (filtro != null)
            {
                foreach (Criterio criterio in filtro.criterios)
                    AddWhereParameter(parametros, criterio, ref filtroCriterios);
                // With advanced text "x = 1" and no criteria, filtroCriterios becomes " And x =
                // 1". Substring(4) later reduces it to " x = 1", which gives "Delete From
                // \"FacturaElectronica\" Where  x = 1".
                if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                    filtroCriterios = " And " + filtro.criterioAvanzado + filtroCriterios;
                else if (filtroCriterios != string.Empty)
                    filtroCriterios = " And " + filtroCriterios.Substring(4);
            }
            // Guard against an unconditioned DELETE. With no criteria and no advanced text the
            // method returns -1 with a message, and no statement is sent.
            if (filtroCriterios == string.Empty)
            {
                error = "No se especificaron valores de filtro.";
                return -1;
            }

            // Substring(4) removes " And", leaving the conditions behind a single space after
            // Where.
            string sql = "Delete From \"FacturaElectronica\" Where " + filtroCriterios.Substring(4);

            try
            {
                // Returns the value from ExecuteNonQuery, which the method's documentation
                // describes as the number of rows deleted.
                return ExecuteNonQuery(sql, parametros, conexion, out error);
            }
            catch (Exception ex)
            {
                // On an exception the return value is -1, the same sentinel the empty-filter guard
                // uses. Only the error text tells the two apart.
                error = sql + "\n" + ex.Message + "\n" + ex.StackTrace;
                return -1;
            }

        }
        /// <summary>
        /// Transactional twin of deleteS. The filter handling and the empty-filter guard are the
        /// same, and the transaction is passed on to ExecuteNonQuery.
        /// </summary>
        public static int deleteS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Hashtable parametros = new Hashtable();
            string filtroCriterios = string.Empty;
            if (filtro != null)
            {
                foreach (Criterio criterio in filtro.criterios)
                    AddWhereParameter(parametros, criterio, ref filtroCriterios);
                // Same " And " prefixing as the non-transactional form, stripped again by
                // Substring(4) below.
                if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                    filtroCriterios = " And " + filtro.criterioAvanzado + filtroCriterios;
                else if (filtroCriterios != string.Empty)
                    filtroCriterios = " And " + filtroCriterios.Substring(4);
            }
            // An empty filter returns -1 before anything runs on the transaction.
            if (filtroCriterios == string.Empty)
            {
                error = "No se especificaron valores de filtro.";
                return -1;
            }

            string sql = "Delete From \"FacturaElectronica\" Where " + filtroCriterios.Substring(4);

            try
            {
                // The DELETE runs on the caller's transaction through the helper overload that
                // takes it.
                return ExecuteNonQuery(sql, parametros, conexion, transaccion, out error);
            }
            catch (Exception ex)
            {
                error = sql + "\n" + ex.Message + "\n" + ex.StackTrace;
                return -1;
            }

        }
//fin eliminar

//inicio actualizar

        /// <summary>
        /// Actualiza un objeto
        /// </summary>
        /// <param name="objeto">Objeto con valores actualizados. Solo se actualizan las propiedades asignadas</param>
        /// <param name="conexion">Conexion a la base de datos</param>
        /// <param name="error">Error presentado en la operacion</param>
        /// <returns>Cantidad de registros actualizados</returns>
        public int update(IEntity _objeto, Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            // The direct cast throws InvalidCastException for any IEntity that is not a
            // FacturaElectronica. This happens before updateS and outside its try block.
            return updateS((FacturaElectronica)_objeto, filtro, conexion, out error);
        }
        public int update(IEntity _objeto, Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            // Transactional form of the filter-based update. It has the same cast requirement.
            return updateS((FacturaElectronica)_objeto, filtro, conexion, transaccion, out error);
        }
        public int update(IEntity _objeto, long idFiltro, NpgsqlConnection conexion, out string error)
        {
            // Builds a filter that targets the single row whose Id_FacturaElectronica equals
            // idFiltro.
            Filtro filtro = new Filtro();
            filtro.criterios.Add(FacturaElectronica.nuevoCriterio(FacturaElectronica.Elemento.Id_FacturaElectronica, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro));
            return updateS((FacturaElectronica)_objeto, filtro, conexion, out error);
        }
        public int update(IEntity _objeto, long idFiltro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            // Same key filter, with the update sent on the supplied transaction.
            Filtro filtro = new Filtro();
            filtro.criterios.Add(FacturaElectronica.nuevoCriterio(FacturaElectronica.Elemento.Id_FacturaElectronica, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro));
            return updateS((FacturaElectronica)_objeto, filtro, conexion, transaccion, out error);
        }

        /// <summary>
        /// Actualiza un objeto
        /// </summary>
        /// <param name="objeto">Objeto con valores actualizados. Solo se actualizan las propiedades asignadas</param>
        /// <param name="conexion">Conexion a la base de datos</param>
        /// <param name="error">Error presentado en la operacion</param>
        /// <returns>Cantidad de registros actualizados</returns>
        public static int updateS(FacturaElectronica objeto, Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            // The SET parameters and the WHERE parameters go into this one Hashtable, which
            // travels with the single UPDATE command.
            Hashtable parametros = new Hashtable();

            // Collects one assignment per property whose bSet flag is true. The flags are checked
            // in a fixed order, which fixes the order of columns in the SET list.
            string sqlUpdates = string.Empty;
            // A null object adds no assignments, so the guard below rejects the call with -1.
            if (objeto != null)
            {
                // Only flagged properties are written. Columns whose flag is false keep their
                // current database value, which is how partial updates work.
                if (objeto.bSetCodigoEmpresa)
                    AddUpdateParameter(parametros, "CodigoEmpresa", objeto.CodigoEmpresa, ref sqlUpdates);
                if (objeto.bSetSucursal)
                    AddUpdateParameter(parametros, "Sucursal", objeto.Sucursal, ref sqlUpdates);
                if (objeto.bSetTipo)
                    AddUpdateParameter(parametros, "Tipo", objeto.Tipo, ref sqlUpdates);
                if (objeto.bSetNumero)
                    AddUpdateParameter(parametros, "Numero", objeto.Numero, ref sqlUpdates);
                if (objeto.bSetCodigoTercero)
                    AddUpdateParameter(parametros, "CodigoTercero", objeto.CodigoTercero, ref sqlUpdates);
                if (objeto.bSetFechaFactura)
                    AddUpdateParameter(parametros, "FechaFactura", objeto.FechaFactura, ref sqlUpdates);
                if (objeto.bSetTipoSoporte)
                    AddUpdateParameter(parametros, "TipoSoporte", objeto.TipoSoporte, ref sqlUpdates);
                if (objeto.bSetNumeroSoporte)
                    AddUpdateParameter(parametros, "NumeroSoporte", objeto.NumeroSoporte, ref sqlUpdates);
                if (objeto.bSetCUFE)
                    AddUpdateParameter(parametros, "CUFE", objeto.CUFE, ref sqlUpdates);
                if (objeto.bSetDescripcion)
                    AddUpdateParameter(parametros, "Descripcion", objeto.Descripcion, ref sqlUpdates);
                if (objeto.bSetRespuesta)
                    AddUpdateParameter(parametros, "Respuesta", objeto.Respuesta, ref sqlUpdates);
                if (objeto.bSetMensaje)
                    AddUpdateParameter(parametros, "Mensaje", objeto.Mensaje, ref sqlUpdates);
                if (objeto.bSetFechaEnvio)
                    AddUpdateParameter(parametros, "FechaEnvio", objeto.FechaEnvio, ref sqlUpdates);
                if (objeto.bSetIntentos)
                    AddUpdateParameter(parametros, "Intentos", objeto.Intentos, ref sqlUpdates);
                if (objeto.bSetUsuario)
                    AddUpdateParameter(parametros, "Usuario", objeto.Usuario, ref sqlUpdates);
                if (objeto.bSetEstado)
                    AddUpdateParameter(parametros, "Estado", objeto.Estado, ref sqlUpdates);
                if (objeto.bSetClase)
                    AddUpdateParameter(parametros, "Clase", objeto.Clase, ref sqlUpdates);
            }

            // The WHERE clause here uses " Where " directly, with the same advanced-text-first
            // layout as the selects.
            string sqlFiltro = string.Empty;
            if (filtro != null)
            {
                foreach (Criterio criterio in filtro.criterios)
                    AddWhereParameter(parametros, criterio, ref sqlFiltro);
                // Advanced text is followed by the criteria fragments. Without it, the first four
                // characters of the fragments are removed.
                if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                    sqlFiltro = " Where " + filtro.criterioAvanzado + sqlFiltro;
                else if (sqlFiltro != string.Empty)
                    sqlFiltro = " Where " + sqlFiltro.Substring(4);
            }

            // Both parts are required. An update with no flagged properties, or one with no
            // filter, is refused with -1, which prevents a table-wide UPDATE.
            if (string.IsNullOrEmpty(sqlUpdates) || string.IsNullOrEmpty(sqlFiltro))
            {
                error = "No se especificaron valores de actualizacion o filtro.";
                return -1;
            }

            // Substring(1) drops the first character of the accumulated assignment list before it
            // follows Set.
            string sql = "Update \"FacturaElectronica\" Set " + sqlUpdates.Substring(1) + sqlFiltro;
            try
            {
                // Returns ExecuteNonQuery's result, documented above as the number of rows
                // updated.
                return ExecuteNonQuery(sql, parametros, conexion, out error);
            }
            catch (Exception ex)
            {
                // Rebuilds the same statement text as sql for the error message, followed by the
                // exception message and stack trace.
                error = "Update \"FacturaElectronica\" Set " + sqlUpdates.Substring(1) + sqlFiltro + "\n" + ex.Message + "\n" + ex.StackTrace;
                return -1;
            }
        }
        /// <summary>
        /// Transactional twin of updateS. It has identical SET and WHERE construction and guards,
        /// and sends the statement on the given transaction.
        /// </summary>
        public static int updateS(FacturaElectronica objeto, Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Hashtable parametros = new Hashtable();

            string sqlUpdates = string.Empty;
            if (objeto != null)
            {
                // Each bSet flag decides whether its column appears in the SET list.
                if (objeto.bSetCodigoEmpresa)
                    AddUpdateParameter(parametros, "CodigoEmpresa", objeto.CodigoEmpresa, ref sqlUpdates);
                if (objeto.bSetSucursal)
                    AddUpdateParameter(parametros, "Sucursal", objeto.Sucursal, ref sqlUpdates);
                if (objeto.bSetTipo)
                    AddUpdateParameter(parametros, "Tipo", objeto.Tipo, ref sqlUpdates);
                if (objeto.bSetNumero)
                    AddUpdateParameter(parametros, "Numero", objeto.Numero, ref sqlUpdates);
                if (objeto.bSetCodigoTercero)
                    AddUpdateParameter(parametros, "CodigoTercero", objeto.CodigoTercero, ref sqlUpdates);
                if (objeto.bSetFechaFactura)
                    AddUpdateParameter(parametros, "FechaFactura", objeto.FechaFactura, ref sqlUpdates);
                if (objeto.bSetTipoSoporte)
                    AddUpdateParameter(parametros, "TipoSoporte", objeto.TipoSoporte, ref sqlUpdates);
                if (objeto.bSetNumeroSoporte)
                    AddUpdateParameter(parametros, "NumeroSoporte", objeto.NumeroSoporte, ref sqlUpdates);
                if (objeto.bSetCUFE)
                    AddUpdateParameter(parametros, "CUFE", objeto.CUFE, ref sqlUpdates);
                if (objeto.bSetDescripcion)
                    AddUpdateParameter(parametros, "Descripcion", objeto.Descripcion, ref sqlUpdates);
                if (objeto.bSetRespuesta)
                    AddUpdateParameter(parametros, "Respuesta", objeto.Respuesta, ref sqlUpdates);
                if (objeto.bSetMensaje)
                    AddUpdateParameter(parametros, "Mensaje", objeto.Mensaje, ref sqlUpdates);
                if (objeto.bSetFechaEnvio)
                    AddUpdateParameter(parametros, "FechaEnvio", objeto.FechaEnvio, ref sqlUpdates);
                if (objeto.bSetIntentos)
                    AddUpdateParameter(parametros, "Intentos", objeto.Intentos, ref sqlUpdates);
                if (objeto.bSetUsuario)
                    AddUpdateParameter(parametros, "Usuario", objeto.Usuario, ref sqlUpdates);
                if (objeto.bSetEstado)
                    AddUpdateParameter(parametros, "Estado", objeto.Estado, ref sqlUpdates);
                if (objeto.bSetClase)
                    AddUpdateParameter(parametros, "Clase", objeto.Clase, ref sqlUpdates);
            }

            // The filter is built exactly as in the non-transactional form.
            string sqlFiltro = string.Empty;
            if (filtro != null)
            {
                foreach (Criterio criterio in filtro.criterios)
                    AddWhereParameter(parametros, criterio, ref sqlFiltro);
                if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                    sqlFiltro = " Where " + filtro.criterioAvanzado + sqlFiltro;
                else if (sqlFiltro != string.Empty)
                    sqlFiltro = " Where " + sqlFiltro.Substring(4);
            }

            // Refuses the call when there are no assignments or no filter, before the transaction
            // is touched.
            if (string.IsNullOrEmpty(sqlUpdates) || string.IsNullOrEmpty(sqlFiltro))
            {
                error = "No se especificaron valores de actualizacion o filtro.";
                return -1;
            }

            string sql = "Update \"FacturaElectronica\" Set " + sqlUpdates.Substring(1) + sqlFiltro;
            try
            {
                // The UPDATE joins the caller's transaction through the helper overload that takes
                // it.
                return ExecuteNonQuery(sql, parametros, conexion, transaccion, out error);
            }
            catch (Exception ex)
            {
                error = "Update \"FacturaElectronica\" Set " + sqlUpdates.Substring(1) + sqlFiltro + "\n" + ex.Message + "\n" + ex.StackTrace;
                return -1;
            }
        }
 //fin actualizar

        //inicio insertar

        /// <summary>
        /// Inserta un objeto
        /// </summary>
        /// <param name="objeto">Objeto a insertar</param>
        /// <param name="conexion">Conexion a la base de datos</param>
        /// <param name="error">Error presentado en la operacion</param>
        /// <returns>Resultado de la insercion</returns>
        public long create(IEntity _objeto, NpgsqlConnection conexion, out string error)
        {
            // Casts to FacturaElectronica. Any other IEntity type throws before createS runs.
            return createS((FacturaElectronica)_objeto, conexion, out error);
        }
        public long create(IEntity _objeto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            // Transactional form of the insert.
            return createS((FacturaElectronica)_objeto, conexion, transaccion, out error);
        }

        /// <summary>
        /// Inserta un objeto
        /// </summary>
        /// <param name="objeto">Objeto a insertar</param>
        /// <param name="conexion">Conexion a la base de datos</param>
        /// <param name="error">Error presentado en la operacion</param>
        /// <returns>Resultado de la insercion</returns>
        public static long createS(FacturaElectronica objeto, NpgsqlConnection conexion, out string error)
        {
            // A null object returns -1 with a message, and no parameters or SQL are built.
            if (objeto == null)
            {
                error = "No se especificaron valores de inserción.";
                return -1;
            }

            Hashtable parametros = new Hashtable();
            string sql;

            // The column list names every data column but not Id_FacturaElectronica, so the
            // statement never supplies a key value.
            sql =
              "Insert Into \"FacturaElectronica\"(\"CodigoEmpresa\", \"Sucursal\", \"Tipo\", \"Numero\", \"CodigoTercero\", \"FechaFactura\", \"TipoSoporte\", \"NumeroSoporte\", \"CUFE\", \"Descripcion\", \"Respuesta\", \"Mensaje\", \"FechaEnvio\", \"Intentos\", \"Usuario\", \"Estado\", \"Clase\") Values (@CodigoEmpresa, @Sucursal, @Tipo, @Numero, @CodigoTercero, @FechaFactura, @TipoSoporte, @NumeroSoporte, @CUFE, @Descripcion, @Respuesta, @Mensaje, @FechaEnvio, @Intentos, @Usuario, @Estado, @Clase) ";
            
            // Unlike the update, the insert ignores the bSet flags. All 17 properties are bound,
            // so an unassigned property is written with whatever value the object currently holds.
            AddInsertParameter(parametros, "CodigoEmpresa", objeto.CodigoEmpresa);
            AddInsertParameter(parametros, "Sucursal", objeto.Sucursal);
            AddInsertParameter(parametros, "Tipo", objeto.Tipo);
            AddInsertParameter(parametros, "Numero", objeto.Numero);
            AddInsertParameter(parametros, "CodigoTercero", objeto.CodigoTercero);
            AddInsertParameter(parametros, "FechaFactura", objeto.FechaFactura);
            AddInsertParameter(parametros, "TipoSoporte", objeto.TipoSoporte);
            AddInsertParameter(parametros, "NumeroSoporte", objeto.NumeroSoporte);
            AddInsertParameter(parametros, "CUFE", objeto.CUFE);
            AddInsertParameter(parametros, "Descripcion", objeto.Descripcion);
            AddInsertParameter(parametros, "Respuesta", objeto.Respuesta);
            AddInsertParameter(parametros, "Mensaje", objeto.Mensaje);
            AddInsertParameter(parametros, "FechaEnvio", objeto.FechaEnvio);
            AddInsertParameter(parametros, "Intentos", objeto.Intentos);
            AddInsertParameter(parametros, "Usuario", objeto.Usuario);
            AddInsertParameter(parametros, "Estado", objeto.Estado);
            AddInsertParameter(parametros, "Clase", objeto.Clase);
        
            try
            {
                // Chooses the helper by whether the entity already carries an id. With a null id,
                // ExecuteNonQueryIdentity is called and its long result is returned. Otherwise
                // ExecuteNonQuery's result is returned.
                if (objeto.Id_FacturaElectronica == null)
                    return ExecuteNonQueryIdentity(sql, parametros, conexion, out error);
                else
                {
                    // The Replace calls remove the id column name and the id placeholder from the
                    // SQL text wherever they occur, before the statement runs.
                    sql = sql.Replace("\"Id_FacturaElectronica\",", "").Replace("@Id_FacturaElectronica,", "");
                    return ExecuteNonQuery(sql, parametros, conexion, out error);
                }
            }
            catch (Exception ex)
            {
                // Any exception gives -1, with the SQL, the message and the stack trace in error.
                error = sql + "\n" + ex.Message + "\n" + ex.StackTrace;
                return -1;
            }
        }
        /// <summary>
        /// Transactional twin of createS. It binds the same parameters and chooses between the same
        /// two helpers, passing the transaction on.
        /// </summary>
        public static long createS(FacturaElectronica objeto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            if (objeto == null)
            {
                // The null-object guard returns -1 before anything is sent on the transaction.
                error = "No se especificaron valores de inserción.";
                return -1;
            }

            Hashtable parametros = new Hashtable();
            string sql;

            sql =
              "Insert Into \"FacturaElectronica\"(\"CodigoEmpresa\", \"Sucursal\", \"Tipo\", \"Numero\", \"CodigoTercero\", \"FechaFactura\", \"TipoSoporte\", \"NumeroSoporte\", \"CUFE\", \"Descripcion\", \"Respuesta\", \"Mensaje\", \"FechaEnvio\", \"Intentos\", \"Usuario\", \"Estado\", \"Clase\") Values (@CodigoEmpresa, @Sucursal, @Tipo, @Numero, @CodigoTercero, @FechaFactura, @TipoSoporte, @NumeroSoporte, @CUFE, @Descripcion, @Respuesta, @Mensaje, @FechaEnvio, @Intentos, @Usuario, @Estado, @Clase) ";
            
            // As in the non-transactional insert, every property is bound regardless of its bSet
            // flag.
            AddInsertParameter(parametros, "CodigoEmpresa", objeto.CodigoEmpresa);
            AddInsertParameter(parametros, "Sucursal", objeto.Sucursal);
            AddInsertParameter(parametros, "Tipo", objeto.Tipo);
            AddInsertParameter(parametros, "Numero", objeto.Numero);
            AddInsertParameter(parametros, "CodigoTercero", objeto.CodigoTercero);
            AddInsertParameter(parametros, "FechaFactura", objeto.FechaFactura);
            AddInsertParameter(parametros, "TipoSoporte", objeto.TipoSoporte);
            AddInsertParameter(parametros, "NumeroSoporte", objeto.NumeroSoporte);
            AddInsertParameter(parametros, "CUFE", objeto.CUFE);
            AddInsertParameter(parametros, "Descripcion", objeto.Descripcion);
            AddInsertParameter(parametros, "Respuesta", objeto.Respuesta);
            AddInsertParameter(parametros, "Mensaje", objeto.Mensaje);
            AddInsertParameter(parametros, "FechaEnvio", objeto.FechaEnvio);
            AddInsertParameter(parametros, "Intentos", objeto.Intentos);
            AddInsertParameter(parametros, "Usuario", objeto.Usuario);
            AddInsertParameter(parametros, "Estado", objeto.Estado);
            AddInsertParameter(parametros, "Clase", objeto.Clase);
        
            try
            {
                // With a null id the identity helper is used on the transaction. Otherwise the
                // plain non-query helper is used.
                if (objeto.Id_FacturaElectronica == null)
                    return ExecuteNonQueryIdentity(sql, parametros, conexion, transaccion, out error);
                else
                {
                    sql = sql.Replace("\"Id_FacturaElectronica\",", "").Replace("@Id_FacturaElectronica,", "");
                    return ExecuteNonQuery(sql, parametros, conexion, transaccion, out error);
                }
            }
            catch (Exception ex)
            {
                // The error text carries the final SQL, including any Replace changes made above.
                error = sql + "\n" + ex.Message + "\n" + ex.StackTrace;
                return -1;
            }
        }
//fin insert
    }
}
