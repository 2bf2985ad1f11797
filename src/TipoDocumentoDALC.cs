/*
 * Data access for the "TipoDocumento" table. Reads, updates and deletes turn a Filtro into WHERE
 * text plus a parameter Hashtable through BaseDALC.AddWhereParameter, then pass both to a BaseDALC
 * executor. Inserts bind all nine data columns directly. The instance methods satisfy IDALC and
 * forward to static methods that come in pairs, with and without an NpgsqlTransaction. Id-based
 * overloads wrap the key in one EQUIVALENTE criterion on Id_TipoDocumento and reuse the filter
 * path. Failures return null or -1 and put the query text, exception message and stack trace in
 * error.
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
	/// Declares no fields of its own; all per-call state lives in local Hashtables and strings, so
	/// separate calls share nothing here.
	/// </summary>
	public class TipoDocumentoDALC : BaseDALC, IDALC
	{
		/// <summary>
		/// Passes a null transaction, so getListS uses the non-transactional GetDataTable overload.
		/// The List&lt;TipoDocumento&gt; it returns satisfies IList, or the result is null on
		/// failure.
		/// </summary>
		public  IList getList(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, out string error)
		{
			return getListS(filtro, paginaInicial, registrosPagina, conexion, null,out error);
		}
		/// <summary>
		/// Returns null when GetDataTable returns null or anything throws. An empty table yields an
		/// empty list. Each row becomes a TipoDocumento through getObject, in table order.
		/// </summary>
		public static List<TipoDocumento> getListS(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			Hashtable parameters = new Hashtable();
			String strWhere = String.Empty;
		
			// With a null filter no WHERE text is added, so the whole table is selected and only
			// the paging arguments limit it.
			if (filtro != null)
			{
				foreach(Criterio criterio in filtro.criterios)
				{
					BaseDALC.AddWhereParameter(parameters,criterio, ref strWhere);
				}
				// When criterioAvanzado is set, it opens the WHERE clause and the accumulated
				// criteria are appended unstripped, keeping their leading characters. Otherwise
				// the first four characters of the criteria text are dropped. For example,
				// criteria text T becomes " Where " + T.Substring(4).
				if(!String.IsNullOrEmpty(filtro.criterioAvanzado))
				{
					strWhere = " Where " + filtro.criterioAvanzado + strWhere;
				}
				else if(strWhere!=String.Empty)
				{
					strWhere = " Where " + strWhere.Substring(4);
				}
			}
			// The same column list is repeated in getListDS and getElementS; when a column
			// changes, keep all three strings in step.
			string query = "Select \"TipoDocumento\".\"Id_TipoDocumento\", \"TipoDocumento\".\"CodigoEmpresa\", \"TipoDocumento\".\"Sucursal\", \"TipoDocumento\".\"CodigoTipoDocumento\", \"TipoDocumento\".\"CodigoClaseDocumento\", \"TipoDocumento\".\"NombreTipoDocumento\", \"TipoDocumento\".\"Consecutivo\", \"TipoDocumento\".\"Prefijo\", \"TipoDocumento\".\"Usuario\", \"TipoDocumento\".\"Estado\" From \"TipoDocumento\" " + strWhere;
			try
			{
				// GetDataTable's own out value replaces this, so error ends up holding whatever
				// that call reports.
				error = String.Empty;
				List<TipoDocumento> list = new List<TipoDocumento>();
				DataTable dt = null;
				if(transaccion == null)
				{
					dt = BaseDALC.GetDataTable(query, parameters,paginaInicial, registrosPagina, conexion, out error);
				}
				else
				{ 
					dt = BaseDALC.GetDataTable(query, parameters,paginaInicial, registrosPagina, conexion, transaccion, out error);
				}
				// A null table is returned as null rather than an empty list, so callers can tell
				// a failed read from a read with no rows.
				if (dt == null) return null;
				foreach (DataRow row in dt.Rows)
				{
					list.Add(TipoDocumento.getObject(row));
				}
				return list;
			}
			catch (Exception e)
			{
				// The message starts with the full SQL text so the failing statement can be seen;
				// the parameter values are not included.
				error = query + "\n" + e.Message + "\n" + e.StackTrace;
				return null;
			}
		}
		
		/// <summary>
		/// Builds the same filter and query as getListS but returns the raw DataTable without
		/// mapping rows to TipoDocumento. The result is null only when an exception is caught here.
		/// </summary>
		public static DataTable getListDS(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			Hashtable parameters = new Hashtable();
			String strWhere = String.Empty;
		
			if (filtro != null)
			{
				foreach(Criterio criterio in filtro.criterios)
				{
					BaseDALC.AddWhereParameter(parameters,criterio, ref strWhere);
				}
				if(!String.IsNullOrEmpty(filtro.criterioAvanzado))
				{
					strWhere = " Where " + filtro.criterioAvanzado + strWhere;
				}
				else if(strWhere!=String.Empty)
				{
					strWhere = " Where " + strWhere.Substring(4);
				}
			}
			string query = "Select \"TipoDocumento\".\"Id_TipoDocumento\", \"TipoDocumento\".\"CodigoEmpresa\", \"TipoDocumento\".\"Sucursal\", \"TipoDocumento\".\"CodigoTipoDocumento\", \"TipoDocumento\".\"CodigoClaseDocumento\", \"TipoDocumento\".\"NombreTipoDocumento\", \"TipoDocumento\".\"Consecutivo\", \"TipoDocumento\".\"Prefijo\", \"TipoDocumento\".\"Usuario\", \"TipoDocumento\".\"Estado\" From \"TipoDocumento\" " + strWhere;
			try
			{
				error = String.Empty;
				DataTable dt = null;
				if(transaccion == null)
				{
					dt = BaseDALC.GetDataTable(query, parameters,paginaInicial, registrosPagina, conexion, out error);
				}
				else
				{ 
					dt = BaseDALC.GetDataTable(query, parameters,paginaInicial, registrosPagina, conexion, transaccion, out error);
				}
				// Returned as GetDataTable produced it, including null, with error set by that
				// call.
				return dt;
			}
			catch (Exception e)
			{
				error = query + "\n" + e.Message + "\n" + e.StackTrace;
				return null;
			}
		}

 		/// <summary>
 		/// Passes a null transaction; the result is a TipoDocumento or null.
 		/// </summary>
 		public  IEntity getElement(Filtro filtro, NpgsqlConnection conexion, out string error)
		{
			return getElementS( filtro, conexion, null, out error);
		}
		
		/// <summary>
		/// Builds a one-criterion filter. For example, idFiltro 42 gives Id_TipoDocumento
		/// EQUIVALENTE 42, which then runs through the same path as a caller-built filter.
		/// </summary>
		public IEntity getElement(Int64 idFiltro, NpgsqlConnection conexion, out string error)
		{
			Filtro filtro = new Filtro();
			filtro.criterios.Add(TipoDocumento.nuevoCriterio(TipoDocumento.Elemento.Id_TipoDocumento, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro));
			return getElementS(filtro, conexion, null, out error);
		}
		
		
		/// <summary>
		/// Reads rows matching the filter and returns an object only when exactly one row comes
		/// back. A null filter selects the whole table, which yields an object only if the table
		/// holds a single row.
		/// </summary>
		public static TipoDocumento getElementS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			Hashtable parameters = new Hashtable();
			string  strWhere = String.Empty;
			
			if (filtro != null)
			{
				foreach(Criterio criterio in filtro.criterios)
				{
					BaseDALC.AddWhereParameter(parameters,criterio, ref strWhere);
				}
				if(!String.IsNullOrEmpty(filtro.criterioAvanzado))
				{
					strWhere = " Where " + filtro.criterioAvanzado + strWhere;
				}
				else if(strWhere!=String.Empty)
				{
					strWhere = " Where " + strWhere.Substring(4);
				}
			}
			string query = "Select \"TipoDocumento\".\"Id_TipoDocumento\", \"TipoDocumento\".\"CodigoEmpresa\", \"TipoDocumento\".\"Sucursal\", \"TipoDocumento\".\"CodigoTipoDocumento\", \"TipoDocumento\".\"CodigoClaseDocumento\", \"TipoDocumento\".\"NombreTipoDocumento\", \"TipoDocumento\".\"Consecutivo\", \"TipoDocumento\".\"Prefijo\", \"TipoDocumento\".\"Usuario\", \"TipoDocumento\".\"Estado\" From \"TipoDocumento\" " + strWhere;
			try
			{
				error = String.Empty;
				DataTable dt = null;
				if(transaccion == null)
				{
					// Passes 0 for both paging arguments, unlike the list methods, which forward
					// the caller's values.
					dt = BaseDALC.GetDataTable(query, parameters, 0, 0, conexion, out error);
				}
				else
				{ 
					dt = BaseDALC.GetDataTable(query, parameters, 0, 0, conexion, transaccion, out error);
				}
				// Zero rows or more than one row fall through to null without an error of this
				// method's own, so an ambiguous filter looks like a miss unless GetDataTable
				// filled error.
				if(dt!=null && dt.Rows.Count == 1)
				{
					return TipoDocumento.getObject(dt.Rows[0] );
				}
			}
			catch (Exception e)
			{
				error = query + "\n" + e.Message + "\n" + e.StackTrace;
			}
			return null;
		}

		/// <summary>
		/// Non-transactional delete by key; it reuses the filter overload with a single
		/// Id_TipoDocumento criterion.
		/// </summary>
		public int delete(Int64 idFiltro,NpgsqlConnection conexion, out string error)
		{
			Filtro filtro = new Filtro();
			filtro.criterios.Add(TipoDocumento.nuevoCriterio(TipoDocumento.Elemento.Id_TipoDocumento, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro));
			return delete(filtro, conexion, out error);
		}
		
		/// <summary>
		/// Transactional twin of the key-based delete; the given transaction goes down to deleteS.
		/// </summary>
		public int delete(Int64 idFiltro, NpgsqlConnection conexion,  NpgsqlTransaction transaccion, out string error)
		{
			Filtro filtro = new Filtro();
			filtro.criterios.Add(TipoDocumento.nuevoCriterio(TipoDocumento.Elemento.Id_TipoDocumento, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro));
			return delete(filtro, conexion, transaccion, out error);
		}

		public  int delete(Filtro filtro, NpgsqlConnection conexion, out string error)
		{
			return deleteS( filtro, conexion, out error);
		}
		
		public int delete(Filtro filtro, NpgsqlConnection conexion,  NpgsqlTransaction transaccion, out string error)
		{
			return deleteS( filtro, conexion, transaccion, out error);
		}
		
		/// <summary>
		/// Refuses to run without at least one criterion or an advanced clause, returning -1 with a
		/// message. This means a null or empty filter never produces an unconditioned Delete.
		/// Otherwise it returns ExecuteNonQuery's result.
		/// </summary>
		public static int deleteS(Filtro filtro, NpgsqlConnection conexion, out string error)
		{
			Hashtable parameters = new Hashtable();
			string strWhere = String.Empty;
		
			if (filtro != null)
			{
				foreach(Criterio criterio in filtro.criterios)
				{
					BaseDALC.AddWhereParameter(parameters, criterio, ref strWhere);
				}
				if(!String.IsNullOrEmpty(filtro.criterioAvanzado))
				{
					// Prefixes " And " (five characters) and later strips four. For example,
					// advanced clause "a=1" with no criteria gives " And a=1", then " a=1", so the
					// statement reads "Where  a=1". In the else branch the criteria lose their
					// first four characters here as well.
					strWhere = " And " + filtro.criterioAvanzado + strWhere;
				}
				else if(strWhere!=String.Empty)
				{
					strWhere = " And " + strWhere.Substring(4);
				}
			}
			if (strWhere == String.Empty)
			{
				error = "No se especificaron valores de filtro.";
				return -1;
			}
			// Substring(4) removes "And" plus the space before it, leaving a leading space after
			// Where.
			string query = "Delete From \"TipoDocumento\" Where " + strWhere.Substring(4);
			try
			{
				return BaseDALC.ExecuteNonQuery(query, parameters, conexion, out error);
			}
			catch (Exception e)
			{
				error = query + "\n" + e.Message + "\n" + e.StackTrace;
				return -1;
			}
		}
		
		/// <summary>
		/// Same as the non-transactional deleteS, except the statement runs on the given
		/// transaction.
		/// </summary>
		public static int deleteS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			Hashtable parameters = new Hashtable();
			string strWhere = String.Empty;
			if (filtro != null)
			{
				foreach(Criterio criterio in filtro.criterios)
				{
					BaseDALC.AddWhereParameter(parameters, criterio, ref strWhere);
				}
				if(!String.IsNullOrEmpty(filtro.criterioAvanzado))
				{
					strWhere = " And " + filtro.criterioAvanzado + strWhere;
				}
				else if(strWhere!=String.Empty)
				{
					strWhere = " And " + strWhere.Substring(4);
				}
			}
			if (strWhere == String.Empty)
			{
				error = "No se especificaron valores de filtro.";
				return -1;
			}
			string query = "Delete From \"TipoDocumento\" Where " + strWhere.Substring(4);
			try
			{
				return BaseDALC.ExecuteNonQuery(query, parameters, conexion, transaccion, out error);
			}
			catch (Exception e)
			{
				error = query + "\n" + e.Message + "\n" + e.StackTrace;
				return -1;
			}
		}
		
		/// <summary>
		/// The cast throws InvalidCastException for an IEntity of another type before any SQL is
		/// built; a null entity reaches updateS and yields -1.
		/// </summary>
		public int update(IEntity _objeto, Filtro filtro, NpgsqlConnection conexion, out string error)
		{
			return updateS((TipoDocumento)_objeto, filtro, conexion, out error);
		}
		
		public int update(IEntity _objeto, Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			return updateS((TipoDocumento)_objeto, filtro, conexion, transaccion, out error);
		}

		/// <summary>
		/// Key-based update; the filter matches a single Id_TipoDocumento value.
		/// </summary>
		public int update(IEntity _objeto, Int64 idFiltro, NpgsqlConnection conexion, out string error)
		{
			Filtro filtro = new Filtro();
			filtro.criterios.Add(TipoDocumento.nuevoCriterio(TipoDocumento.Elemento.Id_TipoDocumento, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro));
			return updateS((TipoDocumento)_objeto, filtro, conexion, out error);
		}
		
		
		public int update(IEntity _objeto, Int64 idFiltro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			Filtro filtro = new Filtro();
			filtro.criterios.Add(TipoDocumento.nuevoCriterio(TipoDocumento.Elemento.Id_TipoDocumento, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro));
			return updateS((TipoDocumento)_objeto, filtro, conexion, transaccion, out error);
		}
		
		/// <summary>
		/// Only columns whose bSet flag is true enter the SET list, so an object carries just its
		/// changed fields. Id_TipoDocumento is never set. Parameters for SET and WHERE share one
		/// Hashtable.
		/// </summary>
		public static int updateS(TipoDocumento objeto , Filtro filtro, NpgsqlConnection conexion, out string error)
		{
			Hashtable parameters = new Hashtable();
			string strUpdate = String.Empty;
			string strWhere = String.Empty;			
			if (objeto != null)
			{
				if (objeto.bSetCodigoEmpresa)
				{
					BaseDALC.AddUpdateParameter(parameters, "CodigoEmpresa", objeto.CodigoEmpresa, ref strUpdate);
				}	
				if (objeto.bSetSucursal)
				{
					BaseDALC.AddUpdateParameter(parameters, "Sucursal", objeto.Sucursal, ref strUpdate);
				}	
				if (objeto.bSetCodigoTipoDocumento)
				{
					BaseDALC.AddUpdateParameter(parameters, "CodigoTipoDocumento", objeto.CodigoTipoDocumento, ref strUpdate);
				}	
				if (objeto.bSetCodigoClaseDocumento)
				{
					BaseDALC.AddUpdateParameter(parameters, "CodigoClaseDocumento", objeto.CodigoClaseDocumento, ref strUpdate);
				}	
				if (objeto.bSetNombreTipoDocumento)
				{
					BaseDALC.AddUpdateParameter(parameters, "NombreTipoDocumento", objeto.NombreTipoDocumento, ref strUpdate);
				}	
				if (objeto.bSetConsecutivo)
				{
					BaseDALC.AddUpdateParameter(parameters, "Consecutivo", objeto.Consecutivo, ref strUpdate);
				}	
				if (objeto.bSetPrefijo)
				{
					BaseDALC.AddUpdateParameter(parameters, "Prefijo", objeto.Prefijo, ref strUpdate);
				}	
				if (objeto.bSetUsuario)
				{
					BaseDALC.AddUpdateParameter(parameters, "Usuario", objeto.Usuario, ref strUpdate);
				}	
				if (objeto.bSetEstado)
				{
					BaseDALC.AddUpdateParameter(parameters, "Estado", objeto.Estado, ref strUpdate);
				}	
			}
			// The WHERE text is built the same way as in the read methods, including the
			// unstripped criteria after an advanced clause.
			if (filtro != null)
			{
				foreach(Criterio criterio in filtro.criterios)
				{
					BaseDALC.AddWhereParameter(parameters, criterio, ref strWhere);
				}
				if(!String.IsNullOrEmpty(filtro.criterioAvanzado))
				{
					strWhere = " Where " + filtro.criterioAvanzado + strWhere;
				}
				else if(strWhere!=String.Empty)
				{
					strWhere = " Where " + strWhere.Substring(4);
				}
			}
			
			// Both a SET list and a WHERE clause are required. A null object, no flagged fields,
			// or no filter returns -1 without touching the table.
			if (String.IsNullOrEmpty(strWhere) || String.IsNullOrEmpty(strUpdate))
			{
				error = "No se especificaron valores de actualizacion o filtro.";
				return -1;
			}
			// Substring(1) drops the first character of the accumulated SET list before it is
			// joined to the filter.
			string query = "Update \"TipoDocumento\" Set " + strUpdate.Substring(1) + strWhere;
			try
			{
				return BaseDALC.ExecuteNonQuery(query, parameters, conexion, out error);
			}
			catch (Exception e)
			{
				// Rebuilds the same text as query so the message shows the statement that failed.
				error = "Update \"TipoDocumento\" Set " + strUpdate.Substring(1) + strWhere + "\n" + e.Message + "\n" + e.StackTrace;
				return -1;
			}
		}
		
		/// <summary>
		/// Same as the non-transactional updateS, except ExecuteNonQuery runs on the given
		/// transaction.
		/// </summary>
		public static int updateS(TipoDocumento objeto , Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			Hashtable parameters = new Hashtable();
			string strUpdate = String.Empty;
			string strWhere = String.Empty;			
			if (objeto != null)
			{
				if (objeto.bSetCodigoEmpresa)
				{
					BaseDALC.AddUpdateParameter(parameters, "CodigoEmpresa", objeto.CodigoEmpresa, ref strUpdate);
				}	
				if (objeto.bSetSucursal)
				{
					BaseDALC.AddUpdateParameter(parameters, "Sucursal", objeto.Sucursal, ref strUpdate);
				}	
				if (objeto.bSetCodigoTipoDocumento)
				{
					BaseDALC.AddUpdateParameter(parameters, "CodigoTipoDocumento", objeto.CodigoTipoDocumento, ref strUpdate);
				}	
				if (objeto.bSetCodigoClaseDocumento)
				{
					BaseDALC.AddUpdateParameter(parameters, "CodigoClaseDocumento", objeto.CodigoClaseDocumento, ref strUpdate);
				}	
				if (objeto.bSetNombreTipoDocumento)
				{
					BaseDALC.AddUpdateParameter(parameters, "NombreTipoDocumento", objeto.NombreTipoDocumento, ref strUpdate);
				}	
				if (objeto.bSetConsecutivo)
				{
					BaseDALC.AddUpdateParameter(parameters, "Consecutivo", objeto.Consecutivo, ref strUpdate);
				}	
				if (objeto.bSetPrefijo)
				{
					BaseDALC.AddUpdateParameter(parameters, "Prefijo", objeto.Prefijo, ref strUpdate);
				}	
				if (objeto.bSetUsuario)
				{
					BaseDALC.AddUpdateParameter(parameters, "Usuario", objeto.Usuario, ref strUpdate);
				}	
				if (objeto.bSetEstado)
				{
					BaseDALC.AddUpdateParameter(parameters, "Estado", objeto.Estado, ref strUpdate);
				}	
			}
			if (filtro != null)
			{
				foreach(Criterio criterio in filtro.criterios)
				{
					BaseDALC.AddWhereParameter(parameters, criterio, ref strWhere);
				}
				if(!String.IsNullOrEmpty(filtro.criterioAvanzado))
				{
					strWhere = " Where " + filtro.criterioAvanzado + strWhere;
				}
				else if(strWhere!=String.Empty)
				{
					strWhere = " Where " + strWhere.Substring(4);
				}
			}
			
			if (String.IsNullOrEmpty(strWhere) || String.IsNullOrEmpty(strUpdate))
			{
				error = "No se especificaron valores de actualizacion o filtro.";
				return -1;
			}
			string query = "Update \"TipoDocumento\" Set " + strUpdate.Substring(1) + strWhere;
			try
			{
				return BaseDALC.ExecuteNonQuery(query, parameters, conexion, transaccion, out error);
			}
			catch (Exception e)
			{
				error = "Update \"TipoDocumento\" Set " + strUpdate.Substring(1) + strWhere + "\n" + e.Message + "\n" + e.StackTrace;
				return -1;
			}
		}
		
		/// <summary>
		/// Casts to TipoDocumento, which throws for another entity type; a null entity reaches
		/// createS and returns -1.
		/// </summary>
		public long create(IEntity _objeto, NpgsqlConnection conexion, out string error)
		{
			return createS((TipoDocumento)_objeto, conexion, out error);
		}
		
		public long create(IEntity _objeto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			return createS((TipoDocumento)_objeto, conexion, transaccion, out error);
		}
		
		/// <summary>
		/// Binds all nine data columns regardless of the bSet flags, so every field is written with
		/// whatever value the object holds. Returns -1 with a message for a null object.
		/// </summary>
		public static long createS(TipoDocumento objeto, NpgsqlConnection conexion, out string error)
		{
			if (objeto == null)
			{
				error = "No se especificaron valores de inserción.";
				return -1;
			}
			Hashtable parameters = new Hashtable();
			
			string query = "Insert Into \"TipoDocumento\"(\"CodigoEmpresa\", \"Sucursal\", \"CodigoTipoDocumento\", \"CodigoClaseDocumento\", \"NombreTipoDocumento\", \"Consecutivo\", \"Prefijo\", \"Usuario\", \"Estado\") Values (@CodigoEmpresa, @Sucursal, @CodigoTipoDocumento, @CodigoClaseDocumento, @NombreTipoDocumento, @Consecutivo, @Prefijo, @Usuario, @Estado) ";
			BaseDALC.AddInsertParameter(parameters, "CodigoEmpresa", objeto.CodigoEmpresa);
			BaseDALC.AddInsertParameter(parameters, "Sucursal", objeto.Sucursal);
			BaseDALC.AddInsertParameter(parameters, "CodigoTipoDocumento", objeto.CodigoTipoDocumento);
			BaseDALC.AddInsertParameter(parameters, "CodigoClaseDocumento", objeto.CodigoClaseDocumento);
			BaseDALC.AddInsertParameter(parameters, "NombreTipoDocumento", objeto.NombreTipoDocumento);
			BaseDALC.AddInsertParameter(parameters, "Consecutivo", objeto.Consecutivo);
			BaseDALC.AddInsertParameter(parameters, "Prefijo", objeto.Prefijo);
			BaseDALC.AddInsertParameter(parameters, "Usuario", objeto.Usuario);
			BaseDALC.AddInsertParameter(parameters, "Estado", objeto.Estado);
			try
			{ 
			 	// With a null key, ExecuteNonQueryIdentity runs and its result is returned.
			 	// Otherwise the Replace calls remove any Id_TipoDocumento column or placeholder
			 	// text from the statement, and ExecuteNonQuery's result is returned instead.
			 	if( objeto.Id_TipoDocumento == null )
				{ 
			 	   return BaseDALC.ExecuteNonQueryIdentity(query, parameters, conexion, out error);
			 	}
			 	else 
			 	{
			 	   query = query.Replace( "\"Id_TipoDocumento\"," , "");
			 	   query = query.Replace( "@Id_TipoDocumento," , "");
			 	   return BaseDALC.ExecuteNonQuery(query, parameters, conexion, out error);
			 	}
			}
			catch (Exception e)
			{
				// Reports the statement text after any Replace, followed by the exception message
				// and stack trace.
				error = query + "\n" + e.Message + "\n" + e.StackTrace;
				return -1;
			}
		}
		
		/// <summary>
		/// Same as the non-transactional createS, except both executors receive the given
		/// transaction.
		/// </summary>
		public static long createS(TipoDocumento objeto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			if (objeto == null)
			{
				error = "No se especificaron valores de inserción.";
				return -1;
			}
			Hashtable parameters = new Hashtable();
			
			string query = "Insert Into \"TipoDocumento\"(\"CodigoEmpresa\", \"Sucursal\", \"CodigoTipoDocumento\", \"CodigoClaseDocumento\", \"NombreTipoDocumento\", \"Consecutivo\", \"Prefijo\", \"Usuario\", \"Estado\") Values (@CodigoEmpresa, @Sucursal, @CodigoTipoDocumento, @CodigoClaseDocumento, @NombreTipoDocumento, @Consecutivo, @Prefijo, @Usuario, @Estado) ";
			BaseDALC.AddInsertParameter(parameters, "CodigoEmpresa", objeto.CodigoEmpresa);
			BaseDALC.AddInsertParameter(parameters, "Sucursal", objeto.Sucursal);
			BaseDALC.AddInsertParameter(parameters, "CodigoTipoDocumento", objeto.CodigoTipoDocumento);
			BaseDALC.AddInsertParameter(parameters, "CodigoClaseDocumento", objeto.CodigoClaseDocumento);
			BaseDALC.AddInsertParameter(parameters, "NombreTipoDocumento", objeto.NombreTipoDocumento);
			BaseDALC.AddInsertParameter(parameters, "Consecutivo", objeto.Consecutivo);
			BaseDALC.AddInsertParameter(parameters, "Prefijo", objeto.Prefijo);
			BaseDALC.AddInsertParameter(parameters, "Usuario", objeto.Usuario);
			BaseDALC.AddInsertParameter(parameters, "Estado", objeto.Estado);
			try
			{ 
			 	if( objeto.Id_TipoDocumento == null )
				{ 
			 	   return BaseDALC.ExecuteNonQueryIdentity(query, parameters, conexion, transaccion, out error);
			 	}
			 	else 
			 	{
			 	   query = query.Replace( "\"Id_TipoDocumento\"," , "");
			 	   query = query.Replace( "@Id_TipoDocumento," , "");
			 	   return BaseDALC.ExecuteNonQuery(query, parameters, conexion, transaccion, out error);
			 	}
			}
			catch (Exception e)
			{
				error = query + "\n" + e.Message + "\n" + e.StackTrace;
				return -1;
			}
		}
	} // Class
} // Fin namespace
