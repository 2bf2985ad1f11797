/*
 * Reads and writes the Lista table and serves generic code-and-name lookups over other PostgreSQL
 * tables through Npgsql. Most methods follow the same path: they turn the criteria of a
 * Models.Filtro into a WHERE clause and a parameter Hashtable through BaseDALC.AddWhereParameter,
 * splice that clause into SQL text, and pass both to a BaseDALC executor on the caller's
 * connection. Instance methods satisfy IDALC and forward to static counterparts ending in S, which
 * hold the logic. Exceptions raised inside the query try blocks become the error out parameter
 * plus a sentinel return such as null, -1, "-1", "0" or an empty string. The company-aware
 * listings first probe a table's columns, then filter the fetched rows in memory by company code.
 */
using System;
using System.Data;
using System.Collections;
using Npgsql;
using Models;

namespace GarlaRex
{
	/// <summary>
	/// Implements IDALC for Lista; the static members can be called without an instance and are
	/// reused for other tables whose key, code and name columns are named Id_X, CodigoX and
	/// NombreX.
	/// </summary>
	public class ListaDALC : BaseDALC, IDALC
	{
		/// <summary>
		/// Returns the typed list from getListS as a non-generic IList, so a null from getListS
		/// reaches the caller unchanged.
		/// </summary>
		public System.Collections.IList getList(Models.Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, out string error)
		{
			return ListaDALC.getListS(filtro, paginaInicial, registrosPagina, conexion, out error);
		}

		/// <summary>
		/// Builds the WHERE clause from the filter, runs the fixed Lista column list with paging,
		/// and maps each row through Models.Lista.getObject.
		/// </summary>
		public static System.Collections.Generic.List<Models.Lista> getListS(Models.Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, out string error)
		{
			Hashtable hashtable = new Hashtable();
			string sqlWhere = string.Empty;
			if (filtro != null)
			{
				// Each criterion appends its condition to sqlWhere and its value to hashtable, so
				// the parameter names in the text and the keys in the table stay paired.
				foreach (Models.Criterio item in filtro.criterios)
				{
					BaseDALC.AddWhereParameter(hashtable, item, ref sqlWhere);
				}
				if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
				{
					// The advanced criterion comes first, and the clauses built from the criteria
					// follow it with their leading connector intact, which is what joins them to
					// the advanced text.
					sqlWhere = " Where " + filtro.criterioAvanzado + sqlWhere;
				}
				else if (sqlWhere != string.Empty)
				{
					// Without an advanced criterion, the first four characters of the built clause
					// are dropped. The code relies on this being the prefix that AddWhereParameter
					// writes before the first condition. This branch runs only on a non-empty
					// clause.
					sqlWhere = " Where " + sqlWhere.Substring(4);
				}
			}
			string query = "Select Lista.Id_Lista, Lista.TipoNumero, Lista.CodigoLista, Lista.NombreLista, Lista.Descripcion, Lista.Usuario, Lista.Estado From Lista " + sqlWhere;
			try
			{
				System.Collections.Generic.List<Models.Lista> list = new System.Collections.Generic.List<Models.Lista>();
				DataTable dataTable = BaseDALC.GetDataTable(query, hashtable, paginaInicial, registrosPagina, conexion, out error);
				// A null table means GetDataTable failed, so error keeps whatever message it
				// wrote.
				if (dataTable == null) return null;
				foreach (DataRow row in dataTable.Rows)
				{
					list.Add(Models.Lista.getObject(row));
				}
				// Cleared only after every row has been mapped, so a mapping exception still
				// reaches the catch with its own message.
				error = string.Empty;
				return list;
			}
			catch (Exception ex)
			{
				error = ex.Message;
				return null;
			}
		}

		/// <summary>
		/// Función de listado de datos, para autocompletar de páginas y comboBox
		/// </summary>
		/// <param name="Tabla">Nombre de la tabla</param>
		/// <param name="conexion">Conexión a la base de datos</param>
		/// <param name="sql">Condición a aplicar, si se deja "" se listan todos los registros</param>
		/// <param name="error">Error generado por la excepción</param>
		/// <returns>Tabla de datos según lo filtrado</returns>
		public static DataTable getListSTablaCriterio(string Tabla, NpgsqlConnection conexion, string sql, out string error)
		{
			// No parameters are used, because the whole condition arrives as SQL text in sql.
			IDictionary hashtable = new Hashtable();
			// An empty condition becomes the always-true 1=1, so the WHERE keyword in the template
			// still has an operand and all rows are listed.
			if (sql == "") sql = "1=1";
			// With Tabla "Pais" and sql empty, this gives SELECT Pais.Id_Pais, Pais.CodigoPais,
			// Pais.NombrePais, Pais.Estado FROM Pais WHERE 1=1.
			string query = string.Format("SELECT {0}.Id_{0}, {0}.Codigo{0}, {0}.Nombre{0}, {0}.Estado FROM {0} WHERE {1} ", Tabla, sql);
			try
			{
				// Page and page size are zero, which, per the paging parameters documented below,
				// means no paging.
				return BaseDALC.GetDataTable(query, hashtable, 0, 0, conexion, out error);
			}
			catch (Exception e)
			{
				error = e.Message;
				return null;

			}
		}

