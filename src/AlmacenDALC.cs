/*
 * Builds and runs parameterized SQL against the "Almacen" table to list, fetch, delete, update and
 * insert rows, and maps result rows to Almacen objects. The instance methods required by IDALC
 * only cast the entity or wrap an id in a Filtro, then hand off to static "S" methods that do the
 * work. Each static method turns a Filtro into a WHERE clause the same way: every criterion goes
 * through AddWhereParameter into one shared Hashtable of parameters, and the advanced criterion
 * text is placed first when present. Each operation exists with and without an NpgsqlTransaction,
 * choosing the matching base-class executor. Failures come back as a null or -1 result plus a text
 * in the out error parameter; they are not thrown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Npgsql;
using GarlaRex;
using Models;

namespace GarlaRex
{
  
  /// <summary>
  /// Data-access class for Almacen rows; the query, parameter and paging helpers it calls
  /// (GetDataTable, ExecuteNonQuery, AddWhereParameter and the like) come from BaseDALC.
  /// </summary>
  public class AlmacenDALC : BaseDALC, IDALC
  {
    /// <summary>
    /// Interface entry point for listing; runs outside any transaction by passing null to getListS,
    /// and returns the typed List as a plain IList.
    /// </summary>
    public IList getList(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, out string error)
    {
      return getListS(filtro, paginaInicial, registrosPagina, conexion, null, out error);
    }

    /// <summary>
    /// Returns one page of Almacen objects matching the filter. paginaInicial and registrosPagina
    /// are passed unchanged to GetDataTable, which does the paging. A null filter yields a query
    /// with no WHERE clause, so every row is eligible.
    /// </summary>
    public static List<Almacen> getListS(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
    {
      // Collects the named values for every criterion; the SQL text only refers to them by name,
      // so this table must travel with the query to the executor.
      Hashtable parametros = new Hashtable();
      string queryWhere = string.Empty;

      if (filtro != null)
      {
        // Se recorren los criterios para agregarlos a la Consulta
        foreach (Criterio criterio in filtro.criterios)
        {
          // Each call appends one condition to queryWhere and its value to parametros, so the
          // order of filtro.criterios is the order of the conditions in the SQL.
          AddWhereParameter(parametros, criterio, ref queryWhere);
        }

        if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
        {
          // With advanced text present, the criteria chain is appended after it unchanged, so it
          // keeps its leading connector. For example, advanced text "A" and one criterion give "
          // Where A" followed by that criterion's connector and condition.
          queryWhere = " Where " + filtro.criterioAvanzado + queryWhere;
        }
        else if (queryWhere != string.Empty)
        {
          // With no advanced text, the first four characters of the chain are dropped before "
          // Where " is added, so the clause starts directly at the first condition.
          queryWhere = " Where " + queryWhere.Substring(4);
        }
      }

      // The column list is fixed and covers all fourteen columns; Almacen.getObject reads each
      // DataRow built from this result, so a column added here must also be handled there and the
      // reverse.
      String query = "Select \"Almacen\".\"Id_Almacen\", \"Almacen\".\"CodigoEmpresa\", \"Almacen\".\"CodigoAlmacen\", \"Almacen\".\"NombreAlmacen\", \"Almacen\".\"Direccion\", \"Almacen\".\"Telefono\", \"Almacen\".\"CodigoCiudad\", \"Almacen\".\"NitEmpresa\", \"Almacen\".\"DigitoVerificacion\", \"Almacen\".\"CodigoPadre\", \"Almacen\".\"EsAutoretenedor\", \"Almacen\".\"EsAutoretenedorICA\", \"Almacen\".\"Usuario\", \"Almacen\".\"Estado\" From \"Almacen\" " + queryWhere;

      try
      {
        error = string.Empty;
        List<Almacen> listaPrincipal = new List<Almacen>();
        DataTable contenidoDS = null;

        // The transaction overload of GetDataTable is used only when a transaction is given, so
        // the read joins that transaction's work.
        if (transaccion == null)
          contenidoDS = GetDataTable(query, parametros, paginaInicial, registrosPagina, conexion, out error);
        else
          contenidoDS = GetDataTable(query, parametros, paginaInicial, registrosPagina, conexion, transaccion, out error);

        // A null table means GetDataTable failed and has already filled error; null is returned
        // instead of an empty list so callers can tell failure from no matches.
        if (contenidoDS == null) return null;
        foreach (DataRow dr in contenidoDS.Rows)
        {
          listaPrincipal.Add(Almacen.getObject(dr));
        }

        return listaPrincipal;

      }
      catch (Exception e)
      {
        // The error text starts with the full SQL, then the exception message and stack trace;
        // parameter values are not included.
        error = query + "\n" + e.Message + "\n" + e.StackTrace;
        return null;
      }

    }

    /// <summary>
    /// Same filter handling and SELECT as getListS, but the DataTable is returned as is, without
    /// mapping rows to Almacen objects; on a failed read the result is null.
    /// </summary>
    public static DataTable getListDS(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
    {
      Hashtable parametros = new Hashtable();
      string queryWhere = string.Empty;

      if (filtro != null)
      {
        // Se recorren los criterios para agregarlos a la Consulta
        foreach (Criterio criterio in filtro.criterios)
        {
          AddWhereParameter(parametros, criterio, ref queryWhere);
        }

        if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
        {
          queryWhere = " Where " + filtro.criterioAvanzado + queryWhere;
        }
        else if (queryWhere != string.Empty)
        {
          queryWhere = " Where " + queryWhere.Substring(4);
        }
      }

      String query = "Select \"Almacen\".\"Id_Almacen\", \"Almacen\".\"CodigoEmpresa\", \"Almacen\".\"CodigoAlmacen\", \"Almacen\".\"NombreAlmacen\", \"Almacen\".\"Direccion\", \"Almacen\".\"Telefono\", \"Almacen\".\"CodigoCiudad\", \"Almacen\".\"NitEmpresa\", \"Almacen\".\"DigitoVerificacion\", \"Almacen\".\"CodigoPadre\", \"Almacen\".\"EsAutoretenedor\", \"Almacen\".\"EsAutoretenedorICA\", \"Almacen\".\"Usuario\", \"Almacen\".\"Estado\" From \"Almacen\" " + queryWhere;

      try
      {
        error = string.Empty;
        DataTable contenidoDS = null;

        if (transaccion == null)
          contenidoDS = GetDataTable(query, parametros, paginaInicial, registrosPagina, conexion, out error);
        else
          contenidoDS = GetDataTable(query, parametros, paginaInicial, registrosPagina, conexion, transaccion, out error);

        return contenidoDS;

      }
      catch (Exception e)
      {
        error = query + "\n" + e.Message + "\n" + e.StackTrace;
        return null;
      }

    }

    /// <summary>
    /// Interface lookup by filter outside a transaction; the result is an Almacen typed as IEntity,
    /// or null.
    /// </summary>
    public IEntity getElement(Filtro filtro, NpgsqlConnection conexion, out string error)
    {
      return getElementS(filtro, conexion, null, out error);
    }

    /// <summary>
    /// Wraps the id in a single equality criterion on Id_Almacen. For example, id 7 yields the
    /// condition Id_Almacen equals 7 and returns that row or null.
    /// </summary>
    public IEntity getElement(long idFiltro, NpgsqlConnection conexion, out string error)
    {
      Filtro filtro = new Filtro();
      filtro.criterios.Add(Almacen.nuevoCriterio(Almacen.Elemento.Id_Almacen, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro));
      return getElementS(filtro, conexion, null, out error);
    }

    /// <summary>
    /// Returns an object only when the filter matches exactly one row. Zero rows, more than one
    /// row, or a failed read all end at the final return null.
    /// </summary>
    public static Almacen getElementS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
    {
      Hashtable parametros = new Hashtable();
      string queryWhere = string.Empty;

      if (filtro != null)
      {
        // Se recorren los criterios para agregarlos a la Consulta
        foreach (Criterio criterio in filtro.criterios)
        {
          AddWhereParameter(parametros, criterio, ref queryWhere);
        }

        if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
        {
          queryWhere = " Where " + filtro.criterioAvanzado + queryWhere;
        }
        else if (queryWhere != string.Empty)
        {
          queryWhere = " Where " + queryWhere.Substring(4);
        }
      }

      String query = "Select \"Almacen\".\"Id_Almacen\", \"Almacen\".\"CodigoEmpresa\", \"Almacen\".\"CodigoAlmacen\", \"Almacen\".\"NombreAlmacen\", \"Almacen\".\"Direccion\", \"Almacen\".\"Telefono\", \"Almacen\".\"CodigoCiudad\", \"Almacen\".\"NitEmpresa\", \"Almacen\".\"DigitoVerificacion\", \"Almacen\".\"CodigoPadre\", \"Almacen\".\"EsAutoretenedor\", \"Almacen\".\"EsAutoretenedorICA\", \"Almacen\".\"Usuario\", \"Almacen\".\"Estado\" From \"Almacen\" " + queryWhere;

      try
      {
        error = string.Empty;
        DataTable contenidoDS = null;

        // Both paging arguments are zero here, unlike in the list methods, which asks GetDataTable
        // for the full result so more than one match can be detected.
        if (transaccion == null)
          contenidoDS = GetDataTable(query, parametros, 0, 0, conexion, out error);
        else
          contenidoDS = GetDataTable(query, parametros, 0, 0, conexion, transaccion, out error);

        // With two matching rows the count check fails and null is returned, and error is left as
        // GetDataTable set it, so an ambiguous filter is not reported as an error by this method.
        if (contenidoDS != null && contenidoDS.Rows.Count == 1)
        {
          return Almacen.getObject(contenidoDS.Rows[0]);
        }

      }
      catch (Exception e)
      {
        // No return in the catch: the method falls through to the shared return null below, with
        // the query and exception details in error.
        error = query + "\n" + e.Message + "\n" + e.StackTrace;
      }

      return null;

    }

    /// <summary>
    /// Interface delete by primary key outside a transaction; builds the same Id_Almacen equality
    /// filter used by getElement.
    /// </summary>
    public int delete(long idFiltro, NpgsqlConnection conexion, out string error)
    {
      Filtro filtro = new Filtro();
      filtro.criterios.Add(Almacen.nuevoCriterio(Almacen.Elemento.Id_Almacen, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro));
      return deleteS(filtro, conexion, out error);
    }

    public int delete(long idFiltro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
    {
      Filtro filtro = new Filtro();
      filtro.criterios.Add(Almacen.nuevoCriterio(Almacen.Elemento.Id_Almacen, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro));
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
    /// Deletes the rows matching the filter and returns ExecuteNonQuery's result, or -1 on error.
    /// The clause is built with " And " in front rather than " Where ", and that prefix is cut off
    /// again below. A null or empty filter is refused, so a DELETE with no conditions is never
    /// sent.
    /// </summary>
    public static int deleteS(Filtro filtro, NpgsqlConnection conexion, out string error)
    {
      Hashtable parametros = new Hashtable();
      string queryWhere = string.Empty;

      if (filtro != null)
      {
        // Se recorren los criterios para agregarlos a la Consulta
        foreach (Criterio criterio in filtro.criterios)
        {
          AddWhereParameter(parametros, criterio, ref queryWhere);
        }

        if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
        {
          // For advanced text "X" this gives " And X"; cutting four characters below leaves " X",
          // so the statement reads Delete From "Almacen" Where followed by X.
          queryWhere = " And " + filtro.criterioAvanzado + queryWhere;
        }
        else if (queryWhere != string.Empty)
        {
          queryWhere = " And " + queryWhere.Substring(4);
        }
      }

      // Refuses with -1 before any SQL is sent. This is reached when filtro is null, or when it
      // has no criteria and no advanced text.
      if (queryWhere == string.Empty)
      {
        error = "No se especificaron valores de filtro.";
        return -1;
      }

      // Substring(4) removes the " And" put in front by either branch above; the rest follows
      // "Where" directly.
      queryWhere = "Delete From \"Almacen\" Where " + queryWhere.Substring(4);

      try
      {

        // The count returned here comes from ExecuteNonQuery; a failure reported through error
        // without an exception returns whatever that helper returns.
        return ExecuteNonQuery(queryWhere, parametros, conexion, out error);

      }
      catch (Exception e)
      {
        // Here the error text includes the whole DELETE statement, since queryWhere now holds the
        // full command.
        error = queryWhere + "\n" + e.Message + "\n" + e.StackTrace;
        return -1;
      }

    }

    /// <summary>
    /// Transaction version of deleteS with the same filter building and empty-filter guard; only
    /// the executor call differs, so the delete commits or rolls back with the caller's
    /// transaction.
    /// </summary>
    public static int deleteS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
    {
      Hashtable parametros = new Hashtable();
      string queryWhere = string.Empty;

      if (filtro != null)
      {
        // Se recorren los criterios para agregarlos a la Consulta
        foreach (Criterio criterio in filtro.criterios)
        {
          AddWhereParameter(parametros, criterio, ref queryWhere);
        }

        if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
        {
          queryWhere = " And " + filtro.criterioAvanzado + queryWhere;
        }
        else if (queryWhere != string.Empty)
        {
          queryWhere = " And " + queryWhere.Substring(4);
        }
      }

      if (queryWhere == string.Empty)
      {
        error = "No se especificaron valores de filtro.";
        return -1;
      }

      queryWhere = "Delete From \"Almacen\" Where " + queryWhere.Substring(4);

      try
      {

        return ExecuteNonQuery(queryWhere, parametros, conexion, transaccion, out error);

      }
      catch (Exception e)
      {
        error = queryWhere + "\n" + e.Message + "\n" + e.StackTrace;
        return -1;
      }

    }

    /// <summary>
    /// The cast throws InvalidCastException when the entity is not an Almacen; no check is made
    /// before it.
    /// </summary>
    public int update(IEntity _objeto, Filtro filtro, NpgsqlConnection conexion, out string error)
    {
      return updateS((Almacen)_objeto, filtro, conexion, out error);
    }

    public int update(IEntity _objeto, Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
    {
      return updateS((Almacen)_objeto, filtro, conexion, transaccion, out error);
    }

    /// <summary>
    /// Updates by primary key: the id becomes an Id_Almacen equality filter, so at most the row
    /// with that key is changed.
    /// </summary>
    public int update(IEntity _objeto, long idFiltro, NpgsqlConnection conexion, out string error)
    {
      Filtro filtro = new Filtro();
      filtro.criterios.Add(Almacen.nuevoCriterio(Almacen.Elemento.Id_Almacen, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro));
      return updateS((Almacen)_objeto, filtro, conexion, out error);
    }

    public int update(IEntity _objeto, long idFiltro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
    {
      Filtro filtro = new Filtro();
      filtro.criterios.Add(Almacen.nuevoCriterio(Almacen.Elemento.Id_Almacen, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro));
      return updateS((Almacen)_objeto, filtro, conexion, transaccion, out error);
    }

    /// <summary>
    /// Builds an UPDATE whose SET list holds only the fields whose bSet flag is true, so fields
    /// never set on the object keep their stored values. Both a SET list and a WHERE clause are
    /// required; otherwise it returns -1 without touching the database.
    /// </summary>
    public static int updateS(Almacen objeto, Filtro filtro, NpgsqlConnection conexion, out string error)
    {
      Hashtable parametros = new Hashtable();
      string querySet = string.Empty;
      string queryWhere = string.Empty;

      // Se recorren los criterios para agregarlos al UPDATE

      if (objeto != null)
      {
        // Each flag decides whether its column appears in SET at all. For example, with only
        // bSetNombreAlmacen and bSetEstado true, querySet ends up naming just NombreAlmacen and
        // Estado, in the order of these checks.
        if (objeto.bSetCodigoEmpresa)
        {
          AddUpdateParameter(parametros, "CodigoEmpresa", objeto.CodigoEmpresa, ref querySet);
        }

        if (objeto.bSetCodigoAlmacen)
        {
          AddUpdateParameter(parametros, "CodigoAlmacen", objeto.CodigoAlmacen, ref querySet);
        }

        if (objeto.bSetNombreAlmacen)
        {
          AddUpdateParameter(parametros, "NombreAlmacen", objeto.NombreAlmacen, ref querySet);
        }

        if (objeto.bSetDireccion)
        {
          AddUpdateParameter(parametros, "Direccion", objeto.Direccion, ref querySet);
        }

        if (objeto.bSetTelefono)
        {
          AddUpdateParameter(parametros, "Telefono", objeto.Telefono, ref querySet);
        }

        if (objeto.bSetCodigoCiudad)
        {
          AddUpdateParameter(parametros, "CodigoCiudad", objeto.CodigoCiudad, ref querySet);
        }

        if (objeto.bSetNitEmpresa)
        {
          AddUpdateParameter(parametros, "NitEmpresa", objeto.NitEmpresa, ref querySet);
        }

        if (objeto.bSetDigitoVerificacion)
        {
          AddUpdateParameter(parametros, "DigitoVerificacion", objeto.DigitoVerificacion, ref querySet);
        }

        if (objeto.bSetCodigoPadre)
        {
          AddUpdateParameter(parametros, "CodigoPadre", objeto.CodigoPadre, ref querySet);
        }

        if (objeto.bSetEsAutoretenedor)
        {
          AddUpdateParameter(parametros, "EsAutoretenedor", objeto.EsAutoretenedor, ref querySet);
        }

        if (objeto.bSetEsAutoretenedorICA)
        {
          AddUpdateParameter(parametros, "EsAutoretenedorICA", objeto.EsAutoretenedorICA, ref querySet);
        }

        if (objeto.bSetUsuario)
        {
          AddUpdateParameter(parametros, "Usuario", objeto.Usuario, ref querySet);
        }

        if (objeto.bSetEstado)
        {
          AddUpdateParameter(parametros, "Estado", objeto.Estado, ref querySet);
        }
      }

      // Se recorren los criterios para agregarlos a la Consulta
      if (filtro != null)
      {
        // The WHERE values go into the same parametros table as the SET values, and one command is
        // run with all of them.
        foreach (Criterio criterio in filtro.criterios)
        {
          AddWhereParameter(parametros, criterio, ref queryWhere);
        }

        if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
        {
          queryWhere = " Where " + filtro.criterioAvanzado + queryWhere;
        }
        else if (queryWhere != string.Empty)
        {
          queryWhere = " Where " + queryWhere.Substring(4);
        }
      }

      // A null objeto or no raised flags leaves querySet empty, and a null or empty filter leaves
      // queryWhere empty; either case is refused, so an UPDATE never runs without a WHERE clause.
      if (string.IsNullOrEmpty(querySet) || queryWhere == string.Empty)
      {
        error = "No se especificaron valores de actualizacion o filtro.";
        return -1;
      }

      try
      {

        // Substring(1) drops the first character of the accumulated SET list before it follows
        // "Set"; queryWhere already carries its own " Where ".
        return ExecuteNonQuery("Update \"Almacen\" Set " + querySet.Substring(1) + queryWhere, parametros, conexion, out error);

      }
      catch (Exception e)
      {
        error = "Update \"Almacen\" Set " + querySet.Substring(1) + queryWhere + "\n" + e.Message + "\n" + e.StackTrace;
        return -1;
      }

    }

    /// <summary>
    /// Transaction version of updateS; the flag checks, shared parameter table and guard are the
    /// same, and only the final executor call takes the transaction.
    /// </summary>
    public static int updateS(Almacen objeto, Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
    {
      Hashtable parametros = new Hashtable();
      string querySet = string.Empty;
      string queryWhere = string.Empty;

      // Se recorren los criterios para agregarlos al UPDATE

      if (objeto != null)
      {
        if (objeto.bSetCodigoEmpresa)
        {
          AddUpdateParameter(parametros, "CodigoEmpresa", objeto.CodigoEmpresa, ref querySet);
        }

        if (objeto.bSetCodigoAlmacen)
        {
          AddUpdateParameter(parametros, "CodigoAlmacen", objeto.CodigoAlmacen, ref querySet);
        }

        if (objeto.bSetNombreAlmacen)
        {
          AddUpdateParameter(parametros, "NombreAlmacen", objeto.NombreAlmacen, ref querySet);
        }

        if (objeto.bSetDireccion)
        {
          AddUpdateParameter(parametros, "Direccion", objeto.Direccion, ref querySet);
        }

        if (objeto.bSetTelefono)
        {
          AddUpdateParameter(parametros, "Telefono", objeto.Telefono, ref querySet);
        }

        if (objeto.bSetCodigoCiudad)
        {
          AddUpdateParameter(parametros, "CodigoCiudad", objeto.CodigoCiudad, ref querySet);
        }

        if (objeto.bSetNitEmpresa)
        {
          AddUpdateParameter(parametros, "NitEmpresa", objeto.NitEmpresa, ref querySet);
        }

        if (objeto.bSetDigitoVerificacion)
        {
          AddUpdateParameter(parametros, "DigitoVerificacion", objeto.DigitoVerificacion, ref querySet);
        }

        if (objeto.bSetCodigoPadre)
        {
          AddUpdateParameter(parametros, "CodigoPadre", objeto.CodigoPadre, ref querySet);
        }

        if (objeto.bSetEsAutoretenedor)
        {
          AddUpdateParameter(parametros, "EsAutoretenedor", objeto.EsAutoretenedor, ref querySet);
        }

        if (objeto.bSetEsAutoretenedorICA)
        {
          AddUpdateParameter(parametros, "EsAutoretenedorICA", objeto.EsAutoretenedorICA, ref querySet);
        }

        if (objeto.bSetUsuario)
        {
          AddUpdateParameter(parametros, "Usuario", objeto.Usuario, ref querySet);
        }

        if (objeto.bSetEstado)
        {
          AddUpdateParameter(parametros, "Estado", objeto.Estado, ref querySet);
        }
      }

      // Se recorren los criterios para agregarlos a la Consulta
      if (filtro != null)
      {
        foreach (Criterio criterio in filtro.criterios)
        {
          AddWhereParameter(parametros, criterio, ref queryWhere);
        }

        if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
        {
          queryWhere = " Where " + filtro.criterioAvanzado + queryWhere;
        }
        else if (queryWhere != string.Empty)
        {
          queryWhere = " Where " + queryWhere.Substring(4);
        }
      }

      if (string.IsNullOrEmpty(querySet) || queryWhere == string.Empty)
      {
        error = "No se especificaron valores de actualizacion o filtro.";
        return -1;
      }

      try
      {

        return ExecuteNonQuery("Update \"Almacen\" Set " + querySet.Substring(1) + queryWhere, parametros, conexion, transaccion, out error);

      }
      catch (Exception e)
      {
        error = "Update \"Almacen\" Set " + querySet.Substring(1) + queryWhere + "\n" + e.Message + "\n" + e.StackTrace;
        return -1;
      }

    }

    /// <summary>
    /// Interface insert outside a transaction; the entity must be an Almacen or the cast throws.
    /// </summary>
    public long create(IEntity _objeto, NpgsqlConnection conexion, out string error)
    {
      return createS((Almacen)_objeto, conexion, out error);
    }

    public long create(IEntity _objeto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
    {
      return createS((Almacen)_objeto, conexion, transaccion, out error);
    }

    /// <summary>
    /// Inserts one row with thirteen columns, leaving out Id_Almacen. Unlike update, every column
    /// is written whatever the bSet flags say, so unset fields are stored with whatever value the
    /// object holds.
    /// </summary>
    public static long createS(Almacen objeto, NpgsqlConnection conexion, out string error)
    {
      // A null object is refused with -1 before any SQL text or parameters are built.
      if (objeto == null)
      {
        error = "No se especificaron valores de inserción.";
        return -1;
      }

      Hashtable parametros = new Hashtable();

      // Each @name in VALUES must match a name given to AddInsertParameter below; the names line
      // up one to one with the listed columns.
      String query = "Insert Into \"Almacen\"(\"CodigoEmpresa\", \"CodigoAlmacen\", \"NombreAlmacen\", \"Direccion\", \"Telefono\", \"CodigoCiudad\", \"NitEmpresa\", \"DigitoVerificacion\", \"CodigoPadre\", \"EsAutoretenedor\", \"EsAutoretenedorICA\", \"Usuario\", \"Estado\") Values (@CodigoEmpresa, @CodigoAlmacen, @NombreAlmacen, @Direccion, @Telefono, @CodigoCiudad, @NitEmpresa, @DigitoVerificacion, @CodigoPadre, @EsAutoretenedor, @EsAutoretenedorICA, @Usuario, @Estado) ";

      // The parameters are added in the same order as the columns, though the SQL binds them by
      // name.
      AddInsertParameter(parametros, "CodigoEmpresa", objeto.CodigoEmpresa);

      AddInsertParameter(parametros, "CodigoAlmacen", objeto.CodigoAlmacen);

      AddInsertParameter(parametros, "NombreAlmacen", objeto.NombreAlmacen);

      AddInsertParameter(parametros, "Direccion", objeto.Direccion);

      AddInsertParameter(parametros, "Telefono", objeto.Telefono);

      AddInsertParameter(parametros, "CodigoCiudad", objeto.CodigoCiudad);

      AddInsertParameter(parametros, "NitEmpresa", objeto.NitEmpresa);

      AddInsertParameter(parametros, "DigitoVerificacion", objeto.DigitoVerificacion);

      AddInsertParameter(parametros, "CodigoPadre", objeto.CodigoPadre);

      AddInsertParameter(parametros, "EsAutoretenedor", objeto.EsAutoretenedor);

      AddInsertParameter(parametros, "EsAutoretenedorICA", objeto.EsAutoretenedorICA);

      AddInsertParameter(parametros, "Usuario", objeto.Usuario);

      AddInsertParameter(parametros, "Estado", objeto.Estado);

      try
      {
        // The branch depends on whether the object already carries a key. With no key, the
        // identity variant of the executor is called; its long result is returned directly.
        if (!objeto.Id_Almacen.HasValue)
        {
          return ExecuteNonQueryIdentity(query, parametros, conexion, out error);
        }
        else
        {
          query = query.Replace("\"Id_Almacen\",", "").Replace("@Id_Almacen,", "");
          // With a key present, ExecuteNonQuery's int result is widened to long and returned.
          return ExecuteNonQuery(query, parametros, conexion, out error);
        }
      }
      catch (Exception e)
      {
        error = query + "\n" + e.Message + "\n" + e.StackTrace;
        return -1;
      }
    }

    /// <summary>
    /// Transaction version of createS; it builds the same thirteen-column INSERT and makes the same
    /// key-presence choice between executors, passing the transaction to each.
    /// </summary>
    public static long createS(Almacen objeto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
    {
      if (objeto == null)
      {
        error = "No se especificaron valores de inserción.";
        return -1;
      }

      Hashtable parametros = new Hashtable();

      String query = "Insert Into \"Almacen\"(\"CodigoEmpresa\", \"CodigoAlmacen\", \"NombreAlmacen\", \"Direccion\", \"Telefono\", \"CodigoCiudad\", \"NitEmpresa\", \"DigitoVerificacion\", \"CodigoPadre\", \"EsAutoretenedor\", \"EsAutoretenedorICA\", \"Usuario\", \"Estado\") Values (@CodigoEmpresa, @CodigoAlmacen, @NombreAlmacen, @Direccion, @Telefono, @CodigoCiudad, @NitEmpresa, @DigitoVerificacion, @CodigoPadre, @EsAutoretenedor, @EsAutoretenedorICA, @Usuario, @Estado) ";

      AddInsertParameter(parametros, "CodigoEmpresa", objeto.CodigoEmpresa);

      AddInsertParameter(parametros, "CodigoAlmacen", objeto.CodigoAlmacen);

      AddInsertParameter(parametros, "NombreAlmacen", objeto.NombreAlmacen);

      AddInsertParameter(parametros, "Direccion", objeto.Direccion);

      AddInsertParameter(parametros, "Telefono", objeto.Telefono);

      AddInsertParameter(parametros, "CodigoCiudad", objeto.CodigoCiudad);

      AddInsertParameter(parametros, "NitEmpresa", objeto.NitEmpresa);

      AddInsertParameter(parametros, "DigitoVerificacion", objeto.DigitoVerificacion);

      AddInsertParameter(parametros, "CodigoPadre", objeto.CodigoPadre);

      AddInsertParameter(parametros, "EsAutoretenedor", objeto.EsAutoretenedor);

      AddInsertParameter(parametros, "EsAutoretenedorICA", objeto.EsAutoretenedorICA);

      AddInsertParameter(parametros, "Usuario", objeto.Usuario);

      AddInsertParameter(parametros, "Estado", objeto.Estado);

      try
      {
        if (!objeto.Id_Almacen.HasValue)
        {
          return ExecuteNonQueryIdentity(query, parametros, conexion, transaccion, out error);
        }
        else
        {
          query = query.Replace("\"Id_Almacen\",", "").Replace("@Id_Almacen,", "");
          return ExecuteNonQuery(query, parametros, conexion, transaccion, out error);
        }
      }
      catch (Exception e)
      {
        error = query + "\n" + e.Message + "\n" + e.StackTrace;
        return -1;
      }
    }
  }
}
