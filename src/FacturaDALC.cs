/*
 * Reads, deletes, updates and inserts rows of the PostgreSQL "Factura" table through Npgsql, and
 * converts between those rows and Factura objects. Each instance method meets the IDALC contract
 * by casting its IEntity argument or building a Filtro from an id, then calls a static twin that
 * callers can also use directly. Reads, deletes and updates turn a Filtro into a WHERE clause by
 * passing each Criterio to AddWhereParameter and optionally placing the filter's raw
 * criterioAvanzado text in front. The parameter values go into a Hashtable that travels with the
 * SQL text to the inherited GetDataTable and ExecuteNonQuery helpers. A failure inside the try
 * blocks does not throw: it comes back as null or -1, with the reason in the out error string.
 */
using Models;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;

namespace GarlaRex
{
    /// <summary>
    /// Declares no fields of its own, so every call depends only on its arguments. Each static
    /// method comes in two forms: one runs on the bare connection, the other also enlists a
    /// transaction. Callers that need several statements to succeed or fail together must use the
    /// overloads that take the same NpgsqlTransaction.
    /// </summary>
    public class FacturaDALC : BaseDALC, IDALC
    {

        #region Metodos Operacionales

        /// <summary>
        /// Passes a null transaction, so getListS chooses the GetDataTable overload without a
        /// transaction. The typed List&lt;Factura&gt; comes back as a non-generic IList. It is null
        /// on failure and empty when nothing matches.
        /// </summary>
        public IList getList(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, out string error)
        {
            return getListS(filtro, paginaInicial, registrosPagina, conexion, null, out error);
        }

        /// <summary>
        /// Returns one page of facturas matching the filter, mapped through Factura.getObject. A
        /// null result means the read failed and error explains why. An empty list means the query
        /// ran and matched no rows.
        /// </summary>
        public static List<Factura> getListS(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            // Receives the value of each criterion as AddWhereParameter writes its placeholder
            // into strWhere. The SQL text and this table must therefore be built together and sent
            // together.
            Hashtable hashtable = new Hashtable();
            string strWhere = string.Empty;

            // With a null filter no WHERE clause is produced, so every row of "Factura" is
            // eligible and only the paging arguments limit the result.
            if (filtro != null)
            {
                foreach (Criterio c in filtro.criterios)
                {
                    // AddWhereParameter appends one piece of text per criterion to the ref string,
                    // in list order. Each piece starts with the connector that joins it to what
                    // came before, and the value is stored in the hashtable.
                    AddWhereParameter(hashtable, c, ref strWhere);
                }

                // The advanced criterion is raw SQL text, not a parameter. It is placed first,
                // straight after " Where ". The accumulated criteria text is then appended whole,
                // so its four leading characters (which the else branch strips) join it to the
                // advanced text.
                if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                {
                    strWhere = " Where " + filtro.criterioAvanzado + strWhere;
                }
                else if (strWhere != string.Empty)
                {
                    // The first four characters of the accumulated text are dropped so the clause
                    // does not open with a connector. For example, 24 accumulated characters leave
                    // 20 after " Where ". Text shorter than four characters would make Substring
                    // throw here, before the try block can catch it.
                    strWhere = " Where " + strWhere.Substring(4);
                }
            }

            // The table and column names are double-quoted because PostgreSQL folds unquoted
            // identifiers to lower case and these names are mixed case. The 36 selected columns
            // are what Factura.getObject receives in each DataRow. The WHERE text from above is
            // appended after the FROM clause unchanged.
            string strsql = @"Select ""Factura"".""Id_Factura"", ""Factura"".""CodigoEmpresa"", ""Factura"".""Sucursal"", ""Factura"".""CodigoResolucion"", ""Factura"".""Tipo"", ""Factura"".""Numero"", ""Factura"".""CUFE"", ""Factura"".""Representacion"", ""Factura"".""Clase"", ""Factura"".""FechaFactura"", ""Factura"".""CodigoTercero"", ""Factura"".""CodigoDireccionTercero"", ""Factura"".""DireccionEntrega"", ""Factura"".""CodigoFormaPago"", ""Factura"".""CodigoVendedor"", ""Factura"".""NumeroCuota"", ""Factura"".""Descripcion"", ""Factura"".""FechaEntrega"", ""Factura"".""ValorSubTotal"", ""Factura"".""ValorImpuestos"", ""Factura"".""ValorRetencion"", ""Factura"".""ValorTotal"", ""Factura"".""ValorInicial"", ""Factura"".""ValorLetras"", ""Factura"".""CodigoMoneda"", ""Factura"".""TasaCambio"", ""Factura"".""TipoFactura"", ""Factura"".""NumeroFactura"", ""Factura"".""TipoSoporte"", ""Factura"".""NumeroSoporte"", ""Factura"".""TipoRespaldo"", ""Factura"".""NumeroRespaldo"", ""Factura"".""Usuario"", ""Factura"".""Estado"", ""Factura"".""ValorDescuento"", ""Factura"".""FechaVencimiento"" From ""Factura"" " + strWhere;
            try
            {
                // Cleared first so a success that GetDataTable does not report on still leaves an
                // empty message. The out argument in the calls below overwrites it in any case.
                error = string.Empty;
                List<Factura> lista = new List<Factura>();
                DataTable dt = null;
                // Choosing the overload by whether a transaction exists lets the same method serve
                // both standalone reads and reads that must see uncommitted work inside a
                // transaction.
                if (transaccion == null)
                {
                    // The paging values go to GetDataTable unchanged. This method adds no checks
                    // of its own for negative or zero page numbers or sizes.
                    dt = GetDataTable(strsql, hashtable, paginaInicial, registrosPagina, conexion, out error);
                }
                else
                {
                    dt = GetDataTable(strsql, hashtable, paginaInicial, registrosPagina, conexion, transaccion, out error);
                }

                // A null table means GetDataTable reported a failure. Returning at once keeps its
                // error text for the caller instead of replacing it.
                if (dt == null) return null;
                foreach (DataRow row in dt.Rows)
                {
                    // Builds one Factura per row, in the order the table holds them. The query has
                    // no ORDER BY, so any ordering comes from whatever the filter or helper adds.
                    lista.Add(Factura.getObject(row));
                }
                return lista;
            }
            catch (Exception ex)
            {
                // The message holds the SQL text, the exception message and the stack trace. The
                // parameter values are not included because they live in the hashtable rather than
                // in the text.
                error = strsql + "\n" + ex.Message + "\n" + ex.StackTrace;
                return null;
            }
        }

