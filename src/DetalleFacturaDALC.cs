using System;

using System.Collections;

using System.Collections.Generic;

using System.Data;

using Npgsql;

using Models;

namespace GarlaRex
{
    /// <summary>
    /// Data access for the "DetalleFactura" table over Npgsql. Each operation has an instance
    /// method for the IDALC interface and a static "S" method that does the work. The static
    /// methods take an optional transaction. Database failures are never thrown to the caller:
    /// reads return null, writes return -1, and the out error string carries the detail.
    /// </summary>
    public class DetalleFacturaDALC : BaseDALC, IDALC
    {
        #region "Métodos generales de consulta"



        /// <summary>

        /// Obtiene una lista de elementos DetalleFactura

        /// </summary>

        /// <param name="filtro">Filtro de Búsqueda</param>

        /// <param name="paginaInicial">Página Inicial a mostrar</param>

        /// <param name="registrosPagina">Cantidad de registros a mostrar por página</param>

        /// <param name="conexion">Conexión a usar en el llamado</param>

        /// <param name="error">Mensaje de error en caso de que exista</param>

        public IList getList(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, out String error)

        {

            // The interface read never joins a transaction. The null transaction sends getListS to
            // the GetDataTable overload that has no transaction.
            return DetalleFacturaDALC.getListS(filtro, paginaInicial, registrosPagina, conexion, null, out error);

        }



        /// <summary>

        /// Obtiene una lista de elementos DetalleFactura

        /// </summary>

        /// <param name="filtro">Filtro de Búsqueda</param>

        /// <param name="paginaInicial">Página Inicial a mostrar</param>

        /// <param name="registrosPagina">Cantidad de registros a mostrar por página</param>

        /// <param name="conexion">Conexión a usar en el llamado</param>

        /// <param name="transaccion">Transaccion a usar en el llamado</param>

        /// <param name="error">Mensaje de error en caso de que exista</param>

        public static List<DetalleFactura> getListS(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out String error)

        {

            #region "Construccion del filtro"

            // One Hashtable holds every named parameter for the statement. AddWhereParameter adds
            // each value here and also appends the matching condition text to filtroLocal.
            Hashtable parametros = new Hashtable();

            String filtroLocal = String.Empty;



            if (filtro != null)

            {

                foreach (Criterio criterio in filtro.criterios)

                    AddWhereParameter(parametros, criterio, ref filtroLocal);

                // When there is advanced text, it starts the Where clause and the parameterized
                // criteria follow it with their leading joiner kept, which links them to it. When
                // there is none, Substring(4) drops the first four characters of the criteria
                // text. This relies on that text always starting with a four-character joiner. A
                // null filter, or one with no criteria and no advanced text, leaves filtroLocal
                // empty, and the select returns every row.
                if (!String.IsNullOrEmpty(filtro.criterioAvanzado))

                    filtroLocal = " Where " + filtro.criterioAvanzado + filtroLocal;

                else if (filtroLocal != String.Empty)

                    filtroLocal = " Where " + filtroLocal.Substring(4);

            }

            #endregion



            #region "Construccion del query"



            // The same 25 columns are listed again in getListDS and getElementS. Keep the three
            // lists in step with each other and with what DetalleFactura.getObject reads from a
            // row. filtroLocal is either empty or starts with " Where ", so it joins the trailing
            // space after the table name cleanly.
            String query = "Select \"DetalleFactura\".\"Id_DetalleFactura\", \"DetalleFactura\".\"CodigoEmpresa\", \"DetalleFactura\".\"Sucursal\", \"DetalleFactura\".\"Tipo\", \"DetalleFactura\".\"Numero\", \"DetalleFactura\".\"Conteo\", \"DetalleFactura\".\"TipoSoporte\", \"DetalleFactura\".\"NumeroSoporte\", \"DetalleFactura\".\"ConteoSoporte\", \"DetalleFactura\".\"CodigoFactura\", \"DetalleFactura\".\"CodigoProducto\", \"DetalleFactura\".\"DescripcionProducto\", \"DetalleFactura\".\"CodigoUnidad\", \"DetalleFactura\".\"ValorUnitario\", \"DetalleFactura\".\"Cantidad\", \"DetalleFactura\".\"ValorSubTotal\", \"DetalleFactura\".\"PorcentajeIva\", \"DetalleFactura\".\"ValorIva\", \"DetalleFactura\".\"PorcentajeRetencion\", \"DetalleFactura\".\"ValorRetencion\", \"DetalleFactura\".\"ValorTotal\", \"DetalleFactura\".\"ValorFinanciado\", \"DetalleFactura\".\"Usuario\", \"DetalleFactura\".\"Estado\", \"DetalleFactura\".\"ValorDescuento\" From \"DetalleFactura\" " + filtroLocal;



            #endregion



            DataTable resultado;

            try

            {

                error = String.Empty;



                List<DetalleFactura> listaRespuesta = new List<DetalleFactura>();

                // A null transaction selects the GetDataTable overload without one. A non-null
                // transaction has to belong to conexion, since Npgsql runs a command only inside a
                // transaction of its own connection.
                if (transaccion == null)

                {

                    resultado = GetDataTable(query, parametros, paginaInicial, registrosPagina, conexion, out error);

                }

                else

                {

                    resultado = GetDataTable(query, parametros, paginaInicial, registrosPagina, conexion, transaccion, out error);

                }

                // A null table means the read failed, and error keeps whatever GetDataTable
                // reported. A query that matches nothing still yields an empty list, not null, so
                // callers can tell the two cases apart.
                if (resultado == null) return null;
                foreach (DataRow dr in resultado.Rows)

                {

                    // There is no Order By, so the list follows whatever order the database
                    // returns the rows in.
                    listaRespuesta.Add(DetalleFactura.getObject(dr));

                }

                return listaRespuesta;

            }

            catch (Exception ex)

            {

                // The error text starts with the full SQL, then the exception message and stack
                // trace. Parameter values are not part of it because they live only in parametros.
                error = query + "\n" + ex.Message + "\n" + ex.StackTrace;

                return null;

            }

        }



