/*
 * Computes the next value for a table column as the current maximum plus one, using a single
 * scalar query run through ExecuteScalar. Table and column names are placed into the SQL as quoted
 * identifiers after Identificador doubles any embedded quotes; the Hashtable of parameters stays
 * empty.
 */
using System;
using Npgsql;
using System.Collections;

namespace GarlaRex
{
	public class ConsecutivoDALC: BaseDALC
	{
		/// <summary>
		/// Doubling each double quote keeps a name such as a"b inside one quoted identifier as
		/// a""b; a null name stays null.
		/// </summary>
		private static string Identificador(string nombre)
		{
			return nombre == null ? null : nombre.Replace("\"", "\"\"");
		}

		/// <summary>
		/// The column is taken to be Id_ plus the table name, so table Ciudad reads "Id_Ciudad".
		/// COALESCE makes an empty table give 1, and existing ids 3 and 7 give 8. On an exception
		/// it returns -1 with only the message.
		/// </summary>
		public static long siguienteIdS(string Tabla, NpgsqlConnection conexion, out string error)
		{
			string SQL = string.Format("Select COALESCE(Max(\"Id_{0}\"),0)+1 From \"{0}\" ",Identificador(Tabla));

			Hashtable htParametros=new Hashtable();

			try
			{
				return Convert.ToInt64(ExecuteScalar(SQL,htParametros, conexion, out error));
			}

			catch(Exception ex)
			{
				error = ex.Message;
				return -1;
			}
		}

		public static long siguienteIdS(string Tabla, NpgsqlConnection conexion, NpgsqlTransaction transaction, out string error)
		{
			string SQL = string.Format("Select COALESCE(Max(\"Id_{0}\"),0)+1 From \"{0}\" ",Identificador(Tabla));

			Hashtable htParametros=new Hashtable();

			try
			{
				return Convert.ToInt64(ExecuteScalar(SQL,htParametros, conexion, transaction, out error));
			}

			catch(Exception ex)
			{
				error = ex.Message;
				return -1;
			}
		}

		/// <summary>
		/// Same maximum-plus-one query, but on the column named by campo.
		/// </summary>
		public static long siguienteIdS(string Tabla, string campo, NpgsqlConnection conexion, out string error)
		{
			string SQL = string.Format("Select COALESCE(Max(\"{1}\"),0)+1 From \"{0}\" ",Identificador(Tabla), Identificador(campo));

			Hashtable htParametros=new Hashtable();

			try
			{
				return Convert.ToInt64(ExecuteScalar(SQL,htParametros, conexion, out error));
			}

			catch(Exception ex)
			{
				error = ex.Message;
				return -1;
			}
		}

		public static long siguienteIdS(string Tabla, string campo, NpgsqlConnection conexion, NpgsqlTransaction transaction, out string error)
		{
			string SQL = string.Format("Select COALESCE(Max(\"{1}\"),0)+1 From \"{0}\"  ",Identificador(Tabla), Identificador(campo));

			Hashtable htParametros=new Hashtable();

			try
			{
				return Convert.ToInt64(ExecuteScalar(SQL,htParametros, conexion, transaction, out error));
			}

			catch(Exception ex)
			{
				error = ex.Message;
				return -1;
			}
		}

		/// <summary>
		/// Appends criterio after where unchanged, so it must be a valid SQL condition; the maximum
		/// is taken over matching rows only, giving 1 when none match. A null transaction is passed
		/// to ExecuteScalar.
		/// </summary>
		public static long siguienteIdS(string Tabla, string campo, string criterio, NpgsqlConnection conexion, out string error)
		{
			string SQL = string.Format("Select COALESCE(Max(\"{1}\"),0)+1 From \"{0}\"  where {2}",Identificador(Tabla), Identificador(campo), criterio);

			Hashtable htParametros=new Hashtable();

			try
			{
				return Convert.ToInt64(ExecuteScalar(SQL, htParametros, conexion, null, out error));
			}

			catch(Exception ex)
			{
				error = ex.Message;
				return -1;
			}
		}
	}
}
