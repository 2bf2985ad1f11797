/*
 * Reads, deletes, updates and inserts rows of the "DireccionCliente" table in PostgreSQL through
 * Npgsql, mapping rows to DireccionCliente entities. Instance methods satisfy IDALC and forward to
 * static counterparts, either wrapping a numeric id in a one-criterion Filtro or casting IEntity
 * to DireccionCliente. Each static method builds its condition text and a parameter Hashtable from
 * a Filtro via AddWhereParameter. It then hands the SQL to the BaseDALC helpers, with or without a
 * transaction. Failures come back as null or -1 plus an error string, and caught exceptions put
 * the SQL text, message and stack trace into that string.
 */
#pragma warning disable 0108, 0168, 1573, 1591

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Npgsql;
using Models;

namespace GarlaRex
{
	/// <summary>
	/// Declares no fields of its own; every method works only on its arguments, and the caller owns
	/// the lifetime of the connection and any transaction.
	/// </summary>
	public  class DireccionClienteDALC : BaseDALC, IDALC
	{
	
	
		/// <summary>
		/// IDALC entry point without a transaction; the List&lt;DireccionCliente&gt; from getListS
		/// is returned as IList, or null with error set.
		/// </summary>
		public IList getList(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, out string error)
		{
			return getListS(filtro, paginaInicial, registrosPagina, conexion, null, out error);
		}
		
		
		/// <summary>
		/// Pages through matching rows and maps each one to a DireccionCliente. paginaInicial and
		/// registrosPagina are passed unchanged to GetDataTable. A null filtro selects with no
		/// Where clause at all.
		/// </summary>
		public static List<DireccionCliente> getListS(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Hashtable parametros = new Hashtable();
            string sqlCondition = string.Empty;
            if (filtro != null)
			{
				// AddWhereParameter receives both the parameter table and sqlCondition by ref, so
				// one pass over the criteria builds the condition text and its bound values
				// together.
				foreach (Criterio criterio in filtro.criterios)
					AddWhereParameter(parametros, criterio, ref sqlCondition);
				// An advanced criterion goes first, and the accumulated condition follows it
				// unchanged, leading characters included. Otherwise the first four characters of
				// the accumulated text are dropped before " Where " is prefixed. Example: with no
				// advanced text, an accumulated T becomes " Where " + T.Substring(4).
				if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
					sqlCondition = " Where " + filtro.criterioAvanzado + sqlCondition;
				else if (sqlCondition != string.Empty)
					sqlCondition = " Where " + sqlCondition.Substring(4);
			}

            // Each returned row is handed to DireccionCliente.getObject, so changing this column
            // list changes what that method receives.
            var sqlCommand = "Select \"DireccionCliente\".\"Id_DireccionCliente\", \"DireccionCliente\".\"CodigoTercero\", \"DireccionCliente\".\"EsPrincipal\", \"DireccionCliente\".\"EsEntrega\", \"DireccionCliente\".\"CodigoPais\", \"DireccionCliente\".\"CodigoDepto\", \"DireccionCliente\".\"CodigoCiudad\", \"DireccionCliente\".\"CodigoBarrio\", \"DireccionCliente\".\"CodigoZona\", \"DireccionCliente\".\"Direccion\", \"DireccionCliente\".\"Telefono\", \"DireccionCliente\".\"Telefono2\", \"DireccionCliente\".\"Usuario\", \"DireccionCliente\".\"Estado\" " +
							 "From \"DireccionCliente\" " + sqlCondition;
			try
			{
				error = string.Empty;
				var resultado = new List<DireccionCliente>();
				DataTable tabla = null;
				// The transaction overload is chosen only when one is supplied, so the read can
				// join work the caller already has open.
				if (transaccion == null)
					tabla = GetDataTable(sqlCommand, parametros, paginaInicial, registrosPagina, conexion, out error);
				else
					tabla = GetDataTable(sqlCommand, parametros, paginaInicial, registrosPagina, conexion, transaccion, out error);
				// A null table returns null and keeps whatever error GetDataTable set; an empty
				// table gives an empty list instead.
				if (tabla == null) return null;
				foreach (DataRow fila in tabla.Rows) {
					resultado.Add(DireccionCliente.getObject(fila));
				}

                return resultado;
			}
			catch (Exception ex)
			{
				// The message holds the SQL text with its placeholders; the bound values stay in
				// parametros and are not included.
				error = sqlCommand + "\n" + ex.Message + "\n" + ex.StackTrace;
				return null;
			}
		}
		
		
		/// <summary>
		/// Same filtering and paging as getListS, but it returns the raw DataTable without mapping
		/// to entities. There is no IDALC wrapper, so callers pass the transaction explicitly, with
		/// null for none.
		/// </summary>
		public static DataTable getListDS(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Hashtable parametros = new Hashtable();
            string sqlCondition = string.Empty;
            if (filtro != null)
			{
				foreach (Criterio criterio in filtro.criterios)
					AddWhereParameter(parametros, criterio, ref sqlCondition);
				if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
					sqlCondition = " Where " + filtro.criterioAvanzado + sqlCondition;
				else if (sqlCondition != string.Empty)
					sqlCondition = " Where " + sqlCondition.Substring(4);
			}

            var sqlCommand = "Select \"DireccionCliente\".\"Id_DireccionCliente\", \"DireccionCliente\".\"CodigoTercero\", \"DireccionCliente\".\"EsPrincipal\", \"DireccionCliente\".\"EsEntrega\", \"DireccionCliente\".\"CodigoPais\", \"DireccionCliente\".\"CodigoDepto\", \"DireccionCliente\".\"CodigoCiudad\", \"DireccionCliente\".\"CodigoBarrio\", \"DireccionCliente\".\"CodigoZona\", \"DireccionCliente\".\"Direccion\", \"DireccionCliente\".\"Telefono\", \"DireccionCliente\".\"Telefono2\", \"DireccionCliente\".\"Usuario\", \"DireccionCliente\".\"Estado\" " +
							"From \"DireccionCliente\" " + sqlCondition;			
			try
			{
				error = string.Empty;
				DataTable tabla = null;
				if (transaccion == null)
					tabla = GetDataTable(sqlCommand, parametros, paginaInicial, registrosPagina, conexion, out error);
				else
					tabla = GetDataTable(sqlCommand, parametros, paginaInicial, registrosPagina, conexion, transaccion, out error);


                // Returns the table as GetDataTable produced it, which is null when that helper
                // returned null.
                return tabla;
			}
			catch (Exception ex)
			{
				error = sqlCommand + "\n" + ex.Message + "\n" + ex.StackTrace;
				return null;
			}
		}
		
	
	
