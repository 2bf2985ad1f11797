/*
 * Runs queries on the "Factura" table that the generic data access classes do not cover: lists
 * filtered by detail lines and document type, a two-column CUFE update, and a lookup of the
 * factura with the highest Numero. Each method turns a Filtro into parameters and a condition with
 * AddWhereParameter, the same way as the other BaseDALC subclasses. The condition then goes to
 * GetDataTable or ExecuteNonQuery. Errors come back through the out string as the exception
 * message only, with null or -1 as the result.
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
    /// Derives from BaseDALC for its query helpers but does not implement IDALC, so only its static
    /// methods are used.
    /// </summary>
    public class FacturaCustomDALC : BaseDALC
    {
        /// <summary>
        /// Works without a transaction and returns null on a missing table or an exception;
        /// otherwise it returns one Factura per row via Factura.getObject.
        /// </summary>
        public static List<Factura> getListDetalle(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, out string error)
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
                    // The advanced criterion comes first and the criteria text follows it
                    // unchanged; without one, the first four characters are cut from the criteria
                    // before Where is prepended.
                    strWhere = " Where " + filtro.criterioAvanzado + strWhere;
                }
                else if (strWhere != string.Empty)
                {
                    strWhere = " Where " + strWhere.Substring(4);
                }
            }
            #endregion

            // The inner joins drop any factura with no DetalleFactura row or no matching
            // TipoDocumento. Criteria can therefore refer to detail or document-type columns.
            // Every selected column belongs to Factura, so DISTINCT collapses a factura with
            // several detail lines back into one row.
            string strQuery = @"SELECT DISTINCT ""Factura"".""Id_Factura"", ""Factura"".""Empresa"", ""Factura"".""EmpresaDestino"", ""Factura"".""Sucursal"", ""Factura"".""Tipo"", ""Factura"".""Numero"", ""Factura"".""FechaFactura"", ""Factura"".""ClaseFactura"", ""Factura"".""CodigoResolucion"", ""Factura"".""CodigoTercero"", ""Factura"".""CodigoDireccionTercero"", ""Factura"".""DireccionEntrega"", ""Factura"".""CodigoZona"", ""Factura"".""CodigoVendedor"", ""Factura"".""CodigoFormaPago"", ""Factura"".""NumeroCuota"", ""Factura"".""Frecuencia"", ""Factura"".""Descripcion"", ""Factura"".""FechaEntrega"", ""Factura"".""FechaProduccion"", ""Factura"".""ValorCosto"", ""Factura"".""ValorImpuestos"", ""Factura"".""ValorRetencion"", ""Factura"".""ValorSubTotal"", ""Factura"".""ValorDescuento"", ""Factura"".""ValorOtros"", ""Factura"".""ValorTotal"", ""Factura"".""ValorInicial"", ""Factura"".""ValorPendiente"", ""Factura"".""ValorBase"", ""Factura"".""ValorLetras"", ""Factura"".""CodigoMoneda"", ""Factura"".""TasaCambio"", ""Factura"".""FechaSistema"", ""Factura"".""FechaAutorizacion"", ""Factura"".""CodigoCondicion"", ""Factura"".""ValorCuota"", ""Factura"".""ValorPrimerCuota"", ""Factura"".""FechaPrimerCuota"", ""Factura"".""CodigoConcepto"", ""Factura"".""ValorMinimoInicial"", ""Factura"".""MinimoInicial"", ""Factura"".""ValorBaseIva"", ""Factura"".""Usuario"", ""Factura"".""Estado"",""Factura"".""Hora"", ""Factura"".""TipoFactura"",""Factura"".""NumeroFactura"",""Factura"".""Generada"",""Factura"".""Contabilizada"",""Factura"".""CUFE"",""Factura"".""Representacion"",""Factura"".""TipoSoporte"",""Factura"".""NumeroSoporte"",""Factura"".""TipoRespaldo"",""Factura"".""NumeroRespaldo"" FROM ""Factura""  INNER JOIN ""DetalleFactura"" ON ""Factura"".""Id_Factura"" = ""DetalleFactura"".""CodigoFactura"" INNER JOIN ""TipoDocumento"" ON ""Factura"".""Tipo"" = ""TipoDocumento"".""CodigoTipoDocumento"" " + strWhere;

            try
            {
                error = string.Empty;
                List<Factura> lista = new List<Factura>();
                DataTable dtConsulta = GetDataTable(strQuery, parametros, paginaInicial, registrosPagina, conexion, out error);
                if (dtConsulta == null) return null;
                foreach (DataRow row in dtConsulta.Rows)
                {
                    lista.Add(Factura.getObject(row));
                }
                return lista;
            }
            catch (Exception ex)
            {
                // Only ex.Message is kept here, not the query or the stack trace.
                error = ex.Message;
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
        /// <param name="error"></param>
        /// <returns></returns>
        public static DataTable getListDetalleDS(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, out string error)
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

            // Because CodigoProducto is selected, DISTINCT keeps one row per factura and distinct
            // product. A factura with lines for three different products gives three rows.
            string strQuery = @"SELECT DISTINCT ""Factura"".""Id_Factura"", ""Factura"".""Empresa"", ""Factura"".""Sucursal"", ""Factura"".""Tipo"", ""Factura"".""Numero"", ""Factura"".""FechaFactura"", ""Factura"".""ClaseFactura"", ""Factura"".""CodigoResolucion"", ""Factura"".""CodigoTercero"", ""Factura"".""CodigoDireccionTercero"", ""Factura"".""DireccionEntrega"", ""Factura"".""CodigoZona"", ""Factura"".""CodigoVendedor"", ""Factura"".""CodigoFormaPago"", ""Factura"".""NumeroCuota"", ""Factura"".""Frecuencia"", ""Factura"".""Descripcion"", ""Factura"".""FechaEntrega"", ""Factura"".""FechaProduccion"", ""Factura"".""ValorCosto"", ""Factura"".""ValorImpuestos"", ""Factura"".""ValorRetencion"", ""Factura"".""ValorSubTotal"", ""Factura"".""ValorDescuento"", ""Factura"".""ValorOtros"", ""Factura"".""ValorTotal"", ""Factura"".""ValorInicial"", ""Factura"".""ValorPendiente"", ""Factura"".""ValorBase"", ""Factura"".""ValorLetras"", ""Factura"".""CodigoMoneda"", ""Factura"".""TasaCambio"", ""Factura"".""FechaSistema"", ""Factura"".""FechaAutorizacion"", ""Factura"".""CodigoCondicion"", ""Factura"".""ValorCuota"", ""Factura"".""ValorPrimerCuota"", ""Factura"".""FechaPrimerCuota"", ""Factura"".""CodigoConcepto"", ""Factura"".""Usuario"", ""Factura"".""Estado"", ""DetalleFactura"".""CodigoProducto"", ""Factura"".""Hora"", ""TipoFactura"",""NumeroFactura"",""Generada"",""Contabilizada"",""CUFE"",""Representacion"",""Factura"".""TipoSoporte"",""Factura"".""NumeroSoporte"",""TipoRespaldo"",""NumeroRespaldo"" FROM ""Factura""  INNER JOIN ""DetalleFactura"" ON ""Factura"".""Id_Factura"" = ""DetalleFactura"".""CodigoFactura"" INNER JOIN ""TipoDocumento"" ON ""Factura"".""Tipo"" = ""TipoDocumento"".""CodigoTipoDocumento"" " + strWhere;

            try
            {
                error = string.Empty;
                return GetDataTable(strQuery, parametros, paginaInicial, registrosPagina, conexion, out error);
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return null;
            }
        }
        /// <summary>
        /// Updates only CUFE and Representacion, each one only when its bSet flag is true. It
        /// returns the ExecuteNonQuery result, or -1 when nothing is set, the filter builds no
        /// condition, or an exception is caught.
        /// </summary>
        public static int updateCUFES(Factura objeto, Filtro filtro, NpgsqlConnection conexion, out string error)
    {
        Hashtable parametros = new Hashtable();

        string strSet = string.Empty;
        string strWhere = string.Empty;
        if (objeto != null)
        {
            if (objeto.bSetCUFE)
                AddUpdateParameter(parametros, @"CUFE", objeto.CUFE, ref strSet);
            if (objeto.bSetRepresentacion)
                AddUpdateParameter(parametros, @"Representacion", objeto.Representacion, ref strSet);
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
                // A null filter or an empty one leaves strWhere empty, and the check below then
                // stops the update.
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
            // The first character of strSet is dropped before it follows Set, and a null
            // transaction is passed explicitly.
            return ExecuteNonQuery("Update \"Factura\" Set " + strSet.Substring(1) + strWhere, parametros, conexion,null, out error);
        }
        catch (Exception ex)
        {
            error = ex.Message;
            return -1;
        }
    }

        /// <summary>
        /// Finds the factura whose Numero is the highest among the rows matching the filter. It
        /// returns it only when exactly one row comes back, and null otherwise, including when an
        /// exception is caught.
        /// </summary>
        public static Factura getElementMaxS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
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

            // The same condition text appears twice: once inside the subquery that computes
            // MAX(Numero) and once on the outer select. Both copies use the same named parameters
            // from one Hashtable. For example, if the filtered rows have Numero 5, 7 and 7, the
            // maximum is 7 and two rows return, so the method gives null. With no filter, the
            // maximum is taken over the whole table.
            string strQuery = @"SELECT ""Id_Factura"",""Empresa"",""Sucursal"",""Tipo"",""Numero"",""FechaFactura"",""ClaseFactura"",""CodigoResolucion"",""CodigoTercero"",""CodigoDireccionTercero"",""DireccionEntrega"",""CodigoZona"",""CodigoVendedor"",""CodigoFormaPago"",""NumeroCuota"",""Frecuencia"",""Descripcion"",""FechaEntrega"",""FechaProduccion"",""ValorCosto"",""ValorImpuestos"",""ValorRetencion"",""ValorSubTotal"",""ValorDescuento"",""ValorOtros"",""ValorTotal"",""ValorBase"",""ValorLetras"",""ValorInicial"",""ValorPendiente"",""CodigoMoneda"",""TasaCambio"",""FechaSistema"",""FechaAutorizacion"",""CodigoCondicion"",""ValorCuota"",""ValorPrimerCuota"",""FechaPrimerCuota"",""Usuario"",""Estado"",""CodigoConcepto"",""ValorBaseIva"",""ValorMinimoInicial"",""MinimoInicial"",""Hora"", ""TipoFactura"",""NumeroFactura"",""Generada"",""Contabilizada"",""CUFE"",""Representacion"",""TipoSoporte"",""NumeroSoporte"",""TipoRespaldo"",""NumeroRespaldo"" FROM ""Factura""  INNER JOIN (SELECT MAX(""Numero"") AS ""NumeroMax"" FROM ""Factura""  " + strWhere + ") \"FacturaMax\" ON \"Factura\".\"Numero\" = \"FacturaMax\".\"NumeroMax\" " + strWhere;

            try
            {
                error = string.Empty;
                DataTable dtConsulta = null;
                if (transaccion == null)
                {
                    dtConsulta = GetDataTable(strQuery, parametros, 0, 0, conexion, out error);
                }
                else
                {
                    dtConsulta = GetDataTable(strQuery, parametros, 0, 0, conexion, transaccion, out error);
                }
                // Exactly one row is required; a tie on the highest Numero counts as no result.
                if (dtConsulta != null && dtConsulta.Rows.Count == 1)
                {
                    return Factura.getObject(dtConsulta.Rows[0]);
                }
            }
            catch (Exception ex)
            {
                // The exception message is kept, and execution falls through to return null.
                error = ex.Message;
            }
            return null;
        }
    }
}
