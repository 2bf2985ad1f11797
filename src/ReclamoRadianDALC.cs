using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Npgsql;
using Models;

namespace GarlaRex
{
    /// <summary>
    /// Clase que se encarga de las consultas sobre la tabla ReclamoRadian.
    /// </summary>
    public class ReclamoRadianDALC : BaseDALC, IDALC
    {
        #region Métodos

        #region Obtener Lista
        /// <summary>
        /// Trae una lista de objetos ReclamoRadian dado un criterio.
        /// </summary>
        /// <param name="filtro">Critrio para la consulta.</param>
        /// <param name="paginaInicial">Página a consultar.</param>
        /// <param name="registrosPagina">Registros por página.</param>
        /// <param name="conexion">Conexión a la base de datos.</param>
        /// <param name="error">Variable donde se almacena la descripción del posible error.</param>
        /// <returns>Lista de objetos ReclamoRadian tipo IList.</returns>
        public IList getList(Filtro filtro, Int32 paginaInicial, Int32 registrosPagina, NpgsqlConnection conexion, out String error)
        {
            return getListS(filtro, paginaInicial, registrosPagina, conexion, null, out error);
        }
        /// <summary>
        /// Trae una lista de objetos ReclamoRadian dado un criterio.
        /// </summary>
        /// <param name="filtro">Critrio para la consulta.</param>
        /// <param name="paginaInicial">Página a consultar.</param>
        /// <param name="registrosPagina">Registros por página.</param>
        /// <param name="conexion">Conexión a la base de datos.</param>
        /// <param name="error">Variable donde se almacena la descripción del posible error.</param>
        /// <returns>Lista de objetos ReclamoRadian tipo List.</returns>
        public static List<ReclamoRadian> getListS(Filtro filtro, Int32 paginaInicial, Int32 registrosPagina, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out String error)
        {
            // Filter values go into this table as command parameters. Only criterioAvanzado is
            // pasted into the SQL text as it stands.
            Hashtable ht = new Hashtable();
            String strwhere = String.Empty;
            if (filtro != null)
            {
                foreach (Criterio item in filtro.criterios)
                    AddWhereParameter(ht, item, ref strwhere);
                // When criterioAvanzado is present it opens the clause, and the criteria follow
                // with their own leading connector. Otherwise Substring(4) drops the first four
                // characters of the accumulated text, which is where the connector before the
                // first criterion sits.
                if (!String.IsNullOrEmpty(filtro.criterioAvanzado))
                    strwhere = " Where " + filtro.criterioAvanzado + strwhere;
                else
                    if (strwhere != String.Empty)
                    strwhere = " Where " + strwhere.Substring(4);
            }
            // With a null filter or no criteria, strwhere stays empty and every row of the table
            // is read.
            String sqlcmd = "Select \"ReclamoRadian\".\"Id_ReclamoRadian\", \"ReclamoRadian\".\"CodigoEmpresa\", \"ReclamoRadian\".\"CodigoReclamoRadian\", \"ReclamoRadian\".\"NombreReclamoRadian\", \"ReclamoRadian\".\"Usuario\", \"ReclamoRadian\".\"Estado\" From \"ReclamoRadian\" " + strwhere;
            try
            {
                error = String.Empty;
                List<ReclamoRadian> lstReclamoRadian = new List<ReclamoRadian>();
                DataTable dt = null;
                // The two GetDataTable overloads differ only in running inside the caller's
                // transaction. A null transaccion runs on the bare connection.
                if (transaccion == null)
                    dt = GetDataTable(sqlcmd, ht, paginaInicial, registrosPagina, conexion, out error);
                else
                    dt = GetDataTable(sqlcmd, ht, paginaInicial, registrosPagina, conexion, transaccion, out error);
                // A null table means GetDataTable failed, and error holds its description. A query
                // that matches nothing still gives an empty list, not null, so callers can tell
                // failure from no results.
                if (dt == null) return null;
                foreach (DataRow dr in dt.Rows)
                {
                    lstReclamoRadian.Add(ReclamoRadian.getObject(dr));
                }
                return lstReclamoRadian;
            }
            catch (Exception e)
            {
                // The error text carries the SQL and the stack trace. Callers get null and must
                // read error to know why.
                error = sqlcmd + "\n" + e.Message + "\n" + e.StackTrace;
            }
            return null;
        }
        /// <summary>
        /// Trae los registros ReclamoRadian dado un criterio en un DataTable.
        /// </summary>
        /// <param name="filtro">Critrio para la consulta.</param>
        /// <param name="paginaInicial">Página a consultar.</param>
        /// <param name="registrosPagina">Registros por página.</param>
        /// <param name="conexion">Conexión a la base de datos.</param>
        /// <param name="error">Variable donde se almacena la descripción del posible error.</param>
        /// <returns>DataTable con los registros ReclamoRadian.</returns>
        public static DataTable getListDS(Filtro filtro, Int32 paginaInicial, Int32 registrosPagina, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out String error)
        {
            // This builds the same WHERE clause as getListS. The table is returned without mapping
            // rows to ReclamoRadian objects.
            Hashtable ht = new Hashtable();
            String strwhere = String.Empty;
            if (filtro != null)
            {
                foreach (Criterio item in filtro.criterios)
                    AddWhereParameter(ht, item, ref strwhere);
                if (!String.IsNullOrEmpty(filtro.criterioAvanzado))
                    strwhere = " Where " + filtro.criterioAvanzado + strwhere;
                else
                    if (strwhere != String.Empty)
                    strwhere = " Where " + strwhere.Substring(4);
            }
            String sqlcmd = "Select \"ReclamoRadian\".\"Id_ReclamoRadian\", \"ReclamoRadian\".\"CodigoEmpresa\", \"ReclamoRadian\".\"CodigoReclamoRadian\", \"ReclamoRadian\".\"NombreReclamoRadian\", \"ReclamoRadian\".\"Usuario\", \"ReclamoRadian\".\"Estado\" From \"ReclamoRadian\" " + strwhere;
            try
            {
                error = String.Empty;
                DataTable dt = null;
                if (transaccion == null)
                    dt = GetDataTable(sqlcmd, ht, paginaInicial, registrosPagina, conexion, out error);
                else
                    dt = GetDataTable(sqlcmd, ht, paginaInicial, registrosPagina, conexion, transaccion, out error);
                // The table is returned as is, including null when GetDataTable failed.
                return dt;
            }
            catch (Exception e)
            {
                error = sqlcmd + "\n" + e.Message + "\n" + e.StackTrace;
            }
            return null;
        }
        #endregion
        #region Obtener Objeto
        /// <summary>
        /// Trae un objeto ReclamoRadian dado un criterio.
        /// </summary>
        /// <param name="filtro">Critrio para la consulta.</param>
        /// <param name="conexion">Conexión a la base de datos.</param>
        /// <param name="error">Variable donde se almacena la descripción del posible error.</param>
        /// <returns>Objeto ReclamoRadian tipo IEntity.</returns>
        public IEntity getElement(Filtro filtro, NpgsqlConnection conexion, out String error)
        {
            return getElementS(filtro, conexion, null, out error);
        }
        /// <summary>
        /// Trae un objeto ReclamoRadian dado el id.
        /// </summary>
        /// <param name="idFiltro">Id para la consulta.</param>
        /// <param name="conexion">Conexión a la base de datos.</param>
        /// <param name="error">Variable donde se almacena la descripción del posible error.</param>
        /// <returns>Objeto ReclamoRadian tipo IEntity.</returns>
        public IEntity getElement(Int64 idFiltro, NpgsqlConnection conexion, out String error)
        {
            Filtro filtro = new Filtro();
            // Equality on Id_ReclamoRadian is expected to match at most one row, which suits the
            // single-row check in getElementS.
            filtro.criterios.Add(ReclamoRadian.nuevoCriterio(ReclamoRadian.Elemento.Id_ReclamoRadian, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro));
            return getElementS(filtro, conexion, null, out error);
        }
        /// <summary>
        /// Trae un objeto ReclamoRadian dado un criterio.
        /// </summary>
        /// <param name="filtro">Critrio para la consulta.</param>
        /// <param name="conexion">Conexión a la base de datos.</param>
        /// <param name="error">Variable donde se almacena la descripción del posible error.</param>
        /// <returns>Objeto ReclamoRadian.</returns>
        public static ReclamoRadian getElementS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion,  out String error)
        {
            // This builds the same WHERE clause as the list methods. A null filter reads the whole
            // table, and then the single-row rule below yields null unless the table holds exactly
            // one row.
            Hashtable ht = new Hashtable();
            String strwhere = String.Empty;
            if (filtro != null)
            {
                foreach (Criterio item in filtro.criterios)
                    AddWhereParameter(ht, item, ref strwhere);
                if (!String.IsNullOrEmpty(filtro.criterioAvanzado))
                    strwhere = " Where " + filtro.criterioAvanzado + strwhere;
                else
                    if (strwhere != String.Empty)
                    strwhere = " Where " + strwhere.Substring(4);
            }
            String sqlcmd = "Select \"ReclamoRadian\".\"Id_ReclamoRadian\", \"ReclamoRadian\".\"CodigoEmpresa\", \"ReclamoRadian\".\"CodigoReclamoRadian\", \"ReclamoRadian\".\"NombreReclamoRadian\", \"ReclamoRadian\".\"Usuario\", \"ReclamoRadian\".\"Estado\" From \"ReclamoRadian\" " + strwhere;
            try
            {
                error = String.Empty;
                DataTable dt = null;
                // Both paging arguments are zero here, unlike the list methods, which pass the
                // caller's page values through.
                if (transaccion == null)
                    dt = GetDataTable(sqlcmd, ht, 0, 0, conexion, out error);
                else
                    dt = GetDataTable(sqlcmd, ht, 0, 0, conexion, transaccion, out error);
                // An object is returned only when exactly one row matches. Zero rows or several
                // rows both give null with error left empty, so a null result does not always mean
                // a failure.
                if (dt != null)
                    if (dt.Rows.Count == 1)
                        return ReclamoRadian.getObject(dt.Rows[0]);
            }
            catch (Exception e)
            {
                error = sqlcmd + "\n" + e.Message + "\n" + e.StackTrace;
            }
            return null;
        }
        #endregion
        #region Eliminar