		/// <summary>
		/// Returns the single match for an arbitrary filter, without a transaction.
		/// </summary>
		public IEntity getElement(Filtro filtro, NpgsqlConnection conexion, out string error)
		{
		    return getElementS(filtro, conexion, null, out error);
		}
		
		
		/// <summary>
		/// Builds an EQUIVALENTE criterion on Id_DireccionCliente from idFiltro; an id with no row
		/// yields null.
		/// </summary>
		public IEntity getElement(long idFiltro, NpgsqlConnection conexion, out string error)
		{
			Filtro filtro = new Filtro();
			filtro.criterios.Add(DireccionCliente.nuevoCriterio(DireccionCliente.Elemento.Id_DireccionCliente, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro));
		
		    return getElementS(filtro, conexion, null, out error);
		}
		
		
		/// <summary>
		/// Fetches without paging by passing 0 and 0, and returns an entity only when exactly one
		/// row matches. Zero rows and several rows both give null, with error holding whatever
		/// GetDataTable set. A caller cannot tell "not found" from "ambiguous" by the return value
		/// alone.
		/// </summary>
		public static DireccionCliente getElementS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Hashtable parametros = new Hashtable();
            string sqlCondition = string.Empty;
            if (filtro != null)
			{
				foreach (Criterio criterio in filtro.criterios)
					AddWhereParameter(parametros, criterio, ref sqlCondition);
				if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
					sqlCondition = " Where " + filtro.criterioAvanzado + sqlCondition;
				else if (sqlCondition != string.Empty)
					sqlCondition = " Where " + sqlCondition.Substring(4);
			}