        /// <summary>
        /// Builds the same WHERE clause and SELECT as getListS but returns the DataTable without
        /// mapping rows to Factura objects. It suits callers that want the raw columns.
        /// </summary>
        public static DataTable getListDS(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Hashtable hashtable = new Hashtable();
            string strWhere = string.Empty;

            if (filtro != null)
            {
                foreach (Criterio c in filtro.criterios)
                {
                    AddWhereParameter(hashtable, c, ref strWhere);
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

            string strsql = @"Select ""Factura"".""Id_Factura"", ""Factura"".""CodigoEmpresa"", ""Factura"".""Sucursal"", ""Factura"".""CodigoResolucion"", ""Factura"".""Tipo"", ""Factura"".""Numero"", ""Factura"".""CUFE"", ""Factura"".""Representacion"", ""Factura"".""Clase"", ""Factura"".""FechaFactura"", ""Factura"".""CodigoTercero"", ""Factura"".""CodigoDireccionTercero"", ""Factura"".""DireccionEntrega"", ""Factura"".""CodigoFormaPago"", ""Factura"".""CodigoVendedor"", ""Factura"".""NumeroCuota"", ""Factura"".""Descripcion"", ""Factura"".""FechaEntrega"", ""Factura"".""ValorSubTotal"", ""Factura"".""ValorImpuestos"", ""Factura"".""ValorRetencion"", ""Factura"".""ValorTotal"", ""Factura"".""ValorInicial"", ""Factura"".""ValorLetras"", ""Factura"".""CodigoMoneda"", ""Factura"".""TasaCambio"", ""Factura"".""TipoFactura"", ""Factura"".""NumeroFactura"", ""Factura"".""TipoSoporte"", ""Factura"".""NumeroSoporte"", ""Factura"".""TipoRespaldo"", ""Factura"".""NumeroRespaldo"", ""Factura"".""Usuario"", ""Factura"".""Estado"", ""Factura"".""ValorDescuento"", ""Factura"".""FechaVencimiento"" From ""Factura"" " + strWhere;
            try
            {
                error = string.Empty;
                DataTable dt = null;
                if (transaccion == null)
                {
                    dt = GetDataTable(strsql, hashtable, paginaInicial, registrosPagina, conexion, out error);
                }
                else
                {
                    dt = GetDataTable(strsql, hashtable, paginaInicial, registrosPagina, conexion, transaccion, out error);
                }
                // Returns the table as GetDataTable produced it, including null on failure. error
                // then carries the helper's message.
                return dt;
            }
            catch (Exception ex)
            {
                error = strsql + "\n" + ex.Message + "\n" + ex.StackTrace;
                return null;
            }
        }

        #endregion


        #region Methodos Operacionales que retornan un objeto

        /* 
        Con este metodo se obtienen los datos pertenecientes a un registro en la base de datos.  
        */
        public IEntity getElement(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            // Delegates with no transaction. The concrete Factura comes back typed as IEntity, or
            // null when no single row matched.
            return getElementS(filtro, conexion, null, out error);
        }

        /// <summary>
        /// Looks up one factura by primary key.
        /// </summary>
        public IEntity getElement(long idFiltro, NpgsqlConnection conexion, out string error)
        {
            // The nested collection initializer calls Add on the criterios list that Filtro
            // already holds; it does not assign a new list. The Filtro constructor must therefore
            // create criterios, or this line would throw a NullReferenceException. The single
            // criterion compares Id_Factura with idFiltro using the EQUIVALENTE operator.
            Filtro filtro = new Filtro
            {
                criterios =
                {
                    Factura.nuevoCriterio(Factura.Elemento.Id_Factura, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro)
                }
            };
            return getElementS(filtro, conexion, null, out error);
        }
        /* 
        Con este metodo se estatico obtienen los datos pertenecientes a un registro en la base de datos.  
        */

        public static Factura getElementS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            // Builds its WHERE clause exactly as getListS does, so a filter behaves the same
            // whether the caller wants a list or a single element.
            Hashtable hashtable = new Hashtable();
            string strWhere = string.Empty;

            if (filtro != null)
            {
                foreach (Criterio c in filtro.criterios)
                {
                    AddWhereParameter(hashtable, c, ref strWhere);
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

            // Repeats the SELECT of getListS. Any column added to the table has to be added to all
            // three SELECT texts and to the insert and update code further down.
            string strsql = @"Select ""Factura"".""Id_Factura"", ""Factura"".""CodigoEmpresa"", ""Factura"".""Sucursal"", ""Factura"".""CodigoResolucion"", ""Factura"".""Tipo"", ""Factura"".""Numero"", ""Factura"".""CUFE"", ""Factura"".""Representacion"", ""Factura"".""Clase"", ""Factura"".""FechaFactura"", ""Factura"".""CodigoTercero"", ""Factura"".""CodigoDireccionTercero"", ""Factura"".""DireccionEntrega"", ""Factura"".""CodigoFormaPago"", ""Factura"".""CodigoVendedor"", ""Factura"".""NumeroCuota"", ""Factura"".""Descripcion"", ""Factura"".""FechaEntrega"", ""Factura"".""ValorSubTotal"", ""Factura"".""ValorImpuestos"", ""Factura"".""ValorRetencion"", ""Factura"".""ValorTotal"", ""Factura"".""ValorInicial"", ""Factura"".""ValorLetras"", ""Factura"".""CodigoMoneda"", ""Factura"".""TasaCambio"", ""Factura"".""TipoFactura"", ""Factura"".""NumeroFactura"", ""Factura"".""TipoSoporte"", ""Factura"".""NumeroSoporte"", ""Factura"".""TipoRespaldo"", ""Factura"".""NumeroRespaldo"", ""Factura"".""Usuario"", ""Factura"".""Estado"", ""Factura"".""ValorDescuento"", ""Factura"".""FechaVencimiento"" From ""Factura"" " + strWhere;
            try
            {
                error = string.Empty;

                DataTable dt = null;
                if (transaccion == null)
                {
                    // Passes zero for both paging arguments instead of forwarding any caller
                    // value, so every single-element lookup makes the same paging request.
                    dt = GetDataTable(strsql, hashtable, 0, 0, conexion, out error);
                }
                else
                {
                    dt = GetDataTable(strsql, hashtable, 0, 0, conexion, transaccion, out error);
                }

                // A result counts only when exactly one row matches. Zero rows, or two facturas
                // matching a loose filter, both end at the null return below. In those cases error
                // holds whatever GetDataTable left in it, often empty.
                if (dt != null && dt.Rows.Count == 1)
                {
                    return Factura.getObject(dt.Rows[0]);
                }
            }
            catch (Exception ex)
            {
                // Records the SQL text and exception details. Execution then falls through to the
                // shared null return, so failure and "not found" both yield null, and only error
                // tells them apart.
                error = strsql + "\n" + ex.Message + "\n" + ex.StackTrace;
            }
            return null;
        }

        #endregion

        #region Methodos Delete

        /// <summary>
        /// Deletes the factura whose Id_Factura equals idFiltro, outside any transaction. It
        /// returns the result of deleteS, which is -1 on failure.
        /// </summary>
        public int delete(long idFiltro, NpgsqlConnection conexion, out string error)
        {
            Filtro filtro = new Filtro
            {
                criterios =
                {
                    Factura.nuevoCriterio(Factura.Elemento.Id_Factura, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro)
                }
            };
            // Calls the static overload without a transaction. That overload runs ExecuteNonQuery
            // on the connection alone.
            return deleteS(filtro, conexion, out error);
        }

        /// <summary>
        /// Same single-row delete by id, but enlisted in the caller's transaction, so a later
        /// rollback undoes it.
        /// </summary>
        public int delete(long idFiltro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Filtro filtro = new Filtro
            {
                criterios =
                {
                    Factura.nuevoCriterio(Factura.Elemento.Id_Factura, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro)
                }
            };
            return deleteS(filtro, conexion, transaccion, out error);
        }

        /// <summary>
        /// Delete by an arbitrary filter with no transaction. A filter that yields no condition is
        /// refused by deleteS.
        /// </summary>
        public int delete(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            return deleteS(filtro, conexion, out error);
        }

        /// <summary>
        /// Filter-based delete inside the caller's transaction.
        /// </summary>
        public int delete(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return deleteS(filtro, conexion, transaccion, out error);
        }

        /// <summary>
        /// Deletes every row that matches the filter. Unlike the read methods, it refuses an empty
        /// filter instead of acting on the whole table.
        /// </summary>
        public static int deleteS(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            Hashtable hashtable = new Hashtable();
            string strWhere = string.Empty;

            if (filtro != null)
            {
                foreach (Criterio c in filtro.criterios)
                {
                    AddWhereParameter(hashtable, c, ref strWhere);
                }

                if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                {
                    // Here the prefix is " And " rather than " Where ". The guard below can then
                    // test for an empty string, and the statement strips the first four
                    // characters. With advanced text A and accumulated criteria text T, strWhere
                    // becomes " And " + A + T, and the statement ends with "Where  " + A + T.
                    strWhere = " And " + filtro.criterioAvanzado + strWhere;
                }
                else if (strWhere != string.Empty)
                {
                    // With no advanced text, an accumulated text T becomes " And " +
                    // T.Substring(4). Substring(4) in the statement then leaves " " +
                    // T.Substring(4) after "Where ", so both connectors are removed.
                    strWhere = " And " + strWhere.Substring(4);
                }
            }

            // A null filter, or one with no criteria and no advanced text, is rejected with -1 and
            // a message. This prevents an unconditional Delete From "Factura".
            if (strWhere == string.Empty)
            {
                error = "No se especificaron valores de filtro.";
                return -1;
            }
            // Drops the leading " And" (four characters) and keeps its trailing space. The WHERE
            // keyword therefore precedes the first condition directly.
            string strsql = "Delete From \"Factura\" Where " + strWhere.Substring(4);
            try
            {

                // Returns whatever ExecuteNonQuery yields for the delete, with error set by that
                // helper. Only an exception thrown from the call reaches the catch below.
                return ExecuteNonQuery(strsql, hashtable, conexion, out error);
            }
            catch (Exception ex)
            {
                error = strsql + "\n" + ex.Message + "\n" + ex.StackTrace;
                return -1;
            }
        }
        /// <summary>
        /// Same rules as the overload above, but the statement runs inside the given transaction.
        /// Deleting a factura together with related rows can then be committed or rolled back as
        /// one unit.
        /// </summary>
        public static int deleteS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Hashtable hashtable = new Hashtable();
            string strWhere = string.Empty;

            if (filtro != null)
            {
                foreach (Criterio c in filtro.criterios)
                {
                    AddWhereParameter(hashtable, c, ref strWhere);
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

            // The same empty-filter guard applies inside a transaction, so -1 is returned before
            // anything is sent to the database.
            if (strWhere == string.Empty)
            {
                error = "No se especificaron valores de filtro.";
                return -1;
            }
            string strsql = "Delete From \"Factura\" Where " + strWhere.Substring(4);
            try
            {

                // Runs on the caller's transaction. Committing or rolling back remains the
                // caller's job.
                return ExecuteNonQuery(strsql, hashtable, conexion, transaccion, out error);
            }
            catch (Exception ex)
            {
                error = strsql + "\n" + ex.Message + "\n" + ex.StackTrace;
                return -1;
            }
        }
        #endregion


        #region Methodos Update

        /// <summary>
        /// The cast to Factura throws InvalidCastException, outside any try block, if the IEntity
        /// is another entity type. A null IEntity passes through and is rejected inside updateS.
        /// </summary>
        public int update(IEntity _objeto, Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            return updateS((Factura)_objeto, filtro, conexion, out error);
        }

        /// <summary>
        /// Transaction variant of the filter-based update. It has the same casting behaviour.
        /// </summary>
        public int update(IEntity _objeto, Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return updateS((Factura)_objeto, filtro, conexion, transaccion, out error);
        }

        /// <summary>
        /// Builds a single-criterion filter on Id_Factura, so at most the row with that key is
        /// updated.
        /// </summary>
        public int update(IEntity _objeto, long idFiltro, NpgsqlConnection conexion, out string error)
        {
            Filtro filtro = new Filtro();
            filtro.criterios.Add(Factura.nuevoCriterio(Factura.Elemento.Id_Factura, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro));
            return updateS((Factura)_objeto, filtro, conexion, out error);
        }

        /// <summary>
        /// Id-based update that enlists the caller's transaction.
        /// </summary>
        public int update(IEntity _objeto, long idFiltro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Filtro filtro = new Filtro();
            filtro.criterios.Add(Factura.nuevoCriterio(Factura.Elemento.Id_Factura, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro));
            return updateS((Factura)_objeto, filtro, conexion, transaccion, out error);
        }

        /// <summary>
        /// Writes only the columns whose bSet flag is true on the Factura, to every row matching
        /// the filter. It returns -1 when there is nothing to set or nothing to filter on.
        /// </summary>
        public static int updateS(Factura objeto, Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            // One hashtable receives both the SET values and the WHERE values, so the single
            // command sent below carries all of them.
            Hashtable hashtable = new Hashtable();
            string sqlSet = string.Empty;
            string sqlWhere = string.Empty;

            // A null object adds no SET text, and the guard further down then returns -1.
            if (objeto != null)
            {
                // Each column is included only when its bSet flag is true, so unflagged properties
                // keep their stored values. The SET list follows the order of these checks. For
                // example, with only bSetUsuario and bSetEstado true, the statement sets "Usuario"
                // and then "Estado".
                if (objeto.bSetCodigoEmpresa)
                {
                    AddUpdateParameter(hashtable, "CodigoEmpresa", objeto.CodigoEmpresa, ref sqlSet);
                }
                if (objeto.bSetSucursal)
                {
                    AddUpdateParameter(hashtable, "Sucursal", objeto.Sucursal, ref sqlSet);
                }
                if (objeto.bSetCodigoResolucion)
                {
                    AddUpdateParameter(hashtable, "CodigoResolucion", objeto.CodigoResolucion, ref sqlSet);
                }
                if (objeto.bSetTipo)
                {
                    AddUpdateParameter(hashtable, "Tipo", objeto.Tipo, ref sqlSet);
                }
                if (objeto.bSetNumero)
                {
                    AddUpdateParameter(hashtable, "Numero", objeto.Numero, ref sqlSet);
                }
                if (objeto.bSetCUFE)
                {
                    AddUpdateParameter(hashtable, "CUFE", objeto.CUFE, ref sqlSet);
                }
                if (objeto.bSetRepresentacion)
                {
                    AddUpdateParameter(hashtable, "Representacion", objeto.Representacion, ref sqlSet);
                }
                if (objeto.bSetClase)
                {
                    AddUpdateParameter(hashtable, "Clase", objeto.Clase, ref sqlSet);
                }
                if (objeto.bSetFechaFactura)
                {
                    AddUpdateParameter(hashtable, "FechaFactura", objeto.FechaFactura, ref sqlSet);
                }
                if (objeto.bSetCodigoTercero)
                {
                    AddUpdateParameter(hashtable, "CodigoTercero", objeto.CodigoTercero, ref sqlSet);
                }
                if (objeto.bSetCodigoDireccionTercero)
                {
                    // The 35 flagged columns match the 35 columns of the insert. Id_Factura is
                    // never part of the SET list, so an update cannot change the key.
                    AddUpdateParameter(hashtable, "CodigoDireccionTercero", objeto.CodigoDireccionTercero, ref sqlSet);
                }
                if (objeto.bSetDireccionEntrega)
                {
                    AddUpdateParameter(hashtable, "DireccionEntrega", objeto.DireccionEntrega, ref sqlSet);
                }
                if (objeto.bSetCodigoFormaPago)
                {
                    AddUpdateParameter(hashtable, "CodigoFormaPago", objeto.CodigoFormaPago, ref sqlSet);
                }
                if (objeto.bSetCodigoVendedor)
                {
                    AddUpdateParameter(hashtable, "CodigoVendedor", objeto.CodigoVendedor, ref sqlSet);
                }
                if (objeto.bSetNumeroCuota)
                {
                    AddUpdateParameter(hashtable, "NumeroCuota", objeto.NumeroCuota, ref sqlSet);
                }
                if (objeto.bSetDescripcion)
                {
                    AddUpdateParameter(hashtable, "Descripcion", objeto.Descripcion, ref sqlSet);
                }
                if (objeto.bSetFechaEntrega)
                {
                    AddUpdateParameter(hashtable, "FechaEntrega", objeto.FechaEntrega, ref sqlSet);
                }
                if (objeto.bSetValorSubTotal)
                {
                    AddUpdateParameter(hashtable, "ValorSubTotal", objeto.ValorSubTotal, ref sqlSet);
                }
                if (objeto.bSetValorImpuestos)
                {
                    AddUpdateParameter(hashtable, "ValorImpuestos", objeto.ValorImpuestos, ref sqlSet);
                }
                if (objeto.bSetValorRetencion)
                {
                    AddUpdateParameter(hashtable, "ValorRetencion", objeto.ValorRetencion, ref sqlSet);
                }
                if (objeto.bSetValorTotal)
                {
                    AddUpdateParameter(hashtable, "ValorTotal", objeto.ValorTotal, ref sqlSet);
                }
                if (objeto.bSetValorInicial)
                {
                    AddUpdateParameter(hashtable, "ValorInicial", objeto.ValorInicial, ref sqlSet);
                }
                if (objeto.bSetValorLetras)
                {
                    AddUpdateParameter(hashtable, "ValorLetras", objeto.ValorLetras, ref sqlSet);
                }
                if (objeto.bSetCodigoMoneda)
                {
                    AddUpdateParameter(hashtable, "CodigoMoneda", objeto.CodigoMoneda, ref sqlSet);
                }
                if (objeto.bSetTasaCambio)
                {
                    AddUpdateParameter(hashtable, "TasaCambio", objeto.TasaCambio, ref sqlSet);
                }
                if (objeto.bSetTipoFactura)
                {
                    AddUpdateParameter(hashtable, "TipoFactura", objeto.TipoFactura, ref sqlSet);
                }
                if (objeto.bSetNumeroFactura)
                {
                    AddUpdateParameter(hashtable, "NumeroFactura", objeto.NumeroFactura, ref sqlSet);
                }
                if (objeto.bSetTipoSoporte)
                {
                    AddUpdateParameter(hashtable, "TipoSoporte", objeto.TipoSoporte, ref sqlSet);
                }
                if (objeto.bSetNumeroSoporte)
                {
                    AddUpdateParameter(hashtable, "NumeroSoporte", objeto.NumeroSoporte, ref sqlSet);
                }
                if (objeto.bSetTipoRespaldo)
                {
                    AddUpdateParameter(hashtable, "TipoRespaldo", objeto.TipoRespaldo, ref sqlSet);
                }
                if (objeto.bSetNumeroRespaldo)
                {
                    AddUpdateParameter(hashtable, "NumeroRespaldo", objeto.NumeroRespaldo, ref sqlSet);
                }
                if (objeto.bSetUsuario)
                {
                    AddUpdateParameter(hashtable, "Usuario", objeto.Usuario, ref sqlSet);
                }
                if (objeto.bSetEstado)
                {
                    AddUpdateParameter(hashtable, "Estado", objeto.Estado, ref sqlSet);
                }
                if (objeto.bSetValorDescuento)
                {
                    AddUpdateParameter(hashtable, "ValorDescuento", objeto.ValorDescuento, ref sqlSet);
                }
                if (objeto.bSetFechaVencimiento)
                {
                    AddUpdateParameter(hashtable, "FechaVencimiento", objeto.FechaVencimiento, ref sqlSet);
                }
            }

            // The WHERE clause is built as in the read methods, with " Where " and the
            // four-character strip. It is appended to the statement as is.
            if (filtro != null)
            {
                foreach (Criterio c in filtro.criterios)
                {
                    AddWhereParameter(hashtable, c, ref sqlWhere);
                }

                if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                {
                    sqlWhere = " Where " + filtro.criterioAvanzado + sqlWhere;
                }
                else if (sqlWhere != string.Empty)
                {
                    sqlWhere = " Where " + sqlWhere.Substring(4);
                }
            }

            // Both parts are required. An object with no flags set changes nothing, and a null or
            // empty filter cannot turn this into an update of the whole table.
            if (string.IsNullOrEmpty(sqlSet) || string.IsNullOrEmpty(sqlWhere))
            {
                error = "No se especificaron valores de actualizacion o filtro.";
                return -1;
            }
            // Substring(1) drops the first character of the SET text, the separator that
            // AddUpdateParameter puts before the first column. Every column the helper adds must
            // therefore begin with exactly one separator character.
            string strsql = "Update \"Factura\" Set " + sqlSet.Substring(1) + sqlWhere;
            try
            {
                return ExecuteNonQuery(strsql, hashtable, conexion, out error);
            }
            catch (Exception ex)
            {
                // Rebuilds the same text as strsql for the error message, followed by the
                // exception message and stack trace.
                error = "Update \"Factura\" Set " + sqlSet.Substring(1) + sqlWhere + "\n" + ex.Message + "\n" + ex.StackTrace;
                return -1;
            }
        }

        /// <summary>
        /// Same flag-driven update as the overload above, but run on the caller's transaction. It
        /// allows the invoice and related rows to change together.
        /// </summary>
        public static int updateS(Factura objeto, Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Hashtable hashtable = new Hashtable();
            string sqlSet = string.Empty;
            string sqlWhere = string.Empty;

            // As in the other overload, a null object leaves the SET list empty, and -1 follows.
            if (objeto != null)
            {
                if (objeto.bSetCodigoEmpresa)
                {
                    AddUpdateParameter(hashtable, "CodigoEmpresa", objeto.CodigoEmpresa, ref sqlSet);
                }
                if (objeto.bSetSucursal)
                {
                    AddUpdateParameter(hashtable, "Sucursal", objeto.Sucursal, ref sqlSet);
                }
                if (objeto.bSetCodigoResolucion)
                {
                    AddUpdateParameter(hashtable, "CodigoResolucion", objeto.CodigoResolucion, ref sqlSet);
                }
                if (objeto.bSetTipo)
                {
                    AddUpdateParameter(hashtable, "Tipo", objeto.Tipo, ref sqlSet);
                }
                if (objeto.bSetNumero)
                {
                    AddUpdateParameter(hashtable, "Numero", objeto.Numero, ref sqlSet);
                }
                if (objeto.bSetCUFE)
                {
                    AddUpdateParameter(hashtable, "CUFE", objeto.CUFE, ref sqlSet);
                }
                if (objeto.bSetRepresentacion)
                {
                    AddUpdateParameter(hashtable, "Representacion", objeto.Representacion, ref sqlSet);
                }
                if (objeto.bSetClase)
                {
                    AddUpdateParameter(hashtable, "Clase", objeto.Clase, ref sqlSet);
                }
                if (objeto.bSetFechaFactura)
                {
                    AddUpdateParameter(hashtable, "FechaFactura", objeto.FechaFactura, ref sqlSet);
                }
                if (objeto.bSetCodigoTercero)
                {
                    AddUpdateParameter(hashtable, "CodigoTercero", objeto.CodigoTercero, ref sqlSet);
                }
                if (objeto.bSetCodigoDireccionTercero)
                {
                    AddUpdateParameter(hashtable, "CodigoDireccionTercero", objeto.CodigoDireccionTercero, ref sqlSet);
                }
                if (objeto.bSetDireccionEntrega)
                {
                    AddUpdateParameter(hashtable, "DireccionEntrega", objeto.DireccionEntrega, ref sqlSet);
                }
                if (objeto.bSetCodigoFormaPago)
                {
                    AddUpdateParameter(hashtable, "CodigoFormaPago", objeto.CodigoFormaPago, ref sqlSet);
                }
                if (objeto.bSetCodigoVendedor)
                {
                    AddUpdateParameter(hashtable, "CodigoVendedor", objeto.CodigoVendedor, ref sqlSet);
                }
                if (objeto.bSetNumeroCuota)
                {
                    AddUpdateParameter(hashtable, "NumeroCuota", objeto.NumeroCuota, ref sqlSet);
                }
                if (objeto.bSetDescripcion)
                {
                    AddUpdateParameter(hashtable, "Descripcion", objeto.Descripcion, ref sqlSet);
                }
                if (objeto.bSetFechaEntrega)
                {
                    AddUpdateParameter(hashtable, "FechaEntrega", objeto.FechaEntrega, ref sqlSet);
                }
                if (objeto.bSetValorSubTotal)
                {
                    AddUpdateParameter(hashtable, "ValorSubTotal", objeto.ValorSubTotal, ref sqlSet);
                }
                if (objeto.bSetValorImpuestos)
                {
                    AddUpdateParameter(hashtable, "ValorImpuestos", objeto.ValorImpuestos, ref sqlSet);
                }
                if (objeto.bSetValorRetencion)
                {
                    AddUpdateParameter(hashtable, "ValorRetencion", objeto.ValorRetencion, ref sqlSet);
                }
                if (objeto.bSetValorTotal)
                {
                    AddUpdateParameter(hashtable, "ValorTotal", objeto.ValorTotal, ref sqlSet);
                }
                if (objeto.bSetValorInicial)
                {
                    AddUpdateParameter(hashtable, "ValorInicial", objeto.ValorInicial, ref sqlSet);
                }
                if (objeto.bSetValorLetras)
                {
                    AddUpdateParameter(hashtable, "ValorLetras", objeto.ValorLetras, ref sqlSet);
                }
                if (objeto.bSetCodigoMoneda)
                {
                    AddUpdateParameter(hashtable, "CodigoMoneda", objeto.CodigoMoneda, ref sqlSet);
                }
                if (objeto.bSetTasaCambio)
                {
                    AddUpdateParameter(hashtable, "TasaCambio", objeto.TasaCambio, ref sqlSet);
                }
                if (objeto.bSetTipoFactura)
                {
                    AddUpdateParameter(hashtable, "TipoFactura", objeto.TipoFactura, ref sqlSet);
                }
                if (objeto.bSetNumeroFactura)
                {
                    AddUpdateParameter(hashtable, "NumeroFactura", objeto.NumeroFactura, ref sqlSet);
                }
                if (objeto.bSetTipoSoporte)
                {
                    AddUpdateParameter(hashtable, "TipoSoporte", objeto.TipoSoporte, ref sqlSet);
                }
                if (objeto.bSetNumeroSoporte)
                {
                    AddUpdateParameter(hashtable, "NumeroSoporte", objeto.NumeroSoporte, ref sqlSet);
                }
                if (objeto.bSetTipoRespaldo)
                {
                    AddUpdateParameter(hashtable, "TipoRespaldo", objeto.TipoRespaldo, ref sqlSet);
                }
                if (objeto.bSetNumeroRespaldo)
                {
                    AddUpdateParameter(hashtable, "NumeroRespaldo", objeto.NumeroRespaldo, ref sqlSet);
                }
                if (objeto.bSetUsuario)
                {
                    AddUpdateParameter(hashtable, "Usuario", objeto.Usuario, ref sqlSet);
                }
                if (objeto.bSetEstado)
                {
                    AddUpdateParameter(hashtable, "Estado", objeto.Estado, ref sqlSet);
                }
                if (objeto.bSetValorDescuento)
                {
                    AddUpdateParameter(hashtable, "ValorDescuento", objeto.ValorDescuento, ref sqlSet);
                }
                if (objeto.bSetFechaVencimiento)
                {
                    AddUpdateParameter(hashtable, "FechaVencimiento", objeto.FechaVencimiento, ref sqlSet);
                }
            }

            // Filter handling matches the non-transaction overload, so a filter produces the same
            // WHERE clause in both paths.
            if (filtro != null)
            {
                foreach (Criterio c in filtro.criterios)
                {
                    AddWhereParameter(hashtable, c, ref sqlWhere);
                }

                if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                {
                    sqlWhere = " Where " + filtro.criterioAvanzado + sqlWhere;
                }
                else if (sqlWhere != string.Empty)
                {
                    sqlWhere = " Where " + sqlWhere.Substring(4);
                }
            }

            // Same guard as above: with no SET text or no WHERE text, nothing is sent and error
            // explains the refusal.
            if (string.IsNullOrEmpty(sqlSet) || string.IsNullOrEmpty(sqlWhere))
            {
                error = "No se especificaron valores de actualizacion o filtro.";
                return -1;
            }
            string strsql = "Update \"Factura\" Set " + sqlSet.Substring(1) + sqlWhere;
            try
            {
                // The transaction is passed through, so the update becomes visible to others only
                // when the caller commits.
                return ExecuteNonQuery(strsql, hashtable, conexion, transaccion, out error);
            }
            catch (Exception ex)
            {
                error = "Update \"Factura\" Set " + sqlSet.Substring(1) + sqlWhere + "\n" + ex.Message + "\n" + ex.StackTrace;
                return -1;
            }
        }
        #endregion

        #region Methodos Create

        /// <summary>
        /// Casts to Factura and inserts without a transaction. The cast throws InvalidCastException
        /// before createS runs if the entity is of another type.
        /// </summary>
        public long create(IEntity _objeto, NpgsqlConnection conexion, out string error)
        {
            return createS((Factura)_objeto, conexion, out error);
        }

        /// <summary>
        /// Insert inside the caller's transaction, with the same cast.
        /// </summary>
        public long create(IEntity _objeto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return createS((Factura)_objeto, conexion, transaccion, out error);
        }

        /// <summary>
        /// Inserts one factura and returns the long result of the helper it uses, or -1 when the
        /// object is null or an exception is caught.
        /// </summary>
        public static long createS(Factura objeto, NpgsqlConnection conexion, out string error)
        {
            // A null object is refused before any SQL is built. The caller gets -1 and a message.
            if (objeto == null)
            {
                error = "No se especificaron valores de inserción.";
                return -1;
            }

            Hashtable hashtable = new Hashtable();
            // Lists 35 columns and 35 matching placeholders and leaves out Id_Factura. The key
            // therefore comes from the database side.
            string strsql = "Insert Into \"Factura\"(\"CodigoEmpresa\", \"Sucursal\", \"CodigoResolucion\", \"Tipo\", \"Numero\", \"CUFE\", \"Representacion\", \"Clase\", \"FechaFactura\", \"CodigoTercero\", \"CodigoDireccionTercero\", \"DireccionEntrega\", \"CodigoFormaPago\", \"CodigoVendedor\", \"NumeroCuota\", \"Descripcion\", \"FechaEntrega\", \"ValorSubTotal\", \"ValorImpuestos\", \"ValorRetencion\", \"ValorTotal\", \"ValorInicial\", \"ValorLetras\", \"CodigoMoneda\", \"TasaCambio\", \"TipoFactura\", \"NumeroFactura\", \"TipoSoporte\", \"NumeroSoporte\", \"TipoRespaldo\", \"NumeroRespaldo\", \"Usuario\", \"Estado\", \"ValorDescuento\", \"FechaVencimiento\") Values (@CodigoEmpresa, @Sucursal, @CodigoResolucion, @Tipo, @Numero, @CUFE, @Representacion, @Clase, @FechaFactura, @CodigoTercero, @CodigoDireccionTercero, @DireccionEntrega, @CodigoFormaPago, @CodigoVendedor, @NumeroCuota, @Descripcion, @FechaEntrega, @ValorSubTotal, @ValorImpuestos, @ValorRetencion, @ValorTotal, @ValorInicial, @ValorLetras, @CodigoMoneda, @TasaCambio, @TipoFactura, @NumeroFactura, @TipoSoporte, @NumeroSoporte, @TipoRespaldo, @NumeroRespaldo, @Usuario, @Estado, @ValorDescuento, @FechaVencimiento) ";

            // Unlike updateS, every column is bound whether or not its bSet flag is true.
            // Properties the caller never set are written with whatever value the object holds.
            AddInsertParameter(hashtable, "CodigoEmpresa", objeto.CodigoEmpresa);
            AddInsertParameter(hashtable, "Sucursal", objeto.Sucursal);
            AddInsertParameter(hashtable, "CodigoResolucion", objeto.CodigoResolucion);
            AddInsertParameter(hashtable, "Tipo", objeto.Tipo);
            AddInsertParameter(hashtable, "Numero", objeto.Numero);
            AddInsertParameter(hashtable, "CUFE", objeto.CUFE);
            AddInsertParameter(hashtable, "Representacion", objeto.Representacion);
            AddInsertParameter(hashtable, "Clase", objeto.Clase);
            AddInsertParameter(hashtable, "FechaFactura", objeto.FechaFactura);
            AddInsertParameter(hashtable, "CodigoTercero", objeto.CodigoTercero);
            AddInsertParameter(hashtable, "CodigoDireccionTercero", objeto.CodigoDireccionTercero);
            AddInsertParameter(hashtable, "DireccionEntrega", objeto.DireccionEntrega);
            AddInsertParameter(hashtable, "CodigoFormaPago", objeto.CodigoFormaPago);
            AddInsertParameter(hashtable, "CodigoVendedor", objeto.CodigoVendedor);
            AddInsertParameter(hashtable, "NumeroCuota", objeto.NumeroCuota);
            AddInsertParameter(hashtable, "Descripcion", objeto.Descripcion);
            AddInsertParameter(hashtable, "FechaEntrega", objeto.FechaEntrega);
            AddInsertParameter(hashtable, "ValorSubTotal", objeto.ValorSubTotal);
            AddInsertParameter(hashtable, "ValorImpuestos", objeto.ValorImpuestos);
            AddInsertParameter(hashtable, "ValorRetencion", objeto.ValorRetencion);
            AddInsertParameter(hashtable, "ValorTotal", objeto.ValorTotal);
            AddInsertParameter(hashtable, "ValorInicial", objeto.ValorInicial);
            AddInsertParameter(hashtable, "ValorLetras", objeto.ValorLetras);
            AddInsertParameter(hashtable, "CodigoMoneda", objeto.CodigoMoneda);
            AddInsertParameter(hashtable, "TasaCambio", objeto.TasaCambio);
            AddInsertParameter(hashtable, "TipoFactura", objeto.TipoFactura);
            AddInsertParameter(hashtable, "NumeroFactura", objeto.NumeroFactura);
            AddInsertParameter(hashtable, "TipoSoporte", objeto.TipoSoporte);
            AddInsertParameter(hashtable, "NumeroSoporte", objeto.NumeroSoporte);
            AddInsertParameter(hashtable, "TipoRespaldo", objeto.TipoRespaldo);
            AddInsertParameter(hashtable, "NumeroRespaldo", objeto.NumeroRespaldo);
            AddInsertParameter(hashtable, "Usuario", objeto.Usuario);
            AddInsertParameter(hashtable, "Estado", objeto.Estado);
            AddInsertParameter(hashtable, "ValorDescuento", objeto.ValorDescuento);
            AddInsertParameter(hashtable, "FechaVencimiento", objeto.FechaVencimiento);
          
            try
            {
                // When Id_Factura has no value, the insert goes through ExecuteNonQueryIdentity,
                // whose long result is returned to the caller.
                if (objeto.Id_Factura == null)
                {
                    return ExecuteNonQueryIdentity(strsql, hashtable, conexion, out error);
                }

                strsql = strsql.Replace("\"Id_Factura\",", "").Replace("@Id_Factura,", "");
                // When Id_Factura already holds a value, the insert instead goes through
                // ExecuteNonQuery, and that result is returned.
                return ExecuteNonQuery(strsql, hashtable, conexion, out error);
            }
            catch (Exception ex)
            {
                // The message contains the SQL text and exception details. The bound values stay
                // in the hashtable and are not included.
                error = strsql + "\n" + ex.Message + "\n" + ex.StackTrace;
                return -1;
            }
        }
        /// metodo estatico de create
        public static long createS(Factura objeto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            // Transaction variant with the same rules. A null object is refused before the
            // transaction is touched.
            if (objeto == null)
            {
                error = "No se especificaron valores de inserción.";
                return -1;
            }

            Hashtable hashtable = new Hashtable();
            // Same 35-column insert text as the non-transaction overload. A change to one must be
            // repeated in the other.
            string strsql = "Insert Into \"Factura\"(\"CodigoEmpresa\", \"Sucursal\", \"CodigoResolucion\", \"Tipo\", \"Numero\", \"CUFE\", \"Representacion\", \"Clase\", \"FechaFactura\", \"CodigoTercero\", \"CodigoDireccionTercero\", \"DireccionEntrega\", \"CodigoFormaPago\", \"CodigoVendedor\", \"NumeroCuota\", \"Descripcion\", \"FechaEntrega\", \"ValorSubTotal\", \"ValorImpuestos\", \"ValorRetencion\", \"ValorTotal\", \"ValorInicial\", \"ValorLetras\", \"CodigoMoneda\", \"TasaCambio\", \"TipoFactura\", \"NumeroFactura\", \"TipoSoporte\", \"NumeroSoporte\", \"TipoRespaldo\", \"NumeroRespaldo\", \"Usuario\", \"Estado\", \"ValorDescuento\", \"FechaVencimiento\") Values (@CodigoEmpresa, @Sucursal, @CodigoResolucion, @Tipo, @Numero, @CUFE, @Representacion, @Clase, @FechaFactura, @CodigoTercero, @CodigoDireccionTercero, @DireccionEntrega, @CodigoFormaPago, @CodigoVendedor, @NumeroCuota, @Descripcion, @FechaEntrega, @ValorSubTotal, @ValorImpuestos, @ValorRetencion, @ValorTotal, @ValorInicial, @ValorLetras, @CodigoMoneda, @TasaCambio, @TipoFactura, @NumeroFactura, @TipoSoporte, @NumeroSoporte, @TipoRespaldo, @NumeroRespaldo, @Usuario, @Estado, @ValorDescuento, @FechaVencimiento) ";

            // Binds every column unconditionally, exactly as the other overload does.
            AddInsertParameter(hashtable, "CodigoEmpresa", objeto.CodigoEmpresa);
            AddInsertParameter(hashtable, "Sucursal", objeto.Sucursal);
            AddInsertParameter(hashtable, "CodigoResolucion", objeto.CodigoResolucion);
            AddInsertParameter(hashtable, "Tipo", objeto.Tipo);
            AddInsertParameter(hashtable, "Numero", objeto.Numero);
            AddInsertParameter(hashtable, "CUFE", objeto.CUFE);
            AddInsertParameter(hashtable, "Representacion", objeto.Representacion);
            AddInsertParameter(hashtable, "Clase", objeto.Clase);
            AddInsertParameter(hashtable, "FechaFactura", objeto.FechaFactura);
            AddInsertParameter(hashtable, "CodigoTercero", objeto.CodigoTercero);
            AddInsertParameter(hashtable, "CodigoDireccionTercero", objeto.CodigoDireccionTercero);
            AddInsertParameter(hashtable, "DireccionEntrega", objeto.DireccionEntrega);
            AddInsertParameter(hashtable, "CodigoFormaPago", objeto.CodigoFormaPago);
            AddInsertParameter(hashtable, "CodigoVendedor", objeto.CodigoVendedor);
            AddInsertParameter(hashtable, "NumeroCuota", objeto.NumeroCuota);
            AddInsertParameter(hashtable, "Descripcion", objeto.Descripcion);
            AddInsertParameter(hashtable, "FechaEntrega", objeto.FechaEntrega);
            AddInsertParameter(hashtable, "ValorSubTotal", objeto.ValorSubTotal);
            AddInsertParameter(hashtable, "ValorImpuestos", objeto.ValorImpuestos);
            AddInsertParameter(hashtable, "ValorRetencion", objeto.ValorRetencion);
            AddInsertParameter(hashtable, "ValorTotal", objeto.ValorTotal);
            AddInsertParameter(hashtable, "ValorInicial", objeto.ValorInicial);
            AddInsertParameter(hashtable, "ValorLetras", objeto.ValorLetras);
            AddInsertParameter(hashtable, "CodigoMoneda", objeto.CodigoMoneda);
            AddInsertParameter(hashtable, "TasaCambio", objeto.TasaCambio);
            AddInsertParameter(hashtable, "TipoFactura", objeto.TipoFactura);
            AddInsertParameter(hashtable, "NumeroFactura", objeto.NumeroFactura);
            AddInsertParameter(hashtable, "TipoSoporte", objeto.TipoSoporte);
            AddInsertParameter(hashtable, "NumeroSoporte", objeto.NumeroSoporte);
            AddInsertParameter(hashtable, "TipoRespaldo", objeto.TipoRespaldo);
            AddInsertParameter(hashtable, "NumeroRespaldo", objeto.NumeroRespaldo);
            AddInsertParameter(hashtable, "Usuario", objeto.Usuario);
            AddInsertParameter(hashtable, "Estado", objeto.Estado);
            AddInsertParameter(hashtable, "ValorDescuento", objeto.ValorDescuento);
            AddInsertParameter(hashtable, "FechaVencimiento", objeto.FechaVencimiento);
            try
            {
                // With no Id_Factura, ExecuteNonQueryIdentity runs inside the transaction, so the
                // inserted row stays uncommitted until the caller commits.
                if (objeto.Id_Factura == null)
                {
                    return ExecuteNonQueryIdentity(strsql, hashtable, conexion,transaccion, out error);
                }

                strsql = strsql.Replace("\"Id_Factura\",", "").Replace("@Id_Factura,", "");
                // With an Id_Factura present, the insert goes through ExecuteNonQuery on the same
                // transaction.
                return ExecuteNonQuery(strsql, hashtable, conexion,transaccion, out error);
            }
            catch (Exception ex)
            {
                // Records the SQL text and exception details and returns -1. The transaction is
                // left for the caller to roll back.
                error = strsql + "\n" + ex.Message + "\n" + ex.StackTrace;
                return -1;
            }
        }
        #endregion
    }
}
