/*
 * Reads, filters, inserts, updates and deletes rows of the ResolucionFacturacion table through
 * Npgsql, turning result rows into ResolucionFacturacion objects. Instance methods required by
 * IDALC cast or wrap their arguments and forward to static counterparts ending in S, which can
 * also be called directly. Each static method turns a Filtro into SQL text through
 * AddWhereParameter, collecting the bound values in a Hashtable. It then runs the statement
 * through the BaseDALC helpers GetDataTable, ExecuteNonQuery or ExecuteNonQueryIdentity, taking
 * the transaction overload when one is given. Exceptions raised while running the statement are
 * caught and reported through the out error string, with a null or -1 result.
 */
using System;

using System.Data;

using System.Data.Common;

using System.Collections;

using System.Collections.Generic;




using Models;



using Npgsql;



namespace GarlaRex

{
	/// <summary>
	/// Holds no fields, so every call builds its own parameter table and SQL string and shares no
	/// state with other calls.
	/// </summary>
	public class ResolucionFacturacionDALC : BaseDALC, IDALC

	{

		/// <summary>
		/// Satisfies IDALC by forwarding to getListS with no transaction; the List it returns is
		/// handed back as an IList, and may be null on failure.
		/// </summary>
		public System.Collections.IList getList(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion,out String error)

		{	

			return getListS(filtro,paginaInicial,registrosPagina,conexion, null ,out error);

		}


		#region Metodos Staticos

		/// <summary>
		/// Builds the WHERE clause, selects the twelve mapped columns and converts each row with
		/// ResolucionFacturacion.getObject. paginaInicial and registrosPagina go unchanged to
		/// GetDataTable, which does the paging. Returns null both when GetDataTable returns null
		/// and when an exception is caught; an empty list means the query ran and matched nothing.
		/// </summary>
		public static List<ResolucionFacturacion> getListS(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion,NpgsqlTransaction transaccion,out String error)

		{	

			// Shared by every criterion in the filter, so the placeholders written into sqlFiltro
			// and the values bound to them stay together.
			Hashtable parametros = new Hashtable();

			string sqlFiltro = string.Empty;

			

			if( filtro != null )

			{

				// AddWhereParameter receives sqlFiltro by ref, so each criterion extends the same
				// text in list order; an empty criterios collection leaves it empty.
				foreach (Criterio criterioBusqueda in filtro.criterios)

				{

					AddWhereParameter(parametros,criterioBusqueda, ref sqlFiltro);

				}



				// A non-empty criterioAvanzado is placed right after Where as raw SQL, and the
				// fragments from the criteria follow it with their leading four characters kept.
				if (!String.IsNullOrEmpty(filtro.criterioAvanzado)  )

				{

					sqlFiltro = " Where " + filtro.criterioAvanzado + sqlFiltro;

				}

				else if (sqlFiltro != string.Empty)

				{

					// With no advanced criterion, the first four characters of the accumulated
					// text are dropped so the clause starts with the first condition itself. A
					// null filtro, or one with no criteria and no advanced text, leaves sqlFiltro
					// empty and the select returns the whole table.
					sqlFiltro = " Where " + sqlFiltro.Substring(4);

				}

			}


			// The column list is repeated verbatim in getListDS and getElementS; a column added
			// here must be added there and read by getObject too.
			string sqlSelect = "Select \"ResolucionFacturacion\".\"Id_ResolucionFacturacion\", \"ResolucionFacturacion\".\"CodigoEmpresa\", \"ResolucionFacturacion\".\"CodigoResolucion\", \"ResolucionFacturacion\".\"FechaResolucion\", \"ResolucionFacturacion\".\"NombreResolucion\", \"ResolucionFacturacion\".\"NumeroInicial\", \"ResolucionFacturacion\".\"Numerofinal\", \"ResolucionFacturacion\".\"FechaVencimiento\", \"ResolucionFacturacion\".\"Observaciones\", \"ResolucionFacturacion\".\"Prefijo\", \"ResolucionFacturacion\".\"Usuario\", \"ResolucionFacturacion\".\"Estado\" " + 
			"From \"ResolucionFacturacion\" " + sqlFiltro ;



			try

			{

				error = string.Empty;

				List<ResolucionFacturacion>	resultados = new List<ResolucionFacturacion>();

				DataTable tabla = null;


				// The non-transaction overload is used whenever transaccion is null, so a caller
				// inside a transaction must pass it or the read runs outside it.
				if( transaccion == null)

				{

					tabla = GetDataTable(sqlSelect,parametros,paginaInicial,registrosPagina,conexion,out error);

				}

				else

				{

					tabla = GetDataTable(sqlSelect,parametros,paginaInicial,registrosPagina,conexion,transaccion, out error);

				}

				// GetDataTable is expected to have set error when it returns null; that message is
				// passed through unchanged.
				if (tabla == null) return null;
				foreach (DataRow registro in tabla.Rows)

				{

					resultados.Add( ResolucionFacturacion.getObject(registro));

				}

				return resultados;

			}

			catch( Exception ex )

			{

				// The message carries the SQL text, exception message and stack trace, but not the
				// parameter values.
				error = sqlSelect + "\n" + ex.Message + "\n" + ex.StackTrace;

				return null;

			}

		}


