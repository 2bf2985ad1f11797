/*
 * Reads and writes rows of the Departamento table in PostgreSQL through Npgsql. It turns a Filtro
 * into a parameterised Where clause and hands the SQL to helpers inherited from BaseDALC. Instance
 * methods are thin wrappers: they pick a static worker and either build a Filtro from an
 * Id_Departamento equality or cast an IEntity to Departamento. Each static worker comes in a form
 * with and without an NpgsqlTransaction, and the transactional form calls the helper overload that
 * takes it. Errors raised inside the try blocks are caught and not rethrown; the method returns
 * null or -1, and error holds the SQL text, the exception message and the stack trace.
 */
namespace GarlaRex
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using Npgsql;
    using Models;

    /// <summary>
    /// Each instance method forwards to a static counterpart. Callers that already hold a
    /// transaction can call the static forms directly, since the list and element wrappers always
    /// pass null.
    /// </summary>
    public class DepartamentoDALC : BaseDALC, IDALC
    {
        #region Metodos públicos de instancia

        /// <summary>
        /// Passes a null transaction, so getListS uses the GetDataTable overload without one.
        /// </summary>
        public IList getList(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, out string error)
        {
            return getListS( filtro, paginaInicial, registrosPagina, conexion, null, out error);
        }

        #endregion

        #region Metodos estáticos
        #region getList
        /// <summary>
        /// Maps every returned row with Departamento.getObject, so the IList from getList holds
        /// Departamento objects. paginaInicial and registrosPagina go to GetDataTable unchanged.
        /// </summary>
        public static List<Departamento> getListS(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            // parametros collects the values AddWhereParameter binds for each criterion and
            // travels with the query text to GetDataTable.
            Hashtable parametros = new Hashtable();
            string whereCommand = string.Empty;
            string consulta = string.Empty;

            if (filtro != null)
            {
                // Criteria are appended to whereCommand in list order. A null filtro or an empty
                // criterios list leaves it empty, and the Select then reads the whole table.
                foreach (Criterio criterio in filtro.criterios)
                    AddWhereParameter(parametros, criterio, ref whereCommand);

                // When criterioAvanzado is set, its text opens the clause and the criteria
                // fragments follow exactly as built. Otherwise the first four characters of the
                // joined fragments are cut before Where is prefixed, so a joined text " And A"
                // becomes " Where  A".
                if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                    whereCommand = " Where " + filtro.criterioAvanzado + whereCommand;
                else if (whereCommand != string.Empty)
                    whereCommand = " Where " + whereCommand.Substring(4);
            }

            // The column order here is the row shape that Departamento.getObject reads.
            // criterioAvanzado enters this text as written, while criterion values stay in
            // parametros.
            consulta = "Select \"Departamento\".\"Id_Departamento\", \"Departamento\".\"CodigoPais\", \"Departamento\".\"CodigoDepartamento\", \"Departamento\".\"NombreDepartamento\", \"Departamento\".\"Usuario\", \"Departamento\".\"Estado\" From \"Departamento\" " + whereCommand;

            try
            {
                // Clearing error first means the out parameter is assigned on every path before a
                // helper overwrites it.
                error = string.Empty;

                List<Departamento> entitys = new List<Departamento>();
                DataTable data = null;
                
                // The null check selects the helper overload, so the query runs inside the
                // caller's transaction when one is given.
                if (transaccion == null)
                    data = GetDataTable(consulta, parametros, paginaInicial, registrosPagina, conexion, out error);
                else
                    data = GetDataTable(consulta, parametros, paginaInicial, registrosPagina, conexion, transaccion, out error);

                // If GetDataTable hands back null, its error stands and the method returns null.
                if (data == null) return null;
                // Rows map one to one, so an empty result gives an empty list rather than null.
                // Null always means failure.
                foreach (DataRow row in data.Rows)
                    entitys.Add(Departamento.getObject(row));
                
                return entitys;
            }
            catch (Exception e)
            {
                // The message puts the failing SQL first, followed by the exception text and stack
                // trace. Any list built so far is discarded.
                error = consulta + "\n" + e.Message + "\n" + e.StackTrace;
                return null;
            }
        }

       
        /// <summary>
        /// Uses the same filter and query as getListS but returns the DataTable from GetDataTable
        /// without mapping rows. Columns are named as in the Select, and null still signals failure
        /// with error set.
        /// </summary>
        public static DataTable getListDS(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Hashtable parametros = new Hashtable();
            string whereCommand = string.Empty;
            string consulta = string.Empty;

            if (filtro != null)
            {
                foreach (Criterio criterio in filtro.criterios)
                    AddWhereParameter(parametros, criterio, ref whereCommand);

                if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                    whereCommand = " Where " + filtro.criterioAvanzado + whereCommand;
                else if (whereCommand != string.Empty)
                    whereCommand = " Where " + whereCommand.Substring(4);
            }

            consulta = "Select \"Departamento\".\"Id_Departamento\", \"Departamento\".\"CodigoPais\", \"Departamento\".\"CodigoDepartamento\", \"Departamento\".\"NombreDepartamento\", \"Departamento\".\"Usuario\", \"Departamento\".\"Estado\" From \"Departamento\" " + whereCommand;

            try
            {
                error = string.Empty;

                DataTable data = null;

                if (transaccion == null)
                    data = GetDataTable(consulta, parametros, paginaInicial, registrosPagina, conexion, out error);
                else
                    data = GetDataTable(consulta, parametros, paginaInicial, registrosPagina, conexion, transaccion, out error);

                return data;
            }
            catch (Exception e)
            {
                error = consulta + "\n" + e.Message + "\n" + e.StackTrace;
                return null;
            }
        }
        #endregion

        #region getElement
        /// <summary>
        /// Passes a null transaction, like getList.
        /// </summary>
        public IEntity getElement(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            return getElementS( filtro, conexion, null, out error);
        }
        
        public IEntity getElement(long idFiltro, NpgsqlConnection conexion, out string error)
        {
            // Builds a one-criterion filter, Id_Departamento equal to idFiltro, through a
            // collection initializer on criterios.
            Filtro filtro = new Filtro { criterios = {  Departamento.nuevoCriterio( Departamento.Elemento.Id_Departamento, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro) } };
            return getElementS( filtro, conexion, null, out error);
        }
            
        /// <summary>
        /// Returns an entity only when the query yields exactly one row. With zero rows or more
        /// than one, it returns null and error keeps whatever GetDataTable set, so error alone does
        /// not tell the two cases apart.
        /// </summary>
        public static Departamento getElementS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Hashtable parametros = new Hashtable();
            string whereCommand = string.Empty;
            string consulta = string.Empty;

            if (filtro != null)
            {
                foreach (Criterio criterio in filtro.criterios)
                    AddWhereParameter(parametros, criterio, ref whereCommand);

                if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                    whereCommand = " Where " + filtro.criterioAvanzado + whereCommand;
                else if (whereCommand != string.Empty)
                    whereCommand = " Where " + whereCommand.Substring(4);
            }

            consulta = "Select \"Departamento\".\"Id_Departamento\", \"Departamento\".\"CodigoPais\", \"Departamento\".\"CodigoDepartamento\", \"Departamento\".\"NombreDepartamento\", \"Departamento\".\"Usuario\", \"Departamento\".\"Estado\" From \"Departamento\" " + whereCommand;

            try
            {
                error = string.Empty;

                DataTable data = null;

                // Passes zero for both paging arguments, where getListS passes the caller's
                // values.
                if (transaccion == null)
                    data = GetDataTable(consulta, parametros, 0, 0, conexion, out error);
                else
                    data = GetDataTable(consulta, parametros, 0, 0, conexion, transaccion, out error);

                if (data != null && data.Rows.Count == 1)
                    return Departamento.getObject(data.Rows[0]);
            }
            catch (Exception e)
            {
                error = consulta + "\n" + e.Message + "\n" + e.StackTrace;
            }
            // Reached after a caught exception or whenever the row count is not one.
            return null;
        }
        #endregion

        #region delete
        /// <summary>
        /// The four overloads differ only in how the filter is given and whether a transaction is
        /// passed, and each returns deleteS's result.
        /// </summary>
        public int delete(long idFiltro, NpgsqlConnection conexion, out string error)
        {
            Filtro filtro = new Filtro { criterios = {  Departamento.nuevoCriterio( Departamento.Elemento.Id_Departamento, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro) } };
            return deleteS( filtro, conexion, out error);
        }
        
        public int delete(long idFiltro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Filtro filtro = new Filtro { criterios = {  Departamento.nuevoCriterio( Departamento.Elemento.Id_Departamento, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro) } };
            return deleteS( filtro, conexion, transaccion, out error);
        }
        
        public int delete(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            return deleteS( filtro, conexion, out error);
        }
        
        public int delete(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return deleteS( filtro, conexion, transaccion, out error);
        }
            
        /// <summary>
        /// Returns the count from ExecuteNonQuery. It returns -1 when no filter text was produced
        /// or when an exception was caught. The empty-filter guard stops a null or empty Filtro
        /// from reaching a Delete with no condition.
        /// </summary>
        public static int deleteS(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            Hashtable parametros = new Hashtable();
            string whereCommand = string.Empty;

            if (filtro != null)
            {
                foreach (Criterio criterio in filtro.criterios)
                    AddWhereParameter(parametros, criterio, ref whereCommand);

                // criterioAvanzado comes first and the criteria follow it, as in getListS.
                if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                    whereCommand = " And " + filtro.criterioAvanzado + whereCommand;
                else if (whereCommand != string.Empty)
                    whereCommand = " And " + whereCommand.Substring(4);
            }

            if (whereCommand == string.Empty)
            {
                error = "No se especificaron valores de filtro.";
                return -1;
            }

            // Substring(4) strips the " And" just prefixed above. Traced with criteria only, a
            // joined text " And A" becomes " And  A" above and "  A" here, so Where is followed
            // directly by the condition.
            string consulta = "Delete From \"Departamento\" Where " + whereCommand.Substring(4);

            try
            {
                return ExecuteNonQuery(consulta, parametros, conexion, out error);
            }
            catch (Exception e)
            {
                error = consulta + "\n" + e.Message + "\n" + e.StackTrace;
            }
            return -1;
        }
        
        /// <summary>
        /// Matches the overload above, except that ExecuteNonQuery receives the transaction.
        /// </summary>
        public static int deleteS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Hashtable parametros = new Hashtable();
            string whereCommand = string.Empty;

            if (filtro != null)
            {
                foreach (Criterio criterio in filtro.criterios)
                    AddWhereParameter(parametros, criterio, ref whereCommand);

                if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                    whereCommand = " And " + filtro.criterioAvanzado + whereCommand;
                else if (whereCommand != string.Empty)
                    whereCommand = " And " + whereCommand.Substring(4);
            }

            if (whereCommand == string.Empty)
            {
                error = "No se especificaron valores de filtro.";
                return -1;
            }

            string consulta = "Delete From \"Departamento\" Where " + whereCommand.Substring(4);

            try
            {
                return ExecuteNonQuery(consulta, parametros, conexion, transaccion, out error);
            }
            catch (Exception e)
            {
                error = consulta + "\n" + e.Message + "\n" + e.StackTrace;
            }
            return -1;
        }
        #endregion
       
        #region update
        #region IEntity
        /// <summary>
        /// The cast throws if _objeto is not a Departamento. That happens before updateS runs, so
        /// its try does not catch it.
        /// </summary>
        public int update(IEntity _objeto, Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            return updateS( (Departamento) _objeto, filtro, conexion, out error);
        }
        
        public int update(IEntity _objeto, Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return updateS( (Departamento) _objeto, filtro, conexion, transaccion, out error);
        }
        
        public int update(IEntity _objeto, long idFiltro, NpgsqlConnection conexion, out string error)
        {
            // The filter is filled with Add after construction, where delete uses an initializer.
            // The result is the same single Id_Departamento equality criterion.
            Filtro filtro = new Filtro();
            filtro.criterios.Add(Departamento.nuevoCriterio( Departamento.Elemento.Id_Departamento, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro));
            return updateS( (Departamento) _objeto, filtro, conexion, out error);
        }
        
        public int update(IEntity _objeto, long idFiltro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Filtro filtro = new Filtro();
            filtro.criterios.Add(Departamento.nuevoCriterio( Departamento.Elemento.Id_Departamento, Criterio.EOperadorBinario.EQUIVALENTE, idFiltro));
            return updateS( (Departamento) _objeto, filtro, conexion, transaccion, out error);
        }
        #endregion
        
        #region Entity
        /// <summary>
        /// Only columns whose bSet flag is true enter the Set list, so columns left unflagged are
        /// not written. Id_Departamento is never assigned here.
        /// </summary>
        public static int updateS(Departamento objeto, Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            Hashtable parametros = new Hashtable();
            string fieldsValues = string.Empty;
            string whereCommand = string.Empty;

            if (objeto != null)
            {
                if (objeto.bSetCodigoPais)
                    AddUpdateParameter(parametros, "CodigoPais", objeto.CodigoPais, ref fieldsValues);

                if (objeto.bSetCodigoDepartamento)
                    AddUpdateParameter(parametros, "CodigoDepartamento", objeto.CodigoDepartamento, ref fieldsValues);

                if (objeto.bSetNombreDepartamento)
                    AddUpdateParameter(parametros, "NombreDepartamento", objeto.NombreDepartamento, ref fieldsValues);

                if (objeto.bSetUsuario)
                    AddUpdateParameter(parametros, "Usuario", objeto.Usuario, ref fieldsValues);

                if (objeto.bSetEstado)
                    AddUpdateParameter(parametros, "Estado", objeto.Estado, ref fieldsValues);
            }

            if (filtro != null)
            {
                foreach (Criterio criterio in filtro.criterios)
                    AddWhereParameter(parametros, criterio, ref whereCommand);

                if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                    whereCommand = " Where " + filtro.criterioAvanzado + whereCommand;
                else if (whereCommand != string.Empty)
                    whereCommand = " Where " + whereCommand.Substring(4);
            }

            // Both a Set list and a Where clause are required. A call with no flagged field or no
            // filter returns -1 instead of touching the whole table.
            if (string.IsNullOrEmpty(fieldsValues) || string.IsNullOrEmpty(whereCommand))
            {
                error = "No se especificaron valores de actualizacion o filtro.";
                return -1;
            }

            try
            {
                // Substring(1) drops the first character of the joined assignments. whereCommand
                // already carries its own Where keyword.
                return ExecuteNonQuery("Update \"Departamento\" Set " + fieldsValues.Substring(1) + whereCommand, parametros, conexion, out error);
            }
            catch (Exception e)
            {
                // The SQL text is rebuilt for the message because no variable holds it.
                error = "Update \"Departamento\" Set " + fieldsValues.Substring(1) + whereCommand + "\n" + e.Message + "\n" + e.StackTrace;
            }
            return -1;
        }
        
        /// <summary>
        /// Same steps as the overload above, with the transaction passed to ExecuteNonQuery.
        /// </summary>
        public static int updateS(Departamento objeto, Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Hashtable parametros = new Hashtable();
            string fieldsValues = string.Empty;
            string whereCommand = string.Empty;

            if (objeto != null)
            {
                if (objeto.bSetCodigoPais)
                    AddUpdateParameter(parametros, "CodigoPais", objeto.CodigoPais, ref fieldsValues);

                if (objeto.bSetCodigoDepartamento)
                    AddUpdateParameter(parametros, "CodigoDepartamento", objeto.CodigoDepartamento, ref fieldsValues);

                if (objeto.bSetNombreDepartamento)
                    AddUpdateParameter(parametros, "NombreDepartamento", objeto.NombreDepartamento, ref fieldsValues);

                if (objeto.bSetUsuario)
                    AddUpdateParameter(parametros, "Usuario", objeto.Usuario, ref fieldsValues);

                if (objeto.bSetEstado)
                    AddUpdateParameter(parametros, "Estado", objeto.Estado, ref fieldsValues);
            }

            if (filtro != null)
            {
                foreach (Criterio criterio in filtro.criterios)
                    AddWhereParameter(parametros, criterio, ref whereCommand);

                if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                    whereCommand = " Where " + filtro.criterioAvanzado + whereCommand;
                else if (whereCommand != string.Empty)
                    whereCommand = " Where " + whereCommand.Substring(4);
            }

            if (string.IsNullOrEmpty(fieldsValues) || string.IsNullOrEmpty(whereCommand))
            {
                error = "No se especificaron valores de actualizacion o filtro.";
                return -1;
            }

            try
            {
                return ExecuteNonQuery("Update \"Departamento\" Set " + fieldsValues.Substring(1) + whereCommand, parametros, conexion, transaccion, out error);
            }
            catch (Exception e)
            {
                error = "Update \"Departamento\" Set " + fieldsValues.Substring(1) + whereCommand + "\n" + e.Message + "\n" + e.StackTrace;
            }
            return -1;
        }
        #endregion
        #endregion

        #region create
        #region Entity
        /// <summary>
        /// The cast runs before createS, so a non-Departamento object throws outside createS's try.
        /// </summary>
        public long create(IEntity _objeto, NpgsqlConnection conexion, out string error)
        {
            return createS( (Departamento) _objeto, conexion, out error);
        }
        
        public long create(IEntity _objeto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return createS( (Departamento) _objeto, conexion, transaccion, out error);
        }
        
        /// <summary>
        /// Returns -1 with a message for a null object. Otherwise it returns whatever the chosen
        /// helper returns, or -1 after a caught exception.
        /// </summary>
        public static long createS(Departamento objeto, NpgsqlConnection conexion, out string error)
        {
            if (objeto == null)
            {
                error = "No se especificaron valores de inserción.";
                return -1;
            }

            Hashtable parametros = new Hashtable();

            // All five non-key columns are always inserted, whatever their bSet flags say. Each
            // value is added to parametros under the column name used in its @ placeholder.
            string consulta = "Insert Into \"Departamento\"(\"CodigoPais\", \"CodigoDepartamento\", \"NombreDepartamento\", \"Usuario\", \"Estado\") Values (@CodigoPais, @CodigoDepartamento, @NombreDepartamento, @Usuario, @Estado) ";
            AddInsertParameter(parametros, "CodigoPais",    objeto.CodigoPais);
            AddInsertParameter(parametros, "CodigoDepartamento",    objeto.CodigoDepartamento);
            AddInsertParameter(parametros, "NombreDepartamento",    objeto.NombreDepartamento);
            AddInsertParameter(parametros, "Usuario", objeto.Usuario);
            AddInsertParameter(parametros, "Estado", objeto.Estado);

            try
            {
                // An object without Id_Departamento goes through ExecuteNonQueryIdentity and gets
                // the new key, and one carrying it goes through ExecuteNonQuery. In both cases the
                // column list omits Id_Departamento, so the value is never sent in parametros.
                if (!objeto.Id_Departamento.HasValue)
                    return ExecuteNonQueryIdentity(consulta, parametros, conexion, out error);
                else
                {
                    consulta = consulta.Replace("\"Id_Departamento\",", "").Replace("@Id_Departamento,", "");
                    return ExecuteNonQuery(consulta, parametros, conexion, out error);
                }
            }
            catch (Exception e)
            {
                error = consulta + "\n" + e.Message + "\n" + e.StackTrace;
            }
            return -1;
        }
        
        /// <summary>
        /// Makes the same choice between ExecuteNonQueryIdentity and ExecuteNonQuery as the
        /// overload above, with each helper given the transaction.
        /// </summary>
        public static long createS(Departamento objeto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            if (objeto == null)
            {
                error = "No se especificaron valores de inserción.";
                return -1;
            }

            Hashtable parametros = new Hashtable();

            string consulta = "Insert Into \"Departamento\"(\"CodigoPais\", \"CodigoDepartamento\", \"NombreDepartamento\", \"Usuario\", \"Estado\") Values (@CodigoPais, @CodigoDepartamento, @NombreDepartamento, @Usuario, @Estado) ";
            AddInsertParameter(parametros, "CodigoPais",    objeto.CodigoPais);
            AddInsertParameter(parametros, "CodigoDepartamento",    objeto.CodigoDepartamento);
            AddInsertParameter(parametros, "NombreDepartamento",    objeto.NombreDepartamento);
            AddInsertParameter(parametros, "Usuario", objeto.Usuario);
            AddInsertParameter(parametros, "Estado", objeto.Estado);
            try
            {
                if (!objeto.Id_Departamento.HasValue)
                    return ExecuteNonQueryIdentity(consulta, parametros, conexion, transaccion, out error);
                else
                {
                    consulta = consulta.Replace("\"Id_Departamento\",", "").Replace("@Id_Departamento,", "");
                    return ExecuteNonQuery(consulta, parametros, conexion, transaccion, out error);
                }
            }
            catch (Exception e)
            {
                error = consulta + "\n" + e.Message + "\n" + e.StackTrace;
            }
            // Reached only after a caught exception, since both branches in the try return
            // directly.
            return -1;
        }
        #endregion
        #endregion
        #endregion
    }
}
