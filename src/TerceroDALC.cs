/*
 * Reads, writes and deletes rows of the "Tercero" table through PostgreSQL SQL built at run time,
 * moving values between the table and Tercero objects. Every operation comes as an instance method
 * for the IDALC interface and a static "S" method that does the work; most come in pairs, one for
 * a bare connection and one that also takes an open transaction. Each static method turns a Filtro
 * into a WHERE text plus a Hashtable of parameters through AddWhereParameter, then hands both to
 * the BaseDALC helpers GetDataTable, ExecuteNonQuery or ExecuteNonQueryIdentity. Failures are
 * reported through the out error string together with a null or -1 result, not by throwing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Npgsql;
using Models;

namespace GarlaRex;

/// <summary>
/// Holds no state of its own, so each call builds its SQL and parameter table from scratch and
/// nothing carries over between calls.
/// </summary>
public class TerceroDALC : BaseDALC, IDALC
{
	/// <summary>
	/// Returns the List&lt;Tercero&gt; from getListS typed as the non-generic IList the interface
	/// asks for; the result can be null, and then error says why.
	/// </summary>
	public IList getList(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, out string error)
	{
		return getListS(filtro, paginaInicial, registrosPagina, conexion, null, out error);
	}

	/// <summary>
	/// Builds one SELECT over "Tercero", fetches the requested page through GetDataTable and maps
	/// each row to a Tercero; a null filtro selects every row.
	/// </summary>
	public static List<Tercero> getListS(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
	{
		// Collects the parameter values that AddWhereParameter registers, and is sent together
		// with the finished query so the criterion values travel as parameters next to the SQL
		// text.
		Hashtable htParameters = new Hashtable();
		string sWhere = string.Empty;
		if (filtro != null)
		{
			// Each criterion appends its own fragment to sWhere and its value to htParameters, so
			// the fragments come out in the order of filtro.criterios.
			foreach (Criterio criterio in filtro.criterios)
				AddWhereParameter(htParameters, criterio, ref sWhere);
			// An advanced criterion is put first and the built fragments follow with their leading
			// connector kept, so both are joined by that connector; with no advanced text, the
			// first four characters of the built text are dropped before " Where " is added, and
			// any change to what AddWhereParameter writes first must keep that length.
			if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
				sWhere = " Where " + filtro.criterioAvanzado + sWhere;
			else if (sWhere != string.Empty)
				sWhere = " Where " + sWhere.Substring(4);
		}
		// Each row of this result goes to Tercero.getObject, so a column added here or renamed
		// here reaches that method; the list has 18 columns, Id_Tercero included.
		string sQuery = "Select \"Tercero\".\"Id_Tercero\", \"Tercero\".\"CodigoTercero\", \"Tercero\".\"CodigoTipoPersona\", \"Tercero\".\"CodigoTipoRegimen\", \"Tercero\".\"CodigoTipoIdentificacion\", \"Tercero\".\"NumeroIdentificacion\", \"Tercero\".\"DV\", \"Tercero\".\"NombreTercero\", \"Tercero\".\"Email\", \"Tercero\".\"EmailRespuesta\", \"Tercero\".\"CodigoActividadEconomica\", \"Tercero\".\"GranContribuyente\", \"Tercero\".\"EsAutoretenedor\", \"Tercero\".\"EsAgenteRetenedorIVA\", \"Tercero\".\"EsAgenteRetenedorICA\", \"Tercero\".\"EsAgenteRetenedorReteFuente\", \"Tercero\".\"Usuario\", \"Tercero\".\"Estado\" From \"Tercero\" " + sWhere;
		try
		{
			// Set first so a success path leaves error empty; the GetDataTable call below
			// overwrites it through its own out parameter.
			error = string.Empty;
			List<Tercero> lista = new List<Tercero>();
			DataTable dt = null;
			// A null transaction picks the overload without one; otherwise the query runs inside
			// the caller's transaction on the same connection.
			if (transaccion == null)
                dt = GetDataTable(sQuery, htParameters, paginaInicial, registrosPagina, conexion, out error);
			else
                dt = GetDataTable(sQuery, htParameters, paginaInicial, registrosPagina, conexion, transaccion, out error);
            // A null table means GetDataTable failed, and the text it wrote to error is passed up
            // unchanged; an empty table gives an empty list, not null.
            if (dt == null) return null;
            foreach (DataRow row in dt.Rows)
                lista.Add(Tercero.getObject(row));
			return lista;
		}
		catch (Exception ex)
		{
			// The error text starts with the full SQL and then adds the exception message and
			// stack trace; parameter values do not appear in it.
			error = sQuery + "\n" + ex.Message + "\n" + ex.StackTrace;
			return null;
		}
	}

    /// <summary>
    /// Runs the same filtered, paged SELECT as getListS but returns the raw DataTable without
    /// building Tercero objects, for callers that bind or read the columns themselves.
    /// </summary>
    public static DataTable getListDS(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
	{
		Hashtable htParameters = new Hashtable();
		string sWhere = string.Empty;
		if (filtro != null)
		{
			foreach (Criterio criterio in filtro.criterios)
				AddWhereParameter(htParameters, criterio, ref sWhere);
			if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
				sWhere = " Where " + filtro.criterioAvanzado + sWhere;
			else if (sWhere != string.Empty)
				sWhere = " Where " + sWhere.Substring(4);
		}
		string sQuery = "Select \"Tercero\".\"Id_Tercero\", \"Tercero\".\"CodigoTercero\", \"Tercero\".\"CodigoTipoPersona\", \"Tercero\".\"CodigoTipoRegimen\", \"Tercero\".\"CodigoTipoIdentificacion\", \"Tercero\".\"NumeroIdentificacion\", \"Tercero\".\"DV\", \"Tercero\".\"NombreTercero\", \"Tercero\".\"Email\", \"Tercero\".\"EmailRespuesta\", \"Tercero\".\"CodigoActividadEconomica\", \"Tercero\".\"GranContribuyente\", \"Tercero\".\"EsAutoretenedor\", \"Tercero\".\"EsAgenteRetenedorIVA\", \"Tercero\".\"EsAgenteRetenedorICA\", \"Tercero\".\"EsAgenteRetenedorReteFuente\", \"Tercero\".\"Usuario\", \"Tercero\".\"Estado\" From \"Tercero\" " + sWhere;
		try
		{
			error = string.Empty;
			DataTable dt = null;
			if (transaccion == null)
                dt = GetDataTable(sQuery, htParameters, paginaInicial, registrosPagina, conexion, out error);
			else
                dt = GetDataTable(sQuery, htParameters, paginaInicial, registrosPagina, conexion, transaccion, out error);
			return dt;
		}
		catch (Exception ex)
		{
			error = sQuery + "\n" + ex.Message + "\n" + ex.StackTrace;
			return null;
		}
	}

	public IEntity getElement(Filtro filtro, NpgsqlConnection conexion, out string error)
	{
		return getElementS(filtro, conexion, null, out error);
	}

	/// <summary>
	/// Wraps the id in a one-criterion Filtro, Id_Tercero equal to idFiltro, so the lookup goes
	/// through the same WHERE building as any other filter.
	/// </summary>
	public IEntity getElement(long idFiltro, NpgsqlConnection conexion, out string error)
	{
		Filtro filtro = new Filtro();
		filtro.criterios.Add(Tercero.nuevoCriterio(Tercero.Elemento.Id_Tercero, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro));
		return getElementS(filtro, conexion, null, out error);
	}

	/// <summary>
	/// Returns the single Tercero that matches the filter, or null; the query has no LIMIT, so
	/// every matching row is fetched before the row count is checked.
	/// </summary>
	public static Tercero getElementS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
	{
		Hashtable htParameters = new Hashtable();
		string sWhere = string.Empty;
		if (filtro != null)
		{
			foreach (Criterio criterio in filtro.criterios)
				AddWhereParameter(htParameters, criterio, ref sWhere);
			if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
				sWhere = " Where " + filtro.criterioAvanzado + sWhere;
			else if (sWhere != string.Empty)
				sWhere = " Where " + sWhere.Substring(4);
		}
		string sQuery = "Select \"Tercero\".\"Id_Tercero\", \"Tercero\".\"CodigoTercero\", \"Tercero\".\"CodigoTipoPersona\", \"Tercero\".\"CodigoTipoRegimen\", \"Tercero\".\"CodigoTipoIdentificacion\", \"Tercero\".\"NumeroIdentificacion\", \"Tercero\".\"DV\", \"Tercero\".\"NombreTercero\", \"Tercero\".\"Email\", \"Tercero\".\"EmailRespuesta\", \"Tercero\".\"CodigoActividadEconomica\", \"Tercero\".\"GranContribuyente\", \"Tercero\".\"EsAutoretenedor\", \"Tercero\".\"EsAgenteRetenedorIVA\", \"Tercero\".\"EsAgenteRetenedorICA\", \"Tercero\".\"EsAgenteRetenedorReteFuente\", \"Tercero\".\"Usuario\", \"Tercero\".\"Estado\" From \"Tercero\" " + sWhere;
		try
		{
			error = string.Empty;
			DataTable dt = null;
			// Both paging arguments are 0 here instead of a page number and size.
			if (transaccion == null)
                dt = GetDataTable(sQuery, htParameters, 0, 0, conexion, out error);
			else
                dt = GetDataTable(sQuery, htParameters, 0, 0, conexion, transaccion, out error);
			// Only a result of exactly one row is mapped: zero rows and two or more rows both fall
			// through to null, and in those cases error holds only what GetDataTable put there,
			// which can be empty.
			if (dt != null && dt.Rows.Count == 1)
                return Tercero.getObject(dt.Rows[0]);
		}
		catch (Exception ex)
		{
			error = sQuery + "\n" + ex.Message + "\n" + ex.StackTrace;
		}
		// Null is reached on no match, on several matches, on a failed query and on an exception,
		// so callers must read error to tell these apart.
		return null;
	}

	/// <summary>
	/// Deletes by primary key through a one-criterion Filtro on Id_Tercero and reports the result
	/// of deleteS.
	/// </summary>
	public int delete(long idFiltro, NpgsqlConnection conexion, out string error)
	{
		Filtro filtro = new Filtro();
		filtro.criterios.Add(Tercero.nuevoCriterio(Tercero.Elemento.Id_Tercero, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro));
		return deleteS(filtro, conexion, out error);
	}

	public int delete(long idFiltro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
	{
		Filtro filtro = new Filtro();
		filtro.criterios.Add(Tercero.nuevoCriterio(Tercero.Elemento.Id_Tercero, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro));
		return deleteS(filtro, conexion, transaccion, out error);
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
	/// Builds a DELETE from the filter and refuses to run it when the filter gives no condition, so
	/// a null or empty filter can never remove every row.
	/// </summary>
	public static int deleteS(Filtro filtro, NpgsqlConnection conexion, out string error)
	{
		Hashtable htParameters = new Hashtable();
		string sWhere = string.Empty;
		if (filtro != null)
		{
			foreach (Criterio criterio in filtro.criterios)
				AddWhereParameter(htParameters, criterio, ref sWhere);
			// Here the prefix is " And " instead of " Where ", and the statement below strips four
			// characters again. Example: an advanced criterion "x = 1" with no built fragments
			// gives " And x = 1", Substring(4) leaves " x = 1", and the query becomes Delete From
			// "Tercero" Where  x = 1.
			if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
				sWhere = " And " + filtro.criterioAvanzado + sWhere;
			else if (sWhere != string.Empty)
				sWhere = " And " + sWhere.Substring(4);
		}
		// Reached when filtro is null, or when it has no criteria and no advanced text; the method
		// returns -1 without touching the database.
		if (sWhere == string.Empty)
		{
			error = "No se especificaron valores de filtro.";
			return -1;
		}
		// The " Where " is written here, not in the filter step, which is why that step prefixes a
		// throwaway " And " that this Substring(4) removes.
		string sQuery = "Delete From \"Tercero\" Where " + sWhere.Substring(4);
		try
		{
            return ExecuteNonQuery(sQuery, htParameters, conexion, out error);
		}
		catch (Exception ex)
		{
			error = sQuery + "\n" + ex.Message + "\n" + ex.StackTrace;
			return -1;
		}
	}

	/// <summary>
	/// Same DELETE building and empty-filter guard as the overload above, with the statement run
	/// inside the given transaction.
	/// </summary>
	public static int deleteS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
	{
		Hashtable htParameters = new Hashtable();
		string sWhere = string.Empty;
		if (filtro != null)
		{
			foreach (Criterio criterio in filtro.criterios)
				AddWhereParameter(htParameters, criterio, ref sWhere);
			if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
				sWhere = " And " + filtro.criterioAvanzado + sWhere;
			else if (sWhere != string.Empty)
				sWhere = " And " + sWhere.Substring(4);
		}
		if (sWhere == string.Empty)
		{
			error = "No se especificaron valores de filtro.";
			return -1;
		}
		string sQuery = "Delete From \"Tercero\" Where " + sWhere.Substring(4);
		try
		{
            return ExecuteNonQuery(sQuery, htParameters, conexion, transaccion, out error);
		}
		catch (Exception ex)
		{
			error = sQuery + "\n" + ex.Message + "\n" + ex.StackTrace;
			return -1;
		}
	}

	/// <summary>
	/// The cast to Tercero runs before any try block, so an IEntity of another type throws
	/// InvalidCastException to the caller instead of giving -1; a null passes the cast and updateS
	/// then returns -1.
	/// </summary>
	public int update(IEntity _objeto, Filtro filtro, NpgsqlConnection conexion, out string error)
	{
		return updateS((Tercero)_objeto, filtro, conexion, out error);
	}

	public int update(IEntity _objeto, Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
	{
		return updateS((Tercero)_objeto, filtro, conexion, transaccion, out error);
	}

	/// <summary>
	/// Updates by primary key by turning idFiltro into an Id_Tercero equality criterion before
	/// calling updateS.
	/// </summary>
	public int update(IEntity _objeto, long idFiltro, NpgsqlConnection conexion, out string error)
	{
		Filtro filtro = new Filtro();
		filtro.criterios.Add(Tercero.nuevoCriterio(Tercero.Elemento.Id_Tercero, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro));
		return updateS((Tercero)_objeto, filtro, conexion, out error);
	}

	public int update(IEntity _objeto, long idFiltro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
	{
		Filtro filtro = new Filtro();
		filtro.criterios.Add(Tercero.nuevoCriterio(Tercero.Elemento.Id_Tercero, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro));
		return updateS((Tercero)_objeto, filtro, conexion, transaccion, out error);
	}

	/// <summary>
	/// Builds an UPDATE whose SET list holds only the fields the Tercero marks as set, so fields
	/// never assigned keep their stored values.
	/// </summary>
	public static int updateS(Tercero objeto, Filtro filtro, NpgsqlConnection conexion, out string error)
	{
		Hashtable htParameters = new Hashtable();
		string sUpdate = string.Empty;
		string sWhere = string.Empty;
		if (objeto != null)
		{
			// Each bSet flag gates one column; the SET list follows this fixed order, and a
			// Tercero with no flag set yields an empty list.
			if (objeto.bSetCodigoTercero)
				AddUpdateParameter(htParameters, "CodigoTercero", objeto.CodigoTercero, ref sUpdate);
			if (objeto.bSetCodigoTipoPersona)
				AddUpdateParameter(htParameters, "CodigoTipoPersona", objeto.CodigoTipoPersona, ref sUpdate);
			if (objeto.bSetCodigoTipoRegimen)
				AddUpdateParameter(htParameters, "CodigoTipoRegimen", objeto.CodigoTipoRegimen, ref sUpdate);
			if (objeto.bSetCodigoTipoIdentificacion)
				AddUpdateParameter(htParameters, "CodigoTipoIdentificacion", objeto.CodigoTipoIdentificacion, ref sUpdate);
			if (objeto.bSetNumeroIdentificacion)
				AddUpdateParameter(htParameters, "NumeroIdentificacion", objeto.NumeroIdentificacion, ref sUpdate);
			if (objeto.bSetDV)
				AddUpdateParameter(htParameters, "DV", objeto.DV, ref sUpdate);
			if (objeto.bSetNombreTercero)
				AddUpdateParameter(htParameters, "NombreTercero", objeto.NombreTercero, ref sUpdate);
			if (objeto.bSetEmail)
				AddUpdateParameter(htParameters, "Email", objeto.Email, ref sUpdate);
			if (objeto.bSetEmailRespuesta)
				AddUpdateParameter(htParameters, "EmailRespuesta", objeto.EmailRespuesta, ref sUpdate);
			if (objeto.bSetCodigoActividadEconomica)
				AddUpdateParameter(htParameters, "CodigoActividadEconomica", objeto.CodigoActividadEconomica, ref sUpdate);
			if (objeto.bSetGranContribuyente)
				AddUpdateParameter(htParameters, "GranContribuyente", objeto.GranContribuyente, ref sUpdate);
			if (objeto.bSetEsAutoretenedor)
				AddUpdateParameter(htParameters, "EsAutoretenedor", objeto.EsAutoretenedor, ref sUpdate);
			if (objeto.bSetEsAgenteRetenedorIVA)
				AddUpdateParameter(htParameters, "EsAgenteRetenedorIVA", objeto.EsAgenteRetenedorIVA, ref sUpdate);
			if (objeto.bSetEsAgenteRetenedorICA)
				AddUpdateParameter(htParameters, "EsAgenteRetenedorICA", objeto.EsAgenteRetenedorICA, ref sUpdate);
			if (objeto.bSetEsAgenteRetenedorReteFuente)
				AddUpdateParameter(htParameters, "EsAgenteRetenedorReteFuente", objeto.EsAgenteRetenedorReteFuente, ref sUpdate);
			if (objeto.bSetUsuario)
				AddUpdateParameter(htParameters, "Usuario", objeto.Usuario, ref sUpdate);
			if (objeto.bSetEstado)
				AddUpdateParameter(htParameters, "Estado", objeto.Estado, ref sUpdate);
		}
		// WHERE parameters go into the same Hashtable as the SET parameters, and the whole table
		// is sent with the one statement.
		if (filtro != null)
		{
			foreach (Criterio criterio in filtro.criterios)
				AddWhereParameter(htParameters, criterio, ref sWhere);
			if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
				sWhere = " Where " + filtro.criterioAvanzado + sWhere;
			else if (sWhere != string.Empty)
				sWhere = " Where " + sWhere.Substring(4);
		}
		// Both parts are required: no set field or no condition gives -1 with a message, so an
		// update can neither write nothing nor reach every row.
		if (string.IsNullOrEmpty(sUpdate) || string.IsNullOrEmpty(sWhere))
		{
			error = "No se especificaron valores de actualizacion o filtro.";
			return -1;
		}
		try
		{
            // Substring(1) drops the first character of the SET text built by AddUpdateParameter
            // before it follows "Set "; the result is the value ExecuteNonQuery returns.
            return ExecuteNonQuery("Update \"Tercero\" Set " + sUpdate.Substring(1) + sWhere, htParameters, conexion, out error);
		}
		catch (Exception ex)
		{
            // The statement text is rebuilt here because the try block never keeps it in a
            // variable.
            error = "Update \"Tercero\" Set " + sUpdate.Substring(1) + sWhere + "\n" + ex.Message + "\n" + ex.StackTrace;
			return -1;
		}
	}

	/// <summary>
	/// Same SET and WHERE building and guards as the overload above, with the statement run inside
	/// the given transaction.
	/// </summary>
	public static int updateS(Tercero objeto, Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
	{
		Hashtable htParameters = new Hashtable();
		string sUpdate = string.Empty;
		string sWhere = string.Empty;
		if (objeto != null)
		{
			if (objeto.bSetCodigoTercero)
				AddUpdateParameter(htParameters, "CodigoTercero", objeto.CodigoTercero, ref sUpdate);
			if (objeto.bSetCodigoTipoPersona)
				AddUpdateParameter(htParameters, "CodigoTipoPersona", objeto.CodigoTipoPersona, ref sUpdate);
			if (objeto.bSetCodigoTipoRegimen)
				AddUpdateParameter(htParameters, "CodigoTipoRegimen", objeto.CodigoTipoRegimen, ref sUpdate);
			if (objeto.bSetCodigoTipoIdentificacion)
				AddUpdateParameter(htParameters, "CodigoTipoIdentificacion", objeto.CodigoTipoIdentificacion, ref sUpdate);
			if (objeto.bSetNumeroIdentificacion)
				AddUpdateParameter(htParameters, "NumeroIdentificacion", objeto.NumeroIdentificacion, ref sUpdate);
			if (objeto.bSetDV)
				AddUpdateParameter(htParameters, "DV", objeto.DV, ref sUpdate);
			if (objeto.bSetNombreTercero)
				AddUpdateParameter(htParameters, "NombreTercero", objeto.NombreTercero, ref sUpdate);
			if (objeto.bSetEmail)
				AddUpdateParameter(htParameters, "Email", objeto.Email, ref sUpdate);
			if (objeto.bSetEmailRespuesta)
				AddUpdateParameter(htParameters, "EmailRespuesta", objeto.EmailRespuesta, ref sUpdate);
			if (objeto.bSetCodigoActividadEconomica)
				AddUpdateParameter(htParameters, "CodigoActividadEconomica", objeto.CodigoActividadEconomica, ref sUpdate);
			if (objeto.bSetGranContribuyente)
				AddUpdateParameter(htParameters, "GranContribuyente", objeto.GranContribuyente, ref sUpdate);
			if (objeto.bSetEsAutoretenedor)
				AddUpdateParameter(htParameters, "EsAutoretenedor", objeto.EsAutoretenedor, ref sUpdate);
			if (objeto.bSetEsAgenteRetenedorIVA)
				AddUpdateParameter(htParameters, "EsAgenteRetenedorIVA", objeto.EsAgenteRetenedorIVA, ref sUpdate);
			if (objeto.bSetEsAgenteRetenedorICA)
				AddUpdateParameter(htParameters, "EsAgenteRetenedorICA", objeto.EsAgenteRetenedorICA, ref sUpdate);
			if (objeto.bSetEsAgenteRetenedorReteFuente)
				AddUpdateParameter(htParameters, "EsAgenteRetenedorReteFuente", objeto.EsAgenteRetenedorReteFuente, ref sUpdate);
			if (objeto.bSetUsuario)
				AddUpdateParameter(htParameters, "Usuario", objeto.Usuario, ref sUpdate);
			if (objeto.bSetEstado)
				AddUpdateParameter(htParameters, "Estado", objeto.Estado, ref sUpdate);
		}
		if (filtro != null)
		{
			foreach (Criterio criterio in filtro.criterios)
				AddWhereParameter(htParameters, criterio, ref sWhere);
			if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
				sWhere = " Where " + filtro.criterioAvanzado + sWhere;
			else if (sWhere != string.Empty)
				sWhere = " Where " + sWhere.Substring(4);
		}
		if (string.IsNullOrEmpty(sUpdate) || string.IsNullOrEmpty(sWhere))
		{
			error = "No se especificaron valores de actualizacion o filtro.";
			return -1;
		}
		try
		{
            return ExecuteNonQuery("Update \"Tercero\" Set " + sUpdate.Substring(1) + sWhere, htParameters, conexion, transaccion, out error);
		}
		catch (Exception ex)
		{
            error = "Update \"Tercero\" Set " + sUpdate.Substring(1) + sWhere + "\n" + ex.Message + "\n" + ex.StackTrace;
			return -1;
		}
	}

	/// <summary>
	/// As with update, the cast happens outside any try block, so an IEntity of another type throws
	/// instead of returning -1.
	/// </summary>
	public long create(IEntity _objeto, NpgsqlConnection conexion, out string error)
	{
		return createS((Tercero)_objeto, conexion, out error);
	}

	public long create(IEntity _objeto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
	{
		return createS((Tercero)_objeto, conexion, transaccion, out error);
	}

	/// <summary>
	/// Inserts one Tercero with all 17 data columns and returns what the chosen BaseDALC helper
	/// reports, or -1 with error set on failure.
	/// </summary>
	public static long createS(Tercero objeto, NpgsqlConnection conexion, out string error)
	{
		// A null object is refused before any SQL is built.
		if (objeto == null)
		{
			error = "No se especificaron valores de inserción.";
			return -1;
		}
		Hashtable htParameters = new Hashtable();
		// Unlike updateS, the insert ignores the bSet flags: all 17 columns get a parameter, so a
		// field never assigned is stored with whatever value the property holds. Id_Tercero is not
		// in the column list.
		string sQuery = "Insert Into \"Tercero\"(\"CodigoTercero\", \"CodigoTipoPersona\", \"CodigoTipoRegimen\", \"CodigoTipoIdentificacion\", \"NumeroIdentificacion\", \"DV\", \"NombreTercero\", \"Email\", \"EmailRespuesta\", \"CodigoActividadEconomica\", \"GranContribuyente\", \"EsAutoretenedor\", \"EsAgenteRetenedorIVA\", \"EsAgenteRetenedorICA\", \"EsAgenteRetenedorReteFuente\", \"Usuario\", \"Estado\") Values (@CodigoTercero, @CodigoTipoPersona, @CodigoTipoRegimen, @CodigoTipoIdentificacion, @NumeroIdentificacion, @DV, @NombreTercero, @Email, @EmailRespuesta, @CodigoActividadEconomica, @GranContribuyente, @EsAutoretenedor, @EsAgenteRetenedorIVA, @EsAgenteRetenedorICA, @EsAgenteRetenedorReteFuente, @Usuario, @Estado) ";
        // Each parameter name must match a @name in the VALUES list above.
        AddInsertParameter(htParameters, "CodigoTercero", objeto.CodigoTercero);
        AddInsertParameter(htParameters, "CodigoTipoPersona", objeto.CodigoTipoPersona);
        AddInsertParameter(htParameters, "CodigoTipoRegimen", objeto.CodigoTipoRegimen);
        AddInsertParameter(htParameters, "CodigoTipoIdentificacion", objeto.CodigoTipoIdentificacion);
        AddInsertParameter(htParameters, "NumeroIdentificacion", objeto.NumeroIdentificacion);
        AddInsertParameter(htParameters, "DV", objeto.DV);
        AddInsertParameter(htParameters, "NombreTercero", objeto.NombreTercero);
        AddInsertParameter(htParameters, "Email", objeto.Email);
        AddInsertParameter(htParameters, "EmailRespuesta", objeto.EmailRespuesta);
        AddInsertParameter(htParameters, "CodigoActividadEconomica", objeto.CodigoActividadEconomica);
        AddInsertParameter(htParameters, "GranContribuyente", objeto.GranContribuyente);
        AddInsertParameter(htParameters, "EsAutoretenedor", objeto.EsAutoretenedor);
        AddInsertParameter(htParameters, "EsAgenteRetenedorIVA", objeto.EsAgenteRetenedorIVA);
        AddInsertParameter(htParameters, "EsAgenteRetenedorICA", objeto.EsAgenteRetenedorICA);
        AddInsertParameter(htParameters, "EsAgenteRetenedorReteFuente", objeto.EsAgenteRetenedorReteFuente);
        AddInsertParameter(htParameters, "Usuario", objeto.Usuario);
        AddInsertParameter(htParameters, "Estado", objeto.Estado);
		try
		{
			// With no Id_Tercero the insert runs through ExecuteNonQueryIdentity; when the object
			// already carries an id, the statement below runs through ExecuteNonQuery and its
			// result is returned.
			if (!objeto.Id_Tercero.HasValue)
                return ExecuteNonQueryIdentity(sQuery, htParameters, conexion, out error);

			sQuery = sQuery.Replace("\"Id_Tercero\",", "").Replace("@Id_Tercero,", "");
            return ExecuteNonQuery(sQuery, htParameters, conexion, out error);
		}
		catch (Exception ex)
		{
			// sQuery holds the text of the insert that was attempted, so the error shows that
			// text.
			error = sQuery + "\n" + ex.Message + "\n" + ex.StackTrace;
			return -1;
		}
	}

	/// <summary>
	/// Same insert as the overload above, run inside the given transaction on the same connection.
	/// </summary>
	public static long createS(Tercero objeto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
	{
		if (objeto == null)
		{
			error = "No se especificaron valores de inserción.";
			return -1;
		}
		Hashtable htParameters = new Hashtable();
		string sQuery = "Insert Into \"Tercero\"(\"CodigoTercero\", \"CodigoTipoPersona\", \"CodigoTipoRegimen\", \"CodigoTipoIdentificacion\", \"NumeroIdentificacion\", \"DV\", \"NombreTercero\", \"Email\", \"EmailRespuesta\", \"CodigoActividadEconomica\", \"GranContribuyente\", \"EsAutoretenedor\", \"EsAgenteRetenedorIVA\", \"EsAgenteRetenedorICA\", \"EsAgenteRetenedorReteFuente\", \"Usuario\", \"Estado\") Values (@CodigoTercero, @CodigoTipoPersona, @CodigoTipoRegimen, @CodigoTipoIdentificacion, @NumeroIdentificacion, @DV, @NombreTercero, @Email, @EmailRespuesta, @CodigoActividadEconomica, @GranContribuyente, @EsAutoretenedor, @EsAgenteRetenedorIVA, @EsAgenteRetenedorICA, @EsAgenteRetenedorReteFuente, @Usuario, @Estado) ";
        AddInsertParameter(htParameters, "CodigoTercero", objeto.CodigoTercero);
        AddInsertParameter(htParameters, "CodigoTipoPersona", objeto.CodigoTipoPersona);
        AddInsertParameter(htParameters, "CodigoTipoRegimen", objeto.CodigoTipoRegimen);
        AddInsertParameter(htParameters, "CodigoTipoIdentificacion", objeto.CodigoTipoIdentificacion);
        AddInsertParameter(htParameters, "NumeroIdentificacion", objeto.NumeroIdentificacion);
        AddInsertParameter(htParameters, "DV", objeto.DV);
        AddInsertParameter(htParameters, "NombreTercero", objeto.NombreTercero);
        AddInsertParameter(htParameters, "Email", objeto.Email);
        AddInsertParameter(htParameters, "EmailRespuesta", objeto.EmailRespuesta);
        AddInsertParameter(htParameters, "CodigoActividadEconomica", objeto.CodigoActividadEconomica);
        AddInsertParameter(htParameters, "GranContribuyente", objeto.GranContribuyente);
        AddInsertParameter(htParameters, "EsAutoretenedor", objeto.EsAutoretenedor);
        AddInsertParameter(htParameters, "EsAgenteRetenedorIVA", objeto.EsAgenteRetenedorIVA);
        AddInsertParameter(htParameters, "EsAgenteRetenedorICA", objeto.EsAgenteRetenedorICA);
        AddInsertParameter(htParameters, "EsAgenteRetenedorReteFuente", objeto.EsAgenteRetenedorReteFuente);
        AddInsertParameter(htParameters, "Usuario", objeto.Usuario);
        AddInsertParameter(htParameters, "Estado", objeto.Estado);
		try
		{
			// The id branch matches the non-transactional createS, with both helpers given the
			// transaction.
			if (!objeto.Id_Tercero.HasValue)
                return ExecuteNonQueryIdentity(sQuery, htParameters, conexion, transaccion, out error);

			sQuery = sQuery.Replace("\"Id_Tercero\",", "").Replace("@Id_Tercero,", "");
            return ExecuteNonQuery(sQuery, htParameters, conexion, transaccion, out error);
		}
		catch (Exception ex)
		{
			error = sQuery + "\n" + ex.Message + "\n" + ex.StackTrace;
			return -1;
		}
    }
}
