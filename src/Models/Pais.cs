/*
 * Holds the values of one Pais record, where each of the four non-key columns has a flag its
 * setter raises. nuevoCriterio names a column of the quoted Pais table, and getObject fills an
 * instance from a DataRow through the fields, leaving the flags false.
 */
using System.Data;

namespace Models
{
	/// <summary>
	/// A row of the "Pais" table.
	/// </summary>
	public class Pais : IEntity
	{
		public enum Elemento { Id_Pais, CodigoPais, NombrePais, Usuario, Estado }

		/// <summary>
		/// The key has no flag, so it is not tracked like the other columns.
		/// </summary>
		public long? Id_Pais { get; set; }

		private string _CodigoPais;
		public bool bSetCodigoPais;
		public string CodigoPais { get { return _CodigoPais; } set { _CodigoPais = value; bSetCodigoPais = true; } }

		private string _NombrePais;
		public bool bSetNombrePais;
		public string NombrePais { get { return _NombrePais; } set { _NombrePais = value; bSetNombrePais = true; } }

		private string _Usuario;
		public bool bSetUsuario;
		public string Usuario { get { return _Usuario; } set { _Usuario = value; bSetUsuario = true; } }

		private string _Estado;
		public bool bSetEstado;
		public string Estado { get { return _Estado; } set { _Estado = value; bSetEstado = true; } }

		public static Criterio nuevoCriterio(Elemento elemento, Criterio.EOperadorBinario operador, object valor)
		{
			// Example: Elemento.CodigoPais gives "Pais"."CodigoPais". Renaming the enum member
			// changes this text.
			return new Criterio { elemento = "\"Pais\".\"" + elemento + "\"", operadorBinario = operador, valor = valor };
		}

		public static Pais getObject(DataRow row)
		{
			Pais objeto = new Pais();
			objeto.Id_Pais = Columna.Leer<long?>(row, "Id_Pais");
			objeto._CodigoPais = Columna.Leer<string>(row, "CodigoPais");
			objeto._NombrePais = Columna.Leer<string>(row, "NombrePais");
			objeto._Usuario = Columna.Leer<string>(row, "Usuario");
			objeto._Estado = Columna.Leer<string>(row, "Estado");
			return objeto;
		}
	}
}
