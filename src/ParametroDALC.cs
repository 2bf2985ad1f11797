using Npgsql;
using Models;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace GarlaRex
{
    /// <summary>
    /// Definicion de la clase de acceso a datos Parametro
    /// </summary>
    public class ParametroDALC : BaseDALC, IDALC
    {
        /// <summary>
        /// Lista de elementos Parametro
        /// </summary>
        /// <param name="filtro">Filtro de elementos</param>
        /// <param name="paginaInicial">Número de página para paginado</param>
        /// <param name="registrosPagina">Cantidad de resultados por página</param>
        /// <param name="conexion">Conexión a base de datos</param>
        /// <param name="error">Error</param>
        /// <returns>Lista de elementos</returns>
        public IList getList(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, out string error)
        {
            // This is the interface entry point. It always runs without a transaction.
            return getListS(filtro, paginaInicial, registrosPagina, conexion, null, out error);
        }

        /// <summary>
        /// Lista de elementos Parametro
        /// </summary>
        /// <param name="filtro">Filtro de elementos</param>
        /// <param name="paginaInicial">Número de página para paginado</param>
        /// <param name="registrosPagina">Cantidad de resultados por página</param>
        /// <param name="conexion">Conexión a base de datos</param>
        /// <param name="transaccion">Transacción a base de datos</param>
        /// <param name="error">Error</param>
        /// <returns>Lista de elementos</returns>
        public static List<Parametro> getListS(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            // htParametro collects the bind values that AddWhereParameter registers for each
            // criterion. It is passed along with the statement text.
            Hashtable htParametro = new Hashtable();
            string whereClause = string.Empty;

            // A null filtro leaves the clause empty, so every row of "Parametro" is selected.
            if (filtro != null)
            {
                foreach (Criterio criterioItem in filtro.criterios)
                {
                    AddWhereParameter(htParametro, criterioItem, ref whereClause);
                }

                if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                {
                    // criterioAvanzado goes into the statement text as written, not as a bind
                    // parameter, and it is placed before the criteria. It must be a complete
                    // condition that the criteria connectors can follow.
                    whereClause = " Where " + filtro.criterioAvanzado + whereClause;
                }
                else
                {
                    if (whereClause != string.Empty)
                    {
                        // Each criteria fragment is expected to start with a four-character
                        // connector. Substring(4) removes the first one so the clause begins with
                        // the condition itself. When an advanced criterion is present, the
                        // connectors are kept and the criteria chain onto it.
                        whereClause = " Where " + whereClause.Substring(4);
                    }
                }
            }

            string selectClause = "Select \"Parametro\".\"Id_Parametro\", \"Parametro\".\"CodigoEmpresa\", \"Parametro\".\"Aplicacion\", \"Parametro\".\"CodigoParametro\", \"Parametro\".\"Descripcion\", \"Parametro\".\"Valor\", \"Parametro\".\"Usuario\", \"Parametro\".\"Estado\" From \"Parametro\" " + whereClause;

            try
            {
                error = string.Empty;
                List<Parametro> listaParametro = new List<Parametro>();
                DataTable dtParametro = null;

                // A null transaccion picks the GetDataTable overload without a transaction. Both
                // branches run the same statement with the same parameters.
                if (transaccion == null)
                {
                    dtParametro = GetDataTable(selectClause, htParametro, paginaInicial, registrosPagina, conexion, out error);
                }
                else
                {
                    dtParametro = GetDataTable(selectClause, htParametro, paginaInicial, registrosPagina, conexion, transaccion, out error);
                }

                // A null table means GetDataTable failed and set error. Callers therefore get null
                // for a failure but an empty list for a query that returns no rows.
                if (dtParametro == null) return null;
                foreach (DataRow rowParametro in dtParametro.Rows)
                {
                    listaParametro.Add(Parametro.getObject(rowParametro));
                }
                return listaParametro;
            }
            catch (Exception ex)
            {
                // The error text carries the full Select statement, the message and the stack
                // trace. The method returns null instead of rethrowing.
                error = selectClause + "\n" + ex.Message + "\n" + ex.StackTrace;
                return null;
            }
        }

        /// <summary>
        /// Lista de elementos Parametro
        /// </summary>
        /// <param name="filtro">Filtro de elementos</param>
        /// <param name="paginaInicial">Número de página para paginado</param>
        /// <param name="registrosPagina">Cantidad de resultados por página</param>
        /// <param name="conexion">Conexión a base de datos</param>
        /// <param name="transaccion">Transacción a base de datos</param>
        /// <param name="error">Error</param>
        /// <returns>Lista de elementos</returns>
        public static DataTable getListDS(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Hashtable htParametro = new Hashtable();
            string whereClause = string.Empty;

            if (filtro != null)
            {
                foreach (Criterio criterioItem in filtro.criterios)
                {
                    AddWhereParameter(htParametro, criterioItem, ref whereClause);
                }

                if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                {
                    whereClause = " Where " + filtro.criterioAvanzado + whereClause;
                }
                else
                {
                    if (whereClause != string.Empty)
                    {
                        whereClause = " Where " + whereClause.Substring(4);
                    }
                }
            }

            string selectClause = "Select \"Parametro\".\"Id_Parametro\", \"Parametro\".\"CodigoEmpresa\", \"Parametro\".\"Aplicacion\", \"Parametro\".\"CodigoParametro\", \"Parametro\".\"Descripcion\", \"Parametro\".\"Valor\", \"Parametro\".\"Usuario\", \"Parametro\".\"Estado\" From \"Parametro\" " + whereClause;

            try
            {
                error = string.Empty;
                DataTable dtParametro = null;

                if (transaccion == null)
                {
                    dtParametro = GetDataTable(selectClause, htParametro, paginaInicial, registrosPagina, conexion, out error);
                }
                else
                {
                    dtParametro = GetDataTable(selectClause, htParametro, paginaInicial, registrosPagina, conexion, transaccion, out error);
                }

                // Returns the raw table, or null on failure, without mapping the rows to Parametro
                // objects.
                return dtParametro;
            }
            catch (Exception ex)
            {
                // As in getListS, a failure returns null and the error carries the statement,
                // message and stack trace.
                error = selectClause + "\n" + ex.Message + "\n" + ex.StackTrace;
                return null;
            }
        }

        /// <summary>
        /// Obtiene un elemento Parametro
        /// </summary>
        /// <param name="filtro">Filtro de elemento</param>
        /// <param name="conexion">Conexión a base de datos</param>
        /// <param name="error">Error</param>
        /// <returns>Elemento</returns>
        public IEntity getElement(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            // This is the interface entry point. It always runs without a transaction.
            return getElementS(filtro, conexion, null, out error);
        }

        /// <summary>
        /// Obtiene un elemento Parametro
        /// </summary>
        /// <param name="idFiltro">ID de filtro</param>
        /// <param name="conexion">Conexión a base de datos</param>
        /// <param name="error">Error</param>
        /// <returns>Elemento</returns>
        public IEntity getElement(long idFiltro, NpgsqlConnection conexion, out string error)
        {
            Filtro filtro = new Filtro();
            // The id becomes a single equality criterion on Id_Parametro, so the lookup shares
            // getElementS with filter-based lookups.
            filtro.criterios.Add(Parametro.nuevoCriterio(Parametro.Elemento.Id_Parametro, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro));
            return getElementS(filtro, conexion, null, out error);
        }

        /// <summary>
        /// Obtiene un elemento Parametro
        /// </summary>
        /// <param name="filtro">Filtro de elemento</param>
        /// <param name="conexion">Conexión a base de datos</param>
        /// <param name="transaccion">Transacción a base de datos</param>
        /// <param name="error">Error</param>
        /// <returns>Elemento</returns>
        public static Parametro getElementS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Hashtable htParametro = new Hashtable();
            string whereClause = string.Empty;

            if (filtro != null)
            {
                foreach (Criterio criterioItem in filtro.criterios)
                {
                    AddWhereParameter(htParametro, criterioItem, ref whereClause);
                }

                if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                {
                    whereClause = " Where " + filtro.criterioAvanzado + whereClause;
                }
                else
                {
                    if (whereClause != string.Empty)
                    {
                        whereClause = " Where " + whereClause.Substring(4);
                    }
                }
            }

            string selectClause = "Select \"Parametro\".\"Id_Parametro\", \"Parametro\".\"CodigoEmpresa\", \"Parametro\".\"Aplicacion\", \"Parametro\".\"CodigoParametro\", \"Parametro\".\"Descripcion\", \"Parametro\".\"Valor\", \"Parametro\".\"Usuario\", \"Parametro\".\"Estado\" From \"Parametro\" " + whereClause;

            try
            {
                error = string.Empty;
                DataTable dtParametro = null;

                if (transaccion == null)
                {
                    dtParametro = GetDataTable(selectClause, htParametro, 0, 0, conexion, out error);
                }
                else
                {
                    dtParametro = GetDataTable(selectClause, htParametro, 0, 0, conexion, transaccion, out error);
                }

                // Any result other than exactly one row, whether none or several matches, falls
                // through to return null. In that case error stays empty unless GetDataTable set
                // it, so an empty error with a null result means not found or not unique.
                if (dtParametro != null && dtParametro.Rows.Count == 1)
                {
                    return Parametro.getObject(dtParametro.Rows[0]);
                }

            }
            catch (Exception ex)
            {
                // On an exception the error text is set and control falls through to the shared
                // return null.
                error = selectClause + "\n" + ex.Message + "\n" + ex.StackTrace;
            }
            return null;
        }

        /// <summary>
        /// Elimina un elemento Parametro
        /// </summary>
        /// <param name="idFiltro">ID de filtro</param>
        /// <param name="conexion">Conexión a base de datos</param>
        /// <param name="error">Error</param>
        /// <returns>Número de registros eliminados</returns>
        public int delete(long idFiltro, NpgsqlConnection conexion, out string error)
        {
            Filtro filtro = new Filtro();
            // The id becomes an equality criterion on Id_Parametro, which gives deleteS a filter
            // and limits the Delete to that id.
            filtro.criterios.Add(Parametro.nuevoCriterio(Parametro.Elemento.Id_Parametro, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro));
            return deleteS(filtro, conexion, out error);
        }

        /// <summary>
        /// Elimina un elemento Parametro
        /// </summary>
        /// <param name="idFiltro">ID de filtro</param>
        /// <param name="conexion">Conexión a base de datos</param>
        /// <param name="transaccion">Transacción a base de datos</param>
        /// <param name="error">Error</param>
        /// <returns>Número de registros eliminados</returns>
        public int delete(long idFiltro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Filtro filtro = new Filtro();
            // Same as the overload above, but the Delete runs inside the given transaction.
            filtro.criterios.Add(Parametro.nuevoCriterio(Parametro.Elemento.Id_Parametro, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro));
            return deleteS(filtro, conexion, transaccion, out error);
        }

        /// <summary>
        /// Elimina un o más elementos Parametro
        /// </summary>
        /// <param name="filtro">Filtro de elementos</param>
        /// <param name="conexion">Conexión a base de datos</param>
        /// <param name="error">Error</param>
        /// <returns>Número de registros eliminados</returns>
        public int delete(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            // Delegates to deleteS without a transaction, so the empty-filter guard there applies.
            return deleteS(filtro, conexion, out error);
        }

        /// <summary>
        /// Elimina un o más elementos Parametro
        /// </summary>
        /// <param name="filtro">Filtro de elementos</param>
        /// <param name="conexion">Conexión a base de datos</param>
        /// <param name="transaccion">Transacción a base de datos</param>
        /// <param name="error">Error</param>
        /// <returns>Número de registros eliminados</returns>
        public int delete(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return deleteS(filtro, conexion, transaccion, out error);
        }

        /// <summary>
        /// Elimina un o más elementos Parametro
        /// </summary>
        /// <param name="filtro">Filtro de elementos</param>
        /// <param name="conexion">Conexión a base de datos</param>
        /// <param name="error">Error</param>
        /// <returns>Número de registros eliminados</returns>
        public static int deleteS(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            Hashtable htParametro = new Hashtable();
            string whereClause = string.Empty;

            if (filtro != null)
            {
                foreach (Criterio criterioItem in filtro.criterios)
                {
                    AddWhereParameter(htParametro, criterioItem, ref whereClause);
                }

                if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                {
                    // " And " is used here instead of " Where " because the Delete statement below
                    // cuts four characters and adds Where itself.
                    whereClause = " And " + filtro.criterioAvanzado + whereClause;
                }
                else
                {
                    if (whereClause != string.Empty)
                    {
                        whereClause = " And " + whereClause.Substring(4);
                    }
                }
            }

            // An empty clause means no criteria and no advanced criterion, or a null filtro.
            // Without this check, Substring(4) on the empty string would throw outside the try
            // block. The check also keeps every Delete filtered.
            if (whereClause == string.Empty)
            {
                error = "No se especificaron valores de filtro.";
                return -1;
            }

            // The filter was prefixed with " And " above, so cutting four characters drops " And"
            // and keeps the space. For example, " And " + F becomes " " + F, which follows Where.
            // Adding the connector first lets this single cut serve both the advanced and the
            // criteria-only shapes.
            whereClause = "Delete From \"Parametro\" Where " + whereClause.Substring(4);

            try
            {
                return ExecuteNonQuery(whereClause, htParametro, conexion, out error);
            }
            catch (Exception ex)
            {
                // -1 signals failure, as distinct from 0 rows deleted. The error text includes the
                // Delete statement that was attempted.
                error = whereClause + "\n" + ex.Message + "\n" + ex.StackTrace;
                return -1;
            }
        }

        /// <summary>
        /// Elimina un o más elementos Parametro
        /// </summary>
        /// <param name="filtro">Filtro de elementos</param>
        /// <param name="conexion">Conexión a base de datos</param>
        /// <param name="transaccion">Transacción a base de datos</param>
        /// <param name="error">Error</param>
        /// <returns>Número de registros eliminados</returns>
        public static int deleteS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Hashtable htParametro = new Hashtable();
            string whereClause = string.Empty;

            if (filtro != null)
            {
                foreach (Criterio criterioItem in filtro.criterios)
                {
                    AddWhereParameter(htParametro, criterioItem, ref whereClause);
                }

                if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                {
                    whereClause = " And " + filtro.criterioAvanzado + whereClause;
                }
                else
                {
                    if (whereClause != string.Empty)
                    {
                        whereClause = " And " + whereClause.Substring(4);
                    }
                }
            }

            if (whereClause == string.Empty)
            {
                error = "No se especificaron valores de filtro.";
                return -1;
            }

            whereClause = "Delete From \"Parametro\" Where " + whereClause.Substring(4);

            try
            {
                return ExecuteNonQuery(whereClause, htParametro, conexion, transaccion, out error);
            }
            catch (Exception ex)
            {
                error = whereClause + "\n" + ex.Message + "\n" + ex.StackTrace;
                return -1;
            }
        }

        /// <summary>
        /// Actualiza un elemento Parametro
        /// </summary>
        /// <param name="_objeto">Elemento a actualizar</param>
        /// <param name="filtro">Filtro de elemento a actualizar</param>
        /// <param name="conexion">Conexión a base de datos</param>
        /// <param name="error">Error</param>
        /// <returns>Número de registros actualizados</returns>
        public int update(IEntity _objeto, Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            // The cast throws InvalidCastException for an IEntity that is not a Parametro, and it
            // sits outside any try. A null passes through the cast and makes updateS return -1.
            return updateS((Parametro)_objeto, filtro, conexion, out error);
        }

        /// <summary>
        /// Actualiza un elemento Parametro
        /// </summary>
        /// <param name="_objeto">Elemento a actualizar</param>
        /// <param name="filtro">Filtro de elemento a actualizar</param>
        /// <param name="conexion">Conexión a base de datos</param>
        /// <param name="transaccion">Transacción a base de datos</param>
        /// <param name="error">Error</param>
        /// <returns>Número de registros actualizados</returns>
        public int update(IEntity _objeto, Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            // Same cast rule as the overload without a transaction. A non-Parametro entity throws
            // before any statement is built.
            return updateS((Parametro)_objeto, filtro, conexion, transaccion, out error);
        }

        /// <summary>
        /// Actualiza un elemento Parametro
        /// </summary>
        /// <param name="_objeto">Elemento a actualizar</param>
        /// <param name="idFiltro">ID de filtro</param>
        /// <param name="conexion">Conexión a base de datos</param>
        /// <param name="error">Error</param>
        /// <returns>Número de registros actualizados</returns>
        public int update(IEntity _objeto, long idFiltro, NpgsqlConnection conexion, out string error)
        {
            Filtro filtro = new Filtro();
            // The id becomes an equality criterion on Id_Parametro, so the Update reaches updateS
            // with a non-null filter.
            filtro.criterios.Add(Parametro.nuevoCriterio(Parametro.Elemento.Id_Parametro, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro));
            return updateS((Parametro)_objeto, filtro, conexion, out error);
        }

        /// <summary>
        /// Actualiza un elemento Parametro
        /// </summary>
        /// <param name="_objeto">Elemento a actualizar</param>
        /// <param name="idFiltro">ID de filtro</param>
        /// <param name="conexion">Conexión a base de datos</param>
        /// <param name="transaccion">Transacción a base de datos</param>
        /// <param name="error">Error</param>
        /// <returns>Número de registros actualizados</returns>
        public int update(IEntity _objeto, long idFiltro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Filtro filtro = new Filtro();
            filtro.criterios.Add(Parametro.nuevoCriterio(Parametro.Elemento.Id_Parametro, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro));
            return updateS((Parametro)_objeto, filtro, conexion, transaccion, out error);
        }

        /// <summary>
        /// Actualiza un elemento Parametro
        /// </summary>
        /// <param name="_objeto">Elemento a actualizar</param>
        /// <param name="filtro">Filtro de elemento a actualizar</param>
        /// <param name="conexion">Conexión a base de datos</param>
        /// <param name="error">Error</param>
        /// <returns>Número de registros actualizados</returns>
        public static int updateS(Parametro objeto, Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            // One table holds both the Set values and the filter values, because the single Update
            // statement binds both.
            Hashtable htParametro = new Hashtable();
            string updateClause = string.Empty;
            string whereClause = string.Empty;

            if (objeto != null)
            {
                // Only fields whose bSet flag is true go into the Set list. Columns whose flags
                // are false are left out of the Update.
                if (objeto.bSetCodigoEmpresa)
                {
                    AddUpdateParameter(htParametro, "CodigoEmpresa", objeto.CodigoEmpresa, ref updateClause);
                }
                if (objeto.bSetAplicacion)
                {
                    AddUpdateParameter(htParametro, "Aplicacion", objeto.Aplicacion, ref updateClause);
                }
                if (objeto.bSetCodigoParametro)
                {
                    AddUpdateParameter(htParametro, "CodigoParametro", objeto.CodigoParametro, ref updateClause);
                }
                if (objeto.bSetDescripcion)
                {
                    AddUpdateParameter(htParametro, "Descripcion", objeto.Descripcion, ref updateClause);
                }
                if (objeto.bSetValor)
                {
                    AddUpdateParameter(htParametro, "Valor", objeto.Valor, ref updateClause);
                }
                if (objeto.bSetUsuario)
                {
                    AddUpdateParameter(htParametro, "Usuario", objeto.Usuario, ref updateClause);
                }
                if (objeto.bSetEstado)
                {
                    AddUpdateParameter(htParametro, "Estado", objeto.Estado, ref updateClause);
                }
            }

            if (filtro != null)
            {
                foreach (Criterio criterioItem in filtro.criterios)
                {
                    AddWhereParameter(htParametro, criterioItem, ref whereClause);
                }

                if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                {
                    whereClause = " Where " + filtro.criterioAvanzado + whereClause;
                }
                else
                {
                    if (whereClause != string.Empty)
                    {
                        whereClause = " Where " + whereClause.Substring(4);
                    }
                }
            }

            // Both parts are required. An empty Set list would make Substring(1) throw, and an
            // empty Where would leave the Update unfiltered. The method refuses with -1 without
            // touching the database.
            if (string.IsNullOrEmpty(updateClause) || string.IsNullOrEmpty(whereClause))
            {
                error = "No se especificaron valores de actualizacion o filtro.";
                return -1;
            }

            try
            {
                // Substring(1) assumes the accumulated assignments start with one separator
                // character before the first assignment. It is removed so the Set list begins with
                // a column.
                return ExecuteNonQuery("Update \"Parametro\" Set " + updateClause.Substring(1) + whereClause, htParametro, conexion, out error);
            }
            catch (Exception ex)
            {
                // The statement is rebuilt here for the error text. updateClause is known to be
                // non-empty at this point, so Substring(1) cannot throw.
                error = "Update " + "\"Parametro\" Set " + updateClause.Substring(1) + whereClause + "\n" + ex.Message + "\n" + ex.StackTrace;
                return -1;
            }
        }

        /// <summary>
        /// Actualiza un elemento Parametro
        /// </summary>
        /// <param name="_objeto">Elemento a actualizar</param>
        /// <param name="filtro">Filtro de elemento a actualizar</param>
        /// <param name="conexion">Conexión a base de datos</param>
        /// <param name="transaccion">Transacción a base de datos</param>
        /// <param name="error">Error</param>
        /// <returns>Número de registros actualizados</returns>
        public static int updateS(Parametro objeto, Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Hashtable htParametro = new Hashtable();
            string updateClause = string.Empty;
            string whereClause = string.Empty;

            if (objeto != null)
            {
                if (objeto.bSetCodigoEmpresa)
                {
                    AddUpdateParameter(htParametro, "CodigoEmpresa", objeto.CodigoEmpresa, ref updateClause);
                }
                if (objeto.bSetAplicacion)
                {
                    AddUpdateParameter(htParametro, "Aplicacion", objeto.Aplicacion, ref updateClause);
                }
                if (objeto.bSetCodigoParametro)
                {
                    AddUpdateParameter(htParametro, "CodigoParametro", objeto.CodigoParametro, ref updateClause);
                }
                if (objeto.bSetDescripcion)
                {
                    AddUpdateParameter(htParametro, "Descripcion", objeto.Descripcion, ref updateClause);
                }
                if (objeto.bSetValor)
                {
                    AddUpdateParameter(htParametro, "Valor", objeto.Valor, ref updateClause);
                }
                if (objeto.bSetUsuario)
                {
                    AddUpdateParameter(htParametro, "Usuario", objeto.Usuario, ref updateClause);
                }
                if (objeto.bSetEstado)
                {
                    AddUpdateParameter(htParametro, "Estado", objeto.Estado, ref updateClause);
                }
            }

            if (filtro != null)
            {
                foreach (Criterio criterioItem in filtro.criterios)
                {
                    AddWhereParameter(htParametro, criterioItem, ref whereClause);
                }

                if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                {
                    whereClause = " Where " + filtro.criterioAvanzado + whereClause;
                }
                else
                {
                    if (whereClause != string.Empty)
                    {
                        whereClause = " Where " + whereClause.Substring(4);
                    }
                }
            }

            if (string.IsNullOrEmpty(updateClause) || string.IsNullOrEmpty(whereClause))
            {
                error = "No se especificaron valores de actualizacion o filtro.";
                return -1;
            }

            try
            {
                return ExecuteNonQuery("Update \"Parametro\" Set " + updateClause.Substring(1) + whereClause, htParametro, conexion, transaccion, out error);
            }
            catch (Exception ex)
            {
                error = "Update " + "\"Parametro\" Set " + updateClause.Substring(1) + whereClause + "\n" + ex.Message + "\n" + ex.StackTrace;
                return -1;
            }
        }

        /// <summary>
        /// Inserta un elemento Parametro
        /// </summary>
        /// <param name="_objeto">Elemento a insertar</param>
        /// <param name="conexion">Conexión a base de datos</param>
        /// <param name="error">Error</param>
        /// <returns>Número de registros creados</returns>
        public long create(IEntity _objeto, NpgsqlConnection conexion, out string error)
        {
            // The cast throws for an IEntity that is not a Parametro. A null reaches createS,
            // which returns -1.
            return createS((Parametro)_objeto, conexion, out error);
        }

        /// <summary>
        /// Inserta un elemento Parametro
        /// </summary>
        /// <param name="_objeto">Elemento a insertar</param>
        /// <param name="conexion">Conexión a base de datos</param>
        /// <param name="transaccion">Transacción a base de datos</param>
        /// <param name="error">Error</param>
        /// <returns>Número de registros creados</returns>
        public long create(IEntity _objeto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return createS((Parametro)_objeto, conexion, transaccion, out error);
        }

        /// <summary>
        /// Inserta un elemento Parametro
        /// </summary>
        /// <param name="_objeto">Elemento a insertar</param>
        /// <param name="conexion">Conexión a base de datos</param>
        /// <param name="error">Error</param>
        /// <returns>Número de registros creados</returns>
        public static long createS(Parametro objeto, NpgsqlConnection conexion, out string error)
        {
            // A cast of null to Parametro yields null, so create(null, ...) also ends here with
            // -1.
            if (objeto == null)
            {
                error = "No se especificaron valores de inserción.";
                return -1;
            }

            Hashtable htParametro = new Hashtable();
            string sqlQuery = "Insert Into \"Parametro\"(\"CodigoEmpresa\", \"Aplicacion\", \"CodigoParametro\", \"Descripcion\", \"Valor\", \"Usuario\", \"Estado\") Values (@CodigoEmpresa, @Aplicacion, @CodigoParametro, @Descripcion, @Valor, @Usuario, @Estado) ";

            // All seven columns are always inserted, whatever the bSet flags say. This differs
            // from updateS, which honours them.
            AddInsertParameter(htParametro, "CodigoEmpresa", objeto.CodigoEmpresa);
            AddInsertParameter(htParametro, "Aplicacion", objeto.Aplicacion);
            AddInsertParameter(htParametro, "CodigoParametro", objeto.CodigoParametro);
            AddInsertParameter(htParametro, "Descripcion", objeto.Descripcion);
            AddInsertParameter(htParametro, "Valor", objeto.Valor);
            AddInsertParameter(htParametro, "Usuario", objeto.Usuario);
            AddInsertParameter(htParametro, "Estado", objeto.Estado);

            try
            {
                // A null Id_Parametro runs the identity variant of the execute. Otherwise the
                // plain execute runs.
                if (objeto.Id_Parametro == null)
                {
                    return ExecuteNonQueryIdentity(sqlQuery, htParametro, conexion, out error);
                }
                else
                {
                    sqlQuery = sqlQuery.Replace("\"Id_Parametro\",", "").Replace("@Id_Parametro,", "");
                    return ExecuteNonQuery(sqlQuery, htParametro, conexion, out error);
                }
            }
            catch (Exception ex)
            {
                error = sqlQuery + "\n" + ex.Message + "\n" + ex.StackTrace;
                return -1;
            }
        }

        /// <summary>
        /// Inserta un elemento Parametro
        /// </summary>
        /// <param name="_objeto">Elemento a insertar</param>
        /// <param name="conexion">Conexión a base de datos</param>
        /// <param name="transaccion">Transacción a base de datos</param>
        /// <param name="error">Error</param>
        /// <returns>Número de registros creados</returns>
        public static long createS(Parametro objeto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            if (objeto == null)
            {
                error = "No se especificaron valores de inserción.";
                return -1;
            }

            Hashtable htParametro = new Hashtable();
            string sqlQuery = "Insert Into \"Parametro\"(\"CodigoEmpresa\", \"Aplicacion\", \"CodigoParametro\", \"Descripcion\", \"Valor\", \"Usuario\", \"Estado\") Values (@CodigoEmpresa, @Aplicacion, @CodigoParametro, @Descripcion, @Valor, @Usuario, @Estado) ";

            AddInsertParameter(htParametro, "CodigoEmpresa", objeto.CodigoEmpresa);
            AddInsertParameter(htParametro, "Aplicacion", objeto.Aplicacion);
            AddInsertParameter(htParametro, "CodigoParametro", objeto.CodigoParametro);
            AddInsertParameter(htParametro, "Descripcion", objeto.Descripcion);
            AddInsertParameter(htParametro, "Valor", objeto.Valor);
            AddInsertParameter(htParametro, "Usuario", objeto.Usuario);
            AddInsertParameter(htParametro, "Estado", objeto.Estado);

            try
            {
                if (objeto.Id_Parametro == null)
                {
                    return ExecuteNonQueryIdentity(sqlQuery, htParametro, conexion, transaccion, out error);
                }
                else
                {
                    sqlQuery = sqlQuery.Replace("\"Id_Parametro\",", "").Replace("@Id_Parametro,", "");
                    return ExecuteNonQuery(sqlQuery, htParametro, conexion, transaccion, out error);
                }
            }
            catch (Exception ex)
            {
                error = sqlQuery + "\n" + ex.Message + "\n" + ex.StackTrace;
                return -1;
            }
        }
    }
}
