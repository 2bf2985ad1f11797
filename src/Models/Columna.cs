using System;
using System.Data;

namespace Models
{
	/// <summary>
	/// Reads a column of a row for the entities' getObject: null when the row lacks the column or holds DBNull.
	/// </summary>
	internal static class Columna
	{
		internal static T Leer<T>(DataRow row, string nombre)
		{
			if (!row.Table.Columns.Contains(nombre) || row[nombre] == DBNull.Value)
				return default(T);
			return (T)Convert.ChangeType(row[nombre], Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T));
		}
	}
}