		/// <summary>
		/// Same filter and select as getListS, but the DataTable is returned as is, without mapping
		/// rows to objects. It returns null whenever GetDataTable does, or when an exception is
		/// caught.
		/// </summary>
		public static DataTable getListDS(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion,NpgsqlTransaction transaccion,out String error)

		{	

			Hashtable parametros = new Hashtable();

			string sqlFiltro = string.Empty;

			

			if( filtro != null )

			{

				foreach (Criterio criterioBusqueda in filtro.criterios)

				{

					AddWhereParameter(parametros,criterioBusqueda, ref sqlFiltro);

				}



				if (!String.IsNullOrEmpty(filtro.criterioAvanzado)  )

				{

					sqlFiltro = " Where " + filtro.criterioAvanzado + sqlFiltro;

				}

				else if (sqlFiltro != string.Empty)

				{

					sqlFiltro = " Where " + sqlFiltro.Substring(4);

				}

			}


			string sqlSelect = "Select \"ResolucionFacturacion\".\"Id_ResolucionFacturacion\", \"ResolucionFacturacion\".\"CodigoEmpresa\", \"ResolucionFacturacion\".\"CodigoResolucion\", \"ResolucionFacturacion\".\"FechaResolucion\", \"ResolucionFacturacion\".\"NombreResolucion\", \"ResolucionFacturacion\".\"NumeroInicial\", \"ResolucionFacturacion\".\"Numerofinal\", \"ResolucionFacturacion\".\"FechaVencimiento\", \"ResolucionFacturacion\".\"Observaciones\", \"ResolucionFacturacion\".\"Prefijo\", \"ResolucionFacturacion\".\"Usuario\", \"ResolucionFacturacion\".\"Estado\" " + 
			"From \"ResolucionFacturacion\" " + sqlFiltro ;

			

			try

			{

				error = string.Empty;

				DataTable tabla = null;

				if( transaccion == null)

				{

					tabla = GetDataTable(sqlSelect,parametros,paginaInicial,registrosPagina,conexion,out error);

				}

				else

				{

					tabla = GetDataTable(sqlSelect,parametros,paginaInicial,registrosPagina,conexion,transaccion, out error);

				}

				// May be null, with error holding whatever GetDataTable reported.
				return tabla;

			}

			catch( Exception ex )

			{

				error = sqlSelect + "\n" + ex.Message + "\n" + ex.StackTrace;

				return null;

			}

		}

		#endregion



		/// <summary>
		/// Forwards to getElementS without a transaction; the result is the ResolucionFacturacion
		/// or null.
		/// </summary>
		public IEntity getElement(Filtro filtro, NpgsqlConnection conexion, out String error)

		{

			return getElementS(filtro, conexion, null ,out error);

		}

		

		public IEntity getElement(long idFiltro, NpgsqlConnection conexion, out String error)