            var sqlCommand = "Select \"DireccionCliente\".\"Id_DireccionCliente\", \"DireccionCliente\".\"CodigoTercero\", \"DireccionCliente\".\"EsPrincipal\", \"DireccionCliente\".\"EsEntrega\", \"DireccionCliente\".\"CodigoPais\", \"DireccionCliente\".\"CodigoDepto\", \"DireccionCliente\".\"CodigoCiudad\", \"DireccionCliente\".\"CodigoBarrio\", \"DireccionCliente\".\"CodigoZona\", \"DireccionCliente\".\"Direccion\", \"DireccionCliente\".\"Telefono\", \"DireccionCliente\".\"Telefono2\", \"DireccionCliente\".\"Usuario\", \"DireccionCliente\".\"Estado\" " +
							"From \"DireccionCliente\" " + sqlCondition;			
			try
			{
				error = string.Empty;
				DataTable tabla = null;
				if (transaccion == null)
					tabla = GetDataTable(sqlCommand, parametros, 0, 0, conexion, out error);
				else
					tabla = GetDataTable(sqlCommand, parametros, 0, 0, conexion, transaccion, out error);
				// Example: a filter on CodigoTercero that matches two addresses returns null, not
				// the first of them.
				if (tabla != null && tabla.Rows.Count == 1)
					return DireccionCliente.getObject(tabla.Rows[0]);
				
			}
			catch (Exception ex)
			{
				error = sqlCommand + "\n" + ex.Message + "\n" + ex.StackTrace;
			}

            // Reached on zero or several rows, on a null table, and after a caught exception.
            return null;
		}
		
	
		
		/// <summary>
		/// Wraps idFiltro in an EQUIVALENTE criterion on Id_DireccionCliente and deletes through
		/// deleteS without a transaction.
		/// </summary>
		public  int delete(long idFiltro, NpgsqlConnection conexion, out string error)
		{
			Filtro filtro = new Filtro();
			filtro.criterios.Add(DireccionCliente.nuevoCriterio(DireccionCliente.Elemento.Id_DireccionCliente, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro));
		
		    return deleteS(filtro, conexion, out error);
		}
		
		/// <summary>
		/// Same id-based delete, run inside the caller's transaction.
		/// </summary>
		public  int delete(long idFiltro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			Filtro filtro = new Filtro();
			filtro.criterios.Add(DireccionCliente.nuevoCriterio(DireccionCliente.Elemento.Id_DireccionCliente, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro));
		
		    return deleteS(filtro, conexion, transaccion, out error);
		}
		
		
		/// <summary>
		/// Filter-based deletes forward straight to the static deleteS overloads; the next one
		/// differs only in passing transaccion.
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
		/// Deletes the rows matching filtro and returns the count from ExecuteNonQuery, or -1. Here
		/// the condition is prefixed with " And ", and Substring(4) is taken again when the
		/// statement is built. Example: an accumulated T with no advanced text gives " And " +
		/// T.Substring(4), and the final text is "Where " + " " + T.Substring(4).
		/// </summary>
		public static int deleteS(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            Hashtable parametros = new Hashtable();
            string sqlCondition = string.Empty;
            if (filtro != null)
			{
				foreach (Criterio criterio in filtro.criterios)
					AddWhereParameter(parametros, criterio, ref sqlCondition);
				if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
					sqlCondition = " And " + filtro.criterioAvanzado + sqlCondition;
				else if (sqlCondition != string.Empty)
					sqlCondition = " And " + sqlCondition.Substring(4);
			}
			
			// A null filtro, or one with no criteria and no advanced text, leaves sqlCondition
			// empty. Returning -1 here stops the Delete from being built, where Substring(4) on an
			// empty string would throw before the try block.
			if (sqlCondition == string.Empty)
			{
			    error = "No se especificaron valores de filtro.";
			    return -1;
			}					
						
			var sqlCommand = "Delete From \"DireccionCliente\" Where " + sqlCondition.Substring(4);

			try
			{
				return ExecuteNonQuery(sqlCommand, parametros, conexion, out error);
			}
			catch (Exception ex)
			{
				error = sqlCommand + "\n" + ex.Message + "\n" + ex.StackTrace;
				return -1;
			}
		}
		