        /// <summary>

        /// Obtiene un DataTable de elementos DetalleFactura

        /// </summary>

        /// <param name="filtro">Filtro de Búsqueda</param>

        /// <param name="paginaInicial">Página Inicial a mostrar</param>

        /// <param name="registrosPagina">Cantidad de registros a mostrar por página</param>

        /// <param name="conexion">Conexión a usar en el llamado</param>

        /// <param name="transaccion">Transaccion a usar en el llamado</param>

        /// <param name="error">Mensaje de error en caso de que exista</param>

        public static DataTable getListDS(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out String error)

        {

            #region "Construccion del filtro"

            Hashtable parametros = new Hashtable();

            String filtroLocal = String.Empty;



            if (filtro != null)

            {

                // The filter rules are the same as in getListS. Advanced text goes first, the
                // parameterized criteria follow it, and Substring(4) strips the first joiner only
                // when there is no advanced text.
                foreach (Criterio criterio in filtro.criterios)

                    AddWhereParameter(parametros, criterio, ref filtroLocal);

                if (!String.IsNullOrEmpty(filtro.criterioAvanzado))

                    filtroLocal = " Where " + filtro.criterioAvanzado + filtroLocal;

                else if (filtroLocal != String.Empty)

                    filtroLocal = " Where " + filtroLocal.Substring(4);

            }

            #endregion



            #region "Construccion del query"



            String query = "Select \"DetalleFactura\".\"Id_DetalleFactura\", \"DetalleFactura\".\"CodigoEmpresa\", \"DetalleFactura\".\"Sucursal\", \"DetalleFactura\".\"Tipo\", \"DetalleFactura\".\"Numero\", \"DetalleFactura\".\"Conteo\", \"DetalleFactura\".\"TipoSoporte\", \"DetalleFactura\".\"NumeroSoporte\", \"DetalleFactura\".\"ConteoSoporte\", \"DetalleFactura\".\"CodigoFactura\", \"DetalleFactura\".\"CodigoProducto\", \"DetalleFactura\".\"DescripcionProducto\", \"DetalleFactura\".\"CodigoUnidad\", \"DetalleFactura\".\"ValorUnitario\", \"DetalleFactura\".\"Cantidad\", \"DetalleFactura\".\"ValorSubTotal\", \"DetalleFactura\".\"PorcentajeIva\", \"DetalleFactura\".\"ValorIva\", \"DetalleFactura\".\"PorcentajeRetencion\", \"DetalleFactura\".\"ValorRetencion\", \"DetalleFactura\".\"ValorTotal\", \"DetalleFactura\".\"ValorFinanciado\", \"DetalleFactura\".\"Usuario\", \"DetalleFactura\".\"Estado\", \"DetalleFactura\".\"ValorDescuento\" From \"DetalleFactura\" " + filtroLocal;



            #endregion

            DataTable resultado;

            try

            {

                error = String.Empty;

                if (transaccion == null)

                {

                    resultado = GetDataTable(query, parametros, paginaInicial, registrosPagina, conexion, out error);

                }

                else

                {

                    resultado = GetDataTable(query, parametros, paginaInicial, registrosPagina, conexion, transaccion, out error);

                }

                // The table is returned exactly as GetDataTable produced it, null included.
                // Callers that want entities map the rows themselves.
                return resultado;

            }

            catch (Exception ex)

            {

                error = query + "\n" + ex.Message + "\n" + ex.StackTrace;

                return null;

            }

        }



        /// <summary>

        /// Obtiene un Elemento DetalleFactura que cumpla con el filtro

        /// </summary>

        /// <param name="filtro">Filtro de Búsqueda</param>

        /// <param name="conexion">Conexión a usar en el llamado</param>

        /// <param name="error">Mensaje de error en caso de que exista</param>

        public IEntity getElement(Filtro filtro, NpgsqlConnection conexion, out String error)

        {

            return DetalleFacturaDALC.getElementS(filtro, conexion, null, out error);

        }



        /// <summary>

        /// Obtiene un Elemento DetalleFactura que cumpla con el filtro

        /// </summary>

        /// <param name="idFiltro">Valor del campo Id_DetalleFactura a buscar</param>

        /// <param name="conexion">Conexión a usar en el llamado</param>

        /// <param name="error">Mensaje de error en caso de que exista</param>

        public IEntity getElement(Int64 idFiltro, NpgsqlConnection conexion, out String error)

        {

            // Builds a single equality criterion on Id_DetalleFactura and reuses the general
            // filter path.
            return DetalleFacturaDALC.getElementS(new Filtro() { criterios = { DetalleFactura.nuevoCriterio(DetalleFactura.Elemento.Id_DetalleFactura, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro) } }, conexion, null, out error);

        }



        /// <summary>

        /// Obtiene un Elemento DetalleFactura que cumpla con el filtro

        /// </summary>

        /// <param name="filtro">Filtro de Búsqueda</param>

        /// <param name="conexion">Conexión a usar en el llamado</param>

        /// <param name="transaccion">Transaccion a usar en el llamado</param>

        /// <param name="error">Mensaje de error en caso de que exista</param>

        public static DetalleFactura getElementS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out String error)