		{

			// The collection initializer inside the object initializer calls Add on the criterios
			// collection that Filtro already holds, so it depends on Filtro creating that
			// collection itself. The single criterion is Id_ResolucionFacturacion equal to
			// idFiltro.
			return getElementS(new Filtro { criterios = { ResolucionFacturacion.nuevoCriterio(ResolucionFacturacion.Elemento.Id_ResolucionFacturacion,Criterio.EOperadorBinario.EQUIVALENTE,idFiltro) } }, conexion, null,out error);

		}



		#region Metodos Staticos

		/// <summary>
		/// Returns an object only when the query yields exactly one row. Zero rows, more than one
		/// row, a null table and a caught exception all give null. Only the exception case writes
		/// its own text into error; otherwise error holds what GetDataTable left.
		/// </summary>
		public static ResolucionFacturacion getElementS(Filtro filtro, NpgsqlConnection conexion,NpgsqlTransaction transaccion,out String error)

		{	

			Hashtable parametros = new Hashtable();

			string sqlFiltro = string.Empty;



			if( filtro != null )

			{

				foreach (Criterio criterioBusqueda in filtro.criterios)

				{

					AddWhereParameter(parametros,criterioBusqueda, ref sqlFiltro);

				}



				if (!String.IsNullOrEmpty(filtro.criterioAvanzado)  )

				{

					sqlFiltro = " Where " + filtro.criterioAvanzado + sqlFiltro;

				}

				else if (sqlFiltro != string.Empty)

				{

					sqlFiltro = " Where " + sqlFiltro.Substring(4);

				}

			}


			string sqlSelect = "Select \"ResolucionFacturacion\".\"Id_ResolucionFacturacion\", \"ResolucionFacturacion\".\"CodigoEmpresa\", \"ResolucionFacturacion\".\"CodigoResolucion\", \"ResolucionFacturacion\".\"FechaResolucion\", \"ResolucionFacturacion\".\"NombreResolucion\", \"ResolucionFacturacion\".\"NumeroInicial\", \"ResolucionFacturacion\".\"Numerofinal\", \"ResolucionFacturacion\".\"FechaVencimiento\", \"ResolucionFacturacion\".\"Observaciones\", \"ResolucionFacturacion\".\"Prefijo\", \"ResolucionFacturacion\".\"Usuario\", \"ResolucionFacturacion\".\"Estado\" " + 
			"From \"ResolucionFacturacion\" " + sqlFiltro ;



			try

			{

				error = string.Empty;

				DataTable tabla = null;


				if( transaccion == null)

				{

					// Zero for both paging arguments is what this method always sends to
					// GetDataTable for a single-element read.
					tabla = GetDataTable(sqlSelect, parametros, 0, 0, conexion, out error);

				}

				else

				{

					tabla = GetDataTable(sqlSelect, parametros, 0, 0, conexion, transaccion, out error);

				}

				// A filter matching two rows gives null rather than the first row, so callers
				// cannot tell "not found" from "ambiguous" by the result alone.
				if (tabla != null && tabla.Rows.Count == 1)

				{

					return ResolucionFacturacion.getObject(tabla.Rows[0]);

				}

			}

			catch( Exception ex )

			{

				error = sqlSelect + "\n" + ex.Message + "\n" + ex.StackTrace;

			}

			return null;

		}

		#endregion



		/// <summary>
		/// Deletes by primary key by wrapping the id in a one-criterion Filtro; the return value is
		/// whatever deleteS reports, -1 on failure.
		/// </summary>
		public int delete(long idFiltro, NpgsqlConnection conexion, out String error)

		{

			return deleteS(new Filtro { criterios = { ResolucionFacturacion.nuevoCriterio(ResolucionFacturacion.Elemento.Id_ResolucionFacturacion,Criterio.EOperadorBinario.EQUIVALENTE,idFiltro) } }, conexion, out error);

		}


		public int delete(long idFiltro, NpgsqlConnection conexion,NpgsqlTransaction transaccion,out String error)

