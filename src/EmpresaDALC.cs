/*
 * Reads and writes rows of the PostgreSQL "Empresa" table through Npgsql, turning Filtro criteria
 * into parameterized condition text and Empresa objects into Set or Values parameter lists.
 * Instance methods cast or wrap their arguments and forward to static ...S methods. The reads take
 * a transaction argument that may be null, while deleteS, updateS and createS come as separate
 * overloads with and without one. Criteria go through AddWhereParameter, which fills a per-call
 * Hashtable of parameters and extends a condition string; the Hashtable then travels with the SQL
 * to GetDataTable or ExecuteNonQuery. Failures come back through the out error string, with null
 * for reads and -1 for writes, and every catch block puts the SQL text, message and stack trace
 * into it.
 */
using Npgsql;
using Models;
using System.Collections;
using GarlaRex;
using System.Data;
using System;

namespace GarlaRex
{
	/// <summary>
	/// Inherits the SQL helpers (AddWhereParameter, GetDataTable, ExecuteNonQuery and the rest)
	/// from BaseDALC and declares no fields, so all state lives in each call's locals.
	/// </summary>
	public class EmpresaDALC : BaseDALC, IDALC
	{	
		/// <summary>
		/// Public list entry point: passes a null transaction so getListS uses the connection-only
		/// GetDataTable, and hands back the typed List&lt;Empresa&gt; as a plain IList, or null on
		/// failure.
		/// </summary>
		public IList getList(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, out string error)
		{
			return getListS(filtro, paginaInicial, registrosPagina, conexion, null, out error);
		}

