/*
 * Builds and runs parameterized SQL against the quoted "Ciudad" table through the BaseDALC
 * helpers, and maps result rows to Ciudad objects. Each read, update and delete turns a Filtro
 * into a condition: every Criterio is fed to AddWhereParameter, which adds its text to an
 * accumulator string and its value to a Hashtable of parameters, and an optional raw
 * criterioAvanzado goes in front. Instance methods satisfy IDALC and forward to static methods
 * ending in S. Those pick the transaction or non-transaction helper overload depending on whether
 * a transaction was given. Exceptions inside the static methods are caught and reported through
 * the out error string, with a null or -1 result.
 */
using System;
using System.Data;
using Models;
using Npgsql;
using System.Collections;
using System.Collections.Generic;

namespace GarlaRex
{
	/// <summary>
	/// Instance members only cast or wrap their arguments and delegate; all SQL building lives in
	/// the static S methods.
	/// </summary>
	public class CiudadDALC: BaseDALC, IDALC
	{	
		/// <summary>
		/// Passing null as the transaction makes getListS use the GetDataTable overload without a
		/// transaction.
		/// </summary>
		public IList getList(Filtro filtro,int paginaInicial, int registrosPagina, NpgsqlConnection conexion, out string error)
		{
			return getListS(filtro, paginaInicial, registrosPagina, conexion, null, out error);
		}
		
		/// <summary>
		/// Returns a page of cities, with paginaInicial and registrosPagina handed straight to
		/// GetDataTable. A null filter adds no WHERE clause, so every row is selected. Returns null
		/// when GetDataTable returns null or any step throws; an empty list means the query ran and
		/// matched nothing.
		/// </summary>
		public static List<Ciudad> getListS(Filtro filtro,int paginaInicial, int registrosPagina, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			Hashtable htParametros = new Hashtable();
			string criterios = string.Empty;

			if(filtro != null)
			{
				// Each criterion adds its condition text to criterios and its value to
				// htParametros, so the text and the parameter table grow together.
				foreach(Criterio criterio in filtro.criterios)
				{
					AddWhereParameter(htParametros, criterio, ref criterios);
				}

				if(!string.IsNullOrEmpty(filtro.criterioAvanzado))
				{
					// With an advanced criterion the accumulated text is appended whole, leading
					// connector included, so the plain criteria join onto the raw criterioAvanzado
					// expression.
					criterios = " Where " + filtro.criterioAvanzado + criterios;
				}
				else
				{
					if(criterios != string.Empty)
					{
						// Without one, Substring(4) drops the first four characters of the
						// accumulated text, the connector ahead of the first condition, before
						// Where is prefixed.
						criterios = " Where " + criterios.Substring(4);
					}
				}
			}

			// The condition text is appended after From, so an empty criterios selects the whole
			// table.
			string SQL = "Select \"Ciudad\".\"Id_Ciudad\", \"Ciudad\".\"CodigoPais\", \"Ciudad\".\"CodigoDepartamento\"" +
", \"Ciudad\".\"CodigoCiudad\", \"Ciudad\".\"NombreCiudad\", \"Ciudad\".\"Usuario\"" +
", \"Ciudad\".\"Estado\", \"Ciudad\".\"CodigoPostal\" From \"Ciudad\" " + criterios;

			try
			{

				error = string.Empty;
				List<Ciudad> Elements = new List<Ciudad>();

				DataTable tblDatos = null;
				if(transaccion == null)
				{
					tblDatos = GetDataTable(SQL ,htParametros,paginaInicial,registrosPagina,conexion, out  error);
				}
				else
				{
					tblDatos = GetDataTable(SQL ,htParametros,paginaInicial,registrosPagina,conexion,transaccion, out  error);
				}

				// A null table returns null together with whatever error GetDataTable set.
				if (tblDatos == null) return null;
				foreach(DataRow row in tblDatos.Rows)
				{
					Elements.Add(Ciudad.getObject(row));
				}

				return Elements;
			}
			catch(Exception ex)
			{
				// The error carries the full SQL text, the exception message and the stack trace;
				// parameter values are not included.
				error = SQL + "\n" + ex.Message + "\n" + ex.StackTrace;
				return null;
			}
		}