		{

			return deleteS(new Filtro { criterios = { ResolucionFacturacion.nuevoCriterio(ResolucionFacturacion.Elemento.Id_ResolucionFacturacion,Criterio.EOperadorBinario.EQUIVALENTE,idFiltro) } }, conexion,transaccion, out error);

		}



		/// <summary>
		/// Passes the caller's filter unchanged, so a null or empty filter reaches the guard in
		/// deleteS and nothing is deleted.
		/// </summary>
		public int delete(Filtro filtro, NpgsqlConnection conexion, out String error)

		{

			return deleteS(filtro, conexion, out error);

		}


		public int delete(Filtro filtro, NpgsqlConnection conexion,NpgsqlTransaction transaccion,out String error)

		{

			return deleteS(filtro, conexion,transaccion, out   error);

		}

		#region Metodos Staticos

		/// <summary>
		/// Builds the condition with an " And " prefix, then strips four characters when writing
		/// the DELETE. For example, with accumulated text P+R, where P is its first four
		/// characters, the else branch gives " And R" and Substring(4) gives " R", so the statement
		/// reads Where followed by R. With advanced text A it reads Where followed by A and then
		/// the full accumulated text.
		/// </summary>
		public static int deleteS(Filtro filtro, NpgsqlConnection conexion, out String error)

		{

			Hashtable parametros = new Hashtable();

			string sqlFiltro = string.Empty;



			if( filtro != null )

			{

				foreach (Criterio criterioBusqueda in filtro.criterios)

				{

					AddWhereParameter(parametros,criterioBusqueda, ref sqlFiltro);

				}



				if (!String.IsNullOrEmpty(filtro.criterioAvanzado)  )

				{

					sqlFiltro = " And " + filtro.criterioAvanzado + sqlFiltro;

				}

				else if (sqlFiltro != string.Empty)

				{

					sqlFiltro = " And " + sqlFiltro.Substring(4);

				}

			}



			// Refuses to run a DELETE with no condition: an empty filter returns -1 with an error
			// message instead of clearing the table.
			if (sqlFiltro == string.Empty)

			{

				error = "No se especificaron valores de filtro.";

				return -1;

			}



			// Substring(4) removes the "And" that the two branches above prepend, leaving the
			// space in front of the condition.
			string sqlDelete = "Delete From \"ResolucionFacturacion\" Where " + sqlFiltro.Substring(4);



			try

			{

				// Returns ExecuteNonQuery's result, which the caller treats as the outcome count;
				// -1 is reserved here for guard failures and caught exceptions.
				return ExecuteNonQuery(sqlDelete, parametros, conexion, out error);

			}

			catch( Exception ex )

			{

				error = sqlDelete + "\n" + ex.Message + "\n" + ex.StackTrace;

				return -1;

			}

		}


		/// <summary>
		/// Same steps as the overload without a transaction; only the final ExecuteNonQuery call
		/// differs, running inside transaccion.
		/// </summary>
		public static int deleteS(Filtro filtro, NpgsqlConnection conexion,NpgsqlTransaction transaccion,out String error)

		{

			Hashtable parametros = new Hashtable();

			string sqlFiltro = string.Empty;



			if( filtro != null )

			{

				foreach (Criterio criterioBusqueda in filtro.criterios)

				{

					AddWhereParameter(parametros,criterioBusqueda, ref sqlFiltro);

				}



				if (!String.IsNullOrEmpty(filtro.criterioAvanzado)  )

				{

					sqlFiltro = " And " + filtro.criterioAvanzado + sqlFiltro;

				}

				else if (sqlFiltro != string.Empty)

				{

					sqlFiltro = " And " + sqlFiltro.Substring(4);

				}

			}



			if (sqlFiltro == string.Empty)

			{

				error = "No se especificaron valores de filtro.";

				return -1;

			}



			string sqlDelete = "Delete From \"ResolucionFacturacion\" Where " + sqlFiltro.Substring(4);



			try

			{

				return ExecuteNonQuery(sqlDelete, parametros, conexion, transaccion, out error);

			}

			catch( Exception ex )

			{

				error = sqlDelete + "\n" + ex.Message + "\n" + ex.StackTrace;

				return -1;

			}

		}

		#endregion