        {

            #region "Construccion del filtro"

            Hashtable parametros = new Hashtable();

            String filtroLocal = String.Empty;



            if (filtro != null)

            {

                // The filter rules are the same as in getListS. A null or empty filter reads the
                // whole table, and the single-row check below then decides the result.
                foreach (Criterio criterio in filtro.criterios)

                    AddWhereParameter(parametros, criterio, ref filtroLocal);

                if (!String.IsNullOrEmpty(filtro.criterioAvanzado))

                    filtroLocal = " Where " + filtro.criterioAvanzado + filtroLocal;

                else if (filtroLocal != String.Empty)

                    filtroLocal = " Where " + filtroLocal.Substring(4);

            }

            #endregion



            #region "Construccion del query"



            String query = "Select \"DetalleFactura\".\"Id_DetalleFactura\", \"DetalleFactura\".\"CodigoEmpresa\", \"DetalleFactura\".\"Sucursal\", \"DetalleFactura\".\"Tipo\", \"DetalleFactura\".\"Numero\", \"DetalleFactura\".\"Conteo\", \"DetalleFactura\".\"TipoSoporte\", \"DetalleFactura\".\"NumeroSoporte\", \"DetalleFactura\".\"ConteoSoporte\", \"DetalleFactura\".\"CodigoFactura\", \"DetalleFactura\".\"CodigoProducto\", \"DetalleFactura\".\"DescripcionProducto\", \"DetalleFactura\".\"CodigoUnidad\", \"DetalleFactura\".\"ValorUnitario\", \"DetalleFactura\".\"Cantidad\", \"DetalleFactura\".\"ValorSubTotal\", \"DetalleFactura\".\"PorcentajeIva\", \"DetalleFactura\".\"ValorIva\", \"DetalleFactura\".\"PorcentajeRetencion\", \"DetalleFactura\".\"ValorRetencion\", \"DetalleFactura\".\"ValorTotal\", \"DetalleFactura\".\"ValorFinanciado\", \"DetalleFactura\".\"Usuario\", \"DetalleFactura\".\"Estado\", \"DetalleFactura\".\"ValorDescuento\" From \"DetalleFactura\" " + filtroLocal;



            #endregion



            try

            {

                error = String.Empty;



                DataTable resultado;

                if (transaccion == null)

                {

                    resultado = GetDataTable(query, parametros, 0, 0, conexion, out error);

                }

                else

                {

                    resultado = GetDataTable(query, parametros, 0, 0, conexion, transaccion, out error);

                }

                // Only an exact single match yields an entity. No match and several matches both
                // end in null, and neither case writes to error here. A filter that is too broad
                // therefore looks the same as a miss.
                if (resultado != null && resultado.Rows.Count == 1)

                {

                    return DetalleFactura.getObject(resultado.Rows[0]);

                }

            }

            catch (Exception ex)

            {

                // An exception falls through to the final return, so it also ends in null, with
                // error holding the query and stack trace.
                error = query + "\n" + ex.Message + "\n" + ex.StackTrace;

            }

            return null;

        }

        #endregion



        #region "Metodos generales de actualizacion"



        /// <summary>

        /// Elimina elementos DetalleFactura de la base de datos

        /// </summary>

        /// <param name="idFiltro">Id en el cual se desea filtrar el Delete</param>

        /// <param name="conexion">Conexión a usar en el llamado</param>

        /// <param name="error">Mensaje de error en caso de que exista</param>

        public int delete(Int64 idFiltro, NpgsqlConnection conexion, out String error)

        {

            // A delete by id goes through the general filter path with one equality criterion on
            // Id_DetalleFactura. Every guard in deleteS still applies.
            return DetalleFacturaDALC.deleteS(new Filtro() { criterios = { DetalleFactura.nuevoCriterio(DetalleFactura.Elemento.Id_DetalleFactura, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro) } }, conexion, out error);

        }



        /// <summary>

        /// Elimina entidades DetalleFactura de la base de datos

        /// </summary>

        /// <param name="idFiltro">Id en el cual se desea filtrar el Delete</param>

        /// <param name="conexion">Conexión a usar en el llamado</param>

        /// <param name="transaccion">Transaccion a usar en el llamado</param>

        /// <param name="error">Mensaje de error en caso de que exista</param>

        public int delete(Int64 idFiltro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out String error)

        {

            return DetalleFacturaDALC.deleteS(new Filtro() { criterios = { DetalleFactura.nuevoCriterio(DetalleFactura.Elemento.Id_DetalleFactura, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro) } }, conexion, transaccion, out error);

        }



        /// <summary>

        /// Elimina Elementos DetalleFactura que cumplan con el filtro

        /// </summary>

        /// <param name="filtro">Filtro de eliminación</param>

        /// <param name="conexion">Conexión a usar en el llamado</param>

        /// <param name="error">Mensaje de error en caso de que exista</param>

        public int delete(Filtro filtro, NpgsqlConnection conexion, out String error)

        {

            return DetalleFacturaDALC.deleteS(filtro, conexion, out error);

        }



        /// <summary>

        /// Elimina Elementos DetalleFactura que cumplan con el filtro

        /// </summary>

        /// <param name="filtro">Filtro de eliminación</param>

        /// <param name="conexion">Conexión a usar en el llamado</param>

        /// <param name="transaccion">Transaccion a usar en el llamado</param>

        /// <param name="error">Mensaje de error en caso de que exista</param>

        public int delete(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out String error)

        {

            return DetalleFacturaDALC.deleteS(filtro, conexion, transaccion, out error);

        }



        /// <summary>

        /// Elimina Elementos DetalleFactura que cumplan con el filtro

        /// </summary>

        /// <param name="filtro">Filtro de eliminación</param>

        /// <param name="conexion">Conexión a usar en el llamado</param>

        /// <param name="error">Mensaje de error en caso de que exista</param>

        public static Int32 deleteS(Filtro filtro, NpgsqlConnection conexion, out String error)