		/// <summary>
		/// Uses the same filter and query building as getListS but returns the DataTable as-is,
		/// without mapping rows to Ciudad.
		/// </summary>
		public static System.Data.DataTable getListDS(Filtro filtro,int paginaInicial, int registrosPagina, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			Hashtable htParametros = new Hashtable();
			string criterios = string.Empty;

			if(filtro != null)
			{
				foreach(Criterio criterio in filtro.criterios)
				{
					AddWhereParameter(htParametros, criterio, ref criterios);
				}

				if(!string.IsNullOrEmpty(filtro.criterioAvanzado))
				{
					criterios = " Where " + filtro.criterioAvanzado + criterios;
				}
				else
				{
					if(criterios != string.Empty)
					{
						criterios = " Where " + criterios.Substring(4);
					}
				}
			}

			string SQL = "Select \"Ciudad\".\"Id_Ciudad\", \"Ciudad\".\"CodigoPais\", \"Ciudad\".\"CodigoDepartamento\"" +
", \"Ciudad\".\"CodigoCiudad\", \"Ciudad\".\"NombreCiudad\", \"Ciudad\".\"Usuario\"" +
", \"Ciudad\".\"Estado\", \"Ciudad\".\"CodigoPostal\" From \"Ciudad\" " + criterios;

			try
			{
				error = string.Empty;

				DataTable tblDatos = null;
				if(transaccion == null)
				{
					tblDatos = GetDataTable(SQL ,htParametros,paginaInicial,registrosPagina,conexion, out  error);
				}
				else
				{
					tblDatos = GetDataTable(SQL ,htParametros,paginaInicial,registrosPagina,conexion,transaccion, out  error);
				}

				return tblDatos;
			}
			catch(Exception ex)
			{
				error = SQL + "\n" + ex.Message + "\n" + ex.StackTrace;
				return null;
			}
		}

		public IEntity getElement(Filtro filtro, NpgsqlConnection conexion, out string error)
		{
			return getElementS(filtro,conexion,null,out error);
		}

		/// <summary>
		/// Wraps the id in a one-criterion filter on Id_Ciudad with EQUIVALENTE; for example,
		/// idFiltro 42 looks up the row whose Id_Ciudad is 42.
		/// </summary>
		public IEntity getElement(long idFiltro, NpgsqlConnection conexion, out string error)
		{
			Filtro filtro = new Filtro();
			filtro.criterios.Add(Ciudad.nuevoCriterio(Ciudad.Elemento.Id_Ciudad, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro));
			return getElementS(filtro, conexion, null, out error);
		}

		/// <summary>
		/// Fetches a single city and passes 0 for both paging arguments to GetDataTable.
		/// </summary>
		public static Ciudad getElementS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			Hashtable htParametros = new Hashtable();
			string criterios = string.Empty;

			if(filtro != null)
			{
				foreach(Criterio criterio in filtro.criterios)
				{
					AddWhereParameter(htParametros, criterio, ref criterios);
				}

				if(!string.IsNullOrEmpty(filtro.criterioAvanzado))
				{
					criterios = " Where " + filtro.criterioAvanzado + criterios;
				}
				else
				{
					if(criterios != string.Empty)
					{
						criterios = " Where " + criterios.Substring(4);
					}
				}
			}


			string SQL = "Select \"Ciudad\".\"Id_Ciudad\", \"Ciudad\".\"CodigoPais\", \"Ciudad\".\"CodigoDepartamento\"" +
", \"Ciudad\".\"CodigoCiudad\", \"Ciudad\".\"NombreCiudad\", \"Ciudad\".\"Usuario\"" +
", \"Ciudad\".\"Estado\", \"Ciudad\".\"CodigoPostal\" From \"Ciudad\" " + criterios;