		/// <summary>
		/// Casts to ResolucionFacturacion before forwarding; an entity of another type throws
		/// InvalidCastException here, outside the try in updateS.
		/// </summary>
		public int update(IEntity _objeto, Filtro filtro, NpgsqlConnection conexion, out String error)

		{

			return updateS((ResolucionFacturacion)_objeto, filtro, conexion, out error);

		}


		public int update(IEntity _objeto, Filtro filtro, NpgsqlConnection conexion,NpgsqlTransaction transaccion, out String error)

		{

			return updateS((ResolucionFacturacion)_objeto, filtro, conexion ,transaccion, out error);

		}



		/// <summary>
		/// Builds a one-criterion filter on Id_ResolucionFacturacion, so only the row with that key
		/// is updated.
		/// </summary>
		public int update(IEntity _objeto, long idFiltro, NpgsqlConnection conexion, out String error)

		{

			Filtro filtro = new Filtro();

			filtro.criterios.Add(ResolucionFacturacion.nuevoCriterio(ResolucionFacturacion.Elemento.Id_ResolucionFacturacion,Criterio.EOperadorBinario.EQUIVALENTE,idFiltro));

			return updateS((ResolucionFacturacion)_objeto, filtro, conexion, out error);

		}


		public int update(IEntity _objeto, long idFiltro, NpgsqlConnection conexion,NpgsqlTransaction transaccion, out String error)

		{

			Filtro filtro = new Filtro();

			filtro.criterios.Add(ResolucionFacturacion.nuevoCriterio(ResolucionFacturacion.Elemento.Id_ResolucionFacturacion,Criterio.EOperadorBinario.EQUIVALENTE,idFiltro));

			return updateS((ResolucionFacturacion)_objeto, filtro, conexion ,transaccion, out error);

		}

		#region Metodos Staticos

		/// <summary>
		/// Writes only the columns whose bSet flag is true, so a field never assigned through its
		/// flag keeps its stored value. Requires at least one flagged column and a non-empty WHERE
		/// clause; either missing gives -1 and an error message without touching the database.
		/// </summary>
		public static int updateS(ResolucionFacturacion objeto, Filtro filtro, NpgsqlConnection conexion, out String error)