		/// <summary>
		/// Runs the filtered Select and maps each DataRow to an Empresa with Empresa.getObject, in
		/// the order of the table's rows; paginaInicial and registrosPagina pass straight through
		/// to GetDataTable.
		/// </summary>
		public static System.Collections.Generic.List<Empresa> getListS(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{	
			Hashtable parametros =  new Hashtable();
			string condiciones =  string.Empty;
			if(filtro != null)
			{
				// filtro.criterios is enumerated without a null check, so a non-null Filtro must
				// carry an initialized criteria collection.
				foreach(Criterio criterio in filtro.criterios)
				{			
					AddWhereParameter(parametros, criterio, ref condiciones);		
				}
				// A non-empty criterioAvanzado goes first, and the criterion text follows it with
				// its first four characters kept, so those characters join the two parts. With no
				// advanced text, Substring(4) drops those four characters, which the code treats
				// as the connector ahead of the first criterion. With no filter or no criteria,
				// condiciones stays empty and the Select reads the whole table.
				if(!String.IsNullOrEmpty(filtro.criterioAvanzado))
					condiciones = " Where " + filtro.criterioAvanzado + condiciones;
				else if(condiciones != string.Empty)
					condiciones = " Where " + condiciones.Substring(4);
			}
           // The same thirteen columns are selected in getListS, getListDS and getElementS, so a
           // change to the table's columns has to be made in all three strings.
           string sql = @"Select ""Empresa"".""Id_Empresa"", ""Empresa"".""CodigoEmpresa"", ""Empresa"".""NombreEmpresa"", ""Empresa"".""CodigoPadre"", ""Empresa"".""Direccion"", ""Empresa"".""NitEmpresa"", ""Empresa"".""CodigoPerfilTributario"", ""Empresa"".""CodigoTipoEmpresa"", ""Empresa"".""RutaLogo"", ""Empresa"".""UrlPagina"", ""Empresa"".""Background"", ""Empresa"".""Usuario"", ""Empresa"".""Estado"" From ""Empresa"" " + condiciones;
			try
			{
				error = string.Empty;
				System.Collections.Generic.List<Empresa> listaRetornar = new System.Collections.Generic.List<Empresa>();
               DataTable dtbRetorno = null;
				// A null transaction selects the GetDataTable overload without one; otherwise the
				// query runs inside the caller's transaction.
				if(transaccion == null)
					dtbRetorno = GetDataTable(sql, parametros, paginaInicial, registrosPagina, conexion, out error);
				else
					dtbRetorno = GetDataTable(sql, parametros, paginaInicial, registrosPagina, conexion, transaccion, out error);
				// A null table means GetDataTable did not produce a result, and its out error is
				// left as the message. Returning null rather than an empty list tells the caller
				// the read did not complete, while an empty table yields an empty list.
				if (dtbRetorno == null) return null;
				foreach(DataRow dtrRegistro in dtbRetorno.Rows)
					listaRetornar.Add(Empresa.getObject(dtrRegistro));			
				return listaRetornar;
			}
			catch(Exception ex)
			{
				// The error text starts with the full SQL so the failing statement can be seen,
				// followed by the exception message and stack trace.
				error = sql + "\n" +  ex.Message + "\n" + ex.StackTrace;
				return null;
			}	
		}

		/// <summary>
		/// Same filter assembly and query as getListS, but returns the DataTable itself without
		/// mapping rows to Empresa objects.
		/// </summary>
		public static System.Data.DataTable getListDS(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{	
			Hashtable parametros =  new Hashtable();
			string condiciones =  string.Empty;
			if(filtro != null)
			{
				foreach(Criterio criterio in filtro.criterios)
				{			
					AddWhereParameter(parametros, criterio, ref condiciones);		
				}
				if(!String.IsNullOrEmpty(filtro.criterioAvanzado))
					condiciones = " Where " + filtro.criterioAvanzado + condiciones;
				else if(condiciones != string.Empty)
					condiciones = " Where " + condiciones.Substring(4);
			}
           string sql = @"Select ""Empresa"".""Id_Empresa"", ""Empresa"".""CodigoEmpresa"", ""Empresa"".""NombreEmpresa"", ""Empresa"".""CodigoPadre"", ""Empresa"".""Direccion"", ""Empresa"".""NitEmpresa"", ""Empresa"".""CodigoPerfilTributario"", ""Empresa"".""CodigoTipoEmpresa"", ""Empresa"".""RutaLogo"", ""Empresa"".""UrlPagina"", ""Empresa"".""Background"", ""Empresa"".""Usuario"", ""Empresa"".""Estado"" From ""Empresa"" " + condiciones;
			try
			{
				error = string.Empty;
               System.Data.DataTable dtbRetorno = null;
				if(transaccion == null)
					dtbRetorno = GetDataTable(sql, parametros, paginaInicial, registrosPagina, conexion, out error);
				else
					dtbRetorno = GetDataTable(sql, parametros, paginaInicial, registrosPagina, conexion, transaccion, out error);
				// A null table from GetDataTable is returned as is, with the error it set.
				return dtbRetorno;
			}
			catch(Exception ex)
			{
				error = sql + "\n" +  ex.Message + "\n" + ex.StackTrace;
				return null;
			}	
		}

		/// <summary>
		/// Lookup by filter; this entry point always runs without a transaction.
		/// </summary>
		public IEntity getElement(Models.Filtro filtro, NpgsqlConnection conexion, out string error)
		{
			return getElementS(filtro, conexion, null, out error);
		}
		public IEntity getElement(long idFiltro, NpgsqlConnection conexion, out string error)
		{
			// The nested collection initializer calls Add on the criterios list that the new
			// Filtro already holds, giving a single Id_Empresa equality criterion. For example,
			// idFiltro 42 selects the row whose Id_Empresa is 42.
			return getElementS(new Filtro{criterios = {Empresa.nuevoCriterio(Empresa.Elemento.Id_Empresa, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro)}}, conexion, null, out error);
		}
		/// <summary>
		/// Expects the filter to match exactly one row. Zero rows or more than one both return
		/// null, and in those cases error keeps whatever GetDataTable set, so an ambiguous filter
		/// is not reported as an error here.
		/// </summary>
		public static Models.Empresa getElementS(Models.Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{	
			Hashtable parametros =  new Hashtable();
			string condiciones =  string.Empty;
			if(filtro != null)
			{
				foreach(Criterio criterio in filtro.criterios)
				{			
					AddWhereParameter(parametros, criterio, ref condiciones);		
				}
				if(!String.IsNullOrEmpty(filtro.criterioAvanzado))
					condiciones = " Where " + filtro.criterioAvanzado + condiciones;
				else if(condiciones != string.Empty)
					condiciones = " Where " + condiciones.Substring(4);
			}
           string sql = @"Select ""Empresa"".""Id_Empresa"", ""Empresa"".""CodigoEmpresa"", ""Empresa"".""NombreEmpresa"", ""Empresa"".""CodigoPadre"", ""Empresa"".""Direccion"", ""Empresa"".""NitEmpresa"", ""Empresa"".""CodigoPerfilTributario"", ""Empresa"".""CodigoTipoEmpresa"", ""Empresa"".""RutaLogo"", ""Empresa"".""UrlPagina"", ""Empresa"".""Background"", ""Empresa"".""Usuario"", ""Empresa"".""Estado"" From ""Empresa"" " + condiciones;
			try
			{
				error = string.Empty;
               DataTable dtbRetorno = null;
				// Zero is passed for both paging arguments, unlike the list methods, which forward
				// the caller's values.
				if(transaccion == null)
					dtbRetorno = GetDataTable(sql, parametros, 0, 0, conexion, out error);
				else
					dtbRetorno = GetDataTable(sql, parametros, 0, 0, conexion, transaccion, out error);
				if(dtbRetorno != null && dtbRetorno.Rows.Count == 1)
					return Empresa.getObject(dtbRetorno.Rows[0]);
			}
			catch(Exception ex)
			{
				error = sql + "\n" +  ex.Message + "\n" + ex.StackTrace;
			}
			return null;
		}

		/// <summary>
		/// The id overloads wrap idFiltro in a one-criterion Id_Empresa filter, so they affect only
		/// rows with that id.
		/// </summary>
		public int delete(long idFiltro, NpgsqlConnection conexion, out string error)
		{
			return deleteS(new Filtro{criterios = {Empresa.nuevoCriterio(Empresa.Elemento.Id_Empresa, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro)}}, conexion, out error);
		}

		public int delete(long idFiltro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			return deleteS(new Filtro{criterios = {Empresa.nuevoCriterio(Empresa.Elemento.Id_Empresa, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro)}}, conexion, transaccion, out error);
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
		/// Deletes the rows matching filtro and returns ExecuteNonQuery's result. It returns -1
		/// with error set when no condition was produced or an exception was caught.
		/// </summary>
		public static int deleteS(Filtro filtro, NpgsqlConnection conexion, out string error)
		{
			Hashtable parametros =  new Hashtable();
			string condiciones =  string.Empty;
			if(filtro != null)
			{
				foreach(Criterio criterio in filtro.criterios)
				{			
					AddWhereParameter(parametros, criterio, ref condiciones);		
				}
				// Unlike the reads, the condition is prefixed with " And ", and the statement
				// below removes those four characters again with Substring(4), leaving the
				// criteria after Where. For example, advanced text X becomes " And X..." here and
				// " X..." in the Delete.
				if(!String.IsNullOrEmpty(filtro.criterioAvanzado))
					condiciones = " And " + filtro.criterioAvanzado + condiciones;
				else if(condiciones != string.Empty)
					condiciones = " And " + condiciones.Substring(4);
			}
			// Refuses a delete without conditions, so the statement can never run with an empty
			// Where. An empty condiciones would also make the Substring(4) below throw outside the
			// try block, instead of returning -1.
			if(condiciones == string.Empty)
			{
				error = "No se especificaron valores de filtro.";
				return -1;
			}
           string sql = @"Delete From ""Empresa"" Where " + condiciones.Substring(4);
			try
			{
				return ExecuteNonQuery(sql, parametros, conexion, out error);
			}
			catch(Exception ex)
			{
				error = sql + "\n" +  ex.Message + "\n" + ex.StackTrace;
				return -1;
			}	
		}

		/// <summary>
		/// Transactional counterpart of deleteS with identical condition building and guard.
		/// ExecuteNonQuery runs within transaccion, so the delete commits or rolls back with the
		/// caller's other work.
		/// </summary>
		public static int deleteS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			Hashtable parametros =  new Hashtable();
			string condiciones =  string.Empty;
			if(filtro != null)
			{
				foreach(Criterio criterio in filtro.criterios)
				{			
					AddWhereParameter(parametros, criterio, ref condiciones);		
				}
				if(!String.IsNullOrEmpty(filtro.criterioAvanzado))
					condiciones = " And " + filtro.criterioAvanzado + condiciones;
				else if(condiciones != string.Empty)
					condiciones = " And " + condiciones.Substring(4);
			}
			if(condiciones == string.Empty)
			{
				error = "No se especificaron valores de filtro.";
				return -1;
			}
           string sql = @"Delete From ""Empresa"" Where " + condiciones.Substring(4);
			try
			{
				return ExecuteNonQuery(sql, parametros, conexion, transaccion, out error);
			}
			catch(Exception ex)
			{
				error = sql + "\n" +  ex.Message + "\n" + ex.StackTrace;
				return -1;
			}	
		}

		/// <summary>
		/// The IEntity is cast directly to Empresa, so any other entity type throws
		/// InvalidCastException before any SQL is built.
		/// </summary>
		public int update (IEntity _objeto, Filtro filtro, NpgsqlConnection conexion, out string error)
		{
			return updateS((Empresa)_objeto, filtro, conexion, out error);
		}
		public int update (IEntity _objeto, Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			return updateS((Empresa)_objeto, filtro, conexion, transaccion, out error);
		}
		/// <summary>
		/// Builds the Id_Empresa equality filter with an explicit Add rather than an initializer;
		/// the result is the same one-criterion filter.
		/// </summary>
		public int update (IEntity _objeto, long idFiltro, NpgsqlConnection conexion, out string error)
		{
			Filtro filtro = new Filtro();
			filtro.criterios.Add(Empresa.nuevoCriterio(Empresa.Elemento.Id_Empresa, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro));
			return updateS((Empresa)_objeto, filtro, conexion, out error);
		}
		public int update (IEntity _objeto, long idFiltro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			Filtro filtro = new Filtro();
			filtro.criterios.Add(Empresa.nuevoCriterio(Empresa.Elemento.Id_Empresa, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro));
			return updateS((Empresa)_objeto, filtro, conexion, transaccion, out error);
		}

		/// <summary>
		/// Builds a partial update: only fields whose bSet flag is true become Set entries, so
		/// unflagged properties keep their stored values. Id_Empresa is never written.
		/// </summary>
		public static int updateS(Models.Empresa objeto, Models.Filtro filtro, NpgsqlConnection conexion, out string error)
		{
			Hashtable parametros =  new Hashtable();
			string actualizacion =  string.Empty;
			string condiciones =  string.Empty;
			if(objeto != null)
			{
				// Each AddUpdateParameter call extends actualizacion and adds the value to
				// parametros; the Where parameters later go into the same Hashtable and are bound
				// together with them.
				if(objeto.bSetCodigoEmpresa)
					AddUpdateParameter(parametros, "CodigoEmpresa", objeto.CodigoEmpresa, ref actualizacion);
				if(objeto.bSetNombreEmpresa)
					AddUpdateParameter(parametros, "NombreEmpresa", objeto.NombreEmpresa, ref actualizacion);
				if(objeto.bSetCodigoPadre)
					AddUpdateParameter(parametros, "CodigoPadre", objeto.CodigoPadre, ref actualizacion);
				if(objeto.bSetDireccion)
					AddUpdateParameter(parametros, "Direccion", objeto.Direccion, ref actualizacion);
				if(objeto.bSetNitEmpresa)
					AddUpdateParameter(parametros, "NitEmpresa", objeto.NitEmpresa, ref actualizacion);
				if(objeto.bSetCodigoPerfilTributario)
					AddUpdateParameter(parametros, "CodigoPerfilTributario", objeto.CodigoPerfilTributario, ref actualizacion);
				if(objeto.bSetCodigoTipoEmpresa)
					AddUpdateParameter(parametros, "CodigoTipoEmpresa", objeto.CodigoTipoEmpresa, ref actualizacion);
				if(objeto.bSetRutaLogo)
					AddUpdateParameter(parametros, "RutaLogo", objeto.RutaLogo, ref actualizacion);
				if(objeto.bSetUrlPagina)
					AddUpdateParameter(parametros, "UrlPagina", objeto.UrlPagina, ref actualizacion);
				if(objeto.bSetBackground)
					AddUpdateParameter(parametros, "Background", objeto.Background, ref actualizacion);
				if(objeto.bSetUsuario)
					AddUpdateParameter(parametros, "Usuario", objeto.Usuario, ref actualizacion);
				if(objeto.bSetEstado)
					AddUpdateParameter(parametros, "Estado", objeto.Estado, ref actualizacion);
			}
			if(filtro != null)
			{
				foreach(Criterio criterio in filtro.criterios)
				{			
					AddWhereParameter(parametros, criterio, ref condiciones);		
				}
				// Updates put " Where " in front directly, the same assembly the reads use.
				if(!String.IsNullOrEmpty(filtro.criterioAvanzado))
					condiciones = " Where " + filtro.criterioAvanzado + condiciones;
				else if(condiciones != string.Empty)
					condiciones = " Where " + condiciones.Substring(4);
			}
			// Both parts are required: without Set entries there is nothing to write, and without
			// conditions the update would reach every row. The check also keeps
			// actualizacion.Substring(1) below from running on an empty string.
			if(string.IsNullOrEmpty(actualizacion) || string.IsNullOrEmpty(condiciones))
			{
				error = "No se especificaron valores de actualizacion o filtro.";
				return -1;
			}
			try
			{
				// Substring(1) drops the first character of the accumulated Set text, which the
				// code treats as the separator before the first entry.
				return ExecuteNonQuery("Update \"Empresa\" Set " + actualizacion.Substring(1) + condiciones, parametros, conexion, out error);
			}
			catch(Exception ex)
			{
				// The statement is rebuilt for the message because it was never stored in a
				// variable.
				error = "Update \"Empresa\" Set " + actualizacion.Substring(1) + condiciones + "\n" +  ex.Message + "\n" + ex.StackTrace;
				return -1;
			}
		}

		/// <summary>
		/// Same partial update and guards as the overload above, executed within transaccion.
		/// </summary>
		public static int updateS(Models.Empresa objeto, Models.Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			Hashtable parametros =  new Hashtable();
			string actualizacion =  string.Empty;
			string condiciones =  string.Empty;
			if(objeto != null)
			{
				if(objeto.bSetCodigoEmpresa)
					AddUpdateParameter(parametros, "CodigoEmpresa", objeto.CodigoEmpresa, ref actualizacion);
				if(objeto.bSetNombreEmpresa)
					AddUpdateParameter(parametros, "NombreEmpresa", objeto.NombreEmpresa, ref actualizacion);
				if(objeto.bSetCodigoPadre)
					AddUpdateParameter(parametros, "CodigoPadre", objeto.CodigoPadre, ref actualizacion);
				if(objeto.bSetDireccion)
					AddUpdateParameter(parametros, "Direccion", objeto.Direccion, ref actualizacion);
				if(objeto.bSetNitEmpresa)
					AddUpdateParameter(parametros, "NitEmpresa", objeto.NitEmpresa, ref actualizacion);
				if(objeto.bSetCodigoPerfilTributario)
					AddUpdateParameter(parametros, "CodigoPerfilTributario", objeto.CodigoPerfilTributario, ref actualizacion);
				if(objeto.bSetCodigoTipoEmpresa)
					AddUpdateParameter(parametros, "CodigoTipoEmpresa", objeto.CodigoTipoEmpresa, ref actualizacion);
				if(objeto.bSetRutaLogo)
					AddUpdateParameter(parametros, "RutaLogo", objeto.RutaLogo, ref actualizacion);
				if(objeto.bSetUrlPagina)
					AddUpdateParameter(parametros, "UrlPagina", objeto.UrlPagina, ref actualizacion);
				if(objeto.bSetBackground)
					AddUpdateParameter(parametros, "Background", objeto.Background, ref actualizacion);
				if(objeto.bSetUsuario)
					AddUpdateParameter(parametros, "Usuario", objeto.Usuario, ref actualizacion);
				if(objeto.bSetEstado)
					AddUpdateParameter(parametros, "Estado", objeto.Estado, ref actualizacion);
			}
			if(filtro != null)
			{
				foreach(Criterio criterio in filtro.criterios)
				{			
					AddWhereParameter(parametros, criterio, ref condiciones);		
				}
				if(!String.IsNullOrEmpty(filtro.criterioAvanzado))
					condiciones = " Where " + filtro.criterioAvanzado + condiciones;
				else if(condiciones != string.Empty)
					condiciones = " Where " + condiciones.Substring(4);
			}
			if(string.IsNullOrEmpty(actualizacion) || string.IsNullOrEmpty(condiciones))
			{
				error = "No se especificaron valores de actualizacion o filtro.";
				return -1;
			}
			try
			{
				return ExecuteNonQuery("Update \"Empresa\" Set " + actualizacion.Substring(1) + condiciones, parametros, conexion, transaccion, out error);
			}
			catch(Exception ex)
			{
				error = "Update \"Empresa\" Set " + actualizacion.Substring(1) + condiciones + "\n" +  ex.Message + "\n" + ex.StackTrace;
				return -1;
			}
		}

		/// <summary>
		/// Casts to Empresa and forwards to createS without or with the caller's transaction.
		/// </summary>
		public long create(IEntity _objeto, NpgsqlConnection conexion, out string error)
		{
			return createS((Empresa)_objeto, conexion, out error);
		}
		public long create(IEntity _objeto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			return createS((Empresa)_objeto, conexion, transaccion, out error);
		}

		/// <summary>
		/// Inserts one row and returns the helper's long result, or -1 with error set when objeto
		/// is null or an exception is caught.
		/// </summary>
		public static long createS(Models.Empresa objeto, NpgsqlConnection conexion, out string error)
		{
			if(objeto == null)
			{
				error = "No se especificaron valores de inserción.";
				return -1;
			}
			
			Hashtable parametros =  new Hashtable();
           // All twelve data columns are inserted regardless of the bSet flags that updates use,
           // so unset properties are written with whatever value the object holds. Id_Empresa is
           // not in the column list.
           string sql = @"Insert Into ""Empresa""(""CodigoEmpresa"", ""NombreEmpresa"", ""CodigoPadre"", ""Direccion"", ""NitEmpresa"", ""CodigoPerfilTributario"", ""CodigoTipoEmpresa"", ""RutaLogo"", ""UrlPagina"", ""Background"", ""Usuario"", ""Estado"") Values (@CodigoEmpresa, @NombreEmpresa, @CodigoPadre, @Direccion, @NitEmpresa, @CodigoPerfilTributario, @CodigoTipoEmpresa, @RutaLogo, @UrlPagina, @Background, @Usuario, @Estado) ";
			// Each parameter name matches an @ placeholder in the Values list, and these names are
			// what bind the values to the statement.
			AddInsertParameter(parametros, "CodigoEmpresa", objeto.CodigoEmpresa);
			AddInsertParameter(parametros, "NombreEmpresa", objeto.NombreEmpresa);
			AddInsertParameter(parametros, "CodigoPadre", objeto.CodigoPadre);
			AddInsertParameter(parametros, "Direccion", objeto.Direccion);
			AddInsertParameter(parametros, "NitEmpresa", objeto.NitEmpresa);
			AddInsertParameter(parametros, "CodigoPerfilTributario", objeto.CodigoPerfilTributario);
			AddInsertParameter(parametros, "CodigoTipoEmpresa", objeto.CodigoTipoEmpresa);
			AddInsertParameter(parametros, "RutaLogo", objeto.RutaLogo);
			AddInsertParameter(parametros, "UrlPagina", objeto.UrlPagina);
			AddInsertParameter(parametros, "Background", objeto.Background);
			AddInsertParameter(parametros, "Usuario", objeto.Usuario);
			AddInsertParameter(parametros, "Estado", objeto.Estado);

			try
			{
				// With no Id_Empresa on the object, the insert runs through
				// ExecuteNonQueryIdentity. When the object already carries an id, the
				// ExecuteNonQuery path below runs instead.
				if(objeto.Id_Empresa == null) {return ExecuteNonQueryIdentity(sql, parametros, conexion, out error);}
				sql = sql.Replace(@"""Id_Empresa"",", "").Replace("@Id_Empresa,", "");
				return ExecuteNonQuery(sql, parametros, conexion, out error);
			}
			catch(Exception ex)
			{
				error = sql + "\n" +  ex.Message + "\n" + ex.StackTrace;
				return -1;
			}
		}

		/// <summary>
		/// Transactional counterpart of createS; the insert becomes part of transaccion, so it is
		/// undone if the caller rolls back.
		/// </summary>
		public static long createS(Models.Empresa objeto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			if(objeto == null)
			{
				error = "No se especificaron valores de inserción.";
				return -1;
			}
			
			Hashtable parametros =  new Hashtable();
           string sql = @"Insert Into ""Empresa""(""CodigoEmpresa"", ""NombreEmpresa"", ""CodigoPadre"", ""Direccion"", ""NitEmpresa"", ""CodigoPerfilTributario"", ""CodigoTipoEmpresa"", ""RutaLogo"", ""UrlPagina"", ""Background"", ""Usuario"", ""Estado"") Values (@CodigoEmpresa, @NombreEmpresa, @CodigoPadre, @Direccion, @NitEmpresa, @CodigoPerfilTributario, @CodigoTipoEmpresa, @RutaLogo, @UrlPagina, @Background, @Usuario, @Estado) ";
			AddInsertParameter(parametros, "CodigoEmpresa", objeto.CodigoEmpresa);
			AddInsertParameter(parametros, "NombreEmpresa", objeto.NombreEmpresa);
			AddInsertParameter(parametros, "CodigoPadre", objeto.CodigoPadre);
			AddInsertParameter(parametros, "Direccion", objeto.Direccion);
			AddInsertParameter(parametros, "NitEmpresa", objeto.NitEmpresa);
			AddInsertParameter(parametros, "CodigoPerfilTributario", objeto.CodigoPerfilTributario);
			AddInsertParameter(parametros, "CodigoTipoEmpresa", objeto.CodigoTipoEmpresa);
			AddInsertParameter(parametros, "RutaLogo", objeto.RutaLogo);
			AddInsertParameter(parametros, "UrlPagina", objeto.UrlPagina);
			AddInsertParameter(parametros, "Background", objeto.Background);
			AddInsertParameter(parametros, "Usuario", objeto.Usuario);
			AddInsertParameter(parametros, "Estado", objeto.Estado);

			try
			{
				if(objeto.Id_Empresa == null) {return ExecuteNonQueryIdentity(sql, parametros, conexion, transaccion, out error);}
				sql = sql.Replace(@"""Id_Empresa"",", "").Replace("@Id_Empresa,", "");
				return ExecuteNonQuery(sql, parametros, conexion, transaccion, out error);
			}
			catch(Exception ex)
			{
				error = sql + "\n" +  ex.Message + "\n" + ex.StackTrace;
				return -1;
			}
		}
	}
}