			try
			{
				error = string.Empty;
				DataTable tblDatos = null;

				if(transaccion == null)
				{
					tblDatos = GetDataTable(SQL ,htParametros,0,0,conexion, out  error);
				}
				else
				{
					tblDatos = GetDataTable(SQL ,htParametros,0,0,conexion,transaccion, out  error);
				}

				// Only an exactly one-row result yields an object. Zero rows and several matching
				// rows both fall through to null, so an ambiguous filter looks the same as a
				// missing row.
				if(tblDatos != null && tblDatos.Rows.Count == 1)
				{
						return Ciudad.getObject(tblDatos.Rows[0]);
				}
			}
			catch(Exception ex)
			{
				error = SQL + "\n" + ex.Message + "\n" + ex.StackTrace;
			}

			return null;
		}

		/// <summary>
		/// The id overloads build an Id_Ciudad filter and call deleteS; the filter overloads
		/// forward directly.
		/// </summary>
		public int delete(long idFiltro, NpgsqlConnection conexion, out string error)
		{
			Filtro filtro = new Filtro();
			filtro.criterios.Add(Ciudad.nuevoCriterio(Ciudad.Elemento.Id_Ciudad, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro));
			return deleteS(filtro,conexion,out error);
		}

		public int delete(long idFiltro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			Filtro filtro = new Filtro();
			filtro.criterios.Add(Ciudad.nuevoCriterio(Ciudad.Elemento.Id_Ciudad, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro));
			return deleteS(filtro,conexion,transaccion,out error);
		}

		public int delete(Filtro filtro, NpgsqlConnection conexion, out string error)
		{
			return deleteS(filtro,conexion,out error);
		}

		public int delete(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			return deleteS(filtro,conexion,transaccion,out error);
		}

		/// <summary>
		/// Deletes the rows matching the filter and returns ExecuteNonQuery's result, or -1 on a
		/// validation failure or an exception. A null or empty filter is refused, so this method
		/// never issues a Delete without a condition.
		/// </summary>
		public static int deleteS(Filtro filtro, NpgsqlConnection conexion, out string error)
		{
			Hashtable htParametros=new Hashtable();
			string criterios=string.Empty;

			// Agregar la condición Where de búsqueda.
			if(filtro != null)
			{				

				foreach(Criterio criterio in filtro.criterios)
				{
					AddWhereParameter(htParametros, criterio, ref criterios);
				}

				if(!string.IsNullOrEmpty(filtro.criterioAvanzado))
				{
					// The prefix here is And rather than Where because the statement below adds
					// its own Where and then strips the first four characters again.
					criterios = " And " + filtro.criterioAvanzado + criterios;
				}
				else
				{
					if(criterios != string.Empty)
					{
						criterios = " And " + criterios.Substring(4);
					}
				}
			}

			// An empty condition would produce an unfiltered Delete, so the method stops here with
			// a message and -1.
			if(criterios == string.Empty)
			{
				error="No se especificaron valores de filtro.";
				return -1;
			}

			// Substring(4) removes the leading " And"; for example, an advanced criterion
			// "\"Estado\" = 1" becomes " And \"Estado\" = 1" above and then " \"Estado\" = 1"
			// here.
			criterios  = "Delete From \"Ciudad\" Where " + criterios.Substring(4);
			
			try
			{
				return ExecuteNonQuery(criterios,htParametros, conexion, out error);
			}
			catch(Exception ex)
			{
				error = criterios +  "\n" + ex.Message + "\n" + ex.StackTrace;
				return -1;
			}
		}

		/// <summary>
		/// Same as the other deleteS, but ExecuteNonQuery runs inside the given transaction, so the
		/// delete commits or rolls back with it.
		/// </summary>
		public static int deleteS(Filtro filtro, NpgsqlConnection conexion,  NpgsqlTransaction transaccion, out string error)
		{
			Hashtable htParametros=new Hashtable();
			string criterios=string.Empty;

			// Agregar la condición Where de búsqueda.
			if(filtro != null)
			{				

				foreach(Criterio criterio in filtro.criterios)
				{
					AddWhereParameter(htParametros, criterio, ref criterios);
				}

				if(!string.IsNullOrEmpty(filtro.criterioAvanzado))
				{
					criterios = " And " + filtro.criterioAvanzado + criterios;
				}
				else
				{
					if(criterios != string.Empty)
					{
						criterios = " And " + criterios.Substring(4);
					}
				}
			}

			if(criterios == string.Empty)
			{
				error="No se especificaron valores de filtro.";
				return -1;
			}

			criterios  = "Delete From \"Ciudad\" Where " + criterios.Substring(4);
			
			try
			{
				return ExecuteNonQuery(criterios,htParametros, conexion, transaccion, out error);
			}
			catch(Exception ex)
			{
				error = criterios + "\n" + ex.Message + "\n" + ex.StackTrace;
				return -1;
			}
		}