		/// <summary>
		/// Same filter-to-WHERE steps as getListS, but against any table that follows the Id_,
		/// Codigo and Nombre naming, returning raw rows instead of entities.
		/// </summary>
		public static DataTable getListDS(string Tabla, Models.Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, out string error)
		{
			Hashtable hashtable = new Hashtable();
			string sqlWhere = string.Empty;
			if (filtro != null)
			{
				foreach (Models.Criterio item in filtro.criterios)
				{
					BaseDALC.AddWhereParameter(hashtable, item, ref sqlWhere);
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
			string query = $"SELECT {Tabla}.Id_" + Tabla + ", " + Tabla + ".Codigo" + Tabla + ", " + Tabla + ".Nombre" + Tabla + ", " + Tabla + ".Estado " +
							$"FROM {Tabla}  " + sqlWhere + " ";
			try
			{
				return BaseDALC.GetDataTable(query, hashtable, paginaInicial, registrosPagina, conexion, out error);
			}
			catch (Exception ex)
			{
				error = ex.Message;
				return null;
			}
		}
		/// <summary>
		/// Returns every column. The table name is double-quoted, so PostgreSQL matches it
		/// case-sensitively, unlike the unquoted names in the sibling methods, which fold to lower
		/// case.
		/// </summary>
		public static DataTable getListDSC(string Tabla, Models.Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, out string error)
		{
			Hashtable hashtable = new Hashtable();
			string sqlWhere = string.Empty;
			if (filtro != null)
			{
				foreach (Models.Criterio item in filtro.criterios)
				{
					BaseDALC.AddWhereParameter(hashtable, item, ref sqlWhere);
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
			string query = $"SELECT * FROM \"{Tabla}\"  " + sqlWhere + " ";
			try
			{
				return BaseDALC.GetDataTable(query, hashtable, paginaInicial, registrosPagina, conexion, out error);
			}
			catch (Exception ex)
			{
				error = ex.Message;
				return null;
			}
		}

		/// <summary>
		/// Aliases the key, code and name columns to Id_Tabla, Codigo and Nombre, so callers read
		/// the same column names whatever table was queried.
		/// </summary>
		public static DataTable getListCDS(string Tabla, Models.Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, out string error)
		{
			Hashtable hashtable = new Hashtable();
			string sqlWhere = string.Empty;
			if (filtro != null)
			{
				foreach (Models.Criterio item in filtro.criterios)
				{
					BaseDALC.AddWhereParameter(hashtable, item, ref sqlWhere);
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
			string query = $"SELECT {Tabla}.Id_{Tabla} as Id_Tabla, {Tabla}.Codigo{Tabla} as Codigo, {Tabla}.Nombre{Tabla} as Nombre, {Tabla}.Estado " +
							$"FROM {Tabla} {sqlWhere} ";
			try
			{
				return BaseDALC.GetDataTable(query, hashtable, paginaInicial, registrosPagina, conexion, out error);
			}
			catch (Exception ex)
			{
				error = ex.Message;
				return null;
			}
		}

		/// <summary>
		/// Lists key, code, name and Estado of a table restricted to one company. It adds the
		/// company column when the table has one and filters on it in memory after the query.
		/// </summary>
		public static DataTable getListEmpresaDS(string Tabla, string CodigoEmpresa, Models.Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, out string error)
		{
			Hashtable hashtable = new Hashtable();
			string sqlWhere = string.Empty;
			if (filtro != null)
			{
				foreach (Models.Criterio item in filtro.criterios)
				{
					BaseDALC.AddWhereParameter(hashtable, item, ref sqlWhere);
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
			// Used only for its column set. The condition on Id = -1 leaves no rows unless a
			// record has that key.
			string query = $"SELECT * FROM {Tabla} where {Tabla}.Id_{Tabla}=-1 ";

			// CAMBIOS PARA VALIDACION DE EMPRESA: VERIFICO SI EXISTEN FILTROS DE EMPRESA
			string campoempresa = "";
			// Any failure of the probe, including a null table, is swallowed. campoempresa then
			// stays empty and the plain column list is used.
			try
			{
				DataTable dtbtest = BaseDALC.GetDataTable(query, hashtable, paginaInicial, registrosPagina, conexion, out error);
				// DataColumnCollection.Contains ignores case when no exact match exists, so this
				// finds a column named empresa as returned by PostgreSQL.
				if (dtbtest.Columns.Contains("EMPRESA"))
				{
					dtbtest.DefaultView.RowFilter = string.Format("Empresa='{0}'", CodigoEmpresa);
					campoempresa = "Empresa";
				}
				// Checked second, so a table with both columns filters on CodigoEmpresa.
				if (dtbtest.Columns.Contains("CODIGOEMPRESA"))
				{
					dtbtest.DefaultView.RowFilter = string.Format("CodigoEmpresa='{0}'", CodigoEmpresa);
					campoempresa = "CodigoEmpresa";
				}
			}
			catch (Exception)
			{
			}
			// FIN DE VERIFICO SI EXISTEN FILTROS DE EMPRESA
			if (campoempresa != "")
			{
				// The company column is appended so that the in-memory filter below has a column
				// to test.
				query = $"SELECT {Tabla}.Id_{Tabla}, {Tabla}.Codigo{Tabla}, {Tabla}.Nombre{Tabla}, {Tabla}.Estado , {Tabla}.{campoempresa} " +
							$"FROM {Tabla} {sqlWhere} ";
			}
			else
			{
				query = $"SELECT {Tabla}.Id_{Tabla}, {Tabla}.Codigo{Tabla}, {Tabla}.Nombre{Tabla}, {Tabla}.Estado " +
							$"FROM {Tabla} {sqlWhere} ";
			}
			try
			{
				// If GetDataTable returns null, reading Columns throws, and the catch turns that
				// into the error message with a null result.
				DataTable dtb = BaseDALC.GetDataTable(query, hashtable, paginaInicial, registrosPagina, conexion, out error);
				// The filter compares the column text to CodigoEmpresa quoted as a string literal
				// in DataView expression syntax. Like the probe, the CodigoEmpresa filter replaces
				// the Empresa one when both columns exist.
				if (dtb.Columns.Contains("Empresa"))
				{
					dtb.DefaultView.RowFilter = string.Format("Empresa='{0}'", CodigoEmpresa);
				}
				if (dtb.Columns.Contains("CodigoEmpresa"))
				{
					dtb.DefaultView.RowFilter = string.Format("CodigoEmpresa='{0}'", CodigoEmpresa);
				}
				// ToTable(true) copies only the rows visible through the filtered view and keeps
				// distinct rows. In this overload the company column stays in the result.
				dtb = dtb.DefaultView.ToTable(true);
				return dtb;
			}
			catch (Exception ex)
			{
				error = ex.Message;
				return null;
			}
		}

		/// <summary>
		/// campos is placed in the SELECT verbatim, so it may hold any column list or expressions
		/// valid for Tabla.
		/// </summary>
		public static DataTable getListDS(string Tabla, string campos, Models.Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, out string error)
		{
			Hashtable hashtable = new Hashtable();
			string sqlWhere = string.Empty;
			if (filtro != null)
			{
				foreach (Models.Criterio item in filtro.criterios)
				{
					BaseDALC.AddWhereParameter(hashtable, item, ref sqlWhere);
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
			string query = $"SELECT {campos} FROM {Tabla} {sqlWhere} ";
			try
			{
				return BaseDALC.GetDataTable(query, hashtable, paginaInicial, registrosPagina, conexion, out error);
			}
			catch (Exception ex)
			{
				error = ex.Message;
				return null;
			}
		}

		/// <summary>
		/// The text decides the call. If it contains "select" or "exec" anywhere, in any case, it
		/// runs as a query. Otherwise it runs through ExecuteNonQuery and an empty DataTable with
		/// no columns is returned.
		/// </summary>
		public static DataTable getListDSCustom(string sqlSelect, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, out string error)
		{
			try
			{
				DataTable result = new DataTable();
				if (sqlSelect.ToLower().Contains("select") || sqlSelect.ToLower().Contains("exec"))
				{
					// A null from GetDataTable is returned as is, with error set by that call.
					result = BaseDALC.GetDataTable(sqlSelect, null, paginaInicial, registrosPagina, conexion, out error);
				}
				else
				{
					// The affected-row count is discarded, so the caller learns of failure only
					// through error.
					BaseDALC.ExecuteNonQuery(sqlSelect, null, conexion, out error);
				}

				return result;
			}
			catch (Exception ex)
			{
				error = ex.Message;
				return null;
			}
		}

		/// <summary>
		/// Forwards the filter unchanged; a null filter yields a query with no WHERE clause.
		/// </summary>
		public IEntity getElement(Models.Filtro filtro, NpgsqlConnection conexion, out string error)
		{
			return ListaDALC.getElementS(filtro, conexion, out error);
		}

		/// <summary>
		/// Función que obtiene un elemento por medio de su identificador
		/// </summary>
		/// <param name="idFiltro">Identificador del elemento a obtener</param>
		/// <param name="conexion">Conexión a la base de datos</param>
		/// <param name="error">Error generado por la excepción</param>
		/// <returns>Entidad del elemento obtenido</returns>
		public IEntity getElement(long idFiltro, NpgsqlConnection conexion, out string error)
		{
			// The collection initializer calls Add on the criterios list that the Filtro
			// constructor must already have created, giving a single equality criterion on
			// Id_Lista.
			return ListaDALC.getElementS(
				new Models.Filtro
				{
					criterios =
						 {
							 Models.Lista.nuevoCriterio(Models.Lista.Elemento.Id_Lista, Models.Criterio.EOperadorBinario.EQUIVALENTE, idFiltro)
						 }
				}, conexion, out error);
		}

		/// <summary>
		/// Returns the Lista only when the query yields exactly one row. No row or several rows
		/// both give null without an exception.
		/// </summary>
		public static Models.Lista getElementS(Models.Filtro filtro, NpgsqlConnection conexion, out string error)
		{
			Hashtable hashtable = new Hashtable();
			string sqlWhere = string.Empty;
			if (filtro != null)
			{
				foreach (Models.Criterio item in filtro.criterios)
				{
					BaseDALC.AddWhereParameter(hashtable, item, ref sqlWhere);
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
			string query = "Select Lista.Id_Lista, Lista.TipoNumero, Lista.CodigoLista, Lista.NombreLista, Lista.Descripcion, Lista.Usuario, Lista.Estado From Lista " + sqlWhere;
			try
			{
				error = string.Empty;
				DataTable dataTable = BaseDALC.GetDataTable(query, hashtable, 0, 0, conexion, out error);
				// A null table or a wrong row count is not told apart from a missing record by the
				// return value; error holds whatever GetDataTable wrote.
				if (dataTable != null && dataTable.Rows.Count == 1)
				{
					return Models.Lista.getObject(dataTable.Rows[0]);
				}
				return null;
			}
			catch (Exception ex)
			{
				error = ex.Message;
				return null;
			}
		}
		/// <summary>
		/// Deletes by key through a single equality criterion on Id_Lista.
		/// </summary>
		public int delete(long idFiltro, NpgsqlConnection conexion, out string error)
		{
			return ListaDALC.deleteS(new Models.Filtro
			{
				criterios =
				{
					Models.Lista.nuevoCriterio(Models.Lista.Elemento.Id_Lista, Models.Criterio.EOperadorBinario.EQUIVALENTE, idFiltro)
				}
			}, conexion, out error);
		}

		public int delete(Models.Filtro filtro, NpgsqlConnection conexion, out string error)
		{
			return ListaDALC.deleteS(filtro, conexion, out error);
		}

		/// <summary>
		/// Deletes Lista rows that match the filter and returns the affected-row count, or -1 on
		/// refusal or failure.
		/// </summary>
		public static int deleteS(Models.Filtro filtro, NpgsqlConnection conexion, out string error)
		{
			Hashtable hashtable = new Hashtable();
			string sqlWhere = string.Empty;
			if (filtro != null)
			{
				foreach (Models.Criterio item in filtro.criterios)
				{
					BaseDALC.AddWhereParameter(hashtable, item, ref sqlWhere);
				}
				if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
				{
					// Uses " And " (five characters) instead of " Where ", so the final step below
					// can strip it uniformly.
					sqlWhere = " And " + filtro.criterioAvanzado + sqlWhere;
				}
				else if (sqlWhere != string.Empty)
				{
					sqlWhere = " And " + sqlWhere.Substring(4);
				}
			}
			// A null filter or one without any condition is refused with -1, so this method never
			// issues an unconditional delete.
			if (sqlWhere == string.Empty)
			{
				error = "No se especificaron valores de filtro.";
				return -1;
			}
			// Substring(4) removes " And" and leaves a leading space. For example, " And
			// Estado='I'" becomes "Delete From Lista Where  Estado='I'".
			sqlWhere = "Delete From Lista Where " + sqlWhere.Substring(4);
			try
			{
				return BaseDALC.ExecuteNonQuery(sqlWhere, hashtable, conexion, out error);
			}
			catch (Exception ex)
			{
				error = ex.Message;
				return -1;
			}
		}

		/// <summary>
		/// The cast to Models.Lista sits outside any try, so another IEntity type throws
		/// InvalidCastException to the caller.
		/// </summary>
		public int update(IEntity _objeto, Models.Filtro filtro, NpgsqlConnection conexion, out string error)
		{
			return ListaDALC.updateS((Models.Lista)_objeto, filtro, conexion, out error);
		}

		/// <summary>
		/// Builds the key filter on Id_Lista, as delete does, then reuses updateS.
		/// </summary>
		public int update(IEntity _objeto, long idFiltro, NpgsqlConnection conexion, out string error)
		{
			Models.Filtro filtro = new Models.Filtro();
			filtro.criterios.Add(Models.Lista.nuevoCriterio(Models.Lista.Elemento.Id_Lista, Models.Criterio.EOperadorBinario.EQUIVALENTE, idFiltro));
			return ListaDALC.updateS((Models.Lista)_objeto, filtro, conexion, out error);
		}

		/// <summary>
		/// Only fields whose bSet flag is true enter the SET list, so unflagged fields keep their
		/// stored values. It returns the affected-row count, or -1.
		/// </summary>
		public static int updateS(Models.Lista objeto, Models.Filtro filtro, NpgsqlConnection conexion, out string error)
		{
			Hashtable hashtable = new Hashtable();
			string sqlSet = string.Empty;
			string sqlWhere = string.Empty;
			if (objeto != null)
			{
				if (objeto.bSetTipoNumero)
				{
					BaseDALC.AddUpdateParameter(hashtable, "TipoNumero", objeto.TipoNumero, ref sqlSet);
				}
				if (objeto.bSetCodigoLista)
				{
					BaseDALC.AddUpdateParameter(hashtable, "CodigoLista", objeto.CodigoLista, ref sqlSet);
				}
				if (objeto.bSetNombreLista)
				{
					BaseDALC.AddUpdateParameter(hashtable, "NombreLista", objeto.NombreLista, ref sqlSet);
				}
				if (objeto.bSetDescripcion)
				{
					BaseDALC.AddUpdateParameter(hashtable, "Descripcion", objeto.Descripcion, ref sqlSet);
				}
				if (objeto.bSetUsuario)
				{
					BaseDALC.AddUpdateParameter(hashtable, "Usuario", objeto.Usuario, ref sqlSet);
				}
				if (objeto.bSetEstado)
				{
					BaseDALC.AddUpdateParameter(hashtable, "Estado", objeto.Estado, ref sqlSet);
				}
			}
			if (filtro != null)
			{
				foreach (Models.Criterio item in filtro.criterios)
				{
					BaseDALC.AddWhereParameter(hashtable, item, ref sqlWhere);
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
			// Both a SET list and a WHERE clause are required; without them nothing is sent and -1
			// is returned.
			if (string.IsNullOrEmpty(sqlSet) || string.IsNullOrEmpty(sqlWhere))
			{
				error = "No se especificaron valores de actualizacion o filtro.";
				return -1;
			}
			try
			{
				// Substring(1) drops the first character of the SET list, which this code relies
				// on being the separator written before the first assignment. Double quotes are
				// then removed from the SET text, while the WHERE clause is appended untouched.
				return BaseDALC.ExecuteNonQuery("Update Lista Set " + sqlSet.Substring(1).Replace("\"", "") + sqlWhere, hashtable, conexion, out error);
			}
			catch (Exception ex)
			{
				error = ex.Message;
				return -1;
			}
		}

		/// <summary>
		/// The cast to Models.Lista happens before createS is entered and outside its try.
		/// </summary>
		public long create(IEntity _objeto, NpgsqlConnection conexion, out string error)
		{
			return ListaDALC.createS((Models.Lista)_objeto, conexion, out error);
		}

		/// <summary>
		/// Función que crea un objeto en la base de datos
		/// </summary>
		/// <param name="objeto">Objeto a crear</param>
		/// <param name="conexion">Conexión a la base de datos</param>
		/// <param name="error">Error generado por la excepción</param>
		/// <returns>Identificador del objeto si es auto incrementable, o una bandera en caso contrario</returns>
		public static long createS(Models.Lista objeto, NpgsqlConnection conexion, out string error)
		{
			// A null object is rejected before any parameter is built, returning -1 with a
			// message.
			if (objeto == null)
			{
				error = "No se especificaron valores de inserción.";
				return -1L;
			}
			Hashtable hashtable = new Hashtable();
			// Id_Lista is not among the inserted columns, so a key already set on the object is
			// not written by this statement.
			string query = "Insert Into Lista(TipoNumero, CodigoLista, NombreLista, Descripcion, Usuario, Estado) Values (@TipoNumero, @CodigoLista, @NombreLista, @Descripcion, @Usuario, @Estado) ";
			BaseDALC.AddInsertParameter(hashtable, "TipoNumero", objeto.TipoNumero);
			BaseDALC.AddInsertParameter(hashtable, "CodigoLista", objeto.CodigoLista);
			BaseDALC.AddInsertParameter(hashtable, "NombreLista", objeto.NombreLista);
			BaseDALC.AddInsertParameter(hashtable, "Descripcion", objeto.Descripcion);
			BaseDALC.AddInsertParameter(hashtable, "Usuario", objeto.Usuario);
			BaseDALC.AddInsertParameter(hashtable, "Estado", objeto.Estado);
			try
			{
				// Without a key, the identity variant is called, which per the doc comment returns
				// the generated identifier. With a key set, the ExecuteNonQuery result is returned
				// instead.
				if (!objeto.Id_Lista.HasValue)
				{
					return BaseDALC.ExecuteNonQueryIdentity(query, hashtable, conexion, out error);
				}
				return BaseDALC.ExecuteNonQuery(query, hashtable, conexion, out error);
			}
			catch (Exception ex)
			{
				error = ex.Message;
				return -1L;
			}
		}

		/// <summary>
		/// Like getListEmpresaDS, but with the aliased columns of getListCDS, and the company
		/// column is removed after filtering so the result has the same shape as getListCDS.
		/// </summary>
		public static DataTable getListCDSEmpresa(string Tabla, string CodigoEmpresa, Models.Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, out string error)
		{
			Hashtable hashtable = new Hashtable();
			string sqlWhere = string.Empty;
			if (filtro != null)
			{
				foreach (Models.Criterio item in filtro.criterios)
				{
					BaseDALC.AddWhereParameter(hashtable, item, ref sqlWhere);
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
			string query = $"SELECT * FROM {Tabla}  where {Tabla}.Id_{Tabla}=-1 ";

			// CAMBIOS PARA VALIDACION DE EMPRESA: VERIFICO SI EXISTEN FILTROS DE EMPRESA
			string campoempresa = "";
			try
			{
				DataTable dtbtest = BaseDALC.GetDataTable(query, hashtable, paginaInicial, registrosPagina, conexion, out error);
				if (dtbtest.Columns.Contains("EMPRESA"))
				{
					dtbtest.DefaultView.RowFilter = string.Format("Empresa='{0}'", CodigoEmpresa);
					campoempresa = "Empresa";
				}
				// The second probe check wins here as well, so CodigoEmpresa is preferred when a
				// table has both columns.
				if (dtbtest.Columns.Contains("CodigoEmpresa"))
				{
					dtbtest.DefaultView.RowFilter = string.Format("CodigoEmpresa='{0}'", CodigoEmpresa);
					campoempresa = "CodigoEmpresa";
				}
			}
			catch (Exception)
			{
			}
			// FIN DE VERIFICO SI EXISTEN FILTROS DE EMPRESA
			bool lCampos = campoempresa != "";
			// The plain aliased query is built first and is kept when no company column was found.
			query = $"SELECT {Tabla}.Id_{Tabla} as Id_Tabla, {Tabla}.Codigo{Tabla} as Codigo, {Tabla}.Nombre{Tabla} as Nombre, {Tabla}.Estado " +
							$"FROM {Tabla} {sqlWhere} ";
			// CAMBIOS PARA VALIDACION DE EMPRESA
			if (!string.IsNullOrEmpty(campoempresa))
			{
				query =
					$"SELECT {Tabla}.Id_{Tabla} as Id_Tabla, {Tabla}.Codigo{Tabla} as Codigo, {Tabla}.Nombre{Tabla} as Nombre, {Tabla}.Estado, {Tabla}.{campoempresa} " +
					$"FROM {Tabla} {sqlWhere} ";
			}
			// Fin de CAMBIOS PARA VALIDACION DE EMPRESA
			try
			{
				// CAMBIOS PARA VALIDACION DE EMPRESA
				DataTable dtb = BaseDALC.GetDataTable(query, hashtable, paginaInicial, registrosPagina, conexion, out error);
				if (dtb.Columns.Contains("Empresa"))
				{
					dtb.DefaultView.RowFilter = string.Format("Empresa='{0}'", CodigoEmpresa);
				}
				if (dtb.Columns.Contains("CodigoEmpresa"))
				{
					dtb.DefaultView.RowFilter = string.Format("CodigoEmpresa='{0}'", CodigoEmpresa);
				}
				dtb = dtb.DefaultView.ToTable(true);
				// lCampos is true only when the company column was added to the query, so it is
				// removed only in that case.
				if (lCampos)
					dtb.Columns.Remove(campoempresa);
				return dtb;
				// Fin de VALIDACION DE EMPRESA
			}
			catch (Exception ex)
			{
				error = ex.Message;
				return null;
			}
		}


		/// <summary>
		/// Función de listado de datos, para autocompletar de páginas y comboBox
		/// </summary>
		/// <param name="strtabla">Nombre de la tabla</param>
		/// <param name="CodigoEmpresa">Código de la empresa por la cual filtrar</param>
		/// <param name="campos">Campos separados por comas</param>
		/// <param name="filtro">Filtro a aplicar</param>
		/// <param name="paginaInicial">Página de la cual iniciar el listado, cuando se emplea paginación, si no se desea paginar, debe colocarse cero(0)</param>
		/// <param name="registrosPagina">Número de registros a obtener en caso de paginar, si no se desea paginar, colocar cero(0)</param>
		/// <param name="conexion">Conexión a la base de datos</param>
		/// <param name="error">Error generado por la excepción</param>
		/// <returns>Tabla de datos según lo filtrado</returns>
		public static DataTable getListEmpresaDS(string strtabla, string CodigoEmpresa, string campos, Models.Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, out string error)
		{
			// Same filter steps as the other listings; campos chooses the columns and the company
			// filter is applied as in getListEmpresaDS.
			Hashtable hashtable = new Hashtable();
			string sqlWhere = string.Empty;
			if (filtro != null)
			{
				foreach (Models.Criterio item in filtro.criterios)
				{
					BaseDALC.AddWhereParameter(hashtable, item, ref sqlWhere);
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
			//...INICIA CONFIGURACIONES PARA EVALUAR SI HAY VALIDACION DE EMPRESA PARA EL OBJETO
			string query = string.Format("SELECT * FROM {0}  where {0}.Id_{0}=-1 ", strtabla);

			//CAMBIOS PARA VALIDACION DE EMPRESA: VERIFICO SI EXISTEN FILTROS DE EMPRESA
			string campoempresa = "";
			try
			{
				DataTable dtbtest = BaseDALC.GetDataTable(query, hashtable, paginaInicial, registrosPagina, conexion, out error);
				if (dtbtest.Columns.Contains("EMPRESA"))
				{
					dtbtest.DefaultView.RowFilter = string.Format("Empresa='{0}'", CodigoEmpresa);
					campoempresa = "Empresa";
				}
				if (dtbtest.Columns.Contains("CodigoEmpresa"))
				{
					dtbtest.DefaultView.RowFilter = string.Format("CodigoEmpresa='{0}'", CodigoEmpresa);
					campoempresa = "CodigoEmpresa";
				}
			}
			catch (Exception)
			{
			}

			//FIN DE VERIFICO SI EXISTEN FILTROS DE EMPRESA
			bool lCampos = true;
			// The company column is appended only when campos does not already contain its name.
			// With no company column found, IndexOf("") returns 0 and nothing changes. With campos
			// "Codigo,Nombre" and campoempresa "Empresa", it becomes "Codigo,Nombre,Empresa" and
			// lCampos turns false. Because the test is a substring test, "CodigoEmpresa" in campos
			// also counts as containing "Empresa".
			if (campos.IndexOf(campoempresa) == -1)
			{
				campos = campos + "," + campoempresa;
				lCampos = false;
			}
			//INICIO DE BUSQUEDAS REALES
			query = string.Format("Select {0}  from {1} {2} ", campos, strtabla, sqlWhere);
			try
			{
				// CAMBIOS PARA VALIDACION DE EMPRESA
				DataTable dtb = BaseDALC.GetDataTable(query, hashtable, paginaInicial, registrosPagina, conexion, out error);
				if (dtb.Columns.Contains("Empresa"))
				{
					dtb.DefaultView.RowFilter = string.Format("Empresa='{0}'", CodigoEmpresa);
				}
				if (dtb.Columns.Contains("CodigoEmpresa"))
				{
					dtb.DefaultView.RowFilter = string.Format("CodigoEmpresa='{0}'", CodigoEmpresa);
				}
				dtb = dtb.DefaultView.ToTable(true);
				// The appended company column is removed after filtering, so callers get only the
				// columns they listed.
				if (!lCampos)
					dtb.Columns.Remove(campoempresa);
				return dtb;
				//Fin de VALIDACION DE EMPRESA
			}
			catch (Exception ex)
			{
				error = ex.Message;
				return null;
			}
		}

		/// <summary>
		/// Función que obtiene el máximo valor de una columna en una tabla
		/// </summary>
		/// <param name="Tabla">Tabla a considerar</param>
		/// <param name="Campo">Campo del cual obtener el máximo</param>
		/// <param name="conexion">Conexión a la base de datos</param>
		/// <param name="error">Error generado por la excepción</param>
		/// <returns>Max valor de un campo</returns>
		public static long GetMaxCampo(string Tabla, string Campo, NpgsqlConnection conexion, out string error)
		{
			// Campo and Tabla are placed in the text unparameterised, so they must be valid
			// identifiers or expressions for the connection.
			string query = string.Format("Select isnull(Max({0}),0) From {1} ",
				Campo, Tabla);
			Hashtable hashtable = new Hashtable();
			try
			{
				// The scalar is converted with Convert.ToInt64; a failure in the query or the
				// conversion returns -1 with the message in error.
				return Convert.ToInt64(BaseDALC.ExecuteScalar(query, hashtable, conexion, out error));
			}
			catch (Exception ex)
			{
				error = ex.Message;
				return -1L;
			}
		}

		/// <summary>
		/// Returns the largest value of Campo among rows matching the filter, as text.
		/// Convert.ToString gives an empty string when the scalar is null or DBNull, and "-1" is
		/// returned on failure.
		/// </summary>
		public static string GetMaxCampoString(string Tabla, string Campo, Models.Filtro filtro, NpgsqlConnection conexion, out string error)
		{
			Hashtable hashtable = new Hashtable();
			string sqlWhere = string.Empty;
			if (filtro != null)
			{
				foreach (Models.Criterio item in filtro.criterios)
				{
					BaseDALC.AddWhereParameter(hashtable, item, ref sqlWhere);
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
			string query = $"Select Max({Campo}) From {Tabla} {sqlWhere}";
			try
			{
				return Convert.ToString(BaseDALC.ExecuteScalar(query, hashtable, conexion, out error));
			}
			catch (Exception ex)
			{
				error = ex.Message;
				return "-1";
			}
		}

		/// <summary>
		/// Filtered counterpart of GetMaxCampo for the minimum, returning -1 when the query or the
		/// conversion fails.
		/// </summary>
		public static long GetMinCampo(string Tabla, string Campo, Models.Filtro filtro, NpgsqlConnection conexion, out string error)
		{
			Hashtable hashtable = new Hashtable();
			string sqlWhere = string.Empty;
			if (filtro != null)
			{
				foreach (Models.Criterio item in filtro.criterios)
				{
					BaseDALC.AddWhereParameter(hashtable, item, ref sqlWhere);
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
			string query = $"Select isnull(Min({Campo}),0) From {Tabla}  {sqlWhere}";
			try
			{
				return Convert.ToInt64(BaseDALC.ExecuteScalar(query, hashtable, conexion, out error));
			}
			catch (Exception ex)
			{
				error = ex.Message;
				return -1L;
			}
		}

		/// <summary>
		/// Evaluates a one-value SELECT. TipoDato is a template whose {0} is replaced by Dato, so
		/// "CAST({0} AS integer)" with Dato "12" runs Select CAST(12 AS integer).
		/// </summary>
		public static string GetCasteoSQL(string Dato, string TipoDato, NpgsqlConnection conexion, out string error)
		{
			Hashtable hashtable = new Hashtable();

			// Runs before the try, so a null TipoDato throws to the caller instead of returning
			// "0".
			TipoDato = TipoDato.Replace("{0}", Dato);
			string query = $"Select {TipoDato} ";
			try
			{
				return Convert.ToString(BaseDALC.ExecuteScalar(query, hashtable, conexion, out error));
			}
			catch (Exception ex)
			{
				error = ex.Message;
				return "0";
			}
		}

		/// <summary>
		/// Returns the scalar selected for Campo from the filtered rows as text. The empty res is
		/// the value on failure.
		/// </summary>
		public static string GetPalabraReservadaFormato(string Tabla, string Campo, Models.Filtro filtro, NpgsqlConnection conexion, out string error)
		{
			string res = "";
			Hashtable hashtable = new Hashtable();
			string sqlWhere = string.Empty;
			if (filtro != null)
			{
				foreach (Models.Criterio item in filtro.criterios)
				{
					BaseDALC.AddWhereParameter(hashtable, item, ref sqlWhere);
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
			string query = $"SELECT {Campo} FROM {Tabla} {sqlWhere} ";
			try
			{
				// Convert.ToString turns a null or DBNull scalar into an empty string, the same
				// value returned on failure, so error is the only way to tell the two apart.
				return Convert.ToString(BaseDALC.ExecuteScalar(query, hashtable, conexion, out error));
			}
			catch (Exception ex)
			{
				error = ex.Message;
				return res;
			}
		}



	}
}