		{

			Hashtable parametros = new Hashtable();

			string sqlCamposUpdate = string.Empty;

			string sqlFiltro = string.Empty;



			// A null objeto leaves sqlCamposUpdate empty, which the guard below turns into -1.
			if( objeto != null )

			{

				// The flags are checked in a fixed order, so the SET list always follows this
				// column order regardless of which fields were assigned first.
				if (objeto.bSetCodigoEmpresa)

				{

					AddUpdateParameter(parametros, "CodigoEmpresa", objeto.CodigoEmpresa, ref sqlCamposUpdate);

				}

				if (objeto.bSetCodigoResolucion)

				{

					AddUpdateParameter(parametros, "CodigoResolucion", objeto.CodigoResolucion, ref sqlCamposUpdate);

				}

				if (objeto.bSetFechaResolucion)

				{

					AddUpdateParameter(parametros, "FechaResolucion", objeto.FechaResolucion, ref sqlCamposUpdate);

				}

				if (objeto.bSetNombreResolucion)

				{

					AddUpdateParameter(parametros, "NombreResolucion", objeto.NombreResolucion, ref sqlCamposUpdate);

				}

				if (objeto.bSetNumeroInicial)

				{

					AddUpdateParameter(parametros, "NumeroInicial", objeto.NumeroInicial, ref sqlCamposUpdate);

				}

				if (objeto.bSetNumerofinal)

				{

					AddUpdateParameter(parametros, "Numerofinal", objeto.Numerofinal, ref sqlCamposUpdate);

				}

				if (objeto.bSetFechaVencimiento)

				{

					AddUpdateParameter(parametros, "FechaVencimiento", objeto.FechaVencimiento, ref sqlCamposUpdate);

				}

				if (objeto.bSetObservaciones)

				{

					AddUpdateParameter(parametros, "Observaciones", objeto.Observaciones, ref sqlCamposUpdate);

				}

				if (objeto.bSetPrefijo)

				{

					AddUpdateParameter(parametros, "Prefijo", objeto.Prefijo, ref sqlCamposUpdate);

				}

				if (objeto.bSetUsuario)

				{

					AddUpdateParameter(parametros, "Usuario", objeto.Usuario, ref sqlCamposUpdate);

				}

				if (objeto.bSetEstado)

				{

					AddUpdateParameter(parametros, "Estado", objeto.Estado, ref sqlCamposUpdate);

				}

				

			}


			// Same WHERE building as the select methods; the criterion values share parametros
			// with the SET values, so a criterion must not reuse a name that AddUpdateParameter
			// already bound.
			if( filtro != null )

			{

				foreach (Criterio criterioBusqueda in filtro.criterios)

				{

					AddWhereParameter(parametros,criterioBusqueda, ref sqlFiltro);

				}



				if (!String.IsNullOrEmpty(filtro.criterioAvanzado)  )

				{

					sqlFiltro = " Where " + filtro.criterioAvanzado + sqlFiltro;

				}

				else if (sqlFiltro != string.Empty)

				{

					sqlFiltro = " Where " + sqlFiltro.Substring(4);

				}

			}



			// Refusing an empty filter keeps an UPDATE from changing every row of the table.
			if (string.IsNullOrEmpty(sqlCamposUpdate) || string.IsNullOrEmpty(sqlFiltro))

			{

				error = "No se especificaron valores de actualizacion o filtro.";

				return -1;

			}


			// Substring(1) drops the first character of the accumulated SET text so the list
			// starts at the first assignment.
			string sqlUpdate = "Update \"ResolucionFacturacion\" Set " + sqlCamposUpdate.Substring(1) + sqlFiltro;



			try

			{

				return ExecuteNonQuery(sqlUpdate, parametros, conexion, out error);

			}

			catch( Exception ex )

			{

				// Rebuilds the statement text in the message instead of reusing sqlUpdate; both
				// hold the same string.
				error = "Update \"ResolucionFacturacion\" Set " + sqlCamposUpdate.Substring(1) + sqlFiltro + "\n" + ex.Message + "\n" + ex.StackTrace;

				return -1;

			}

		}


		/// <summary>
		/// Identical steps to the overload without a transaction, except that ExecuteNonQuery runs
		/// inside transaccion.
		/// </summary>
		public static int updateS(ResolucionFacturacion objeto, Filtro filtro, NpgsqlConnection conexion,NpgsqlTransaction transaccion, out String error)