		/// <summary>
		/// The cast throws InvalidCastException for any IEntity that is not a Ciudad, and it
		/// happens before updateS's own error handling.
		/// </summary>
		public int update(IEntity _objeto,Filtro filtro, NpgsqlConnection conexion, out string error)
		{
			return updateS((Ciudad)_objeto, filtro, conexion, out error);
		}

		public int update(IEntity _objeto,Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			return updateS((Ciudad)_objeto, filtro, conexion,  transaccion, out error);
		}

		public int update(IEntity _objeto,long idFiltro, NpgsqlConnection conexion, out string error)
		{
			Filtro filtro = new Filtro();
			filtro.criterios.Add(Ciudad.nuevoCriterio(Ciudad.Elemento.Id_Ciudad, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro));
			return updateS((Ciudad)_objeto, filtro, conexion, out error);
		}

		public int update(IEntity _objeto,long idFiltro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			Filtro filtro = new Filtro();
			filtro.criterios.Add(Ciudad.nuevoCriterio(Ciudad.Elemento.Id_Ciudad, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro));
			return updateS((Ciudad)_objeto, filtro, conexion, transaccion, out error);
		}

		/// <summary>
		/// Updates only the columns whose bSet flag is true, so unflagged properties keep their
		/// stored values. At least one flagged column and one filter condition are required,
		/// otherwise it returns -1; a null objeto counts as having no columns.
		/// </summary>
		public static int updateS(Ciudad objeto, Filtro filtro, NpgsqlConnection conexion, out string error)
		{
			Hashtable htParametros=new Hashtable();
			string cambios=string.Empty;
			string complemento=string.Empty;

			// Agregar los parámetros a actualizar.
			if(objeto != null)
			{

				// Each flagged field adds an assignment to cambios and its value to the same
				// Hashtable that later receives the WHERE parameters.
				if(objeto.bSetCodigoPais)
				{
					AddUpdateParameter(htParametros, "CodigoPais", objeto.CodigoPais, ref cambios);
				}

				if(objeto.bSetCodigoDepartamento)
				{
					AddUpdateParameter(htParametros, "CodigoDepartamento", objeto.CodigoDepartamento, ref cambios);
				}

				if(objeto.bSetCodigoCiudad)
				{
					AddUpdateParameter(htParametros, "CodigoCiudad", objeto.CodigoCiudad, ref cambios);
				}

				if(objeto.bSetNombreCiudad)
				{
					AddUpdateParameter(htParametros, "NombreCiudad", objeto.NombreCiudad, ref cambios);
				}

				if(objeto.bSetUsuario)
				{
					AddUpdateParameter(htParametros, "Usuario", objeto.Usuario, ref cambios);
				}

				if(objeto.bSetEstado)
				{
					AddUpdateParameter(htParametros, "Estado", objeto.Estado, ref cambios);
				}

				if(objeto.bSetCodigoPostal)
				{
					AddUpdateParameter(htParametros, "CodigoPostal", objeto.CodigoPostal, ref cambios);
				}

			}

			// Agregar la condición Where de búsqueda.
			if(filtro != null)
			{				

				// The WHERE parameters share htParametros with the update values, so both go to
				// ExecuteNonQuery in one table.
				foreach(Criterio criterio in filtro.criterios)
				{
					AddWhereParameter(htParametros, criterio, ref complemento);
				}

				if(!string.IsNullOrEmpty(filtro.criterioAvanzado))
				{
					complemento = " Where " + filtro.criterioAvanzado + complemento;
				}
				else
				{
					if(complemento != string.Empty)
					{
						complemento = " Where " + complemento.Substring(4);
					}
				}
			}

			// Both parts are required: with no columns there is nothing to set, and with no
			// condition every row would be updated.
			if(String.IsNullOrEmpty(cambios) || String.IsNullOrEmpty(complemento))
			{
				error="No se especificaron valores de actualizacion o filtro.";
				return -1;
			}


			// Substring(1) drops the leading character of cambios so the Set list starts at the
			// first assignment.
			string SQL = "Update \"Ciudad\" Set " + cambios.Substring(1) + complemento;

			try
			{

				return ExecuteNonQuery(SQL,htParametros, conexion, out error);
			}
			catch(Exception ex)
			{
				error = SQL +  "\n" + ex.Message + "\n" + ex.StackTrace;
				return -1;
			}
		}

