/*
 * Reads, deletes, updates and inserts rows of the "Pais" table over an Npgsql connection,
 * optionally inside a caller's transaction. Every query method turns a Filtro into WHERE text plus
 * a Hashtable of parameters by calling AddWhereParameter once per criterion and prepending any
 * criterioAvanzado text. It then hands the SQL to the base class's GetDataTable or ExecuteNonQuery
 * helpers. The instance methods satisfy IDALC and only forward to static "S" methods, building an
 * Id_Pais equality filter when given a long id. Exceptions from the database calls are caught and
 * reported through the out error string, with a null or -1 result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Models;
using Npgsql;
namespace GarlaRex
{


	/// <summary>
	/// Declares no fields of its own; each call builds its own parameter table and SQL, so an
	/// instance carries nothing between calls.
	/// </summary>
	public class PaisDALC : BaseDALC, GarlaRex.IDALC

	{

		#region Recuperacion de informacion desde base de datos


		/// <summary>
		/// Non-transactional list entry point; passes a null transaction so getListS picks the
		/// GetDataTable overload without one.
		/// </summary>
		public IList getList(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, out string error)

		{

			return getListS(filtro, paginaInicial, registrosPagina, conexion, null, out error);

		}


		/// <summary>
		/// Returns the matching rows as Pais objects, leaving page selection to GetDataTable
		/// through paginaInicial and registrosPagina. Returns null when GetDataTable yields no
		/// table or when the query throws. An empty list means the query ran and matched nothing.
		/// </summary>
		public static List<Pais> getListS(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)

		{

			// Filled by AddWhereParameter and sent along with the SQL, so criterion values travel
			// as parameters.
			Hashtable parameters = new Hashtable();

			string sqlWhere = string.Empty;

			string sql;

			

			if (filtro != null)

			{

				// Each call extends sqlWhere for one criterion; the Substring(4) below relies on
				// the text starting with a four-character connector.
				foreach (Criterio i in filtro.criterios)

				{

					AddWhereParameter(parameters, i, ref sqlWhere);

				}

			

				// Advanced text goes first and the criteria follow with their connectors intact.
				// Without it, the first four characters are dropped instead. With a null filter
				// sqlWhere stays empty and every row is selected.
				if (!string.IsNullOrEmpty(filtro.criterioAvanzado))

				{

					sqlWhere = " Where " + filtro.criterioAvanzado + sqlWhere;

				}

				else if (sqlWhere != string.Empty)

				{

					sqlWhere = " Where " + sqlWhere.Substring(4);

				}

			}

			

			// This column list is what Pais.getObject reads from each row.
			sql = "Select " + "\"Pais\"." + "\"Id_Pais\", " + "\"Pais\"." + "\"CodigoPais\", " + "\"Pais\"." + "\"NombrePais\", " + "\"Pais\"." + "\"Usuario\", " + "\"Pais\"." + "\"Estado\" From \"Pais\" " + sqlWhere;

			

			try

			{

				// Set before the query so a successful run reports an empty error; GetDataTable
				// then sets it again through its own out parameter.
				error = string.Empty;

			

				// Creacion del Entity

				List<Pais> retorno = new List<Pais>();


				DataTable resultados = null;

				// Chooses the GetDataTable overload so the read joins the caller's transaction
				// only when one is supplied.
				if (transaccion == null)

				{

					resultados = GetDataTable(sql, parameters, paginaInicial, registrosPagina, conexion, out error);
				}
				else
				{
					resultados = GetDataTable(sql, parameters, paginaInicial, registrosPagina, conexion, transaccion, out error);
				}


				// A null table returns null here, keeping whatever message GetDataTable put in
				// error.
				if (resultados == null) return null;
				foreach (DataRow dr in resultados.Rows)

				{

					retorno.Add(Pais.getObject(dr));

				}


				return retorno;

			}

			catch (Exception razonError)

			{

				// The error starts with the full SQL text, then the exception message and stack
				// trace, so the failing statement can be seen.
				error = sql + "\n" + razonError.Message + "\n" + razonError.StackTrace;

				return null;

			}

		}


		/// <summary>
		/// Same filter and SQL building as getListS, but returns the raw DataTable without
		/// converting rows to Pais objects.
		/// </summary>
		public static DataTable getListDS(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)

		{

			Hashtable parameters = new Hashtable();

			string sqlWhere = string.Empty;

			string sql;

			

			if (filtro != null)

			{

				foreach (Criterio i in filtro.criterios)

				{

					AddWhereParameter(parameters, i, ref sqlWhere);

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

			

			sql = "Select " + "\"Pais\"." + "\"Id_Pais\", " + "\"Pais\"." + "\"CodigoPais\", " + "\"Pais\"." + "\"NombrePais\", " + "\"Pais\"." + "\"Usuario\", " + "\"Pais\"." + "\"Estado\" From \"Pais\" " + sqlWhere;

			try

			{

				error = string.Empty;

				DataTable resultados = null;

				if (transaccion == null)

				{

					resultados = GetDataTable(sql, parameters, paginaInicial, registrosPagina, conexion, out error);
				}
				else
				{
					resultados = GetDataTable(sql, parameters, paginaInicial, registrosPagina, conexion, transaccion, out error);
				}


				return resultados;

			}

			catch (Exception razonError)

			{

				error = sql + "\n" + razonError.Message + "\n" + razonError.StackTrace;

				return null;

			}

		}




		/// <summary>
		/// Forwards to getElementS with no transaction.
		/// </summary>
		public IEntity getElement(Filtro filtro, NpgsqlConnection conexion, out string error)

		{

			return getElementS(filtro, conexion, null, out error);

		}


		/// <summary>
		/// Wraps the id in a one-criterion filter, Id_Pais EQUIVALENTE idFiltro, so the lookup
		/// reuses the general filter path.
		/// </summary>
		public IEntity getElement(long idFiltro, NpgsqlConnection conexion, out string error)

		{

			Filtro filtroId = new Filtro();

			filtroId.criterios.Add(Pais.nuevoCriterio(Pais.Elemento.Id_Pais, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro));

			return getElementS(filtroId, conexion, null, out error);

		}


		/// <summary>
		/// Returns a Pais only when the filter matches exactly one row. Zero rows, two or more
		/// rows, a null table or an exception all give null. Callers must check error to tell a
		/// failure from a missing or non-unique match, since error stays empty in those cases
		/// unless GetDataTable set it.
		/// </summary>
		public static Pais getElementS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)

		{

			Hashtable parameters = new Hashtable();

			string sqlWhere = string.Empty;

			string sql;

			

			if (filtro != null)

			{

				foreach (Criterio i in filtro.criterios)

				{

					AddWhereParameter(parameters, i, ref sqlWhere);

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

			

			sql = "Select " + "\"Pais\"." + "\"Id_Pais\", " + "\"Pais\"." + "\"CodigoPais\", " + "\"Pais\"." + "\"NombrePais\", " + "\"Pais\"." + "\"Usuario\", " + "\"Pais\"." + "\"Estado\" From \"Pais\" " + sqlWhere;

			

			try

			{

				error = string.Empty;

				// Recuperacion del DataTable

				

				DataTable resultados = null;

				if (transaccion == null)

				{

					// Passes 0 for both paging arguments, unlike the list methods, which pass the
					// caller's values through.
					resultados = GetDataTable(sql, parameters, 0, 0, conexion, out error);
				}
				else
				{
					resultados = GetDataTable(sql, parameters, 0, 0, conexion, transaccion, out error);
				}


				if (resultados != null)

				{

					// For example, a filter on NombrePais that matches two countries returns null
					// rather than the first of them.
					if (resultados.Rows.Count == 1)

					{

						return Pais.getObject(resultados.Rows[0]);

					}

				}

			}

			catch (Exception razonError)

			{

				error = sql + "\n" + razonError.Message + "\n" + razonError.StackTrace;

			}

			return null;

		}


		#endregion


		#region Borrado de elementos


		/// <summary>
		/// Deletes the row with this Id_Pais outside any transaction.
		/// </summary>
		public int delete(long idFiltro, NpgsqlConnection conexion, out string error)

		{

			Filtro filtroId = new Filtro();

			filtroId.criterios.Add(Pais.nuevoCriterio(Pais.Elemento.Id_Pais, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro));

			return deleteS(filtroId, conexion, out error);

		}


		/// <summary>
		/// Same id-based delete, run inside the given transaction.
		/// </summary>
		public int delete(long idFiltro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)

		{

			Filtro filtroId = new Filtro();

			filtroId.criterios.Add(Pais.nuevoCriterio(Pais.Elemento.Id_Pais, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro));

			return deleteS(filtroId, conexion, transaccion, out error);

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
		/// Returns the result of ExecuteNonQuery, or -1 when no filter was given or the statement
		/// threw.
		/// </summary>
		public static int deleteS(Filtro filtro, NpgsqlConnection conexion, out string error)

		{

			Hashtable parameters = new Hashtable();

			string sqlWhere = string.Empty;

			string sql;

			

			if (filtro != null)

			{

				foreach (Criterio i in filtro.criterios)

				{

					AddWhereParameter(parameters, i, ref sqlWhere);

				}

			

				if (!string.IsNullOrEmpty(filtro.criterioAvanzado))

				{

					// Both branches prefix " And " so the Substring(4) in the Delete statement
					// always strips the same four characters: " And X" becomes " X".
					sqlWhere = " And " + filtro.criterioAvanzado + sqlWhere;

				}

				else if (sqlWhere != string.Empty)

				{

					sqlWhere = " And " + sqlWhere.Substring(4);

				}

			}

			

			// Refuses to build an unfiltered Delete. A null filter, or one with no criteria and no
			// advanced text, returns -1 here without touching the table.
			if (sqlWhere == string.Empty)

			{

				error = "No se especificaron valores de filtro.";

				return -1;

			}

			

			sql = "Delete From \"Pais\" Where " + sqlWhere.Substring(4);

			

			try

			{

				return ExecuteNonQuery(sql, parameters, conexion, out error);

			}

			catch (Exception razonError)

			{

				error = sql + "\n" + razonError.Message + "\n" + razonError.StackTrace;

				return -1;

			}

		}


		/// <summary>
		/// Transactional twin of the deleteS above; the SQL is built identically and only
		/// ExecuteNonQuery receives the transaction.
		/// </summary>
		public static int deleteS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)

		{

			Hashtable parameters = new Hashtable();

			string sqlWhere = string.Empty;

			string sql;

			

			if (filtro != null)

			{

				foreach (Criterio i in filtro.criterios)

				{

					AddWhereParameter(parameters, i, ref sqlWhere);

				}

			

				if (!string.IsNullOrEmpty(filtro.criterioAvanzado))

				{

					sqlWhere = " And " + filtro.criterioAvanzado + sqlWhere;

				}

				else if (sqlWhere != string.Empty)

				{

					sqlWhere = " And " + sqlWhere.Substring(4);

				}

			}

			

			if (sqlWhere == string.Empty)

			{

				error = "No se especificaron valores de filtro.";

				return -1;

			}

			

			sql = "Delete From \"Pais\" Where " + sqlWhere.Substring(4);

			

			try

			{

				return ExecuteNonQuery(sql, parameters, conexion, transaccion, out error);

			}

			catch (Exception razonError)

			{

				error = sql + "\n" + razonError.Message + "\n" + razonError.StackTrace;

				return -1;

			}

		}


		#endregion


		#region Actualizacion y Guardado de registros


		/// <summary>
		/// Casts to Pais; passing another IEntity type throws InvalidCastException here, before any
		/// SQL is built.
		/// </summary>
		public int update(IEntity _objeto, Filtro filtro, NpgsqlConnection conexion, out string error)

		{

			return updateS((Pais)_objeto, filtro, conexion, out error);

		}

			

		public int update(IEntity _objeto, Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)

		{

			return updateS((Pais)_objeto, filtro, conexion, transaccion, out error);

		}

		/// <summary>
		/// Limits the update to the row whose Id_Pais equals idFiltro.
		/// </summary>
		public int update(IEntity _objeto, long idFiltro, NpgsqlConnection conexion, out string error)

		{

			Filtro filtro = new Filtro();

			filtro.criterios.Add(Pais.nuevoCriterio(Pais.Elemento.Id_Pais, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro));

			return updateS((Pais)_objeto, filtro, conexion, out error);

		}

		public int update(IEntity _objeto, long idFiltro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)

		{

			Filtro filtro = new Filtro();

			filtro.criterios.Add(Pais.nuevoCriterio(Pais.Elemento.Id_Pais, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro));

			return updateS((Pais)_objeto, filtro, conexion, transaccion, out error);

		}

	

		/// <summary>
		/// Builds a partial Update in which only columns whose bSet flag is true on objeto go into
		/// the Set list, so unflagged properties keep their stored values. For example, with only
		/// bSetNombrePais true the statement sets just "NombrePais" on the filtered rows.
		/// </summary>
		public static int updateS(Pais objeto, Filtro filtro, NpgsqlConnection conexion, out string error)

		{

			// Shared by the Set and WHERE builders, so both kinds of parameter go in one
			// Hashtable.
			Hashtable parameters = new Hashtable();

			string sqlId = string.Empty;

			string sqlWhere = string.Empty;

		

			#region Actualizar Campos

			if (objeto != null)

			{

				// Id_Pais is never added to the Set list, so this update cannot change the key
				// column.
				if (objeto.bSetCodigoPais)
				{
					AddUpdateParameter(parameters, "CodigoPais", objeto.CodigoPais, ref sqlId);
				}
				if (objeto.bSetNombrePais)
				{
					AddUpdateParameter(parameters, "NombrePais", objeto.NombrePais, ref sqlId);
				}
				if (objeto.bSetUsuario)
				{
					AddUpdateParameter(parameters, "Usuario", objeto.Usuario, ref sqlId);
				}
				if (objeto.bSetEstado)
				{
					AddUpdateParameter(parameters, "Estado", objeto.Estado, ref sqlId);
				}
			

			}

			#endregion


			#region Criterios para Actualizar

			if (filtro != null)

			{

				foreach (Criterio i in filtro.criterios)

				{

					AddWhereParameter(parameters, i, ref sqlWhere);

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

			

			// Returns -1 when there is nothing to set (null objeto or no flags raised) or no
			// filter, so an Update never runs without a WHERE clause.
			if (string.IsNullOrEmpty(sqlId) || string.IsNullOrEmpty(sqlWhere))

			{

				error = "No se especificaron valores de actualizacion o filtro.";

				return -1;

			}

			#endregion

			

			// Substring(1) drops the first character of the Set list built by AddUpdateParameter.
			string sql = "Update \"Pais\" Set " + sqlId.Substring(1) + sqlWhere;

			try

			{

				return ExecuteNonQuery(sql, parameters, conexion, out error);

			}

			catch (Exception razonError)

			{

				// Rebuilds the same text as sql for the error message.
				error = "Update \"Pais\" Set " + sqlId.Substring(1) + sqlWhere + "\n" + razonError.Message + "\n" + razonError.StackTrace;

				return -1;

			}

		}


		/// <summary>
		/// Transactional twin of the updateS above, differing only in the ExecuteNonQuery overload
		/// it calls.
		/// </summary>
		public static int updateS(Pais objeto, Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)

		{

			Hashtable parameters = new Hashtable();

			string sqlId = string.Empty;

			string sqlWhere = string.Empty;

		

			#region Actualizar Campos

			if (objeto != null)

			{

				if (objeto.bSetCodigoPais)
				{
					AddUpdateParameter(parameters, "CodigoPais", objeto.CodigoPais, ref sqlId);
				}
				if (objeto.bSetNombrePais)
				{
					AddUpdateParameter(parameters, "NombrePais", objeto.NombrePais, ref sqlId);
				}
				if (objeto.bSetUsuario)
				{
					AddUpdateParameter(parameters, "Usuario", objeto.Usuario, ref sqlId);
				}
				if (objeto.bSetEstado)
				{
					AddUpdateParameter(parameters, "Estado", objeto.Estado, ref sqlId);
				}
			

			}

			#endregion


			#region Criterios para Actualizar

			if (filtro != null)

			{

				foreach (Criterio i in filtro.criterios)

				{

					AddWhereParameter(parameters, i, ref sqlWhere);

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

			

			if (string.IsNullOrEmpty(sqlId) || string.IsNullOrEmpty(sqlWhere))

			{

				error = "No se especificaron valores de actualizacion o filtro.";

				return -1;

			}

			#endregion

			

			string sql = "Update \"Pais\" Set " + sqlId.Substring(1) + sqlWhere;

			try

			{

				return ExecuteNonQuery(sql, parameters, conexion, transaccion, out error);

			}

			catch (Exception razonError)

			{

				error = "Update \"Pais\" Set " + sqlId.Substring(1) + sqlWhere + "\n" + razonError.Message + "\n" + razonError.StackTrace;

				return -1;

			}

		}


		#endregion


		#region Guardado / Insert de registros


		/// <summary>
		/// Casts to Pais and inserts outside any transaction.
		/// </summary>
		public long create(IEntity _objeto, NpgsqlConnection conexion, out string error)

		{

			return createS((Pais)_objeto, conexion, out error);

		}

		public long create(IEntity _objeto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)

		{

			return createS((Pais)_objeto, conexion, transaccion, out error);

		}


		/// <summary>
		/// Inserts one row with four data columns; Id_Pais is not among the listed columns. Returns
		/// -1 with a message for a null objeto or when the insert throws.
		/// </summary>
		public static long createS(Pais objeto, NpgsqlConnection conexion, out string error)

		{

			if (objeto == null)

			{

				error = "No se especificaron valores de inserción.";

				return -1;

			}

			

			// Recuperacion del array de valores

			Hashtable parameters = new Hashtable();

			

			string sql = "Insert Into \"Pais\"(\"CodigoPais\", \"NombrePais\", \"Usuario\", \"Estado\") " +
			"Values " +
			"(@CodigoPais, @NombrePais, @Usuario, @Estado) ";

			// Parameter names match the @ placeholders in the Values list.
			AddInsertParameter(parameters, "CodigoPais", objeto.CodigoPais);
			AddInsertParameter(parameters, "NombrePais", objeto.NombrePais);
			AddInsertParameter(parameters, "Usuario", objeto.Usuario);
			AddInsertParameter(parameters, "Estado", objeto.Estado);
			


			try

			{

				// With no Id_Pais on the object, the insert goes through ExecuteNonQueryIdentity
				// and its result is returned. Otherwise the result of plain ExecuteNonQuery is
				// returned.
				if (objeto.Id_Pais == null)

				{

					return ExecuteNonQueryIdentity(sql, parameters, conexion, out error);
				}
				else
				{
					sql = sql.Replace("\"Id_Pais\",", "").Replace("@Id_Pais,", "");

			
					return ExecuteNonQuery(sql, parameters, conexion, out error);
				}

			}

			catch (Exception razonError)

			{

				error = sql + "\n" + razonError.Message + "\n" + razonError.StackTrace;

				return -1;

			}

		}


		/// <summary>
		/// Transactional twin of the createS above, passing the transaction to both execute
		/// helpers.
		/// </summary>
		public static long createS(Pais objeto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)

		{

			if (objeto == null)

			{

				error = "No se especificaron valores de inserción.";

				return -1;

			}

			

			// Recuperacion del array de valores

			Hashtable parameters = new Hashtable();

			

			string sql = "Insert Into \"Pais\"(\"CodigoPais\", \"NombrePais\", \"Usuario\", \"Estado\") " +
			"Values " +
			"(@CodigoPais, @NombrePais, @Usuario, @Estado) ";

			AddInsertParameter(parameters, "CodigoPais", objeto.CodigoPais);
			AddInsertParameter(parameters, "NombrePais", objeto.NombrePais);
			AddInsertParameter(parameters, "Usuario", objeto.Usuario);
			AddInsertParameter(parameters, "Estado", objeto.Estado);
			


			try

			{

				if (objeto.Id_Pais == null)

				{

					return ExecuteNonQueryIdentity(sql, parameters, conexion, transaccion, out error);
				}
				else
				{
					sql = sql.Replace("\"Id_Pais\",", "").Replace("@Id_Pais,", "");

			
					return ExecuteNonQuery(sql, parameters, conexion, transaccion, out error);
				}

			}

			catch (Exception razonError)

			{

				error = sql + "\n" + razonError.Message + "\n" + razonError.StackTrace;

				return -1;

			}

		}


		#endregion


	}

}
