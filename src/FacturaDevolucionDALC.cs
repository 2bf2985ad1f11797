/*
 * Reads, deletes, updates and inserts rows of the PostgreSQL "FacturaDevolucion" table through
 * Npgsql. Each call turns a Filtro's criteria and optional free-text condition into parameterised
 * SQL using helpers inherited from BaseDALC, fills one Hashtable of parameters, and runs the
 * statement on the given connection. Instance methods implement IDALC and forward to static
 * methods ending in S, passing either no transaction or the caller's transaction. Execution
 * failures are caught and reported as a null or -1 result plus an out error string holding the
 * SQL, message and stack trace. The class declares no fields, so calls share no state here.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Npgsql;
using NpgsqlTypes;
using Models;

namespace GarlaRex
{
    /// <summary>
    /// Data-access class for the table; callers choose the instance IDALC methods or the static S
    /// methods directly, and must supply an already created connection.
    /// </summary>
    public class FacturaDevolucionDALC: BaseDALC, IDALC
    {
/// <summary>
/// Pages through the filtered rows outside any transaction by passing null, and returns the typed
/// list that getListS builds.
/// </summary>
public IList getList(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, out string error)
        {
        return getListS(filtro, paginaInicial, registrosPagina, conexion, null, out error);
        }
/// <summary>
/// Builds the WHERE text from the filter, runs the paged select through GetDataTable and maps each
/// DataRow to an entity with FacturaDevolucion.getObject. A null filter selects every row. The
/// result is an empty list when nothing matches and null when GetDataTable returns null or
/// execution throws; in both null cases the reason is left in error.
/// </summary>
public static List<FacturaDevolucion> getListS(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, NpgsqlTransaction transaccion,out string error)
        {
            // Collects the values for every criterion, so the SQL below carries parameter names
            // rather than literal values.
            Hashtable parametros = new Hashtable();
            string strWhereClausule = string.Empty;
            if (filtro != null)
            {
                foreach (Criterio criterio in filtro.criterios)
                    AddWhereParameter(parametros, criterio, ref strWhereClausule);

                // Without an advanced condition, the first four characters of the accumulated
                // criteria are dropped before prefixing Where. With one, the criteria text is
                // appended unchanged, so its leading characters join it to the advanced condition,
                // which is inserted verbatim into the SQL.
                if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                    strWhereClausule = " Where " + filtro.criterioAvanzado + strWhereClausule;
                else if (strWhereClausule != string.Empty)
                    strWhereClausule = " Where " + strWhereClausule.Substring(4);
            }
            // Column list is fixed, and getObject reads rows of exactly this shape.
            string strSql = "Select \"FacturaDevolucion\".\"Id_FacturaDevolucion\", \"FacturaDevolucion\".\"CodigoEmpresa\", \"FacturaDevolucion\".\"Sucursal\", \"FacturaDevolucion\".\"Tipo\", \"FacturaDevolucion\".\"Numero\", \"FacturaDevolucion\".\"CodigoDevolucion\", \"FacturaDevolucion\".\"Tipofactura\", \"FacturaDevolucion\".\"Numerofactura\", \"FacturaDevolucion\".\"CUFEFactura\", \"FacturaDevolucion\".\"TipoRespaldo\", \"FacturaDevolucion\".\"NumeroRespaldo\", \"FacturaDevolucion\".\"Usuario\", \"FacturaDevolucion\".\"Estado\" From \"FacturaDevolucion\" " + strWhereClausule;

            try
            {
                error = string.Empty;
                List<FacturaDevolucion> retorno = new List<FacturaDevolucion>();
                DataTable resultados = null;
                // The transaction overload of GetDataTable is used only when one is supplied, so
                // the query joins the caller's transaction instead of running on its own.
                if (transaccion == null)
                    resultados = GetDataTable(strSql, parametros, paginaInicial, registrosPagina, conexion, out error);
                else 
                    resultados = GetDataTable(strSql, parametros, paginaInicial, registrosPagina, conexion, transaccion, out error);
                // GetDataTable has already written its reason into error, which is passed straight
                // back.
                if (resultados == null) return null;
                foreach (DataRow drAux in resultados.Rows)
                    retorno.Add(FacturaDevolucion.getObject(drAux));
                return retorno;
            }
            catch (Exception ex)
            {
                // The error text begins with the whole SQL, so a failing generated clause can be
                // seen as sent.
                error = strSql + "\n" + ex.Message + "\n" + ex.StackTrace;
                return null;
            }
        }
/// <summary>
/// Same filter handling and select as getListS, but returns the raw DataTable without mapping to
/// entities, for callers that bind tables directly. A null result means failure, with details in
/// error.
/// </summary>
public static DataTable getListDS(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, NpgsqlTransaction transaccion,out string error)
        {
            Hashtable parametros = new Hashtable();
            string strWhereClausule = string.Empty;
            if (filtro != null)
            {
                foreach (Criterio criterio in filtro.criterios)
                    AddWhereParameter(parametros, criterio, ref strWhereClausule);

                if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                    strWhereClausule = " Where " + filtro.criterioAvanzado + strWhereClausule;
                else if (strWhereClausule != string.Empty)
                    strWhereClausule = " Where " + strWhereClausule.Substring(4);
            }
            string strSql = "Select \"FacturaDevolucion\".\"Id_FacturaDevolucion\", \"FacturaDevolucion\".\"CodigoEmpresa\", \"FacturaDevolucion\".\"Sucursal\", \"FacturaDevolucion\".\"Tipo\", \"FacturaDevolucion\".\"Numero\", \"FacturaDevolucion\".\"CodigoDevolucion\", \"FacturaDevolucion\".\"Tipofactura\", \"FacturaDevolucion\".\"Numerofactura\", \"FacturaDevolucion\".\"CUFEFactura\", \"FacturaDevolucion\".\"TipoRespaldo\", \"FacturaDevolucion\".\"NumeroRespaldo\", \"FacturaDevolucion\".\"Usuario\", \"FacturaDevolucion\".\"Estado\" From \"FacturaDevolucion\" " + strWhereClausule;

            try
            {
                error = string.Empty;
                DataTable retorno = null;
                if (transaccion == null)
                    retorno = GetDataTable(strSql, parametros, paginaInicial, registrosPagina, conexion, out error);
                else 
                    retorno = GetDataTable(strSql, parametros, paginaInicial, registrosPagina, conexion, transaccion, out error);
                
                return retorno;
            }
            catch (Exception ex)
            {
                error = strSql + "\n" + ex.Message + "\n" + ex.StackTrace;
                return null;
            }
        }

/// <summary>
/// Looks up a single entity by an arbitrary filter, outside any transaction.
/// </summary>
public IEntity getElement(Filtro filtro, NpgsqlConnection conexion, out string error)
        { 
           return getElementS(filtro, conexion, null, out error);
        }
/// <summary>
/// Convenience lookup by primary key: builds a one-criterion filter of Id_FacturaDevolucion equal
/// to idFiltro.
/// </summary>
public IEntity getElement(long idFiltro, NpgsqlConnection conexion, out string error)
        { 
           Filtro filtro = new Filtro();
 filtro.criterios.Add(FacturaDevolucion.nuevoCriterio(FacturaDevolucion.Elemento.Id_FacturaDevolucion, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro));
           return getElementS(filtro, conexion, null, out error);
        }
/// <summary>
/// Returns one entity only when the filter matches exactly one row. Zero rows and two or more rows
/// both give null, so a filter that matches several records cannot be told apart from no match by
/// the return value alone; error then holds whatever GetDataTable left in it.
/// </summary>
public static FacturaDevolucion getElementS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Hashtable parametros = new Hashtable();
            string strWhereClausule = string.Empty;
            if (filtro != null)
            {
                foreach (Criterio criterio in filtro.criterios)
                    AddWhereParameter(parametros, criterio, ref strWhereClausule);

                if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                    strWhereClausule = " Where " + filtro.criterioAvanzado + strWhereClausule;
                else if (strWhereClausule != string.Empty)
                    strWhereClausule = " Where " + strWhereClausule.Substring(4);
            }
            string strSql = "Select \"FacturaDevolucion\".\"Id_FacturaDevolucion\", \"FacturaDevolucion\".\"CodigoEmpresa\", \"FacturaDevolucion\".\"Sucursal\", \"FacturaDevolucion\".\"Tipo\", \"FacturaDevolucion\".\"Numero\", \"FacturaDevolucion\".\"CodigoDevolucion\", \"FacturaDevolucion\".\"Tipofactura\", \"FacturaDevolucion\".\"Numerofactura\", \"FacturaDevolucion\".\"CUFEFactura\", \"FacturaDevolucion\".\"TipoRespaldo\", \"FacturaDevolucion\".\"NumeroRespaldo\", \"FacturaDevolucion\".\"Usuario\", \"FacturaDevolucion\".\"Estado\" From \"FacturaDevolucion\" " + strWhereClausule;

            try
            {
                error = string.Empty;
                DataTable resultados = null;
                // Zero is passed for both the starting page and the page size, where the list
                // methods forward the caller's paging values.
                if (transaccion == null)
                    resultados = GetDataTable(strSql, parametros, 0, 0, conexion, out error);
                else 
                    resultados = GetDataTable(strSql, parametros, 0, 0, conexion, transaccion, out error);
                // A count of exactly one is required, so an ambiguous filter never returns an
                // arbitrary first row.
                if (resultados != null && resultados.Rows.Count == 1)
                    return FacturaDevolucion.getObject(resultados.Rows[0]);
            }
            catch (Exception ex)
            {
                error = strSql + "\n" + ex.Message + "\n" + ex.StackTrace;
            }
            // Reached after an exception, a null table or any row count other than one.
            return null;
        }

/// <summary>
/// Deletes by primary key outside a transaction; the key becomes an equality criterion on
/// Id_FacturaDevolucion.
/// </summary>
public int delete(long idFiltro, NpgsqlConnection conexion, out string error)
        { 
            Filtro filtro = new Filtro();
 filtro.criterios.Add(FacturaDevolucion.nuevoCriterio(FacturaDevolucion.Elemento.Id_FacturaDevolucion, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro));
            return deleteS(filtro, conexion, out error);
        }
/// <summary>
/// Same key-based delete, run inside the caller's transaction.
/// </summary>
public int delete(long idFiltro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        { 
            Filtro filtro = new Filtro();
 filtro.criterios.Add(FacturaDevolucion.nuevoCriterio(FacturaDevolucion.Elemento.Id_FacturaDevolucion, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro));
            return deleteS(filtro, conexion, transaccion, out error);
        }
public int delete(Filtro filtro, NpgsqlConnection conexion, out string error)
        { 
            return deleteS(filtro, conexion, out error);
        }
public int delete(Filtro filtro, NpgsqlConnection conexion,NpgsqlTransaction transaccion, out string error)
        { 
            return deleteS(filtro, conexion, transaccion, out error);
        }
/// <summary>
/// Deletes the rows matching the filter and returns ExecuteNonQuery's result, or -1 on refusal or
/// failure. The condition is first built with an And prefix rather than Where, so an empty result
/// shows that no condition was given, and the delete is then refused rather than run against the
/// whole table.
/// </summary>
public static int deleteS(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            Hashtable parametros = new Hashtable();
            string strWhereClausule = string.Empty;
            if (filtro != null)
            {
                foreach (Criterio criterio in filtro.criterios)
                    AddWhereParameter(parametros, criterio, ref strWhereClausule);

                // Example: an advanced condition "Estado" = 'A' with no criteria gives " And
                // "Estado" = 'A'"; removing the first four characters leaves " "Estado" = 'A'"
                // after Where.
                if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                    strWhereClausule = " And " + filtro.criterioAvanzado + strWhereClausule;
                else if (strWhereClausule != string.Empty)
                    strWhereClausule = " And " + strWhereClausule.Substring(4);
            }
            // A null filter, or one with no criteria and no advanced text, stops here with -1 so
            // an unconditioned Delete is never sent.
            if (strWhereClausule == string.Empty)
            {
                error = "No se especificaron valores de filtro.";
                return -1;
            }
            // Substring(4) removes " And" and keeps the space before the first condition.
            string strSql = "Delete From \"FacturaDevolucion\" Where " + strWhereClausule.Substring(4);

            try
            { 
                return ExecuteNonQuery(strSql, parametros, conexion, out error); 
            }
            catch (Exception ex)
            {
                error = strSql + "\n" + ex.Message + "\n" + ex.StackTrace;
                return -1;
            }
        }
        /// <summary>
        /// Transaction-bound twin of deleteS with the same empty-filter refusal; the delete takes
        /// effect only when the caller commits the transaction.
        /// </summary>
        public static int deleteS(Filtro filtro, NpgsqlConnection conexion,NpgsqlTransaction transaccion, out string error)
        {
            Hashtable parametros = new Hashtable();
            string strWhereClausule = string.Empty;
            if (filtro != null)
            {
                foreach (Criterio criterio in filtro.criterios)
                    AddWhereParameter(parametros, criterio, ref strWhereClausule);

                if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                    strWhereClausule = " And " + filtro.criterioAvanzado + strWhereClausule;
                else if (strWhereClausule != string.Empty)
                    strWhereClausule = " And " + strWhereClausule.Substring(4);
            }
            if (strWhereClausule == string.Empty)
            {
                error = "No se especificaron valores de filtro.";
                return -1;
            }
            string strSql = "Delete From \"FacturaDevolucion\" Where " + strWhereClausule.Substring(4);

            try
            { 
                return ExecuteNonQuery(strSql, parametros, conexion, transaccion, out error); 
            }
            catch (Exception ex)
            {
                error = strSql + "\n" + ex.Message + "\n" + ex.StackTrace;
                return -1;
            }
        }
/// <summary>
/// Casts the IEntity to FacturaDevolucion before calling; an entity of another type makes the cast
/// throw to the caller, outside updateS's try block, while null reaches updateS and is refused
/// there with -1.
/// </summary>
public int update(IEntity _objeto, Filtro filtro, NpgsqlConnection conexion, out string error)
        { 
            return updateS((FacturaDevolucion) _objeto, filtro, conexion, out error);
        }
public int update(IEntity _objeto, Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        { 
            return updateS((FacturaDevolucion) _objeto, filtro, conexion, transaccion, out error);
        }
/// <summary>
/// Updates by primary key: builds the Id_FacturaDevolucion equality filter and forwards.
/// </summary>
public int update(IEntity _objeto, long idFiltro, NpgsqlConnection conexion, out string error)
        { 
            Filtro filtro = new Filtro();
 filtro.criterios.Add(FacturaDevolucion.nuevoCriterio(FacturaDevolucion.Elemento.Id_FacturaDevolucion, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro));
            return updateS((FacturaDevolucion) _objeto, filtro, conexion, out error);
        }
public int update(IEntity _objeto, long idFiltro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        { 
            Filtro filtro = new Filtro();
 filtro.criterios.Add(FacturaDevolucion.nuevoCriterio(FacturaDevolucion.Elemento.Id_FacturaDevolucion, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro));
            return updateS((FacturaDevolucion) _objeto, filtro, conexion, transaccion, out error);
        }
/// <summary>
/// Writes only the columns whose bSet flag is true on the entity, so fields never assigned keep
/// their stored values. Assignment and filter values go into one shared parameter table, and the
/// statement is refused with -1 unless both at least one assignment and a condition exist. On
/// success it returns ExecuteNonQuery's result.
/// </summary>
public static int updateS(FacturaDevolucion objeto, Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            Hashtable parametros = new Hashtable();
            string strSetClausule = string.Empty;
            string strWhereClausule = string.Empty;
            if (objeto != null)
            {
                 // Each flag gates one column. Adding a column to the table needs a new pair here
                 // and in the transaction overload, plus the select and insert column lists.
                 if (objeto.bSetCodigoEmpresa) 
 AddUpdateParameter(parametros, "CodigoEmpresa", objeto.CodigoEmpresa, ref strSetClausule);
 if (objeto.bSetSucursal) 
 AddUpdateParameter(parametros, "Sucursal", objeto.Sucursal, ref strSetClausule);
 if (objeto.bSetTipo) 
 AddUpdateParameter(parametros, "Tipo", objeto.Tipo, ref strSetClausule);
 if (objeto.bSetNumero) 
 AddUpdateParameter(parametros, "Numero", objeto.Numero, ref strSetClausule);
 if (objeto.bSetCodigoDevolucion) 
 AddUpdateParameter(parametros, "CodigoDevolucion", objeto.CodigoDevolucion, ref strSetClausule);
 if (objeto.bSetTipofactura) 
 AddUpdateParameter(parametros, "Tipofactura", objeto.Tipofactura, ref strSetClausule);
 if (objeto.bSetNumerofactura) 
 AddUpdateParameter(parametros, "Numerofactura", objeto.Numerofactura, ref strSetClausule);
 if (objeto.bSetCUFEFactura) 
 AddUpdateParameter(parametros, "CUFEFactura", objeto.CUFEFactura, ref strSetClausule);
 if (objeto.bSetTipoRespaldo) 
 AddUpdateParameter(parametros, "TipoRespaldo", objeto.TipoRespaldo, ref strSetClausule);
 if (objeto.bSetNumeroRespaldo) 
 AddUpdateParameter(parametros, "NumeroRespaldo", objeto.NumeroRespaldo, ref strSetClausule);
 if (objeto.bSetUsuario) 
 AddUpdateParameter(parametros, "Usuario", objeto.Usuario, ref strSetClausule);
 if (objeto.bSetEstado) 
 AddUpdateParameter(parametros, "Estado", objeto.Estado, ref strSetClausule);
            }
            if (filtro != null)
            {
                foreach (Criterio criterio in filtro.criterios)
                    AddWhereParameter(parametros, criterio, ref strWhereClausule);

                if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                    strWhereClausule = " Where " + filtro.criterioAvanzado + strWhereClausule;
                else if (strWhereClausule != string.Empty)
                    strWhereClausule = " Where " + strWhereClausule.Substring(4);
            }
            // Refusing an empty SET avoids invalid SQL. Refusing an empty WHERE stops an Update
            // that would rewrite every row.
            if (string.IsNullOrEmpty(strSetClausule) || string.IsNullOrEmpty(strWhereClausule))
            {
                error = "No se especificaron valores de actualizacion o filtro.";
                return -1;
            }
            try
            { 
                // Substring(1) removes the first character of the accumulated assignment list
                // before it follows Set.
                return ExecuteNonQuery("Update \"FacturaDevolucion\" Set " + strSetClausule.Substring(1) + strWhereClausule, parametros, conexion, out error);
            }
            catch(Exception ex)
            {
                // The same statement text is rebuilt for the error, so it matches what was
                // executed.
                error = "Update \"FacturaDevolucion\" Set " + strSetClausule.Substring(1) + strWhereClausule + "\n" + ex.Message + "\n" + ex.StackTrace;
                return -1;
            }
        }
        /// <summary>
        /// Transaction-bound twin of updateS, with the same flag-gated columns and the same refusal
        /// rules.
        /// </summary>
        public static int updateS(FacturaDevolucion objeto, Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Hashtable parametros = new Hashtable();
            string strSetClausule = string.Empty;
            string strWhereClausule = string.Empty;
            if (objeto != null)
            {
                 if (objeto.bSetCodigoEmpresa) 
 AddUpdateParameter(parametros, "CodigoEmpresa", objeto.CodigoEmpresa, ref strSetClausule);
 if (objeto.bSetSucursal) 
 AddUpdateParameter(parametros, "Sucursal", objeto.Sucursal, ref strSetClausule);
 if (objeto.bSetTipo) 
 AddUpdateParameter(parametros, "Tipo", objeto.Tipo, ref strSetClausule);
 if (objeto.bSetNumero) 
 AddUpdateParameter(parametros, "Numero", objeto.Numero, ref strSetClausule);
 if (objeto.bSetCodigoDevolucion) 
 AddUpdateParameter(parametros, "CodigoDevolucion", objeto.CodigoDevolucion, ref strSetClausule);
 if (objeto.bSetTipofactura) 
 AddUpdateParameter(parametros, "Tipofactura", objeto.Tipofactura, ref strSetClausule);
 if (objeto.bSetNumerofactura) 
 AddUpdateParameter(parametros, "Numerofactura", objeto.Numerofactura, ref strSetClausule);
 if (objeto.bSetCUFEFactura) 
 AddUpdateParameter(parametros, "CUFEFactura", objeto.CUFEFactura, ref strSetClausule);
 if (objeto.bSetTipoRespaldo) 
 AddUpdateParameter(parametros, "TipoRespaldo", objeto.TipoRespaldo, ref strSetClausule);
 if (objeto.bSetNumeroRespaldo) 
 AddUpdateParameter(parametros, "NumeroRespaldo", objeto.NumeroRespaldo, ref strSetClausule);
 if (objeto.bSetUsuario) 
 AddUpdateParameter(parametros, "Usuario", objeto.Usuario, ref strSetClausule);
 if (objeto.bSetEstado) 
 AddUpdateParameter(parametros, "Estado", objeto.Estado, ref strSetClausule);
            }
            if (filtro != null)
            {
                foreach (Criterio criterio in filtro.criterios)
                    AddWhereParameter(parametros, criterio, ref strWhereClausule);

                if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                    strWhereClausule = " Where " + filtro.criterioAvanzado + strWhereClausule;
                else if (strWhereClausule != string.Empty)
                    strWhereClausule = " Where " + strWhereClausule.Substring(4);
            }
            if (string.IsNullOrEmpty(strSetClausule) || string.IsNullOrEmpty(strWhereClausule))
            {
                error = "No se especificaron valores de actualizacion o filtro.";
                return -1;
            }
            try
            { 
                return ExecuteNonQuery("Update \"FacturaDevolucion\" Set " + strSetClausule.Substring(1) + strWhereClausule, parametros, conexion, transaccion, out error);
            }
            catch(Exception ex)
            {
                error = "Update \"FacturaDevolucion\" Set " + strSetClausule.Substring(1) + strWhereClausule + "\n" + ex.Message + "\n" + ex.StackTrace;
                return -1;
            }
        }
/// <summary>
/// Casts to FacturaDevolucion and inserts outside a transaction; a wrong entity type throws from
/// the cast.
/// </summary>
public long create(IEntity _objeto, NpgsqlConnection conexion, out string error)
        { 
            return createS((FacturaDevolucion) _objeto, conexion, out error);
        }
public long create(IEntity _objeto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        { 
            return createS((FacturaDevolucion) _objeto, conexion, transaccion, out error);
        }

/// <summary>
/// Inserts all twelve data columns regardless of bSet flags, so unset fields are written with
/// whatever values the entity holds. A null entity returns -1 with an error message.
/// </summary>
public static long createS(FacturaDevolucion objeto, NpgsqlConnection conexion, out string error)
        {
            // Checked before any parameter is read, since every AddInsertParameter call
            // dereferences objeto.
            if (objeto == null) 
            {
                error = "No se especificaron valores de inserción.";
                return -1;
            }
            Hashtable parametros = new Hashtable();
            // The column list and the @ placeholders must stay in the same order and use the same
            // names as the AddInsertParameter calls below.
            string strSql = "Insert Into \"FacturaDevolucion\"(\"CodigoEmpresa\", \"Sucursal\", \"Tipo\", \"Numero\", \"CodigoDevolucion\", \"Tipofactura\", \"Numerofactura\", \"CUFEFactura\", \"TipoRespaldo\", \"NumeroRespaldo\", \"Usuario\", \"Estado\") Values (@CodigoEmpresa, @Sucursal, @Tipo, @Numero, @CodigoDevolucion, @Tipofactura, @Numerofactura, @CUFEFactura, @TipoRespaldo, @NumeroRespaldo, @Usuario, @Estado) ";
 AddInsertParameter(parametros, "CodigoEmpresa", objeto.CodigoEmpresa); 
 AddInsertParameter(parametros, "Sucursal", objeto.Sucursal); 
 AddInsertParameter(parametros, "Tipo", objeto.Tipo); 
 AddInsertParameter(parametros, "Numero", objeto.Numero); 
 AddInsertParameter(parametros, "CodigoDevolucion", objeto.CodigoDevolucion); 
 AddInsertParameter(parametros, "Tipofactura", objeto.Tipofactura); 
 AddInsertParameter(parametros, "Numerofactura", objeto.Numerofactura); 
 AddInsertParameter(parametros, "CUFEFactura", objeto.CUFEFactura); 
 AddInsertParameter(parametros, "TipoRespaldo", objeto.TipoRespaldo); 
 AddInsertParameter(parametros, "NumeroRespaldo", objeto.NumeroRespaldo); 
 AddInsertParameter(parametros, "Usuario", objeto.Usuario); 
 AddInsertParameter(parametros, "Estado", objeto.Estado); 
            try
            {
                // When the entity has no key, the statement runs through ExecuteNonQueryIdentity
                // and its result is returned. When a key is already present, ExecuteNonQuery's
                // result is returned instead, so the returned number comes from a different helper
                // in the two cases.
                if (!objeto.Id_FacturaDevolucion.HasValue) 
                    return ExecuteNonQueryIdentity(strSql, parametros, conexion, out error);
                else
                {
                    strSql = strSql.Replace("\"Id_FacturaDevolucion\",", "").Replace("@Id_FacturaDevolucion,", "");
                    return ExecuteNonQuery(strSql, parametros, conexion, out error);
                }
            }
            catch (Exception ex)
            {
                error = strSql + "\n" + ex.Message + "\n" + ex.StackTrace;
                return -1;
            }
        }
        /// <summary>
        /// Transaction-bound twin of createS; it uses the same null check, column list and choice
        /// of helper based on whether Id_FacturaDevolucion has a value.
        /// </summary>
        public static long createS(FacturaDevolucion objeto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            if (objeto == null) 
            {
                error = "No se especificaron valores de inserción.";
                return -1;
            }
            Hashtable parametros = new Hashtable();
            string strSql = "Insert Into \"FacturaDevolucion\"(\"CodigoEmpresa\", \"Sucursal\", \"Tipo\", \"Numero\", \"CodigoDevolucion\", \"Tipofactura\", \"Numerofactura\", \"CUFEFactura\", \"TipoRespaldo\", \"NumeroRespaldo\", \"Usuario\", \"Estado\") Values (@CodigoEmpresa, @Sucursal, @Tipo, @Numero, @CodigoDevolucion, @Tipofactura, @Numerofactura, @CUFEFactura, @TipoRespaldo, @NumeroRespaldo, @Usuario, @Estado) ";
 AddInsertParameter(parametros, "CodigoEmpresa", objeto.CodigoEmpresa); 
 AddInsertParameter(parametros, "Sucursal", objeto.Sucursal); 
 AddInsertParameter(parametros, "Tipo", objeto.Tipo); 
 AddInsertParameter(parametros, "Numero", objeto.Numero); 
 AddInsertParameter(parametros, "CodigoDevolucion", objeto.CodigoDevolucion); 
 AddInsertParameter(parametros, "Tipofactura", objeto.Tipofactura); 
 AddInsertParameter(parametros, "Numerofactura", objeto.Numerofactura); 
 AddInsertParameter(parametros, "CUFEFactura", objeto.CUFEFactura); 
 AddInsertParameter(parametros, "TipoRespaldo", objeto.TipoRespaldo); 
 AddInsertParameter(parametros, "NumeroRespaldo", objeto.NumeroRespaldo); 
 AddInsertParameter(parametros, "Usuario", objeto.Usuario); 
 AddInsertParameter(parametros, "Estado", objeto.Estado); 
            try
            {
                if (!objeto.Id_FacturaDevolucion.HasValue) 
                    return ExecuteNonQueryIdentity(strSql, parametros, conexion, transaccion, out error);
                else
                {
                    strSql = strSql.Replace("\"Id_FacturaDevolucion\",", "").Replace("@Id_FacturaDevolucion,", "");
                    return ExecuteNonQuery(strSql, parametros, conexion, transaccion, out error);
                }
            }
            catch (Exception ex)
            {
                error = strSql + "\n" + ex.Message + "\n" + ex.StackTrace;
                return -1;
            }
        }
    }

}