		/// <summary>
		/// Same as the other updateS, but the statement runs inside the given transaction.
		/// </summary>
		public static int updateS(Ciudad objeto, Filtro filtro, NpgsqlConnection conexion,  NpgsqlTransaction transaccion, out string error)
		{
			Hashtable htParametros=new Hashtable();
			string cambios=string.Empty;
			string complemento=string.Empty;

			// Agregar los parámetros a actualizar.
			if(objeto != null)
			{

				if(objeto.bSetCodigoPais)
				{
					AddUpdateParameter(htParametros, "CodigoPais", objeto.CodigoPais, ref cambios);
				}

				if(objeto.bSetCodigoDepartamento)
				{
					AddUpdateParameter(htParametros, "CodigoDepartamento", objeto.CodigoDepartamento, ref cambios);
				}

				if(objeto.bSetCodigoCiudad)
				{
					AddUpdateParameter(htParametros, "CodigoCiudad", objeto.CodigoCiudad, ref cambios);
				}

				if(objeto.bSetNombreCiudad)
				{
					AddUpdateParameter(htParametros, "NombreCiudad", objeto.NombreCiudad, ref cambios);
				}

				if(objeto.bSetUsuario)
				{
					AddUpdateParameter(htParametros, "Usuario", objeto.Usuario, ref cambios);
				}

				if(objeto.bSetEstado)
				{
					AddUpdateParameter(htParametros, "Estado", objeto.Estado, ref cambios);
				}

				if(objeto.bSetCodigoPostal)
				{
					AddUpdateParameter(htParametros, "CodigoPostal", objeto.CodigoPostal, ref cambios);
				}

			}

			// Agregar la condición Where de búsqueda.
			if(filtro != null)
			{				

				foreach(Criterio criterio in filtro.criterios)
				{
					AddWhereParameter(htParametros, criterio, ref complemento);
				}

				if(!string.IsNullOrEmpty(filtro.criterioAvanzado))
				{
					complemento = " Where " + filtro.criterioAvanzado + complemento;
				}
				else
				{
					if(complemento != string.Empty)
					{
						complemento = " Where " + complemento.Substring(4);
					}
				}
			}

			if(String.IsNullOrEmpty(cambios) || String.IsNullOrEmpty(complemento))
			{
				error="No se especificaron valores de actualizacion o filtro.";
				return -1;
			}


			string SQL = "Update \"Ciudad\" Set " + cambios.Substring(1) + complemento;

			try
			{
				return ExecuteNonQuery(SQL,htParametros, conexion, transaccion,out error);
			}
			catch(Exception ex)
			{
				error = SQL +  "\n" + ex.Message + "\n" + ex.StackTrace;
				return -1;
			}
		}

		/// <summary>
		/// Casts to Ciudad and delegates to createS; a non-Ciudad entity throws at the cast.
		/// </summary>
		public long create(IEntity _objeto, NpgsqlConnection conexion, out string error)
		{
			return createS((Ciudad)_objeto, conexion, out error);
		}
		
		public long create(IEntity _objeto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			return createS((Ciudad)_objeto, conexion, transaccion, out error);
		}
		