        {

            #region "Construccion del filtro"

            Hashtable parametros = new Hashtable();

            String filtroLocal = String.Empty;

            if (filtro != null)

            {

                foreach (Criterio criterio in filtro.criterios)

                    AddWhereParameter(parametros, criterio, ref filtroLocal);

                // The " And " prefix is a placeholder. It makes filtroLocal non-empty for the
                // guard below, and the Substring(4) in the Delete statement removes exactly "
                // And", which leaves a single leading space. For example, with criteria text T and
                // no advanced text, filtroLocal becomes " And " + T.Substring(4), and the
                // statement gets "Where " + " " + T.Substring(4). A prefix of any other length
                // would cut into the condition or leave part of the prefix in the SQL.
                if (!String.IsNullOrEmpty(filtro.criterioAvanzado))

                    filtroLocal = " And " + filtro.criterioAvanzado + filtroLocal;

                else if (filtroLocal != String.Empty)

                    filtroLocal = " And " + filtroLocal.Substring(4);

            }

            // A Delete never runs without a condition, so a null or empty filter can never clear
            // the table. The -1 marks this case and every other failure, which keeps it distinct
            // from 0 rows deleted.
            if (filtroLocal == String.Empty)

            {

                error = "No se especificaron valores de filtro.";

                return -1;

            }



            #endregion



            // filtroLocal holds at least the five-character prefix here, so Substring(4) cannot
            // run past its end.
            String sql = "Delete From \"DetalleFactura\" Where " + filtroLocal.Substring(4);



            try

            {

                return ExecuteNonQuery(sql, parametros, conexion, out error);

            }

            catch (Exception ex)

            {

                // The failure text starts with the Delete statement. Parameter values are not
                // included.
                error = sql + "\n" + ex.Message + "\n" + ex.StackTrace;

                return -1;

            }

        }



        /// <summary>

        /// Elimina Elementos DetalleFactura que cumplan con el filtro

        /// </summary>

        /// <param name="filtro">Filtro de eliminación</param>

        /// <param name="conexion">Conexión a usar en el llamado</param>

        /// <param name="transaccion">Transaccion a usar en el llamado</param>

        /// <param name="error">Mensaje de error en caso de que exista</param>