		/// <summary>
		/// Transactional twin of deleteS; the statement runs through the ExecuteNonQuery overload
		/// that takes transaccion, and committing or rolling back stays with the caller.
		/// </summary>
		public static int deleteS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Hashtable parametros = new Hashtable();
            string sqlCondition = string.Empty;
            if (filtro != null)
			{
				foreach (Criterio criterio in filtro.criterios)
					AddWhereParameter(parametros, criterio, ref sqlCondition);
				if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
					sqlCondition = " And " + filtro.criterioAvanzado + sqlCondition;
				else if (sqlCondition != string.Empty)
					sqlCondition = " And " + sqlCondition.Substring(4);
			}
			
			if (sqlCondition == string.Empty)
			{
			    error = "No se especificaron valores de filtro.";
			    return -1;
			}					
						
			var sqlCommand = "Delete From \"DireccionCliente\" Where " + sqlCondition.Substring(4);

			try
			{
				return ExecuteNonQuery(sqlCommand, parametros, conexion, transaccion, out error);
			}
			catch (Exception ex)
			{
				error = sqlCommand + "\n" + ex.Message + "\n" + ex.StackTrace;
				return -1;
			}
		}			
		

		/// <summary>
		/// Casts IEntity to DireccionCliente; any other entity type throws InvalidCastException
		/// here, outside updateS's error handling.
		/// </summary>
		public  int update(IEntity _objeto, Filtro filtro, NpgsqlConnection conexion, out string error)
		{
		    return updateS((DireccionCliente)_objeto, filtro, conexion, out error);
		}

		public  int update(IEntity _objeto, Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
		    return updateS((DireccionCliente)_objeto, filtro, conexion, transaccion, out error);
		}

		
		
		/// <summary>
		/// Updates the row matching idFiltro with the fields flagged as set on _objeto.
		/// </summary>
		public  int update(IEntity _objeto, long idFiltro, NpgsqlConnection conexion, out string error)
		{
		    Filtro filtro = new Filtro();
			filtro.criterios.Add(DireccionCliente.nuevoCriterio(DireccionCliente.Elemento.Id_DireccionCliente, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro));
		
		    return updateS((DireccionCliente)_objeto, filtro, conexion, out error);
		}
		
		public  int update(IEntity _objeto, long idFiltro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
		    Filtro filtro = new Filtro();
			filtro.criterios.Add(DireccionCliente.nuevoCriterio(DireccionCliente.Elemento.Id_DireccionCliente, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro));
		
		    return updateS((DireccionCliente)_objeto, filtro, conexion, transaccion, out error);
		}

		
		
		/// <summary>
		/// Partial update: only properties whose bSet flag is true become SET items, so unflagged
		/// columns keep their stored values. Returns the count from ExecuteNonQuery. It returns -1
		/// when no field is flagged, when no condition results, or when an exception is caught.
		/// </summary>
		public static int updateS(DireccionCliente objeto, Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            Hashtable parametros = new Hashtable();
            string sqlFields = string.Empty, sqlCondition = string.Empty;
            // A null objeto leaves sqlFields empty, which the guard below turns into -1.
            if (objeto != null) {
				if (objeto.bSetCodigoTercero)
					AddUpdateParameter(parametros, "CodigoTercero", objeto.CodigoTercero, ref sqlFields);
				if (objeto.bSetEsPrincipal)
					AddUpdateParameter(parametros, "EsPrincipal", objeto.EsPrincipal, ref sqlFields);
				if (objeto.bSetEsEntrega)
					AddUpdateParameter(parametros, "EsEntrega", objeto.EsEntrega, ref sqlFields);
				if (objeto.bSetCodigoPais)
					AddUpdateParameter(parametros, "CodigoPais", objeto.CodigoPais, ref sqlFields);
				if (objeto.bSetCodigoDepto)
					AddUpdateParameter(parametros, "CodigoDepto", objeto.CodigoDepto, ref sqlFields);
				if (objeto.bSetCodigoCiudad)
					AddUpdateParameter(parametros, "CodigoCiudad", objeto.CodigoCiudad, ref sqlFields);
				if (objeto.bSetCodigoBarrio)
					AddUpdateParameter(parametros, "CodigoBarrio", objeto.CodigoBarrio, ref sqlFields);
				if (objeto.bSetCodigoZona)
					AddUpdateParameter(parametros, "CodigoZona", objeto.CodigoZona, ref sqlFields);
				if (objeto.bSetDireccion)
					AddUpdateParameter(parametros, "Direccion", objeto.Direccion, ref sqlFields);
				if (objeto.bSetTelefono)
					AddUpdateParameter(parametros, "Telefono", objeto.Telefono, ref sqlFields);
				if (objeto.bSetTelefono2)
					AddUpdateParameter(parametros, "Telefono2", objeto.Telefono2, ref sqlFields);
				if (objeto.bSetUsuario)
					AddUpdateParameter(parametros, "Usuario", objeto.Usuario, ref sqlFields);
				if (objeto.bSetEstado)
					AddUpdateParameter(parametros, "Estado", objeto.Estado, ref sqlFields);
     		}			
			// Condition building matches getListS, so the update values and the filter values
			// share one parametros table.
			if (filtro != null)
			{
				foreach (Criterio criterio in filtro.criterios)
					AddWhereParameter(parametros, criterio, ref sqlCondition);
				if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
					sqlCondition = " Where " + filtro.criterioAvanzado + sqlCondition;
				else if (sqlCondition != string.Empty)
					sqlCondition = " Where " + sqlCondition.Substring(4);
			}
			
			// Both parts are required. An empty condition would leave the Update with no Where
			// clause and touch every row, and empty fields would make Substring(1) throw outside
			// the try.
			if (string.IsNullOrEmpty(sqlFields) || string.IsNullOrEmpty(sqlCondition))
			{
			    error = "No se especificaron valores de actualizacion o filtro.";
			    return -1;
			}					
				
			// Substring(1) drops the first character of the accumulated SET list; sqlCondition
			// already starts with " Where ".
			var sqlCommand = "Update \"DireccionCliente\" Set " + sqlFields.Substring(1) + sqlCondition;

			try
			{
				return ExecuteNonQuery(sqlCommand, parametros, conexion, out error);
			}
			catch (Exception ex)
			{
				// Rebuilds the same statement text for the message instead of reusing sqlCommand.
				error = "Update \"DireccionCliente\" Set " + sqlFields.Substring(1) + sqlCondition + "\n" + ex.Message + "\n" + ex.StackTrace;
                return -1;
			}
		}
		
		
		
		/// <summary>
		/// Same as the overload above, executed in the caller's transaction through the
		/// ExecuteNonQuery overload that takes transaccion.
		/// </summary>
		public static int updateS(DireccionCliente objeto, Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Hashtable parametros = new Hashtable();
            string sqlFields = string.Empty, sqlCondition = string.Empty;
            if (objeto != null) {
				if (objeto.bSetCodigoTercero)
					AddUpdateParameter(parametros, "CodigoTercero", objeto.CodigoTercero, ref sqlFields);
				if (objeto.bSetEsPrincipal)
					AddUpdateParameter(parametros, "EsPrincipal", objeto.EsPrincipal, ref sqlFields);
				if (objeto.bSetEsEntrega)
					AddUpdateParameter(parametros, "EsEntrega", objeto.EsEntrega, ref sqlFields);
				if (objeto.bSetCodigoPais)
					AddUpdateParameter(parametros, "CodigoPais", objeto.CodigoPais, ref sqlFields);
				if (objeto.bSetCodigoDepto)
					AddUpdateParameter(parametros, "CodigoDepto", objeto.CodigoDepto, ref sqlFields);
				if (objeto.bSetCodigoCiudad)
					AddUpdateParameter(parametros, "CodigoCiudad", objeto.CodigoCiudad, ref sqlFields);
				if (objeto.bSetCodigoBarrio)
					AddUpdateParameter(parametros, "CodigoBarrio", objeto.CodigoBarrio, ref sqlFields);
				if (objeto.bSetCodigoZona)
					AddUpdateParameter(parametros, "CodigoZona", objeto.CodigoZona, ref sqlFields);
				if (objeto.bSetDireccion)
					AddUpdateParameter(parametros, "Direccion", objeto.Direccion, ref sqlFields);
				if (objeto.bSetTelefono)
					AddUpdateParameter(parametros, "Telefono", objeto.Telefono, ref sqlFields);
				if (objeto.bSetTelefono2)
					AddUpdateParameter(parametros, "Telefono2", objeto.Telefono2, ref sqlFields);
				if (objeto.bSetUsuario)
					AddUpdateParameter(parametros, "Usuario", objeto.Usuario, ref sqlFields);
				if (objeto.bSetEstado)
					AddUpdateParameter(parametros, "Estado", objeto.Estado, ref sqlFields);
     		}			
			if (filtro != null)
			{
				foreach (Criterio criterio in filtro.criterios)
					AddWhereParameter(parametros, criterio, ref sqlCondition);
				if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
					sqlCondition = " Where " + filtro.criterioAvanzado + sqlCondition;
				else if (sqlCondition != string.Empty)
					sqlCondition = " Where " + sqlCondition.Substring(4);
			}
			
			if (string.IsNullOrEmpty(sqlFields) || string.IsNullOrEmpty(sqlCondition))
			{
			    error = "No se especificaron valores de actualizacion o filtro.";
			    return -1;
			}					
				
			var sqlCommand = "Update \"DireccionCliente\" Set " + sqlFields.Substring(1) + sqlCondition;

			try
			{
				return ExecuteNonQuery(sqlCommand, parametros, conexion, transaccion, out error);
			}
			catch (Exception ex)
			{
				error = "Update \"DireccionCliente\" Set " + sqlFields.Substring(1) + sqlCondition + "\n" + ex.Message + "\n" + ex.StackTrace;
                return -1;
			}
		}			
		
		
		
		/// <summary>
		/// Casts to DireccionCliente and inserts without a transaction; a wrong entity type throws
		/// before createS runs.
		/// </summary>
		public  long create(IEntity _objeto, NpgsqlConnection conexion, out string error)
		{
		    return createS((DireccionCliente)_objeto, conexion, out error);			
		}
		
		public  long create(IEntity _objeto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
		    return createS((DireccionCliente)_objeto, conexion, transaccion, out error);			
		}
		
		
		/// <summary>
		/// Inserts one row with all thirteen data columns, whatever the bSet flags say. Returns the
		/// long from the BaseDALC helper, or -1 for a null objeto or a caught exception.
		/// </summary>
		public static long createS(DireccionCliente objeto, NpgsqlConnection conexion, out string error)
		{
			if (objeto == null)
	        {
			    error = "No se especificaron valores de inserción.";
			    return -1;
			}
		
		    var parametros = new Hashtable();			
			var sqlCommand = "Insert Into \"DireccionCliente\"(\"CodigoTercero\", \"EsPrincipal\", \"EsEntrega\", \"CodigoPais\", \"CodigoDepto\", \"CodigoCiudad\", \"CodigoBarrio\", \"CodigoZona\", \"Direccion\", \"Telefono\", \"Telefono2\", \"Usuario\", \"Estado\") " +
							 "Values (@CodigoTercero, @EsPrincipal, @EsEntrega, @CodigoPais, @CodigoDepto, @CodigoCiudad, @CodigoBarrio, @CodigoZona, @Direccion, @Telefono, @Telefono2, @Usuario, @Estado) ";
			
			// Each name must match an @ placeholder in the Values list; there is one call per
			// column, in the same order as the column list.
			AddInsertParameter(parametros, "CodigoTercero", objeto.CodigoTercero);
			AddInsertParameter(parametros, "EsPrincipal", objeto.EsPrincipal);
			AddInsertParameter(parametros, "EsEntrega", objeto.EsEntrega);
			AddInsertParameter(parametros, "CodigoPais", objeto.CodigoPais);
			AddInsertParameter(parametros, "CodigoDepto", objeto.CodigoDepto);
			AddInsertParameter(parametros, "CodigoCiudad", objeto.CodigoCiudad);
			AddInsertParameter(parametros, "CodigoBarrio", objeto.CodigoBarrio);
			AddInsertParameter(parametros, "CodigoZona", objeto.CodigoZona);
			AddInsertParameter(parametros, "Direccion", objeto.Direccion);
			AddInsertParameter(parametros, "Telefono", objeto.Telefono);
			AddInsertParameter(parametros, "Telefono2", objeto.Telefono2);
			AddInsertParameter(parametros, "Usuario", objeto.Usuario);
			AddInsertParameter(parametros, "Estado", objeto.Estado);
					
			try
			{
				// Without an id the ExecuteNonQueryIdentity helper runs and its result is
				// returned. With an id already set, the plain ExecuteNonQuery path below is taken
				// instead.
				if (!objeto.Id_DireccionCliente.HasValue)
					return ExecuteNonQueryIdentity(sqlCommand, parametros, conexion, out error);

                // The Replace calls strip the id column name and its placeholder from the
                // statement text before it runs, and the return then comes from ExecuteNonQuery.
                sqlCommand = sqlCommand.Replace("\"Id_DireccionCliente\",", "").Replace("@Id_DireccionCliente,", "");
                return ExecuteNonQuery(sqlCommand, parametros, conexion, out error);
            }
			catch (Exception ex)
			{
				// sqlCommand holds the text last assigned, so it reflects the Replace whenever
				// that line ran before the exception.
				error = sqlCommand + "\n" + ex.Message + "\n" + ex.StackTrace;
				return -1;
			}
		}
		
		
		/// <summary>
		/// Transactional twin of createS: same column list and parameters, with both execution
		/// helpers given transaccion.
		/// </summary>
		public static long createS(DireccionCliente objeto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			if (objeto == null)
	        {
			    error = "No se especificaron valores de inserción.";
			    return -1;
			}
		
		    var parametros = new Hashtable();			
			var sqlCommand = "Insert Into \"DireccionCliente\"(\"CodigoTercero\", \"EsPrincipal\", \"EsEntrega\", \"CodigoPais\", \"CodigoDepto\", \"CodigoCiudad\", \"CodigoBarrio\", \"CodigoZona\", \"Direccion\", \"Telefono\", \"Telefono2\", \"Usuario\", \"Estado\") " +
							 "Values (@CodigoTercero, @EsPrincipal, @EsEntrega, @CodigoPais, @CodigoDepto, @CodigoCiudad, @CodigoBarrio, @CodigoZona, @Direccion, @Telefono, @Telefono2, @Usuario, @Estado) ";
			
			AddInsertParameter(parametros, "CodigoTercero", objeto.CodigoTercero);
			AddInsertParameter(parametros, "EsPrincipal", objeto.EsPrincipal);
			AddInsertParameter(parametros, "EsEntrega", objeto.EsEntrega);
			AddInsertParameter(parametros, "CodigoPais", objeto.CodigoPais);
			AddInsertParameter(parametros, "CodigoDepto", objeto.CodigoDepto);
			AddInsertParameter(parametros, "CodigoCiudad", objeto.CodigoCiudad);
			AddInsertParameter(parametros, "CodigoBarrio", objeto.CodigoBarrio);
			AddInsertParameter(parametros, "CodigoZona", objeto.CodigoZona);
			AddInsertParameter(parametros, "Direccion", objeto.Direccion);
			AddInsertParameter(parametros, "Telefono", objeto.Telefono);
			AddInsertParameter(parametros, "Telefono2", objeto.Telefono2);
			AddInsertParameter(parametros, "Usuario", objeto.Usuario);
			AddInsertParameter(parametros, "Estado", objeto.Estado);
					
			try
			{
				if (!objeto.Id_DireccionCliente.HasValue)
					return ExecuteNonQueryIdentity(sqlCommand, parametros, conexion, transaccion, out error);

                sqlCommand = sqlCommand.Replace("\"Id_DireccionCliente\",", "").Replace("@Id_DireccionCliente,", "");
                return ExecuteNonQuery(sqlCommand, parametros, conexion, transaccion, out error);
            }
			catch (Exception ex)
			{
				error = sqlCommand + "\n" + ex.Message + "\n" + ex.StackTrace;
				return -1;
			}
		}
	}
}