		{

			Hashtable parametros = new Hashtable();

			string sqlCamposUpdate = string.Empty;

			string sqlFiltro = string.Empty;



			if( objeto != null )

			{

				if (objeto.bSetCodigoEmpresa)

				{

					AddUpdateParameter(parametros, "CodigoEmpresa", objeto.CodigoEmpresa, ref sqlCamposUpdate);

				}

				if (objeto.bSetCodigoResolucion)

				{

					AddUpdateParameter(parametros, "CodigoResolucion", objeto.CodigoResolucion, ref sqlCamposUpdate);

				}

				if (objeto.bSetFechaResolucion)

				{

					AddUpdateParameter(parametros, "FechaResolucion", objeto.FechaResolucion, ref sqlCamposUpdate);

				}

				if (objeto.bSetNombreResolucion)

				{

					AddUpdateParameter(parametros, "NombreResolucion", objeto.NombreResolucion, ref sqlCamposUpdate);

				}

				if (objeto.bSetNumeroInicial)

				{

					AddUpdateParameter(parametros, "NumeroInicial", objeto.NumeroInicial, ref sqlCamposUpdate);

				}

				if (objeto.bSetNumerofinal)

				{

					AddUpdateParameter(parametros, "Numerofinal", objeto.Numerofinal, ref sqlCamposUpdate);

				}

				if (objeto.bSetFechaVencimiento)

				{

					AddUpdateParameter(parametros, "FechaVencimiento", objeto.FechaVencimiento, ref sqlCamposUpdate);

				}

				if (objeto.bSetObservaciones)

				{

					AddUpdateParameter(parametros, "Observaciones", objeto.Observaciones, ref sqlCamposUpdate);

				}

				if (objeto.bSetPrefijo)

				{

					AddUpdateParameter(parametros, "Prefijo", objeto.Prefijo, ref sqlCamposUpdate);

				}

				if (objeto.bSetUsuario)

				{

					AddUpdateParameter(parametros, "Usuario", objeto.Usuario, ref sqlCamposUpdate);

				}

				if (objeto.bSetEstado)

				{

					AddUpdateParameter(parametros, "Estado", objeto.Estado, ref sqlCamposUpdate);

				}

				

			}


			if( filtro != null )

			{

				foreach (Criterio criterioBusqueda in filtro.criterios)

				{

					AddWhereParameter(parametros,criterioBusqueda, ref sqlFiltro);

				}



				if (!String.IsNullOrEmpty(filtro.criterioAvanzado)  )

				{

					sqlFiltro = " Where " + filtro.criterioAvanzado + sqlFiltro;

				}

				else if (sqlFiltro != string.Empty)

				{

					sqlFiltro = " Where " + sqlFiltro.Substring(4);

				}

			}



			if (string.IsNullOrEmpty(sqlCamposUpdate) || string.IsNullOrEmpty(sqlFiltro))

			{

				error = "No se especificaron valores de actualizacion o filtro.";

				return -1;

			}


			string sqlUpdate = "Update \"ResolucionFacturacion\" Set " + sqlCamposUpdate.Substring(1) + sqlFiltro;



			try

			{

				return ExecuteNonQuery(sqlUpdate, parametros, conexion, transaccion, out error);

			}

			catch( Exception ex )

			{

				error = "Update \"ResolucionFacturacion\" Set " + sqlCamposUpdate.Substring(1) + sqlFiltro + "\n" + ex.Message + "\n" + ex.StackTrace;

				return -1;

			}

		}

		#endregion



		/// <summary>
		/// Casts to ResolucionFacturacion and forwards; the long result comes from createS.
		/// </summary>
		public long create(IEntity _objeto, NpgsqlConnection conexion,out String error)

		{

			return createS((ResolucionFacturacion)_objeto, conexion, out error);

		}


		public long create(IEntity _objeto, NpgsqlConnection conexion,NpgsqlTransaction transaccion,out String error)

		{

			return createS((ResolucionFacturacion)_objeto, conexion,transaccion, out error);

		}

		#region Metodos Staticos

		/// <summary>
		/// Inserts all eleven data columns, binding every value whether or not its bSet flag is
		/// true, so unassigned fields are written with their current values. Returns -1 with a
		/// message for a null objeto or a caught exception.
		/// </summary>
		public static long createS(ResolucionFacturacion objeto, NpgsqlConnection conexion,out String error)