		/// <summary>
		/// Inserts all seven non-key columns whatever their bSet flags, and returns -1 on null
		/// input or on an exception. Id_Ciudad is not in the column list.
		/// </summary>
		public static long createS(Ciudad objeto, NpgsqlConnection conexion, out string error)
		{
			if(objeto == null)
			{
				error = "No se especificaron valores de inserción.";
				return -1;
			}

			Hashtable htParametros=new Hashtable();


			string SQL = "Insert Into \"Ciudad\""+
"(\"CodigoPais\", \"CodigoDepartamento\", \"CodigoCiudad\", \"NombreCiudad\", \"Usuario\"" +
", \"Estado\", \"CodigoPostal\") Values (@CodigoPais, @CodigoDepartamento, @CodigoCiudad" +
", @NombreCiudad, @Usuario, @Estado, @CodigoPostal) ";

			// Parameter names match the @ placeholders in SQL, so adding a column needs both a
			// placeholder and a matching AddInsertParameter call.
			AddInsertParameter(htParametros, "CodigoPais", objeto.CodigoPais);
			AddInsertParameter(htParametros, "CodigoDepartamento", objeto.CodigoDepartamento);
			AddInsertParameter(htParametros, "CodigoCiudad", objeto.CodigoCiudad);
			AddInsertParameter(htParametros, "NombreCiudad", objeto.NombreCiudad);
			AddInsertParameter(htParametros, "Usuario", objeto.Usuario);
			AddInsertParameter(htParametros, "Estado", objeto.Estado);
			AddInsertParameter(htParametros, "CodigoPostal", objeto.CodigoPostal);
			
			try
			{
				// A null Id_Ciudad returns what ExecuteNonQueryIdentity returns; a set Id_Ciudad
				// runs a plain ExecuteNonQuery and returns its result.
				if (objeto.Id_Ciudad == null)
				{
					return ExecuteNonQueryIdentity(SQL,htParametros, conexion,out error);
				}
				else
				{
					SQL = SQL.Replace("\"Id_Ciudad\",", "");
					SQL = SQL.Replace("@Id_Ciudad,", "");
					return ExecuteNonQuery(SQL,htParametros, conexion,out error);
				}			
			}
			catch(Exception ex)
			{
				error = SQL +  "\n" + ex.Message + "\n" + ex.StackTrace;
				return -1;
			}			
		}

		/// <summary>
		/// Same insert as the other createS, but both execution paths pass the given transaction.
		/// </summary>
		public static long createS(Ciudad objeto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			if(objeto == null)
			{
				error = "No se especificaron valores de inserción.";
				return -1;
			}

			Hashtable htParametros=new Hashtable();


			string SQL = "Insert Into \"Ciudad\""+
"(\"CodigoPais\", \"CodigoDepartamento\", \"CodigoCiudad\", \"NombreCiudad\", \"Usuario\"" +
", \"Estado\", \"CodigoPostal\") Values (@CodigoPais, @CodigoDepartamento, @CodigoCiudad" +
", @NombreCiudad, @Usuario, @Estado, @CodigoPostal) ";

			AddInsertParameter(htParametros, "CodigoPais", objeto.CodigoPais);
			AddInsertParameter(htParametros, "CodigoDepartamento", objeto.CodigoDepartamento);
			AddInsertParameter(htParametros, "CodigoCiudad", objeto.CodigoCiudad);
			AddInsertParameter(htParametros, "NombreCiudad", objeto.NombreCiudad);
			AddInsertParameter(htParametros, "Usuario", objeto.Usuario);
			AddInsertParameter(htParametros, "Estado", objeto.Estado);
			AddInsertParameter(htParametros, "CodigoPostal", objeto.CodigoPostal);
			
			try
			{
				if (objeto.Id_Ciudad == null)
				{
					return ExecuteNonQueryIdentity(SQL,htParametros, conexion, transaccion,out error);
				}
				else
				{
					SQL = SQL.Replace("\"Id_Ciudad\",", "");
					SQL = SQL.Replace("@Id_Ciudad,", "");
					return ExecuteNonQuery(SQL,htParametros, conexion, transaccion,out error);
				}
			}
			catch(Exception ex)
			{
				error = SQL +  "\n" + ex.Message + "\n" + ex.StackTrace;
				return -1;
			}			
		}
	}
}
