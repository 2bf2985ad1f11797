/*
 * Reads, inserts, updates and deletes rows of the PostgreSQL table "FacturaEvento" through Npgsql,
 * turning rows into FacturaEvento objects and back. Each operation comes in two forms: one runs on
 * a bare connection and one joins a caller's transaction. The instance methods that IDALC requires
 * just forward to static twins whose names end in S. Filters arrive as a Filtro; the inherited
 * AddWhereParameter turns its criterios into SQL text and a parameter Hashtable, and an optional
 * raw criterioAvanzado is placed in front. Inherited BaseDALC helpers run the statements, and
 * exceptions inside the S methods come back as null or -1 with a message in the out parameter.
 */
using Npgsql;
using Models;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace GarlaRex
{
	/// <summary>
	/// Instance methods serve callers that hold only the IDALC interface, while the static methods
	/// can be called directly and take an optional transaction. The class declares no fields, so
	/// all state lives in the arguments of each call.
	/// </summary>
	public class FacturaEventoDALC: BaseDALC, IDALC
	{
		/// <summary>
		/// Forwards to getListS with no transaction. The List&lt;FacturaEvento&gt; it gets back is
		/// returned as an IList, or null when the query failed.
		/// </summary>
		public IList getList(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, out string error)
		{
			return getListS(filtro, paginaInicial, registrosPagina, conexion, null, out error );
		}
        /// <summary>
        /// Builds a WHERE clause from the filter, runs the fixed column SELECT with the paging
        /// arguments passed on to GetDataTable, and maps each row with FacturaEvento.getObject. A
        /// null filter selects the whole table. A null result means failure, while an empty list
        /// means the query ran but matched nothing.
        /// </summary>
        public static List<FacturaEvento> getListS(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            // Shared by every criterion and handed to GetDataTable together with the SQL, so every
            // parameter name written into the WHERE text needs its entry here.
            Hashtable parameters = new Hashtable();
            string where = string.Empty;
            if (filtro != null)
            {
                // Criteria are appended in list order, each adding its condition, with its
                // connector, to where and its value to parameters.
                foreach (Criterio criterio in filtro.criterios)
                {
                    AddWhereParameter(parameters, criterio, ref where);
                }
                // A raw criterioAvanzado goes straight after Where, and the criteria text follows
                // with its leading connector intact. So an advanced "Estado" = 1 plus one
                // criterion yields Where "Estado" = 1, then that connector and the criterion.
                if (!String.IsNullOrEmpty(filtro.criterioAvanzado))
                {
                    where = " Where " + filtro.criterioAvanzado + where;
                }
                else
                {
                    // Without an advanced criterion, the first four characters of the accumulated
                    // text are cut off to remove the connector before the first condition. The
                    // code depends on every piece from AddWhereParameter beginning with a
                    // four-character connector.
                    if (where != string.Empty)
                        where = " Where " + where.Substring(4);
                }
            }
			// The same 22-column list is repeated in getListDS and getElementS, and
			// FacturaEvento.getObject receives these rows. Adding or renaming a column means
			// changing all three strings and keeping the row mapping in step.
			string csql = "Select \"FacturaEvento\".\"Id_FacturaEvento\", \"FacturaEvento\".\"CodigoEmpresa\", \"FacturaEvento\".\"Documento\", \"FacturaEvento\".\"CodigoTercero\", \"FacturaEvento\".\"NombreTercero\", \"FacturaEvento\".\"EsCredito\", \"FacturaEvento\".\"EsNota\", \"FacturaEvento\".\"Fecha\", \"FacturaEvento\".\"FechaFactura\", \"FacturaEvento\".\"FechaAcuse\", \"FacturaEvento\".\"CodigoEvento\", \"FacturaEvento\".\"CUFE\", \"FacturaEvento\".\"Ruta\", \"FacturaEvento\".\"CUDE\", \"FacturaEvento\".\"QR\", \"FacturaEvento\".\"Correo\", \"FacturaEvento\".\"Respuesta\", \"FacturaEvento\".\"Intentos\", \"FacturaEvento\".\"Usuario\", \"FacturaEvento\".\"Estado\", \"FacturaEvento\".\"ClaseDocumento\", \"FacturaEvento\".\"CodigoReclamo\" From \"FacturaEvento\" " + where + "";
            try
            {
                error = string.Empty;
                List<FacturaEvento> list = new List<FacturaEvento>();
                DataTable dt = null;
                // The transaction overload of GetDataTable is used only when a transaction was
                // supplied. The public getList always lands in this first branch.
                if (transaccion == null)
                {
                    // error was cleared above and is overwritten here by whatever GetDataTable
                    // reports through its out parameter.
                    dt = BaseDALC.GetDataTable(csql, parameters, paginaInicial, registrosPagina, conexion, out error);
                }
                else
                {
                    dt = BaseDALC.GetDataTable(csql, parameters, paginaInicial, registrosPagina, conexion, transaccion, out error);
                }
                // GetDataTable signals failure with a null table, and its message already sits in
                // error, so null is passed straight through.
                if (dt == null) return null;
                foreach (DataRow dr in dt.Rows)
                {
					// Rows are mapped in the order GetDataTable returns them; this code applies no
					// sorting of its own.
					list.Add(FacturaEvento.getObject(dr));
				}
                
                return list;
            }
            catch (Exception exc)
            {
                // The message carries the SQL text, the exception message and the stack trace, so
                // the failing statement can be reproduced. The method then returns null, just like
                // a failed GetDataTable.
                error = csql + "\n" + exc.Message + "\n" + exc.StackTrace;
                return null;
            }
        }	
		/// <summary>
		/// Uses the same filter handling and query as getListS but returns the DataTable as
		/// GetDataTable produced it, without building FacturaEvento objects. Null means failure,
		/// with the reason in error.
		/// </summary>
		public static DataTable getListDS(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Hashtable parameters = new Hashtable();
            string where = string.Empty;
            if (filtro != null)
            {
                foreach (Criterio criterio in filtro.criterios)
                {
                    AddWhereParameter(parameters, criterio, ref where);
                }
                if (!String.IsNullOrEmpty(filtro.criterioAvanzado))
                {
                    where = " Where " + filtro.criterioAvanzado + where;
                }
                else
                {
                    if (where != string.Empty)
                        where = " Where " + where.Substring(4);
                }
            }
			string csql = "Select \"FacturaEvento\".\"Id_FacturaEvento\", \"FacturaEvento\".\"CodigoEmpresa\", \"FacturaEvento\".\"Documento\", \"FacturaEvento\".\"CodigoTercero\", \"FacturaEvento\".\"NombreTercero\", \"FacturaEvento\".\"EsCredito\", \"FacturaEvento\".\"EsNota\", \"FacturaEvento\".\"Fecha\", \"FacturaEvento\".\"FechaFactura\", \"FacturaEvento\".\"FechaAcuse\", \"FacturaEvento\".\"CodigoEvento\", \"FacturaEvento\".\"CUFE\", \"FacturaEvento\".\"Ruta\", \"FacturaEvento\".\"CUDE\", \"FacturaEvento\".\"QR\", \"FacturaEvento\".\"Correo\", \"FacturaEvento\".\"Respuesta\", \"FacturaEvento\".\"Intentos\", \"FacturaEvento\".\"Usuario\", \"FacturaEvento\".\"Estado\", \"FacturaEvento\".\"ClaseDocumento\", \"FacturaEvento\".\"CodigoReclamo\" From \"FacturaEvento\" " + where + "";
            try
            {
                // Cleared first so that a successful call ends with whatever GetDataTable leaves
                // in error.
                error = string.Empty;
                DataTable dt = null;
                if (transaccion == null)
                {
                    dt = BaseDALC.GetDataTable(csql, parameters, paginaInicial, registrosPagina, conexion, out error);
                }
                else
                {
                    dt = BaseDALC.GetDataTable(csql, parameters, paginaInicial, registrosPagina, conexion, transaccion, out error);
                }                
                return dt;
            }
            catch (Exception exc)
            {
                error = csql + "\n" + exc.Message + "\n" + exc.StackTrace;
                return null;
            }
        }

		/// <summary>
		/// Looks up one row by an arbitrary filter outside any transaction; getElementS decides
		/// what zero or several matches give.
		/// </summary>
		public IEntity getElement(Filtro filtro, NpgsqlConnection conexion, out string error)
		{
			return getElementS(filtro,  conexion, null, out error );
		}

		/// <summary>
		/// Lookup by Id_FacturaEvento: builds a one-criterion filter that equates that column to
		/// idFiltro and runs it without a transaction.
		/// </summary>
		public IEntity getElement(long idFiltro, NpgsqlConnection conexion, out string error)
		{
			Filtro filtro = new Filtro();
			filtro.criterios.Add(FacturaEvento.nuevoCriterio(FacturaEvento.Elemento.Id_FacturaEvento, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro));
			return getElementS(filtro,  conexion, null, out error );
		}

		/// <summary>
		/// Returns an object only when exactly one row matches. Zero rows and several rows both
		/// give null, the same result as a failed query or an exception. For example, a filter on
		/// Estado that matches three rows returns null without throwing.
		/// </summary>
		public static FacturaEvento getElementS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Hashtable parameters = new Hashtable();
            string where = string.Empty;
            if (filtro != null)
            {
                foreach (Criterio criterio in filtro.criterios)
                {
                    AddWhereParameter(parameters, criterio, ref where);
                }
                if (!String.IsNullOrEmpty(filtro.criterioAvanzado))
                {
                    where = " Where " + filtro.criterioAvanzado + where;
                }
                else
                {
                    if (where != string.Empty)
                        where = " Where " + where.Substring(4);
                }
            }
			string csql = "Select \"FacturaEvento\".\"Id_FacturaEvento\", \"FacturaEvento\".\"CodigoEmpresa\", \"FacturaEvento\".\"Documento\", \"FacturaEvento\".\"CodigoTercero\", \"FacturaEvento\".\"NombreTercero\", \"FacturaEvento\".\"EsCredito\", \"FacturaEvento\".\"EsNota\", \"FacturaEvento\".\"Fecha\", \"FacturaEvento\".\"FechaFactura\", \"FacturaEvento\".\"FechaAcuse\", \"FacturaEvento\".\"CodigoEvento\", \"FacturaEvento\".\"CUFE\", \"FacturaEvento\".\"Ruta\", \"FacturaEvento\".\"CUDE\", \"FacturaEvento\".\"QR\", \"FacturaEvento\".\"Correo\", \"FacturaEvento\".\"Respuesta\", \"FacturaEvento\".\"Intentos\", \"FacturaEvento\".\"Usuario\", \"FacturaEvento\".\"Estado\", \"FacturaEvento\".\"ClaseDocumento\", \"FacturaEvento\".\"CodigoReclamo\" From \"FacturaEvento\" " + where + "";
            try
            {
                // Cleared inside the try, so the catch below is the only place that builds the
                // SQL-plus-stack-trace message for this method.
                error = string.Empty;
                
                DataTable dt = null;
                if (transaccion == null)
                {
                    // Both paging arguments are 0 here, unlike the list methods, which pass the
                    // caller's values through.
                    dt = BaseDALC.GetDataTable(csql, parameters, 0, 0, conexion, out error);
                }
                else
                {
                    dt = BaseDALC.GetDataTable(csql, parameters, 0, 0, conexion, transaccion, out error);
                }

                // A null table, or any row count other than one, falls through to the final return
                // null.
                if (dt != null && dt.Rows.Count == 1)
                {
                    return FacturaEvento.getObject(dt.Rows[0]);
                }
            }
            catch (Exception exc)
            {
                // The exception is only recorded here; control continues to the shared return null
                // below.
                error = csql + "\n" + exc.Message + "\n" + exc.StackTrace;
            }
            return null;
        }

        /// <summary>
        /// Deletes the row whose Id_FacturaEvento equals idFiltro, without a transaction, and
        /// returns deleteS's result, or -1 on error.
        /// </summary>
        public int delete(long idFiltro, NpgsqlConnection conexion, out string error)
        {
            Filtro filtro = new Filtro();
            filtro.criterios.Add(FacturaEvento.nuevoCriterio(FacturaEvento.Elemento.Id_FacturaEvento, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro));
            return deleteS(filtro, conexion, out error);
        }

        /// <summary>
        /// Same key-based delete, but it runs inside the caller's transaction.
        /// </summary>
        public int delete(long idFiltro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Filtro filtro = new Filtro();
            filtro.criterios.Add(FacturaEvento.nuevoCriterio(FacturaEvento.Elemento.Id_FacturaEvento, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro));
            return deleteS(filtro, conexion, transaccion, out error);
        }

        /// <summary>
        /// Filter-based delete without a transaction. deleteS refuses an empty filter.
        /// </summary>
        public int delete(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            return deleteS(filtro, conexion, out error);
        }

        public int delete(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return deleteS(filtro, conexion, transaccion, out error);
        }

        /// <summary>
        /// Builds the condition, refuses to run without one, and returns ExecuteNonQuery's result,
        /// or -1 for a missing filter or an exception. Unlike the list methods, the condition is
        /// first assembled with " And " at its head and cut later.
        /// </summary>
        public static int deleteS(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
			Hashtable htParamaters = new Hashtable();
			// Holds only the condition text until the final statement is built. The same variable
			// is later reused for the whole Delete statement.
			string csWhere = string.Empty;
            if (filtro != null)
            {
                foreach (Criterio criterio in filtro.criterios)
                {
                    AddWhereParameter(htParamaters, criterio, ref csWhere);
                }
                if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                {
                    // With an advanced criterion such as "Estado" = 1, csWhere becomes " And
                    // "Estado" = 1" followed by any criteria text. This keeps it non-empty for the
                    // guard below.
                    csWhere = " And " + filtro.criterioAvanzado + csWhere;
                }
                else
                {
                    // Swaps the four-character connector from AddWhereParameter for " And ", so
                    // csWhere starts with the same five characters whichever branch ran.
                    if (csWhere != string.Empty)
                        csWhere = " And " + csWhere.Substring(4);
                }
            }

			// An empty or null filter stops here with -1 instead of issuing a Delete on the table
			// with no condition.
			if (csWhere == string.Empty)
			{
				error = "No se especificaron valores de filtro.";
				return -1;
			}

			// Substring(4) cuts " And" from the head and leaves one space before the first
			// condition. So " And "Estado" = 1" becomes Delete From "FacturaEvento" Where
			// "Estado" = 1.
			csWhere = "Delete From \"FacturaEvento\" Where " + csWhere.Substring(4);
            try
            {
                // Returns whatever ExecuteNonQuery reports, with the filter values supplied
                // through htParamaters.
                return ExecuteNonQuery(csWhere, htParamaters, conexion, out error);
            }
            catch (Exception exc)
            {
                // The message includes the full Delete statement rather than only the condition,
                // because csWhere was reassigned just above.
                error = csWhere + "\n" + exc.Message + "\n" + exc.StackTrace;
                return -1;
            }
		}

        /// <summary>
        /// Identical to the other deleteS except that ExecuteNonQuery runs on transaccion, so the
        /// delete commits or rolls back with the caller's other work.
        /// </summary>
        public static int deleteS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
			Hashtable htParamaters = new Hashtable();
			string csWhere = string.Empty;
            if (filtro != null)
            {
                foreach (Criterio criterio in filtro.criterios)
                {
                    AddWhereParameter(htParamaters, criterio, ref csWhere);
                }
                if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                {
                    csWhere = " And " + filtro.criterioAvanzado + csWhere;
                }
                else
                {
                    if (csWhere != string.Empty)
                        csWhere = " And " + csWhere.Substring(4);
                }
            }

			// Same guard as the non-transaction version: without a condition, nothing is sent to
			// the database and -1 comes back.
			if (csWhere == string.Empty)
			{
				error = "No se especificaron valores de filtro.";
				return -1;
			}

			csWhere = "Delete From \"FacturaEvento\" Where " + csWhere.Substring(4);
            try
            {
                return ExecuteNonQuery(csWhere, htParamaters, conexion, transaccion, out error);
            }
            catch (Exception exc)
            {
                error = csWhere + "\n" + exc.Message + "\n" + exc.StackTrace;
                return -1;
            }
		}

		/// <summary>
		/// Casts to FacturaEvento before delegating. An IEntity of another type throws
		/// InvalidCastException here, outside updateS's error handling, while a null one reaches
		/// updateS and yields -1.
		/// </summary>
		public int update(IEntity _objeto, Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            return updateS((FacturaEvento)_objeto, filtro, conexion, out error);
        }

        public int update(IEntity _objeto, Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return updateS((FacturaEvento)_objeto, filtro, conexion, transaccion, out error);
        }

		/// <summary>
		/// Updates by Id_FacturaEvento, building the same single-criterion filter as delete and
		/// getElement.
		/// </summary>
		public int update(IEntity _objeto, long idFiltro, NpgsqlConnection conexion, out string error)
        {
            Filtro filtro = new Filtro();
            filtro.criterios.Add(FacturaEvento.nuevoCriterio(FacturaEvento.Elemento.Id_FacturaEvento, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro));
            return updateS((FacturaEvento)_objeto, filtro, conexion, out error);
        }

		public int update(IEntity _objeto, long idFiltro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Filtro filtro = new Filtro();
            filtro.criterios.Add(FacturaEvento.nuevoCriterio(FacturaEvento.Elemento.Id_FacturaEvento, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro));
            return updateS((FacturaEvento)_objeto, filtro, conexion, transaccion, out error);
        }
        /// <summary>
        /// Builds a partial UPDATE in which only columns whose bSet flag is true go into the SET
        /// list. A FacturaEvento with only Estado and Intentos flagged updates those two columns
        /// and leaves every other column as stored. Both a SET list and a condition are required,
        /// otherwise it returns -1; on success it returns ExecuteNonQuery's result.
        /// </summary>
        public static int updateS(FacturaEvento objeto, Filtro filtro, NpgsqlConnection conexion, out string error)
        {
			// One table holds both the SET values and the WHERE values, because ExecuteNonQuery
			// takes a single parameter collection.
			Hashtable htParametros = new Hashtable();
			string cssAdd = string.Empty;
            string csWhere="";
            if (objeto != null)
            {
                // Each flag guards its own column, in table order. A column whose flag is false
                // keeps its stored value even if the property holds something else.
                if(objeto.bSetCodigoEmpresa)
						AddUpdateParameter(htParametros, "CodigoEmpresa", objeto.CodigoEmpresa, ref cssAdd);
                if(objeto.bSetDocumento)
						AddUpdateParameter(htParametros, "Documento", objeto.Documento, ref cssAdd);
                if(objeto.bSetCodigoTercero)
						AddUpdateParameter(htParametros, "CodigoTercero", objeto.CodigoTercero, ref cssAdd);
                if(objeto.bSetNombreTercero)
						AddUpdateParameter(htParametros, "NombreTercero", objeto.NombreTercero, ref cssAdd);
                if(objeto.bSetEsCredito)
						AddUpdateParameter(htParametros, "EsCredito", objeto.EsCredito, ref cssAdd);
                if(objeto.bSetEsNota)
						AddUpdateParameter(htParametros, "EsNota", objeto.EsNota, ref cssAdd);
                if(objeto.bSetFecha)
						AddUpdateParameter(htParametros, "Fecha", objeto.Fecha, ref cssAdd);
                if(objeto.bSetFechaFactura)
						AddUpdateParameter(htParametros, "FechaFactura", objeto.FechaFactura, ref cssAdd);
                if(objeto.bSetFechaAcuse)
						AddUpdateParameter(htParametros, "FechaAcuse", objeto.FechaAcuse, ref cssAdd);
                if(objeto.bSetCodigoEvento)
						AddUpdateParameter(htParametros, "CodigoEvento", objeto.CodigoEvento, ref cssAdd);
                if(objeto.bSetCUFE)
						AddUpdateParameter(htParametros, "CUFE", objeto.CUFE, ref cssAdd);
                if(objeto.bSetRuta)
						AddUpdateParameter(htParametros, "Ruta", objeto.Ruta, ref cssAdd);
                if(objeto.bSetCUDE)
						AddUpdateParameter(htParametros, "CUDE", objeto.CUDE, ref cssAdd);
                if(objeto.bSetQR)
						AddUpdateParameter(htParametros, "QR", objeto.QR, ref cssAdd);
                if(objeto.bSetCorreo)
						AddUpdateParameter(htParametros, "Correo", objeto.Correo, ref cssAdd);
                if(objeto.bSetRespuesta)
						AddUpdateParameter(htParametros, "Respuesta", objeto.Respuesta, ref cssAdd);
                if(objeto.bSetIntentos)
						AddUpdateParameter(htParametros, "Intentos", objeto.Intentos, ref cssAdd);
                if(objeto.bSetUsuario)
						AddUpdateParameter(htParametros, "Usuario", objeto.Usuario, ref cssAdd);
                if(objeto.bSetEstado)
						AddUpdateParameter(htParametros, "Estado", objeto.Estado, ref cssAdd);
                if(objeto.bSetClaseDocumento)
						AddUpdateParameter(htParametros, "ClaseDocumento", objeto.ClaseDocumento, ref cssAdd);
                if(objeto.bSetCodigoReclamo)
						AddUpdateParameter(htParametros, "CodigoReclamo", objeto.CodigoReclamo, ref cssAdd);
            }
			// WHERE parameters go into the same htParametros as the SET values. The keys the two
			// helpers create therefore must stay distinct when a call both sets and filters the
			// same column.
			if (filtro != null)
            {
                foreach (Criterio criterio in filtro.criterios)
                {
                    AddWhereParameter(htParametros, criterio, ref csWhere);
                }
                if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                {
                    csWhere = " Where " + filtro.criterioAvanzado + csWhere;
                }
                else
                {
                    if (csWhere != string.Empty)
                        csWhere = " Where " + csWhere.Substring(4);
                }
            }
			// Refuses an update with nothing to set or no condition. A null object, all flags
			// false, or an empty filter each return -1 instead of changing every row.
			if (string.IsNullOrEmpty(cssAdd) || string.IsNullOrEmpty(csWhere))
			{
				error = "No se especificaron valores de actualizacion o filtro.";
				return -1;
			}
			try
            {
                // The code relies on cssAdd beginning with a one-character separator, which
                // Substring(1) drops before csWhere, with its own leading " Where ", is appended.
                return ExecuteNonQuery("Update \"FacturaEvento\" Set " + (cssAdd.Substring(1) + csWhere), htParametros, conexion, out error);
            }
            catch (Exception exc)
            {
                // The error text rebuilds the same statement string, so it shows exactly what was
                // sent.
                error = "Update \"FacturaEvento\" Set " + (cssAdd.Substring(1) + csWhere) + "\n" + exc.Message + "\n" + exc.StackTrace;
                return -1;
            }
		}
        

        /// <summary>
        /// Transaction variant of updateS. The statement is built the same way; only
        /// ExecuteNonQuery receives transaccion.
        /// </summary>
        public static int updateS(FacturaEvento objeto, Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
			Hashtable htParametros = new Hashtable();
			string cssAdd = string.Empty;
            string csWhere="";
            if (objeto != null)
            {
                if(objeto.bSetCodigoEmpresa)
						AddUpdateParameter(htParametros, "CodigoEmpresa", objeto.CodigoEmpresa, ref cssAdd);
                if(objeto.bSetDocumento)
						AddUpdateParameter(htParametros, "Documento", objeto.Documento, ref cssAdd);
                if(objeto.bSetCodigoTercero)
						AddUpdateParameter(htParametros, "CodigoTercero", objeto.CodigoTercero, ref cssAdd);
                if(objeto.bSetNombreTercero)
						AddUpdateParameter(htParametros, "NombreTercero", objeto.NombreTercero, ref cssAdd);
                if(objeto.bSetEsCredito)
						AddUpdateParameter(htParametros, "EsCredito", objeto.EsCredito, ref cssAdd);
                if(objeto.bSetEsNota)
						AddUpdateParameter(htParametros, "EsNota", objeto.EsNota, ref cssAdd);
                if(objeto.bSetFecha)
						AddUpdateParameter(htParametros, "Fecha", objeto.Fecha, ref cssAdd);
                if(objeto.bSetFechaFactura)
						AddUpdateParameter(htParametros, "FechaFactura", objeto.FechaFactura, ref cssAdd);
                if(objeto.bSetFechaAcuse)
						AddUpdateParameter(htParametros, "FechaAcuse", objeto.FechaAcuse, ref cssAdd);
                if(objeto.bSetCodigoEvento)
						AddUpdateParameter(htParametros, "CodigoEvento", objeto.CodigoEvento, ref cssAdd);
                if(objeto.bSetCUFE)
						AddUpdateParameter(htParametros, "CUFE", objeto.CUFE, ref cssAdd);
                if(objeto.bSetRuta)
						AddUpdateParameter(htParametros, "Ruta", objeto.Ruta, ref cssAdd);
                if(objeto.bSetCUDE)
						AddUpdateParameter(htParametros, "CUDE", objeto.CUDE, ref cssAdd);
                if(objeto.bSetQR)
						AddUpdateParameter(htParametros, "QR", objeto.QR, ref cssAdd);
                if(objeto.bSetCorreo)
						AddUpdateParameter(htParametros, "Correo", objeto.Correo, ref cssAdd);
                if(objeto.bSetRespuesta)
						AddUpdateParameter(htParametros, "Respuesta", objeto.Respuesta, ref cssAdd);
                if(objeto.bSetIntentos)
						AddUpdateParameter(htParametros, "Intentos", objeto.Intentos, ref cssAdd);
                if(objeto.bSetUsuario)
						AddUpdateParameter(htParametros, "Usuario", objeto.Usuario, ref cssAdd);
                if(objeto.bSetEstado)
						AddUpdateParameter(htParametros, "Estado", objeto.Estado, ref cssAdd);
                if(objeto.bSetClaseDocumento)
						AddUpdateParameter(htParametros, "ClaseDocumento", objeto.ClaseDocumento, ref cssAdd);
                if(objeto.bSetCodigoReclamo)
						AddUpdateParameter(htParametros, "CodigoReclamo", objeto.CodigoReclamo, ref cssAdd);
            }
			// Filter handling matches the list methods: an advanced criterion goes first after
			// Where, otherwise the first connector is cut.
			if (filtro != null)
            {
                foreach (Criterio criterio in filtro.criterios)
                {
                    AddWhereParameter(htParametros, criterio, ref csWhere);
                }
                if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                {
                    csWhere = " Where " + filtro.criterioAvanzado + csWhere;
                }
                else
                {
                    if (csWhere != string.Empty)
                        csWhere = " Where " + csWhere.Substring(4);
                }
            }
			// The same two-sided guard applies inside a transaction, so a rejected update returns
			// -1 and sends no statement.
			if (string.IsNullOrEmpty(cssAdd) || string.IsNullOrEmpty(csWhere))
			{
				error = "No se especificaron valores de actualizacion o filtro.";
				return -1;
			}
			try
            {
                return ExecuteNonQuery("Update \"FacturaEvento\" Set " + (cssAdd.Substring(1) + csWhere), htParametros, conexion, transaccion, out error);
            }
            catch (Exception exc)
            {
                error = "Update \"FacturaEvento\" Set " + (cssAdd.Substring(1) + csWhere) + "\n" + exc.Message + "\n" + exc.StackTrace;
                return -1;
            }
		}

		/// <summary>
		/// Casts and forwards to createS. An IEntity of another type throws here rather than
		/// returning -1.
		/// </summary>
		public long create(IEntity _objeto, NpgsqlConnection conexion, out string error)
		{
			return createS((FacturaEvento) _objeto, conexion, out error);
		}

		public long create(IEntity _objeto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			return createS((FacturaEvento) _objeto, conexion, transaccion, out error);
		}

		/// <summary>
		/// Inserts every listed column and binds all 21 values whether or not their bSet flags are
		/// true, so each one is written as the object currently holds it. Returns -1 for a null
		/// object or an exception.
		/// </summary>
		public static long createS(FacturaEvento objeto, NpgsqlConnection conexion, out string error)
		{
			// A null object is rejected before any SQL is built, with a message in error.
			if (objeto == null)
			{
				error = "No se especificaron valores de inserción.";
				return -1;
			}
			Hashtable htParametros = new Hashtable();
            // The column list and the @ placeholders must stay in the same order, and each
            // placeholder needs a matching key added below. Id_FacturaEvento is not among the
            // inserted columns.
            string csSql = "Insert Into \"FacturaEvento\"(\"CodigoEmpresa\", \"Documento\", \"CodigoTercero\", \"NombreTercero\", \"EsCredito\", \"EsNota\", \"Fecha\", \"FechaFactura\", \"FechaAcuse\", \"CodigoEvento\", \"CUFE\", \"Ruta\", \"CUDE\", \"QR\", \"Correo\", \"Respuesta\", \"Intentos\", \"Usuario\", \"Estado\", \"ClaseDocumento\", \"CodigoReclamo\") Values (@CodigoEmpresa, @Documento, @CodigoTercero, @NombreTercero, @EsCredito, @EsNota, @Fecha, @FechaFactura, @FechaAcuse, @CodigoEvento, @CUFE, @Ruta, @CUDE, @QR, @Correo, @Respuesta, @Intentos, @Usuario, @Estado, @ClaseDocumento, @CodigoReclamo) ";
            // The keys here match the @ placeholders of csSql by name, one for each of the 21
            // columns.
            AddInsertParameter(htParametros, "CodigoEmpresa", objeto.CodigoEmpresa);
            AddInsertParameter(htParametros, "Documento", objeto.Documento);
            AddInsertParameter(htParametros, "CodigoTercero", objeto.CodigoTercero);
            AddInsertParameter(htParametros, "NombreTercero", objeto.NombreTercero);
            AddInsertParameter(htParametros, "EsCredito", objeto.EsCredito);
            AddInsertParameter(htParametros, "EsNota", objeto.EsNota);
            AddInsertParameter(htParametros, "Fecha", objeto.Fecha);
            AddInsertParameter(htParametros, "FechaFactura", objeto.FechaFactura);
            AddInsertParameter(htParametros, "FechaAcuse", objeto.FechaAcuse);
            AddInsertParameter(htParametros, "CodigoEvento", objeto.CodigoEvento);
            AddInsertParameter(htParametros, "CUFE", objeto.CUFE);
            AddInsertParameter(htParametros, "Ruta", objeto.Ruta);
            AddInsertParameter(htParametros, "CUDE", objeto.CUDE);
            AddInsertParameter(htParametros, "QR", objeto.QR);
            AddInsertParameter(htParametros, "Correo", objeto.Correo);
            AddInsertParameter(htParametros, "Respuesta", objeto.Respuesta);
            AddInsertParameter(htParametros, "Intentos", objeto.Intentos);
            AddInsertParameter(htParametros, "Usuario", objeto.Usuario);
            AddInsertParameter(htParametros, "Estado", objeto.Estado);
            AddInsertParameter(htParametros, "ClaseDocumento", objeto.ClaseDocumento);
            AddInsertParameter(htParametros, "CodigoReclamo", objeto.CodigoReclamo);
            try
            {
                // A null id selects ExecuteNonQueryIdentity and returns its result. An object that
                // already carries an id takes the ExecuteNonQuery branch instead and returns that
                // call's result.
                if (objeto.Id_FacturaEvento == null)
                {
                    return ExecuteNonQueryIdentity(csSql, htParametros, conexion, out error);
                }
                else
                {
                    csSql = csSql.Replace("\"Id_FacturaEvento\",", "").Replace("@Id_FacturaEvento,", "");
                    return ExecuteNonQuery(csSql, htParametros, conexion, out error);
                }
            }
            catch (Exception exc)
            {
                // The error text includes the insert statement, the message and the stack trace,
                // and -1 is returned.
                error = csSql + "\n" + exc.Message + "\n" + exc.StackTrace;
                return -1;
            }
		} 
		/// <summary>
		/// Same insert as the other createS, run inside transaccion so it is undone if the caller
		/// rolls back.
		/// </summary>
		public static long createS(FacturaEvento objeto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			if (objeto == null)
			{
				error = "No se especificaron valores de inserción.";
				return -1;
			}
			Hashtable htParametros = new Hashtable();
            string csSql = "Insert Into \"FacturaEvento\"(\"CodigoEmpresa\", \"Documento\", \"CodigoTercero\", \"NombreTercero\", \"EsCredito\", \"EsNota\", \"Fecha\", \"FechaFactura\", \"FechaAcuse\", \"CodigoEvento\", \"CUFE\", \"Ruta\", \"CUDE\", \"QR\", \"Correo\", \"Respuesta\", \"Intentos\", \"Usuario\", \"Estado\", \"ClaseDocumento\", \"CodigoReclamo\") Values (@CodigoEmpresa, @Documento, @CodigoTercero, @NombreTercero, @EsCredito, @EsNota, @Fecha, @FechaFactura, @FechaAcuse, @CodigoEvento, @CUFE, @Ruta, @CUDE, @QR, @Correo, @Respuesta, @Intentos, @Usuario, @Estado, @ClaseDocumento, @CodigoReclamo) ";
            AddInsertParameter(htParametros, "CodigoEmpresa", objeto.CodigoEmpresa);
            AddInsertParameter(htParametros, "Documento", objeto.Documento);
            AddInsertParameter(htParametros, "CodigoTercero", objeto.CodigoTercero);
            AddInsertParameter(htParametros, "NombreTercero", objeto.NombreTercero);
            AddInsertParameter(htParametros, "EsCredito", objeto.EsCredito);
            AddInsertParameter(htParametros, "EsNota", objeto.EsNota);
            AddInsertParameter(htParametros, "Fecha", objeto.Fecha);
            AddInsertParameter(htParametros, "FechaFactura", objeto.FechaFactura);
            AddInsertParameter(htParametros, "FechaAcuse", objeto.FechaAcuse);
            AddInsertParameter(htParametros, "CodigoEvento", objeto.CodigoEvento);
            AddInsertParameter(htParametros, "CUFE", objeto.CUFE);
            AddInsertParameter(htParametros, "Ruta", objeto.Ruta);
            AddInsertParameter(htParametros, "CUDE", objeto.CUDE);
            AddInsertParameter(htParametros, "QR", objeto.QR);
            AddInsertParameter(htParametros, "Correo", objeto.Correo);
            AddInsertParameter(htParametros, "Respuesta", objeto.Respuesta);
            AddInsertParameter(htParametros, "Intentos", objeto.Intentos);
            AddInsertParameter(htParametros, "Usuario", objeto.Usuario);
            AddInsertParameter(htParametros, "Estado", objeto.Estado);
            AddInsertParameter(htParametros, "ClaseDocumento", objeto.ClaseDocumento);
            AddInsertParameter(htParametros, "CodigoReclamo", objeto.CodigoReclamo);
            try
            {
                // The choice between the two execute helpers depends only on whether
                // Id_FacturaEvento is null, exactly as in the non-transaction version.
                if (objeto.Id_FacturaEvento == null)
                {
                    return ExecuteNonQueryIdentity(csSql, htParametros, conexion, transaccion, out error);
                }
                else
                {
                    csSql = csSql.Replace("\"Id_FacturaEvento\",", "").Replace("@Id_FacturaEvento,", "");
                    return ExecuteNonQuery(csSql, htParametros, conexion, transaccion, out error);
                }
            }
            catch (Exception exc)
            {
                error = csSql + "\n" + exc.Message + "\n" + exc.StackTrace;
                return -1;
            }
		}
	}
}