        /// <summary>
        /// Borra un objeto ReclamoRadian dado un filtro.
        /// </summary>
        /// <param name="idFiltro">Id para la consulta.</param>
        /// <returns>Numero de filas afectadas.</returns>
        public Int32 delete(Int64 idFiltro, NpgsqlConnection conexion, out String error)
        {
            Filtro filtro = new Filtro();
            // Deletion by id goes through the same filtered path as deletion by filter.
            filtro.criterios.Add(ReclamoRadian.nuevoCriterio(ReclamoRadian.Elemento.Id_ReclamoRadian, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro));
            return deleteS(filtro, conexion, out error);
        }
        /// <summary>
        /// Borra un objeto ReclamoRadian dado un filtro.
        /// </summary>
        /// <param name="idFiltro">Id para la consulta.</param>
        /// <returns>Numero de filas afectadas.</returns>
        public Int32 delete(Int64 idFiltro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out String error)
        {
            Filtro filtro = new Filtro();
            filtro.criterios.Add(ReclamoRadian.nuevoCriterio(ReclamoRadian.Elemento.Id_ReclamoRadian, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro));
            return deleteS(filtro, conexion, transaccion, out error);
        }


        /// <summary>
        /// Borra objetos ReclamoRadian dado un filtro.
        /// </summary>
        /// <param name="filtro">Filtro para la consulta.</param>
        /// <returns>Numero de filas afectadas.</returns>
        public Int32 delete(Filtro filtro, NpgsqlConnection conexion, out String error)
        {
            return deleteS(filtro, conexion, out error);
        }
        /// <summary>
        /// Borra objetos ReclamoRadian dado un filtro.
        /// </summary>
        /// <param name="filtro">Filtro para la consulta.</param>
        /// <returns>Numero de filas afectadas.</returns>
        public Int32 delete(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out String error)
        {
            return deleteS(filtro, conexion, transaccion, out error);
        }
        /// <summary>
        /// Borra objetos ReclamoRadian dado un filtro.
        /// </summary>
        /// <param name="filtro">Filtro para la consulta.</param>
        /// <returns>Numero de filas afectadas.</returns>
        public static Int32 deleteS(Filtro filtro, NpgsqlConnection conexion, out String error)
        {
            // In the delete methods the clause is built with a leading " And " instead of " Where
            // ". The final command strips four characters off it again and adds its own "Where".
            Hashtable ht = new Hashtable();
            String strwhere = String.Empty;

            if (filtro != null)
            {
                foreach (Criterio item in filtro.criterios)
                    AddWhereParameter(ht, item, ref strwhere);
                // Worked example: criteria text " And x" becomes " And " + " x" here, and later
                // "Where " + "  x". The result is a valid clause with extra spaces.
                if (!String.IsNullOrEmpty(filtro.criterioAvanzado))
                    strwhere = " And " + filtro.criterioAvanzado + strwhere;
                else
                    if (strwhere != String.Empty)
                    strwhere = " And " + strwhere.Substring(4);
            }
            // Nothing to filter means the command is refused with -1, so a Delete with no WHERE
            // clause is never sent and cannot empty the whole table.
            if (strwhere == String.Empty)
            {
                error = "No se especificaron valores de filtro.";
                return -1;
            }
            // Substring(4) removes the " And" added above, leaving a single space before the first
            // condition.
            String sqlcmd = "Delete From \"ReclamoRadian\" Where " + strwhere.Substring(4);
            try
            {
                // On success the return is the affected-row count reported by ExecuteNonQuery. -1
                // is used for refused or failed calls.
                return ExecuteNonQuery(sqlcmd, ht, conexion, out error);
            }
            catch (Exception e)
            {
                error = sqlcmd + "\n" + e.Message + "\n" + e.StackTrace;
            }
            return -1;
        }
        /// <summary>
        /// Borra objetos ReclamoRadian dado un filtro.
        /// </summary>
        /// <param name="filtro">Filtro para la consulta.</param>
        /// <returns>Numero de filas afectadas.</returns>
        public static Int32 deleteS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out String error)
        {
            // Same rules as the overload above, but the command runs inside the caller's
            // transaction.
            Hashtable ht = new Hashtable();
            String strwhere = String.Empty;

            if (filtro != null)
            {
                foreach (Criterio item in filtro.criterios)
                    AddWhereParameter(ht, item, ref strwhere);
                if (!String.IsNullOrEmpty(filtro.criterioAvanzado))
                    strwhere = " And " + filtro.criterioAvanzado + strwhere;
                else
                    if (strwhere != String.Empty)
                    strwhere = " And " + strwhere.Substring(4);
            }
            // As above, an empty filter is refused before any SQL is built.
            if (strwhere == String.Empty)
            {
                error = "No se especificaron valores de filtro.";
                return -1;
            }
            String sqlcmd = "Delete From \"ReclamoRadian\" Where " + strwhere.Substring(4);
            try
            {
                return ExecuteNonQuery(sqlcmd, ht, conexion, transaccion, out error);
            }
            catch (Exception e)
            {
                error = sqlcmd + "\n" + e.Message + "\n" + e.StackTrace;
            }
            return -1;
        }
        #endregion
        #region Actualizar

        /// <summary>
        /// Actualiza un objeto ReclamoRadian dado un filtro.
        /// </summary>
        /// <param name="_objeto">Entidad con los valores de actualización.</param>
        /// <param name="filtro">Filtro con los criterios del ReclamoRadian.</param>
        /// <returns>Numero de filas afectadas.</returns>
        public Int32 update(IEntity _objeto, Filtro filtro, NpgsqlConnection conexion, out String error)
        {
            // The cast throws InvalidCastException before any query if _objeto is not a
            // ReclamoRadian.
            return updateS((ReclamoRadian)_objeto, filtro, conexion, out error);
        }
        /// <summary>
        /// Actualiza un objeto ReclamoRadian dado un filtro.
        /// </summary>
        /// <param name="_objeto">Entidad con los valores de actualización.</param>
        /// <param name="filtro">Filtro con los criterios del ReclamoRadian.</param>
        /// <returns>Numero de filas afectadas.</returns>
        public Int32 update(IEntity _objeto, Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out String error)
        {
            return updateS((ReclamoRadian)_objeto, filtro, conexion, transaccion, out error);
        }
        /// <summary>
        /// Actualiza un objeto ReclamoRadian dado los id.
        /// </summary>
        /// <param name="_objeto">Entidad con los valores de actualización.</param>
        /// <param name="idFiltro">Id del ReclamoRadian.</param>
        /// <returns>Numero de filas afectadas.</returns>
        public Int32 update(IEntity _objeto, Int64 idFiltro, NpgsqlConnection conexion, out String error)
        {
            Filtro filtro = new Filtro();
            // Updating by id is an equality filter on Id_ReclamoRadian passed to updateS.
            filtro.criterios.Add(ReclamoRadian.nuevoCriterio(ReclamoRadian.Elemento.Id_ReclamoRadian, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro));
            return updateS((ReclamoRadian)_objeto, filtro, conexion, out error);
        }
        /// <summary>
        /// Actualiza un objeto ReclamoRadian dado los id.
        /// </summary>
        /// <param name="_objeto">Entidad con los valores de actualización.</param>
        /// <param name="idFiltro">Id del ReclamoRadian.</param>
        /// <returns>Numero de filas afectadas.</returns>
        public Int32 update(IEntity _objeto, Int64 idFiltro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out String error)
        {
            Filtro filtro = new Filtro();
            filtro.criterios.Add(ReclamoRadian.nuevoCriterio(ReclamoRadian.Elemento.Id_ReclamoRadian, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro));
            return updateS((ReclamoRadian)_objeto, filtro, conexion, transaccion, out error);
        }


        /// <summary>
        /// Actualiza objetos ReclamoRadian dado un filtro.
        /// </summary>
        /// <param name="objeto">Entidad con los valores de actualización.</param>
        /// <param name="filtro">Filtro con los criterios del ReclamoRadian.</param>
        /// <returns>Numero de filas afectadas.</returns>
        public static Int32 updateS(ReclamoRadian objeto, Filtro filtro, NpgsqlConnection conexion, out String error)
        {
            // SET values and filter values share this one parameter table and are bound to the
            // same command.
            Hashtable ht = new Hashtable();
            String strupdate = String.Empty;
            String strwhere = String.Empty;
            
            // Only fields whose bSet flag is true are written. This lets a caller change some
            // columns and leave the rest untouched. A null objeto gives an empty SET list, which
            // is refused below.
            if (objeto != null)
            {
                if (objeto.bSetCodigoEmpresa) AddUpdateParameter(ht, "CodigoEmpresa", objeto.CodigoEmpresa, ref strupdate);
                if (objeto.bSetCodigoReclamoRadian) AddUpdateParameter(ht, "CodigoReclamoRadian", objeto.CodigoReclamoRadian, ref strupdate);
                if (objeto.bSetNombreReclamoRadian) AddUpdateParameter(ht, "NombreReclamoRadian", objeto.NombreReclamoRadian, ref strupdate);
                if (objeto.bSetUsuario) AddUpdateParameter(ht, "Usuario", objeto.Usuario, ref strupdate);
                if (objeto.bSetEstado) AddUpdateParameter(ht, "Estado", objeto.Estado, ref strupdate);
            }

            if (filtro != null)
            {
                foreach (Criterio item in filtro.criterios)
                    AddWhereParameter(ht, item, ref strwhere);
                // The WHERE clause is built the same way as in the select methods.
                if (!String.IsNullOrEmpty(filtro.criterioAvanzado))
                    strwhere = " Where " + filtro.criterioAvanzado + strwhere;
                else
                    if (strwhere != String.Empty)
                        strwhere = " Where " + strwhere.Substring(4);
            }
            // Both a SET list and a filter are required. Missing either returns -1 with a message,
            // so an update never runs without a WHERE clause or with nothing to set.
            if (String.IsNullOrEmpty(strupdate) || String.IsNullOrEmpty(strwhere))
            {
                error = "No se especificaron valores de actualizacion o filtro.";
                return -1;
            }
            // Substring(1) drops the single leading separator character that precedes the first
            // SET item.
            String sqlcmd = "Update \"ReclamoRadian\" Set " + strupdate.Substring(1) + strwhere;
            try
            {
                return ExecuteNonQuery(sqlcmd, ht, conexion, out error);
            }
            catch (Exception e)
            {
                // The error text rebuilds the same command text as sqlcmd, followed by the
                // exception details.
                error = "Update \"ReclamoRadian\" Set " + strupdate.Substring(1) + strwhere + "\n" + e.Message + "\n" + e.StackTrace;
            }
            return -1;
        }
        /// <summary>
        /// Actualiza objetos ReclamoRadian dado un filtro.
        /// </summary>
        /// <param name="objeto">Entidad con los valores de actualización.</param>
        /// <param name="filtro">Filtro con los criterios del ReclamoRadian.</param>
        /// <returns>Numero de filas afectadas.</returns>
        public static Int32 updateS(ReclamoRadian objeto, Filtro filtro, NpgsqlConnection conexion,NpgsqlTransaction transaccion,  out String error)
        {
            // Same rules as the overload above, but the command runs inside the caller's
            // transaction.
            Hashtable ht = new Hashtable();
            String strupdate = String.Empty;
            String strwhere = String.Empty;
            
            // As above, only fields flagged by their bSet property become part of the SET list.
            if (objeto != null)
            {
                if (objeto.bSetCodigoEmpresa) AddUpdateParameter(ht, "CodigoEmpresa", objeto.CodigoEmpresa, ref strupdate);
                if (objeto.bSetCodigoReclamoRadian) AddUpdateParameter(ht, "CodigoReclamoRadian", objeto.CodigoReclamoRadian, ref strupdate);
                if (objeto.bSetNombreReclamoRadian) AddUpdateParameter(ht, "NombreReclamoRadian", objeto.NombreReclamoRadian, ref strupdate);
                if (objeto.bSetUsuario) AddUpdateParameter(ht, "Usuario", objeto.Usuario, ref strupdate);
                if (objeto.bSetEstado) AddUpdateParameter(ht, "Estado", objeto.Estado, ref strupdate);
            }

            if (filtro != null)
            {
                foreach (Criterio item in filtro.criterios)
                    AddWhereParameter(ht, item, ref strwhere);
                if (!String.IsNullOrEmpty(filtro.criterioAvanzado))
                    strwhere = " Where " + filtro.criterioAvanzado + strwhere;
                else
                    if (strwhere != String.Empty)
                    strwhere = " Where " + strwhere.Substring(4);
            }
            // Both an update list and a filter are required before any SQL is sent.
            if (String.IsNullOrEmpty(strupdate) || String.IsNullOrEmpty(strwhere))
            {
                error = "No se especificaron valores de actualizacion o filtro.";
                return -1;
            }
            String sqlcmd = "Update \"ReclamoRadian\" Set " + strupdate.Substring(1) + strwhere;
            try
            {
                return ExecuteNonQuery(sqlcmd, ht, conexion, transaccion, out error);
            }
            catch (Exception e)
            {
                error = "Update \"ReclamoRadian\" Set " + strupdate.Substring(1) + strwhere + "\n" + e.Message + "\n" + e.StackTrace;
            }
            return -1;
        }
        #endregion
        #region Crear
        /// <summary>
        /// Inserta un objeto ReclamoRadian.
        /// </summary>
        /// <param name="_objeto">Entidad para la inserción.</param>
        /// <returns>Id insertado.</returns>
        public Int64 create(IEntity _objeto, NpgsqlConnection conexion, out String error)
        {
            // The cast throws InvalidCastException if _objeto is not a ReclamoRadian.
            return createS((ReclamoRadian)_objeto, conexion, out error);
        }
        /// <summary>
        /// Inserta un objeto ReclamoRadian.
        /// </summary>
        /// <param name="_objeto">Entidad para la inserción.</param>
        /// <returns>Id insertado.</returns>
        public Int64 create(IEntity _objeto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out String error)
        {
            return createS((ReclamoRadian)_objeto, conexion, transaccion, out error);
        }


        /// <summary>
        /// Inserta un objeto ReclamoRadian.
        /// </summary>
        /// <param name="objeto">Entidad para la inserción.</param>
        /// <returns>Id insertado.</returns>
        public static Int64 createS(ReclamoRadian objeto, NpgsqlConnection conexion, out String error)
        {
            // A null entity is refused with -1 before any parameter is built.
            if (objeto == null)
            {
                error = "No se especificaron valores de inserción.";
                return -1;
            }
            Hashtable ht = new Hashtable();
            // Unlike update, the insert always writes all five columns whatever the bSet flags
            // say. Unset fields are sent with their current property values. Id_ReclamoRadian is
            // not among the listed columns.
            String sqlcmd = "Insert Into \"ReclamoRadian\"(\"CodigoEmpresa\", \"CodigoReclamoRadian\", \"NombreReclamoRadian\", \"Usuario\", \"Estado\") Values (@CodigoEmpresa, @CodigoReclamoRadian, @NombreReclamoRadian, @Usuario, @Estado) ";
            AddInsertParameter(ht, "CodigoEmpresa", objeto.CodigoEmpresa);
            AddInsertParameter(ht, "CodigoReclamoRadian", objeto.CodigoReclamoRadian);
            AddInsertParameter(ht, "NombreReclamoRadian", objeto.NombreReclamoRadian);
            AddInsertParameter(ht, "Usuario", objeto.Usuario);
            AddInsertParameter(ht, "Estado", objeto.Estado);
            try
            {
                // With no Id_ReclamoRadian value, ExecuteNonQueryIdentity runs, and its result is
                // the value returned as the inserted id.
                if (objeto.Id_ReclamoRadian == null)
                    return ExecuteNonQueryIdentity(sqlcmd, ht, conexion, out error);
                else
                {
                    sqlcmd = sqlcmd.Replace("\"Id_ReclamoRadian\",", "").Replace("@Id_ReclamoRadian,", "");
                    // In this branch the value returned comes from ExecuteNonQuery, not from the
                    // identity call.
                    return ExecuteNonQuery(sqlcmd, ht, conexion, out error);
                }
            }
            catch (Exception e)
            {
                // -1 signals failure, and error holds the SQL with the exception details.
                error = sqlcmd + "\n" + e.Message + "\n" + e.StackTrace;
            }
            return -1;
        }
        /// <summary>
        /// Inserta un objeto ReclamoRadian.
        /// </summary>
        /// <param name="objeto">Entidad para la inserción.</param>
        /// <returns>Id insertado.</returns>
        public static Int64 createS(ReclamoRadian objeto, NpgsqlConnection conexion,NpgsqlTransaction transaccion,  out String error)
        {
            // Same rules as the overload above, but the insert runs inside the caller's
            // transaction.
            if (objeto == null)
            {
                error = "No se especificaron valores de inserción.";
                return -1;
            }
            Hashtable ht = new Hashtable();
            String sqlcmd = "Insert Into \"ReclamoRadian\"(\"CodigoEmpresa\", \"CodigoReclamoRadian\", \"NombreReclamoRadian\", \"Usuario\", \"Estado\") Values (@CodigoEmpresa, @CodigoReclamoRadian, @NombreReclamoRadian, @Usuario, @Estado) ";
            AddInsertParameter(ht, "CodigoEmpresa", objeto.CodigoEmpresa);
            AddInsertParameter(ht, "CodigoReclamoRadian", objeto.CodigoReclamoRadian);
            AddInsertParameter(ht, "NombreReclamoRadian", objeto.NombreReclamoRadian);
            AddInsertParameter(ht, "Usuario", objeto.Usuario);
            AddInsertParameter(ht, "Estado", objeto.Estado);
            try
            {
                // A null id takes the identity path, and a set id takes the plain ExecuteNonQuery
                // path, as in the overload without a transaction.
                if (objeto.Id_ReclamoRadian == null)
                    return ExecuteNonQueryIdentity(sqlcmd, ht, conexion, transaccion, out error);
                else
                {
                    sqlcmd = sqlcmd.Replace("\"Id_ReclamoRadian\",", "").Replace("@Id_ReclamoRadian,", "");
                    return ExecuteNonQuery(sqlcmd, ht, conexion, transaccion, out error);
                }
            }
            catch (Exception e)
            {
                error = sqlcmd + "\n" + e.Message + "\n" + e.StackTrace;
            }
            return -1;
        }
        #endregion
        #endregion
    }
}
