/*
 * Reads and writes rows of the "FacturaImpuesto" table as FacturaImpuesto objects through SQL
 * built at run time, with values bound from a Hashtable of parameters. The instance methods serve
 * the IDALC interface and forward to static methods. Most static methods have a twin that takes an
 * NpgsqlTransaction, and the twins differ only in which BaseDALC executor overload they call.
 * Filters become WHERE text plus parameters through AddWhereParameter, and updates add SET entries
 * through AddUpdateParameter into the same table, so one parameter set binds the whole statement.
 * Most failures come back as null or -1 with the reason in the out error string, and caught
 * exceptions add the SQL text, message and stack trace.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Npgsql;
using Models;


namespace GarlaRex
{
	/// <summary>
	/// Data-access class for FacturaImpuesto rows that takes its executor and parameter helpers
	/// from BaseDALC and exposes the IDALC methods as instance members.
	/// </summary>
	public class FacturaImpuestoDALC :  BaseDALC, IDALC{
		/// <summary>
		/// Interface entry point for paged lists. It passes a null transaction, which getListS
		/// reads as the signal to use the connection-only GetDataTable overload.
		/// </summary>
		public IList getList(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, out String error)
		{
		return getListS( filtro,  paginaInicial,  registrosPagina, conexion, null, out error);
		}
	
		/// <summary>
		/// Builds and runs the paged SELECT, then turns each DataRow into a FacturaImpuesto with
		/// FacturaImpuesto.getObject. It returns null when GetDataTable yields no table and when an
		/// exception is caught. An empty list means the query ran and matched nothing.
		/// </summary>
		public static List<FacturaImpuesto> getListS(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion,NpgsqlTransaction transaccion, out String error)
		{
		Hashtable parameters = new Hashtable();
		String where = string.Empty;
		if(filtro != null)
		{
				// Each criterion appends its condition to where through the ref argument and adds
				// its value to parameters, so the SQL text and its bindings stay in step.
				foreach (Criterio crit in filtro.criterios)
				{
					AddWhereParameter(parameters, crit, ref where);
				}
				// An advanced criterion is raw SQL text placed first. The accumulated clauses
				// follow it unchanged, without the four-character trim that the else branch
				// applies.
				if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
				{
					where = " Where " + filtro.criterioAvanzado + where;
				}
				else
					if (where != string.Empty)
						where = " Where " + where.Substring(4);
		}

		// The SQL text is built before the try so that the catch block can put the failing
		// statement into error.
		String sql = "Select \"FacturaImpuesto\".\"Id_FacturaImpuesto\", \"FacturaImpuesto\".\"CodigoEmpresa\", \"FacturaImpuesto\".\"Sucursal\", \"FacturaImpuesto\".\"TipoFactura\", \"FacturaImpuesto\".\"NumeroFactura\", \"FacturaImpuesto\".\"CodigoFactura\", \"FacturaImpuesto\".\"ClaseImpuesto\", \"FacturaImpuesto\".\"ValorBase\", \"FacturaImpuesto\".\"Porcentaje\", \"FacturaImpuesto\".\"ValorImpuesto\", \"FacturaImpuesto\".\"Usuario\", \"FacturaImpuesto\".\"Estado\", \"FacturaImpuesto\".\"CodigoImpuesto\" From \"FacturaImpuesto\" " + where;

		try
		{
			// error is reset first so that a successful run leaves it empty. GetDataTable may then
			// overwrite it through its own out parameter.
			error = string.Empty;
			List<FacturaImpuesto> list = new List<FacturaImpuesto>();
			DataTable dt = null;
			
			// A null transaccion selects the connection-only overload. Otherwise the query runs
			// inside the given transaction.
			if(transaccion == null)
			{
				dt = GetDataTable(sql, parameters, paginaInicial, registrosPagina, conexion, out error);
			}
			else
			{
				dt = GetDataTable(sql, parameters, paginaInicial, registrosPagina,conexion,transaccion, out error);
			}

			// A null table is passed on as null, along with whatever error text GetDataTable set.
			if (dt == null) return null;
			foreach (DataRow row in dt.Rows)
			{
				list.Add(FacturaImpuesto.getObject(row));
			}
			return list;
		}
		catch (Exception ex)
		{
			// The SQL, exception message and stack trace are joined with newlines so the caller
			// sees the exact statement that failed.
			error = sql + "\n" + ex.Message + "\n" + ex.StackTrace;
			return null;
		}
		}
		
		/// <summary>
		/// Uses the same filter handling and SELECT as getListS but returns the raw DataTable
		/// without mapping rows. It returns null when an exception is caught.
		/// </summary>
		public static DataTable getListDS(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion,NpgsqlTransaction transaccion, out String error)
		{
		Hashtable parameters = new Hashtable();
		String where = string.Empty;
		if(filtro != null)
		{
				foreach (Criterio crit in filtro.criterios)
				{
					AddWhereParameter(parameters, crit, ref where);
				}
				if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
				{
					where = " Where " + filtro.criterioAvanzado + where;
				}
				else
					if (where != string.Empty)
						where = " Where " + where.Substring(4);
		}

		String sql = "Select \"FacturaImpuesto\".\"Id_FacturaImpuesto\", \"FacturaImpuesto\".\"CodigoEmpresa\", \"FacturaImpuesto\".\"Sucursal\", \"FacturaImpuesto\".\"TipoFactura\", \"FacturaImpuesto\".\"NumeroFactura\", \"FacturaImpuesto\".\"CodigoFactura\", \"FacturaImpuesto\".\"ClaseImpuesto\", \"FacturaImpuesto\".\"ValorBase\", \"FacturaImpuesto\".\"Porcentaje\", \"FacturaImpuesto\".\"ValorImpuesto\", \"FacturaImpuesto\".\"Usuario\", \"FacturaImpuesto\".\"Estado\", \"FacturaImpuesto\".\"CodigoImpuesto\" From \"FacturaImpuesto\" " + where;

		try
		{
			error = string.Empty;
			DataTable dt = null;
			
			if(transaccion == null)
			{
				dt = GetDataTable(sql, parameters, paginaInicial, registrosPagina, conexion, out error);
			}
			else
			{
				dt = GetDataTable(sql, parameters, paginaInicial, registrosPagina,conexion,transaccion, out error);
			}

			return dt;
		}
		catch (Exception ex)
		{
			error = sql + "\n" + ex.Message + "\n" + ex.StackTrace;
			return null;
		}
		} 
		public IEntity getElement(Filtro filtro, NpgsqlConnection conexion, out String error)
		{
		return getElementS(filtro, conexion, null, out error);
		}
		

		/// <summary>
		/// Builds a one-criterion filter that matches Id_FacturaImpuesto to idFiltro. The
		/// collection initializer calls Add on the criterios list, so the Filtro constructor must
		/// already have created that list.
		/// </summary>
		public IEntity getElement(long idFiltro, NpgsqlConnection conexion, out String error)
		{
            Filtro filtro = new Filtro()
            {
                criterios = { FacturaImpuesto.nuevoCriterio(FacturaImpuesto.Elemento.Id_FacturaImpuesto, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro) },
            };
			return getElementS(filtro, conexion, null, out error);
		}

		/// <summary>
		/// Returns a FacturaImpuesto only when the query yields exactly one row. Zero rows, several
		/// rows, a null table and caught exceptions all fall through to return null. Except for
		/// exceptions, error holds whatever GetDataTable set.
		/// </summary>
		public static FacturaImpuesto getElementS(Filtro filtro, NpgsqlConnection conexion,NpgsqlTransaction transaccion, out String error)
		{
		Hashtable parameters = new Hashtable();
		String where = string.Empty;
		if(filtro != null)
		{
				foreach (Criterio crit in filtro.criterios)
				{
					AddWhereParameter(parameters, crit, ref where);
				}
				if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
				{
					where = " Where " + filtro.criterioAvanzado + where;
				}
				else
					if (where != string.Empty)
						where = " Where " + where.Substring(4);
		}
		
		String sql = "Select \"FacturaImpuesto\".\"Id_FacturaImpuesto\", \"FacturaImpuesto\".\"CodigoEmpresa\", \"FacturaImpuesto\".\"Sucursal\", \"FacturaImpuesto\".\"TipoFactura\", \"FacturaImpuesto\".\"NumeroFactura\", \"FacturaImpuesto\".\"CodigoFactura\", \"FacturaImpuesto\".\"ClaseImpuesto\", \"FacturaImpuesto\".\"ValorBase\", \"FacturaImpuesto\".\"Porcentaje\", \"FacturaImpuesto\".\"ValorImpuesto\", \"FacturaImpuesto\".\"Usuario\", \"FacturaImpuesto\".\"Estado\", \"FacturaImpuesto\".\"CodigoImpuesto\" From \"FacturaImpuesto\" " + where;

		try
		{
			error = string.Empty;
			DataTable dt = null;
			
			if(transaccion == null)
			{
				// Unlike the list methods, this lookup takes no page from the caller and passes 0
				// for both paging arguments.
				dt = GetDataTable(sql, parameters, 0, 0, conexion, out error);
			}
			else
			{
				dt = GetDataTable(sql, parameters, 0, 0,conexion,transaccion, out error);
			}

			// Example: a filter on Id_FacturaImpuesto that matches one row returns that row. A
			// filter on Estado that matches three rows returns null rather than the first of them.
			if (dt != null && dt.Rows.Count == 1)
			{
				return FacturaImpuesto.getObject(dt.Rows[0]);
			}
		}
		catch (Exception ex)
		{
			error = sql + "\n" + ex.Message + "\n" + ex.StackTrace;
		}
		return null;
		}
		

		/// <summary>
		/// Deletes the row whose Id_FacturaImpuesto equals idFiltro, outside any transaction.
		/// </summary>
		public int delete(long idFiltro, NpgsqlConnection conexion, out String error)
		{
			Filtro filtro = new Filtro()
			{
				criterios = {FacturaImpuesto.nuevoCriterio( FacturaImpuesto.Elemento.Id_FacturaImpuesto, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro ) },
			};
			return deleteS(filtro, conexion, out error);
		}
		/// <summary>
		/// Same as the overload above, but the delete runs inside transaccion.
		/// </summary>
		public int delete(long idFiltro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out String error)
		{
			Filtro filtro = new Filtro()
			{
				criterios = {FacturaImpuesto.nuevoCriterio( FacturaImpuesto.Elemento.Id_FacturaImpuesto, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro ) },
			};
			return deleteS(filtro, conexion,transaccion, out error);
		}
		
		
		public int delete(Filtro filtro, NpgsqlConnection conexion, out String error)
		{
		return deleteS(filtro, conexion, out error);
		
		
		}
		public int delete(Filtro filtro, NpgsqlConnection conexion,NpgsqlTransaction transaccion, out String error)
		{
		return deleteS(filtro, conexion,transaccion, out error);
		
		
		}
		/// <summary>
		/// Deletes every row that matches the filter and returns the result of ExecuteNonQuery. It
		/// returns -1 when there is no filter or an exception is caught.
		/// </summary>
		public static int deleteS(Filtro filtro, NpgsqlConnection conexion, out String error)
		{
		Hashtable parameters = new Hashtable();
		String where = string.Empty;
		if(filtro != null)
		{
				foreach (Criterio crit in filtro.criterios)
				{
					AddWhereParameter(parameters, crit, ref where);
				}
				// The prefix here is " And " rather than " Where ", and the SQL below strips its
				// first four characters again. Trace with accumulated text X and no advanced
				// criterion: where becomes " And " + X.Substring(4), and where.Substring(4) then
				// yields " " + X.Substring(4).
				if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
				{
					where = " And " + filtro.criterioAvanzado + where;
				}
				else
					if (where != string.Empty)
						where = " And " + where.Substring(4);
		}

		
		// A null filter, or one with no criteria and no advanced criterion, leaves where empty.
		// Returning -1 here prevents a DELETE with no condition, which would empty the table.
		if (where == string.Empty)
		{
			error = "No se especificaron valores de filtro.";
			return -1;
		}
		
		// The statement is stored before the try so the catch can report it.
		String sql = "Delete From \"FacturaImpuesto\" Where " + where.Substring(4);
		try
		{
			return ExecuteNonQuery(sql, parameters, conexion, out error);
		}
		catch (Exception ex)
		{
			error = sql + "\n" + ex.Message + "\n" + ex.StackTrace;
			return -1;
		}
		}



		/// <summary>
		/// Transactional twin of deleteS. The delete runs inside transaccion, so it stands or falls
		/// with whatever the caller later does with that transaction.
		/// </summary>
		public static int deleteS(Filtro filtro, NpgsqlConnection conexion,NpgsqlTransaction transaccion, out String error)
		{
		Hashtable parameters = new Hashtable();
		String where = string.Empty;
		if(filtro != null)
		{
				foreach (Criterio crit in filtro.criterios)
				{
					AddWhereParameter(parameters, crit, ref where);
				}
				if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
				{
					where = " And " + filtro.criterioAvanzado + where;
				}
				else
					if (where != string.Empty)
						where = " And " + where.Substring(4);
		}

		
		
		if (where == string.Empty)
		{
			error = "No se especificaron valores de filtro.";
			return -1;
		}

		
		String sql = "Delete From \"FacturaImpuesto\" Where " + where.Substring(4);
		try
		{
			return ExecuteNonQuery(sql, parameters, conexion,transaccion, out error);
		}
		catch (Exception ex)
		{
			error = sql + "\n" + ex.Message + "\n" + ex.StackTrace;
			return -1;
		}
		}
		/// <summary>
		/// The cast sits outside any try. Passing an IEntity that is not a FacturaImpuesto throws
		/// InvalidCastException to the caller instead of returning -1.
		/// </summary>
		public int update(IEntity _objeto, Filtro filtro, NpgsqlConnection conexion, out String error)
		{
		return updateS((FacturaImpuesto)_objeto, filtro, conexion, out error);
		}
		public int update(IEntity _objeto, Filtro filtro, NpgsqlConnection conexion,NpgsqlTransaction transaccion, out String error)
		{
		return updateS((FacturaImpuesto)_objeto, filtro, conexion,transaccion, out error);
		}
	
		/// <summary>
		/// Wraps idFiltro in a filter on Id_FacturaImpuesto. criterios.Add needs the list that the
		/// Filtro constructor creates.
		/// </summary>
		public int update(IEntity _objeto, long idFiltro, NpgsqlConnection conexion, out String error)
		{
            Filtro filtro = new Filtro();
            filtro.criterios.Add(FacturaImpuesto.nuevoCriterio(FacturaImpuesto.Elemento.Id_FacturaImpuesto, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro));
			return updateS((FacturaImpuesto)_objeto, filtro, conexion, out error);
		}
		public int update(IEntity _objeto, long idFiltro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out String error)
		{
            Filtro filtro = new Filtro();
            filtro.criterios.Add(FacturaImpuesto.nuevoCriterio(FacturaImpuesto.Elemento.Id_FacturaImpuesto, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro));
			return updateS((FacturaImpuesto)_objeto, filtro, conexion,transaccion, out error);
		}
		/// <summary>
		/// Performs a partial update: only properties whose bSet flag is true become SET entries,
		/// so columns that are not flagged keep their stored values. It returns the result of
		/// ExecuteNonQuery, or -1 when nothing is flagged, no filter is given, or an exception is
		/// caught.
		/// </summary>
		public static int updateS(FacturaImpuesto objeto, Filtro filtro, NpgsqlConnection conexion, out String error)
		{
		Hashtable parameters = new Hashtable();
		String set = string.Empty;
		String where = string.Empty;
		
		if(objeto != null)
		{

            // The flags are checked in a fixed column order, so the SET list follows this order no
            // matter in which order the properties were assigned.
            if (objeto.bSetCodigoEmpresa)
			{
                AddUpdateParameter(parameters, "CodigoEmpresa", objeto.CodigoEmpresa, ref set);
			}
            if (objeto.bSetSucursal)
			{
                AddUpdateParameter(parameters, "Sucursal", objeto.Sucursal, ref set);
			}
            if (objeto.bSetTipoFactura)
			{
                AddUpdateParameter(parameters, "TipoFactura", objeto.TipoFactura, ref set);
			}
            if (objeto.bSetNumeroFactura)
			{
                AddUpdateParameter(parameters, "NumeroFactura", objeto.NumeroFactura, ref set);
			}
            if (objeto.bSetCodigoFactura)
			{
                AddUpdateParameter(parameters, "CodigoFactura", objeto.CodigoFactura, ref set);
			}
            if (objeto.bSetClaseImpuesto)
			{
                AddUpdateParameter(parameters, "ClaseImpuesto", objeto.ClaseImpuesto, ref set);
			}
            if (objeto.bSetValorBase)
			{
                AddUpdateParameter(parameters, "ValorBase", objeto.ValorBase, ref set);
			}
            if (objeto.bSetPorcentaje)
			{
                AddUpdateParameter(parameters, "Porcentaje", objeto.Porcentaje, ref set);
			}
            if (objeto.bSetValorImpuesto)
			{
                AddUpdateParameter(parameters, "ValorImpuesto", objeto.ValorImpuesto, ref set);
			}
            if (objeto.bSetUsuario)
			{
                AddUpdateParameter(parameters, "Usuario", objeto.Usuario, ref set);
			}
            if (objeto.bSetEstado)
			{
                AddUpdateParameter(parameters, "Estado", objeto.Estado, ref set);
			}
            if (objeto.bSetCodigoImpuesto)
			{
                AddUpdateParameter(parameters, "CodigoImpuesto", objeto.CodigoImpuesto, ref set);
			}
		}

		// Filter values go into the same parameters table as the SET values, so a single parameter
		// set binds the whole UPDATE.
		if(filtro != null)
		{
				foreach (Criterio crit in filtro.criterios)
				{
					AddWhereParameter(parameters, crit, ref where);
				}
				if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
				{
					where = " Where " + filtro.criterioAvanzado + where;
				}
				else
					if (where != string.Empty)
						where = " Where " + where.Substring(4);
		}

		
		// Both parts are required. A missing SET cannot form a statement, and a missing WHERE
		// would touch every row, so either case returns -1 before any SQL runs.
		if (String.IsNullOrEmpty(set) || String.IsNullOrEmpty(where))
		{
			error = "No se especificaron valores de actualizacion o filtro.";
			return -1;
		}
		try
		{
            // Substring(1) drops the first character of the accumulated SET text before it is
            // placed after " Set ".
            return ExecuteNonQuery("Update \"FacturaImpuesto\" Set " + set.Substring(1) + where, parameters, conexion, out error);
		}
		catch (Exception ex)
		{
			// The statement text is rebuilt here because it was never kept in a variable.
			error = "Update \"FacturaImpuesto\" Set " + set.Substring(1) + where + "\n" + ex.Message + "\n" + ex.StackTrace;
			return -1;
		}
		}


		/// <summary>
		/// Transactional twin of updateS with the same building rules. Only the executor overload
		/// differs.
		/// </summary>
		public static int updateS(FacturaImpuesto objeto, Filtro filtro, NpgsqlConnection conexion,NpgsqlTransaction transaccion, out String error)
		{
		Hashtable parameters = new Hashtable();
		String set = string.Empty;
		String where = string.Empty;
		
		if(objeto != null)
		{

            if (objeto.bSetCodigoEmpresa)
			{
                AddUpdateParameter(parameters, "CodigoEmpresa", objeto.CodigoEmpresa, ref set);
			}
            if (objeto.bSetSucursal)
			{
                AddUpdateParameter(parameters, "Sucursal", objeto.Sucursal, ref set);
			}
            if (objeto.bSetTipoFactura)
			{
                AddUpdateParameter(parameters, "TipoFactura", objeto.TipoFactura, ref set);
			}
            if (objeto.bSetNumeroFactura)
			{
                AddUpdateParameter(parameters, "NumeroFactura", objeto.NumeroFactura, ref set);
			}
            if (objeto.bSetCodigoFactura)
			{
                AddUpdateParameter(parameters, "CodigoFactura", objeto.CodigoFactura, ref set);
			}
            if (objeto.bSetClaseImpuesto)
			{
                AddUpdateParameter(parameters, "ClaseImpuesto", objeto.ClaseImpuesto, ref set);
			}
            if (objeto.bSetValorBase)
			{
                AddUpdateParameter(parameters, "ValorBase", objeto.ValorBase, ref set);
			}
            if (objeto.bSetPorcentaje)
			{
                AddUpdateParameter(parameters, "Porcentaje", objeto.Porcentaje, ref set);
			}
            if (objeto.bSetValorImpuesto)
			{
                AddUpdateParameter(parameters, "ValorImpuesto", objeto.ValorImpuesto, ref set);
			}
            if (objeto.bSetUsuario)
			{
                AddUpdateParameter(parameters, "Usuario", objeto.Usuario, ref set);
			}
            if (objeto.bSetEstado)
			{
                AddUpdateParameter(parameters, "Estado", objeto.Estado, ref set);
			}
            if (objeto.bSetCodigoImpuesto)
			{
                AddUpdateParameter(parameters, "CodigoImpuesto", objeto.CodigoImpuesto, ref set);
			}
		}

		if(filtro != null)
		{
				foreach (Criterio crit in filtro.criterios)
				{
					AddWhereParameter(parameters, crit, ref where);
				}
				if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
				{
					where = " Where " + filtro.criterioAvanzado + where;
				}
				else
					if (where != string.Empty)
						where = " Where " + where.Substring(4);
		}
		
		
		
		if (String.IsNullOrEmpty(set) || String.IsNullOrEmpty(where))
		{
			error = "No se especificaron valores de actualizacion o filtro.";
			return -1;
		}
		try
		{
            return ExecuteNonQuery("Update \"FacturaImpuesto\" Set " + set.Substring(1) + where, parameters, conexion, transaccion, out error);
		}
		catch (Exception ex)
		{
			error = "Update \"FacturaImpuesto\" Set " + set.Substring(1) + where + "\n" + ex.Message + "\n" + ex.StackTrace;
			return -1;
		}
		}
		
		/// <summary>
		/// Casts and forwards. An entity that is not a FacturaImpuesto throws InvalidCastException
		/// here.
		/// </summary>
		public long create(IEntity _objeto, NpgsqlConnection conexion, out String error)
		{
		return createS((FacturaImpuesto)_objeto, conexion, out error);
		}
		public long create(IEntity _objeto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out String error)
		{
		return createS((FacturaImpuesto)_objeto, conexion, transaccion, out error);
		}
		
		/// <summary>
		/// Inserts one row with all twelve non-id columns and ignores the bSet flags, so properties
		/// that were never assigned are written with whatever values they currently hold. It
		/// returns -1 on null input or a caught exception.
		/// </summary>
		public static long createS(FacturaImpuesto objeto, NpgsqlConnection conexion, out String error)
		{
		if (objeto == null)
		{
			error = "No se especificaron valores de inserción.";
			return -1;
		}

		Hashtable parameters = new Hashtable();

        string sql = "Insert Into \"FacturaImpuesto\"(\"CodigoEmpresa\", \"Sucursal\", \"TipoFactura\", \"NumeroFactura\", \"CodigoFactura\", \"ClaseImpuesto\", \"ValorBase\", \"Porcentaje\", \"ValorImpuesto\", \"Usuario\", \"Estado\", \"CodigoImpuesto\") Values (@CodigoEmpresa, @Sucursal, @TipoFactura, @NumeroFactura, @CodigoFactura, @ClaseImpuesto, @ValorBase, @Porcentaje, @ValorImpuesto, @Usuario, @Estado, @CodigoImpuesto) ";

        // Id_FacturaImpuesto es autonumerico.

        AddInsertParameter(parameters, "CodigoEmpresa", objeto.CodigoEmpresa);
        AddInsertParameter(parameters, "Sucursal", objeto.Sucursal);
        AddInsertParameter(parameters, "TipoFactura", objeto.TipoFactura);
        AddInsertParameter(parameters, "NumeroFactura", objeto.NumeroFactura);
        AddInsertParameter(parameters, "CodigoFactura", objeto.CodigoFactura);
        AddInsertParameter(parameters, "ClaseImpuesto", objeto.ClaseImpuesto);
        AddInsertParameter(parameters, "ValorBase", objeto.ValorBase);
        AddInsertParameter(parameters, "Porcentaje", objeto.Porcentaje);
        AddInsertParameter(parameters, "ValorImpuesto", objeto.ValorImpuesto);
        AddInsertParameter(parameters, "Usuario", objeto.Usuario);
        AddInsertParameter(parameters, "Estado", objeto.Estado);
        AddInsertParameter(parameters, "CodigoImpuesto", objeto.CodigoImpuesto);

		try
		{
			// The executor depends on whether the object already carries an Id_FacturaImpuesto.
			// Without one, ExecuteNonQueryIdentity runs the INSERT; with one, plain
			// ExecuteNonQuery runs it. Either way, the method returns whatever that executor
			// yields.
			if (!objeto.Id_FacturaImpuesto.HasValue)
			{
				return ExecuteNonQueryIdentity(sql, parameters,conexion, out error);
			}
			else
			{
				// The Replace calls remove any Id_FacturaImpuesto column and parameter text from
				// the statement before it runs.
				sql = sql.Replace("\"Id_FacturaImpuesto\",", "").Replace("@Id_FacturaImpuesto,", "");
				return ExecuteNonQuery(sql, parameters,conexion, out error);
			}
		}
		catch (Exception ex)
		{
			// When the id branch was taken, sql here already includes the effect of the Replace
			// calls.
			error = sql + "\n" + ex.Message + "\n" + ex.StackTrace;
			return -1;
		}
		}

		/// <summary>
		/// Transactional twin of createS. The insert runs inside transaccion, so the caller decides
		/// whether the new row is kept.
		/// </summary>
		public static long createS(FacturaImpuesto objeto, NpgsqlConnection conexion,NpgsqlTransaction transaccion, out String error)
		{
		if (objeto == null)
		{
			error = "No se especificaron valores de inserción.";
			return -1;
		}

		Hashtable parameters = new Hashtable();

        string sql = "Insert Into \"FacturaImpuesto\"(\"CodigoEmpresa\", \"Sucursal\", \"TipoFactura\", \"NumeroFactura\", \"CodigoFactura\", \"ClaseImpuesto\", \"ValorBase\", \"Porcentaje\", \"ValorImpuesto\", \"Usuario\", \"Estado\", \"CodigoImpuesto\") Values (@CodigoEmpresa, @Sucursal, @TipoFactura, @NumeroFactura, @CodigoFactura, @ClaseImpuesto, @ValorBase, @Porcentaje, @ValorImpuesto, @Usuario, @Estado, @CodigoImpuesto) ";

        // Id_FacturaImpuesto es autonumerico.

        AddInsertParameter(parameters, "CodigoEmpresa", objeto.CodigoEmpresa);
        AddInsertParameter(parameters, "Sucursal", objeto.Sucursal);
        AddInsertParameter(parameters, "TipoFactura", objeto.TipoFactura);
        AddInsertParameter(parameters, "NumeroFactura", objeto.NumeroFactura);
        AddInsertParameter(parameters, "CodigoFactura", objeto.CodigoFactura);
        AddInsertParameter(parameters, "ClaseImpuesto", objeto.ClaseImpuesto);
        AddInsertParameter(parameters, "ValorBase", objeto.ValorBase);
        AddInsertParameter(parameters, "Porcentaje", objeto.Porcentaje);
        AddInsertParameter(parameters, "ValorImpuesto", objeto.ValorImpuesto);
        AddInsertParameter(parameters, "Usuario", objeto.Usuario);
        AddInsertParameter(parameters, "Estado", objeto.Estado);
        AddInsertParameter(parameters, "CodigoImpuesto", objeto.CodigoImpuesto);

		try
		{
			// The same id check as in createS chooses between the identity executor and the plain
			// executor, both run inside transaccion.
			if (!objeto.Id_FacturaImpuesto.HasValue)
			{
				return ExecuteNonQueryIdentity(sql, parameters,conexion,transaccion, out error);
			}
			else
			{
				sql = sql.Replace("\"Id_FacturaImpuesto\",", "").Replace("@Id_FacturaImpuesto,", "");
				return ExecuteNonQuery(sql, parameters,conexion,transaccion, out error);
			}
		}
		catch (Exception ex)
		{
			error = sql + "\n" + ex.Message + "\n" + ex.StackTrace;
			return -1;
		}
		}

		
	}
		
	
}