        public static Int32 deleteS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out String error)

        {

            #region "Construccion del filtro"

            Hashtable parametros = new Hashtable();

            String filtroLocal = String.Empty;

            if (filtro != null)

            {

                foreach (Criterio criterio in filtro.criterios)

                    AddWhereParameter(parametros, criterio, ref filtroLocal);

                // The rules are the same as in the overload above: a placeholder prefix, the
                // empty-filter guard, and a four-character strip. Only the ExecuteNonQuery call
                // differs, because it passes the transaction.
                if (!String.IsNullOrEmpty(filtro.criterioAvanzado))

                    filtroLocal = " And " + filtro.criterioAvanzado + filtroLocal;

                else if (filtroLocal != String.Empty)

                    filtroLocal = " And " + filtroLocal.Substring(4);

            }

            if (filtroLocal == String.Empty)

            {

                error = "No se especificaron valores de filtro.";

                return -1;

            }



            #endregion



            String sql = "Delete From \"DetalleFactura\" Where " + filtroLocal.Substring(4);



            try

            {

                return ExecuteNonQuery(sql, parametros, conexion, transaccion, out error);

            }

            catch (Exception ex)

            {

                error = sql + "\n" + ex.Message + "\n" + ex.StackTrace;

                return -1;

            }

        }



        /// <summary>

        /// Actualiza Elementos DetalleFactura que cumplan con el filtro

        /// </summary>

        /// <param name="_objeto">Objeto en el cual se encuentran los valores a modificar</param>

        /// <param name="filtro">Filtro de actualización</param>

        /// <param name="conexion">Conexión a usar en el llamado</param>

        /// <param name="error">Mensaje de error en caso de que exista</param>

        public int update(IEntity _objeto, Filtro filtro, NpgsqlConnection conexion, out String error)

        {

            // The cast runs outside any try. An entity of another type throws InvalidCastException
            // to the caller instead of returning -1. A null entity passes the cast, and updateS
            // returns -1 for it.
            return DetalleFacturaDALC.updateS((DetalleFactura)_objeto, filtro, conexion, out error);

        }



        /// <summary>

        /// Actualiza Elementos DetalleFactura que cumplan con el filtro

        /// </summary>

        /// <param name="_objeto">Objeto en el cual se encuentran los valores a modificar</param>

        /// <param name="filtro">Filtro de actualización</param>

        /// <param name="conexion">Conexión a usar en el llamado</param>

        /// <param name="transaccion">Transaccion a usar en el llamado</param>

        /// <param name="error">Mensaje de error en caso de que exista</param>

        public int update(IEntity _objeto, Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out String error)

        {

            return DetalleFacturaDALC.updateS((DetalleFactura)_objeto, filtro, conexion, transaccion, out error);

        }



        /// <summary>

        /// Actualiza Elementos DetalleFactura que cumplan con el filtro

        /// </summary>

        /// <param name="_objeto">Objeto en el cual se encuentran los valores a modificar</param>

        /// <param name="idFiltro">Id en el cual se desea filtrar el Update</param>

        /// <param name="conexion">Conexión a usar en el llamado</param>

        /// <param name="error">Mensaje de error en caso de que exista</param>

        public int update(IEntity _objeto, Int64 idFiltro, NpgsqlConnection conexion, out String error)

        {

            Filtro filtro = new Filtro();

            // Restricts the update to one id with a single equality criterion. The
            // Id_DetalleFactura carried by _objeto is not consulted.
            filtro.criterios.Add(DetalleFactura.nuevoCriterio(DetalleFactura.Elemento.Id_DetalleFactura, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro));

            return DetalleFacturaDALC.updateS((DetalleFactura)_objeto, filtro, conexion, out error);

        }



        /// <summary>

        /// Actualiza Elementos DetalleFactura que cumplan con el filtro

        /// </summary>

        /// <param name="_objeto">Objeto en el cual se encuentran los valores a modificar</param>

        /// <param name="idFiltro">Id en el cual se desea filtrar el Update</param>

        /// <param name="conexion">Conexión a usar en el llamado</param>

        /// <param name="transaccion">Transaccion a usar en el llamado</param>

        /// <param name="error">Mensaje de error en caso de que exista</param>

        public int update(IEntity _objeto, Int64 idFiltro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out String error)

        {

            Filtro filtro = new Filtro();

            filtro.criterios.Add(DetalleFactura.nuevoCriterio(DetalleFactura.Elemento.Id_DetalleFactura, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro));

            return DetalleFacturaDALC.updateS((DetalleFactura)_objeto, filtro, conexion, transaccion, out error);

        }



        /// <summary>

        /// Actualiza Elementos DetalleFactura que cumplan con el filtro

        /// </summary>

        /// <param name="objeto">Objeto en el cual se encuentran los valores a modificar</param>

        /// <param name="filtro">Filtro de actualización</param>

        /// <param name="conexion">Conexión a usar en el llamado</param>

        /// <param name="error">Mensaje de error en caso de que exista</param>

        public static Int32 updateS(DetalleFactura objeto, Filtro filtro, NpgsqlConnection conexion, out string error)

        {

            #region "Construccion de la actualizacion y del filtro"

            // Set values and where values share this one Hashtable. A parameter name produced by
            // AddUpdateParameter must not match one produced by AddWhereParameter, or the two
            // would collide.
            Hashtable parametros = new Hashtable();

            String actualizacion = String.Empty;

            String filtroLocal = String.Empty;



            if (objeto != null)

            {

                // Only fields whose bSet flag is true enter the Set list. Unflagged fields keep
                // their stored values, and this method checks the flag, not the value.
                // Id_DetalleFactura has no flag here, so it is never updated.
                if (objeto.bSetCodigoEmpresa)

                    AddUpdateParameter(parametros, "CodigoEmpresa", objeto.CodigoEmpresa, ref actualizacion);

                if (objeto.bSetSucursal)

                    AddUpdateParameter(parametros, "Sucursal", objeto.Sucursal, ref actualizacion);

                if (objeto.bSetTipo)

                    AddUpdateParameter(parametros, "Tipo", objeto.Tipo, ref actualizacion);

                if (objeto.bSetNumero)

                    AddUpdateParameter(parametros, "Numero", objeto.Numero, ref actualizacion);

                if (objeto.bSetConteo)

                    AddUpdateParameter(parametros, "Conteo", objeto.Conteo, ref actualizacion);

                if (objeto.bSetTipoSoporte)

                    AddUpdateParameter(parametros, "TipoSoporte", objeto.TipoSoporte, ref actualizacion);

                if (objeto.bSetNumeroSoporte)

                    AddUpdateParameter(parametros, "NumeroSoporte", objeto.NumeroSoporte, ref actualizacion);

                if (objeto.bSetConteoSoporte)

                    AddUpdateParameter(parametros, "ConteoSoporte", objeto.ConteoSoporte, ref actualizacion);

                if (objeto.bSetCodigoFactura)

                    AddUpdateParameter(parametros, "CodigoFactura", objeto.CodigoFactura, ref actualizacion);

                if (objeto.bSetCodigoProducto)

                    AddUpdateParameter(parametros, "CodigoProducto", objeto.CodigoProducto, ref actualizacion);

                if (objeto.bSetDescripcionProducto)

                    AddUpdateParameter(parametros, "DescripcionProducto", objeto.DescripcionProducto, ref actualizacion);

                if (objeto.bSetCodigoUnidad)

                    AddUpdateParameter(parametros, "CodigoUnidad", objeto.CodigoUnidad, ref actualizacion);

                if (objeto.bSetValorUnitario)

                    AddUpdateParameter(parametros, "ValorUnitario", objeto.ValorUnitario, ref actualizacion);

                if (objeto.bSetCantidad)

                    AddUpdateParameter(parametros, "Cantidad", objeto.Cantidad, ref actualizacion);

                if (objeto.bSetValorSubTotal)

                    AddUpdateParameter(parametros, "ValorSubTotal", objeto.ValorSubTotal, ref actualizacion);

                if (objeto.bSetPorcentajeIva)

                    AddUpdateParameter(parametros, "PorcentajeIva", objeto.PorcentajeIva, ref actualizacion);

                if (objeto.bSetValorIva)

                    AddUpdateParameter(parametros, "ValorIva", objeto.ValorIva, ref actualizacion);

                if (objeto.bSetPorcentajeRetencion)

                    AddUpdateParameter(parametros, "PorcentajeRetencion", objeto.PorcentajeRetencion, ref actualizacion);

                if (objeto.bSetValorRetencion)

                    AddUpdateParameter(parametros, "ValorRetencion", objeto.ValorRetencion, ref actualizacion);

                if (objeto.bSetValorTotal)

                    AddUpdateParameter(parametros, "ValorTotal", objeto.ValorTotal, ref actualizacion);

                if (objeto.bSetValorFinanciado)

                    AddUpdateParameter(parametros, "ValorFinanciado", objeto.ValorFinanciado, ref actualizacion);

                if (objeto.bSetUsuario)

                    AddUpdateParameter(parametros, "Usuario", objeto.Usuario, ref actualizacion);

                if (objeto.bSetEstado)

                    AddUpdateParameter(parametros, "Estado", objeto.Estado, ref actualizacion);

                if (objeto.bSetValorDescuento)

                    AddUpdateParameter(parametros, "ValorDescuento", objeto.ValorDescuento, ref actualizacion);

            }

            // Unlike delete, this filter uses " Where " directly, because the text is appended to
            // the Update statement as it stands.
            if (filtro != null)

            {

                foreach (Criterio criterio in filtro.criterios)

                    AddWhereParameter(parametros, criterio, ref filtroLocal);

                if (!String.IsNullOrEmpty(filtro.criterioAvanzado))

                    filtroLocal = " Where " + filtro.criterioAvanzado + filtroLocal;

                else if (filtroLocal != String.Empty)

                    filtroLocal = " Where " + filtroLocal.Substring(4);

            }

            // Both a Set list and a condition are required. A null object, an object with no
            // flagged fields, or an empty filter returns -1 without touching the database.
            if (String.IsNullOrEmpty(filtroLocal) || String.IsNullOrEmpty(actualizacion))

            {

                error = "No se especificaron valores de actualizacion o filtro.";

                return -1;

            }



            #endregion



            try

            {

                // Substring(1) drops the first character of the Set list, which is the separator
                // before the first assignment. This relies on every assignment being prefixed by
                // exactly one character. The catch rebuilds the same statement so that error shows
                // the exact text that failed.
                return ExecuteNonQuery("Update \"DetalleFactura\" Set " + actualizacion.Substring(1) + filtroLocal, parametros, conexion, out error);

            }

            catch (Exception ex)

            {

                error = "Update \"DetalleFactura\" Set " + actualizacion.Substring(1) + filtroLocal + "\n" + ex.Message + "\n" + ex.StackTrace;



                return -1;

            }



        }



        /// <summary>

        /// Actualiza Elementos DetalleFactura que cumplan con el filtro

        /// </summary>

        /// <param name="objeto">Objeto en el cual se encuentran los valores a modificar</param>

        /// <param name="filtro">Filtro de actualización</param>

        /// <param name="conexion">Conexión a usar en el llamado</param>

        /// <param name="transaccion">Transaccion a usar en el llamado</param>

        /// <param name="error">Mensaje de error en caso de que exista</param>

        public static Int32 updateS(DetalleFactura objeto, Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)

        {

            #region "Construccion de la actualizacion y del filtro"

            Hashtable parametros = new Hashtable();

            String actualizacion = String.Empty;

            String filtroLocal = String.Empty;



            if (objeto != null)

            {

                // The flag list matches the one in the overload without a transaction. When a
                // column is added, add it to both lists and to the Select and Insert column lists.
                if (objeto.bSetCodigoEmpresa)

                    AddUpdateParameter(parametros, "CodigoEmpresa", objeto.CodigoEmpresa, ref actualizacion);

                if (objeto.bSetSucursal)

                    AddUpdateParameter(parametros, "Sucursal", objeto.Sucursal, ref actualizacion);

                if (objeto.bSetTipo)

                    AddUpdateParameter(parametros, "Tipo", objeto.Tipo, ref actualizacion);

                if (objeto.bSetNumero)

                    AddUpdateParameter(parametros, "Numero", objeto.Numero, ref actualizacion);

                if (objeto.bSetConteo)

                    AddUpdateParameter(parametros, "Conteo", objeto.Conteo, ref actualizacion);

                if (objeto.bSetTipoSoporte)

                    AddUpdateParameter(parametros, "TipoSoporte", objeto.TipoSoporte, ref actualizacion);

                if (objeto.bSetNumeroSoporte)

                    AddUpdateParameter(parametros, "NumeroSoporte", objeto.NumeroSoporte, ref actualizacion);

                if (objeto.bSetConteoSoporte)

                    AddUpdateParameter(parametros, "ConteoSoporte", objeto.ConteoSoporte, ref actualizacion);

                if (objeto.bSetCodigoFactura)

                    AddUpdateParameter(parametros, "CodigoFactura", objeto.CodigoFactura, ref actualizacion);

                if (objeto.bSetCodigoProducto)

                    AddUpdateParameter(parametros, "CodigoProducto", objeto.CodigoProducto, ref actualizacion);

                if (objeto.bSetDescripcionProducto)

                    AddUpdateParameter(parametros, "DescripcionProducto", objeto.DescripcionProducto, ref actualizacion);

                if (objeto.bSetCodigoUnidad)

                    AddUpdateParameter(parametros, "CodigoUnidad", objeto.CodigoUnidad, ref actualizacion);

                if (objeto.bSetValorUnitario)

                    AddUpdateParameter(parametros, "ValorUnitario", objeto.ValorUnitario, ref actualizacion);

                if (objeto.bSetCantidad)

                    AddUpdateParameter(parametros, "Cantidad", objeto.Cantidad, ref actualizacion);

                if (objeto.bSetValorSubTotal)

                    AddUpdateParameter(parametros, "ValorSubTotal", objeto.ValorSubTotal, ref actualizacion);

                if (objeto.bSetPorcentajeIva)

                    AddUpdateParameter(parametros, "PorcentajeIva", objeto.PorcentajeIva, ref actualizacion);

                if (objeto.bSetValorIva)

                    AddUpdateParameter(parametros, "ValorIva", objeto.ValorIva, ref actualizacion);

                if (objeto.bSetPorcentajeRetencion)

                    AddUpdateParameter(parametros, "PorcentajeRetencion", objeto.PorcentajeRetencion, ref actualizacion);

                if (objeto.bSetValorRetencion)

                    AddUpdateParameter(parametros, "ValorRetencion", objeto.ValorRetencion, ref actualizacion);

                if (objeto.bSetValorTotal)

                    AddUpdateParameter(parametros, "ValorTotal", objeto.ValorTotal, ref actualizacion);

                if (objeto.bSetValorFinanciado)

                    AddUpdateParameter(parametros, "ValorFinanciado", objeto.ValorFinanciado, ref actualizacion);

                if (objeto.bSetUsuario)

                    AddUpdateParameter(parametros, "Usuario", objeto.Usuario, ref actualizacion);

                if (objeto.bSetEstado)

                    AddUpdateParameter(parametros, "Estado", objeto.Estado, ref actualizacion);

                if (objeto.bSetValorDescuento)

                    AddUpdateParameter(parametros, "ValorDescuento", objeto.ValorDescuento, ref actualizacion);

            }

            if (filtro != null)

            {

                foreach (Criterio criterio in filtro.criterios)

                    AddWhereParameter(parametros, criterio, ref filtroLocal);

                if (!String.IsNullOrEmpty(filtro.criterioAvanzado))

                    filtroLocal = " Where " + filtro.criterioAvanzado + filtroLocal;

                else if (filtroLocal != String.Empty)

                    filtroLocal = " Where " + filtroLocal.Substring(4);

            }

            // The rule is the same as in the overload above: no Set list or no condition gives -1
            // before any SQL runs.
            if (String.IsNullOrEmpty(filtroLocal) || String.IsNullOrEmpty(actualizacion))

            {

                error = "No se especificaron valores de actualizacion o filtro.";

                return -1;

            }

            #endregion



            try

            {

                return ExecuteNonQuery("Update \"DetalleFactura\" Set " + actualizacion.Substring(1) + filtroLocal, parametros, conexion, transaccion, out error);

            }

            catch (Exception ex)

            {

                error = "Update \"DetalleFactura\" Set " + actualizacion.Substring(1) + filtroLocal + "\n" + ex.Message + "\n" + ex.StackTrace;



                return -1;

            }



        }



        /// <summary>

        /// Inserta un objeto del tipo de la clase a la base de datos

        /// </summary>

        /// <param name="_objeto">Objeto de tipo IEntity a insertar</param>

        /// <param name="conexion">Conexión a usar en el llamado</param>

        /// <param name="error">Mensaje de error en caso de que exista</param>

        public long create(IEntity _objeto, NpgsqlConnection conexion, out String error)

        {

            // A null entity passes the cast, and createS returns -1 for it. An entity of another
            // type throws InvalidCastException here.
            return DetalleFacturaDALC.createS((DetalleFactura)_objeto, conexion, out error);

        }



        /// <summary>

        /// Inserta un objeto del tipo de la clase a la base de datos

        /// </summary>

        /// <param name="_objeto">Objeto de tipo IEntity a insertar</param>

        /// <param name="conexion">Conexión a usar en el llamado</param>

        /// <param name="transaccion">Transaccion a usar en el llamado</param>

        /// <param name="error">Mensaje de error en caso de que exista</param>

        public long create(IEntity _objeto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out String error)

        {

            return DetalleFacturaDALC.createS((DetalleFactura)_objeto, conexion, transaccion, out error);

        }



        /// <summary>

        /// Inserta un objeto del tipo de la clase a la base de datos

        /// </summary>

        /// <param name="objeto">Objeto de tipo DetalleFactura a insertar</param>

        /// <param name="conexion">Conexión a usar en el llamado</param>

        /// <param name="error">Mensaje de error en caso de que exista</param>

        public static Int64 createS(DetalleFactura objeto, NpgsqlConnection conexion, out String error)

        {

            // A null object returns -1 before any SQL or parameter is built.
            if (objeto == null)

            {

                error = "No se especificaron valores de inserción.";

                return -1;

            }

            #region "Construccion del Insert"



            Hashtable parametros = new Hashtable();



            // All 24 data columns are always written, whatever the bSet flags say, unlike update.
            // Id_DetalleFactura is not in the column list. Each @name placeholder needs a
            // parameter of the same name added below, and the column list and placeholder list
            // must stay in the same order.
            String sql = "Insert Into \"DetalleFactura\"(\"CodigoEmpresa\", \"Sucursal\", \"Tipo\", \"Numero\", \"Conteo\", \"TipoSoporte\", \"NumeroSoporte\", \"ConteoSoporte\", \"CodigoFactura\", \"CodigoProducto\", \"DescripcionProducto\", \"CodigoUnidad\", \"ValorUnitario\", \"Cantidad\", \"ValorSubTotal\", \"PorcentajeIva\", \"ValorIva\", \"PorcentajeRetencion\", \"ValorRetencion\", \"ValorTotal\", \"ValorFinanciado\", \"Usuario\", \"Estado\", \"ValorDescuento\") Values (@CodigoEmpresa, @Sucursal, @Tipo, @Numero, @Conteo, @TipoSoporte, @NumeroSoporte, @ConteoSoporte, @CodigoFactura, @CodigoProducto, @DescripcionProducto, @CodigoUnidad, @ValorUnitario, @Cantidad, @ValorSubTotal, @PorcentajeIva, @ValorIva, @PorcentajeRetencion, @ValorRetencion, @ValorTotal, @ValorFinanciado, @Usuario, @Estado, @ValorDescuento) ";

            AddInsertParameter(parametros, "CodigoEmpresa", objeto.CodigoEmpresa);

            AddInsertParameter(parametros, "Sucursal", objeto.Sucursal);

            AddInsertParameter(parametros, "Tipo", objeto.Tipo);

            AddInsertParameter(parametros, "Numero", objeto.Numero);

            AddInsertParameter(parametros, "Conteo", objeto.Conteo);

            AddInsertParameter(parametros, "TipoSoporte", objeto.TipoSoporte);

            AddInsertParameter(parametros, "NumeroSoporte", objeto.NumeroSoporte);

            AddInsertParameter(parametros, "ConteoSoporte", objeto.ConteoSoporte);

            AddInsertParameter(parametros, "CodigoFactura", objeto.CodigoFactura);

            AddInsertParameter(parametros, "CodigoProducto", objeto.CodigoProducto);

            AddInsertParameter(parametros, "DescripcionProducto", objeto.DescripcionProducto);

            AddInsertParameter(parametros, "CodigoUnidad", objeto.CodigoUnidad);

            AddInsertParameter(parametros, "ValorUnitario", objeto.ValorUnitario);

            AddInsertParameter(parametros, "Cantidad", objeto.Cantidad);

            AddInsertParameter(parametros, "ValorSubTotal", objeto.ValorSubTotal);

            AddInsertParameter(parametros, "PorcentajeIva", objeto.PorcentajeIva);

            AddInsertParameter(parametros, "ValorIva", objeto.ValorIva);

            AddInsertParameter(parametros, "PorcentajeRetencion", objeto.PorcentajeRetencion);

            AddInsertParameter(parametros, "ValorRetencion", objeto.ValorRetencion);

            AddInsertParameter(parametros, "ValorTotal", objeto.ValorTotal);

            AddInsertParameter(parametros, "ValorFinanciado", objeto.ValorFinanciado);

            AddInsertParameter(parametros, "Usuario", objeto.Usuario);

            AddInsertParameter(parametros, "Estado", objeto.Estado);

            AddInsertParameter(parametros, "ValorDescuento", objeto.ValorDescuento);



            try

            {

                // Branches on whether the object already carries an id. When it has none,
                // ExecuteNonQueryIdentity runs the insert, and its result is what create returns.
                if (objeto.Id_DetalleFactura == null)

                {

                    return ExecuteNonQueryIdentity(sql, parametros, conexion, out error);

                }

                else

                {

                    sql = sql.Replace("\"Id_DetalleFactura\",", "").Replace("@Id_DetalleFactura,", "");

                    return ExecuteNonQuery(sql, parametros, conexion, out error);

                }

            }

            #endregion



            catch (Exception ex)

            {

                // -1 marks failure. error holds the Insert text, the exception message and the
                // stack trace, but not the parameter values.
                error = sql + "\n" + ex.Message + "\n" + ex.StackTrace;

                return -1;

            }

        }



        /// <summary>

        /// Inserta un objeto del tipo de la clase a la base de datos

        /// </summary>

        /// <param name="objeto">Objeto de tipo DetalleFactura a insertar</param>

        /// <param name="conexion">Conexión a usar en el llamado</param>

        /// <param name="transaccion">Transaccion a usar en el llamado</param>

        /// <param name="error">Mensaje de error en caso de que exista</param>

        public static Int64 createS(DetalleFactura objeto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out String error)

        {

            // A null object returns -1 before anything is built, the same as in the overload
            // without a transaction.
            if (objeto == null)

            {

                error = "No se especificaron valores de inserción.";

                return -1;

            }

            #region "Construccion del Insert"



            Hashtable parametros = new Hashtable();



            // The column list, placeholders and parameters must stay identical to the overload
            // without a transaction. Each @name placeholder needs a parameter of the same name
            // below.
            String sql = "Insert Into \"DetalleFactura\"(\"CodigoEmpresa\", \"Sucursal\", \"Tipo\", \"Numero\", \"Conteo\", \"TipoSoporte\", \"NumeroSoporte\", \"ConteoSoporte\", \"CodigoFactura\", \"CodigoProducto\", \"DescripcionProducto\", \"CodigoUnidad\", \"ValorUnitario\", \"Cantidad\", \"ValorSubTotal\", \"PorcentajeIva\", \"ValorIva\", \"PorcentajeRetencion\", \"ValorRetencion\", \"ValorTotal\", \"ValorFinanciado\", \"Usuario\", \"Estado\", \"ValorDescuento\") Values (@CodigoEmpresa, @Sucursal, @Tipo, @Numero, @Conteo, @TipoSoporte, @NumeroSoporte, @ConteoSoporte, @CodigoFactura, @CodigoProducto, @DescripcionProducto, @CodigoUnidad, @ValorUnitario, @Cantidad, @ValorSubTotal, @PorcentajeIva, @ValorIva, @PorcentajeRetencion, @ValorRetencion, @ValorTotal, @ValorFinanciado, @Usuario, @Estado, @ValorDescuento) ";

            AddInsertParameter(parametros, "CodigoEmpresa", objeto.CodigoEmpresa);

            AddInsertParameter(parametros, "Sucursal", objeto.Sucursal);

            AddInsertParameter(parametros, "Tipo", objeto.Tipo);

            AddInsertParameter(parametros, "Numero", objeto.Numero);

            AddInsertParameter(parametros, "Conteo", objeto.Conteo);

            AddInsertParameter(parametros, "TipoSoporte", objeto.TipoSoporte);

            AddInsertParameter(parametros, "NumeroSoporte", objeto.NumeroSoporte);

            AddInsertParameter(parametros, "ConteoSoporte", objeto.ConteoSoporte);

            AddInsertParameter(parametros, "CodigoFactura", objeto.CodigoFactura);

            AddInsertParameter(parametros, "CodigoProducto", objeto.CodigoProducto);

            AddInsertParameter(parametros, "DescripcionProducto", objeto.DescripcionProducto);

            AddInsertParameter(parametros, "CodigoUnidad", objeto.CodigoUnidad);

            AddInsertParameter(parametros, "ValorUnitario", objeto.ValorUnitario);

            AddInsertParameter(parametros, "Cantidad", objeto.Cantidad);

            AddInsertParameter(parametros, "ValorSubTotal", objeto.ValorSubTotal);

            AddInsertParameter(parametros, "PorcentajeIva", objeto.PorcentajeIva);

            AddInsertParameter(parametros, "ValorIva", objeto.ValorIva);

            AddInsertParameter(parametros, "PorcentajeRetencion", objeto.PorcentajeRetencion);

            AddInsertParameter(parametros, "ValorRetencion", objeto.ValorRetencion);

            AddInsertParameter(parametros, "ValorTotal", objeto.ValorTotal);

            AddInsertParameter(parametros, "ValorFinanciado", objeto.ValorFinanciado);

            AddInsertParameter(parametros, "Usuario", objeto.Usuario);

            AddInsertParameter(parametros, "Estado", objeto.Estado);

            AddInsertParameter(parametros, "ValorDescuento", objeto.ValorDescuento);



            try

            {

                // The branches are the same as in the overload above, with the transaction passed
                // through. The transaction has to be open on conexion.
                if (objeto.Id_DetalleFactura == null)

                {

                    return ExecuteNonQueryIdentity(sql, parametros, conexion, transaccion, out error);

                }

                else

                {

                    sql = sql.Replace("\"Id_DetalleFactura\",", "").Replace("@Id_DetalleFactura,", "");

                    return ExecuteNonQuery(sql, parametros, conexion, transaccion, out error);

                }

            }

            catch (Exception ex)

            {

                error = sql + "\n" + ex.Message + "\n" + ex.StackTrace;

                return -1;

            }

            #endregion

        }

        #endregion

    }

}