		{

			if (objeto  == null)

			{

				error = "No se especificaron valores de inserción.";

				return -1;

			}



			Hashtable parametros = new Hashtable();



			// The column list and the placeholder list must stay in the same order; each @name is
			// matched by the key given to AddInsertParameter below.
			string sqlInsert = "Insert Into \"ResolucionFacturacion\"(\"CodigoEmpresa\", \"CodigoResolucion\", \"FechaResolucion\", \"NombreResolucion\", \"NumeroInicial\", \"Numerofinal\", \"FechaVencimiento\", \"Observaciones\", \"Prefijo\", \"Usuario\", \"Estado\") Values (@CodigoEmpresa, @CodigoResolucion, @FechaResolucion, @NombreResolucion, @NumeroInicial, @Numerofinal, @FechaVencimiento, @Observaciones, @Prefijo, @Usuario, @Estado) ";

			AddInsertParameter(parametros, "CodigoEmpresa", objeto.CodigoEmpresa);

			AddInsertParameter(parametros, "CodigoResolucion", objeto.CodigoResolucion);

			AddInsertParameter(parametros, "FechaResolucion", objeto.FechaResolucion);

			AddInsertParameter(parametros, "NombreResolucion", objeto.NombreResolucion);

			AddInsertParameter(parametros, "NumeroInicial", objeto.NumeroInicial);

			AddInsertParameter(parametros, "Numerofinal", objeto.Numerofinal);

			AddInsertParameter(parametros, "FechaVencimiento", objeto.FechaVencimiento);

			AddInsertParameter(parametros, "Observaciones", objeto.Observaciones);

			AddInsertParameter(parametros, "Prefijo", objeto.Prefijo);

			AddInsertParameter(parametros, "Usuario", objeto.Usuario);

			AddInsertParameter(parametros, "Estado", objeto.Estado);

			

			try

			{

				// A null Id_ResolucionFacturacion takes the ExecuteNonQueryIdentity path; a set id
				// takes ExecuteNonQuery instead, whose result is widened to long.
				if (objeto.Id_ResolucionFacturacion==null)

				{

					return ExecuteNonQueryIdentity(sqlInsert, parametros, conexion, out error);

				}

				else

				{

					// Removes the key column and its placeholder from the statement text before
					// running it on this path.
					sqlInsert = sqlInsert.Replace("\"Id_ResolucionFacturacion\",","").Replace("@Id_ResolucionFacturacion,","");

					return ExecuteNonQuery(sqlInsert, parametros, conexion, out error);

				}

			}

			catch( Exception ex )

			{

				error = sqlInsert + "\n" + ex.Message + "\n" + ex.StackTrace;

				return -1;

			}

		}


		/// <summary>
		/// Same as the overload without a transaction, with both execution paths running inside
		/// transaccion.
		/// </summary>
		public static long createS(ResolucionFacturacion objeto, NpgsqlConnection conexion,NpgsqlTransaction transaccion,out String error)

		{

			if (objeto  == null)

			{

				error = "No se especificaron valores de inserción.";

				return -1;

			}



			Hashtable parametros = new Hashtable();



			string sqlInsert = "Insert Into \"ResolucionFacturacion\"(\"CodigoEmpresa\", \"CodigoResolucion\", \"FechaResolucion\", \"NombreResolucion\", \"NumeroInicial\", \"Numerofinal\", \"FechaVencimiento\", \"Observaciones\", \"Prefijo\", \"Usuario\", \"Estado\") Values (@CodigoEmpresa, @CodigoResolucion, @FechaResolucion, @NombreResolucion, @NumeroInicial, @Numerofinal, @FechaVencimiento, @Observaciones, @Prefijo, @Usuario, @Estado) ";

			AddInsertParameter(parametros, "CodigoEmpresa", objeto.CodigoEmpresa);

			AddInsertParameter(parametros, "CodigoResolucion", objeto.CodigoResolucion);

			AddInsertParameter(parametros, "FechaResolucion", objeto.FechaResolucion);

			AddInsertParameter(parametros, "NombreResolucion", objeto.NombreResolucion);

			AddInsertParameter(parametros, "NumeroInicial", objeto.NumeroInicial);

			AddInsertParameter(parametros, "Numerofinal", objeto.Numerofinal);

			AddInsertParameter(parametros, "FechaVencimiento", objeto.FechaVencimiento);

			AddInsertParameter(parametros, "Observaciones", objeto.Observaciones);

			AddInsertParameter(parametros, "Prefijo", objeto.Prefijo);

			AddInsertParameter(parametros, "Usuario", objeto.Usuario);

			AddInsertParameter(parametros, "Estado", objeto.Estado);

			

			try

			{

				if (objeto.Id_ResolucionFacturacion==null)

				{

					return ExecuteNonQueryIdentity(sqlInsert, parametros, conexion,transaccion, out error);

				}

				else

				{

					sqlInsert = sqlInsert.Replace("\"Id_ResolucionFacturacion\",","").Replace("@Id_ResolucionFacturacion,","");

					return ExecuteNonQuery(sqlInsert, parametros, conexion,transaccion, out error);

				}

			}

			catch( Exception ex )

			{

				error = sqlInsert + "\n" + ex.Message + "\n" + ex.StackTrace;

				return -1;

			}

		}

		#endregion



	}

}
