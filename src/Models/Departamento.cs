/*
 * Represents a "Departamento" row. Setters store the value and raise the matching bSet flag,
 * nuevoCriterio builds a Criterio on a "Departamento"-qualified column, and getObject reads a
 * DataRow by column name into the backing fields without raising any flag.
 */
using System.Data;

namespace Models
{
	/// <summary>
	/// A row of the "Departamento" table.
	/// </summary>
	public class Departamento : IEntity
	{
		public enum Elemento { Id_Departamento, CodigoPais, CodigoDepartamento, NombreDepartamento, Usuario, Estado }

		public long? Id_Departamento { get; set; }

		private string _CodigoPais;
		/// <summary>
		/// Stays false until CodigoPais is assigned, and an object from getObject leaves it false
		/// even when the column held a value.
		/// </summary>
		public bool bSetCodigoPais;
		public string CodigoPais { get { return _CodigoPais; } set { _CodigoPais = value; bSetCodigoPais = true; } }

		private string _CodigoDepartamento;
		public bool bSetCodigoDepartamento;
		public string CodigoDepartamento { get { return _CodigoDepartamento; } set { _CodigoDepartamento = value; bSetCodigoDepartamento = true; } }

		private string _NombreDepartamento;
		public bool bSetNombreDepartamento;
		public string NombreDepartamento { get { return _NombreDepartamento; } set { _NombreDepartamento = value; bSetNombreDepartamento = true; } }

		private string _Usuario;
		public bool bSetUsuario;
		public string Usuario { get { return _Usuario; } set { _Usuario = value; bSetUsuario = true; } }

		private string _Estado;
		public bool bSetEstado;
		public string Estado { get { return _Estado; } set { _Estado = value; bSetEstado = true; } }

		public static Criterio nuevoCriterio(Elemento elemento, Criterio.EOperadorBinario operador, object valor)
		{
			// Example: Elemento.NombreDepartamento becomes "Departamento"."NombreDepartamento".
			return new Criterio { elemento = "\"Departamento\".\"" + elemento + "\"", operadorBinario = operador, valor = valor };
		}

		public static Departamento getObject(DataRow row)
		{
			Departamento objeto = new Departamento();
			objeto.Id_Departamento = Columna.Leer<long?>(row, "Id_Departamento");
			// Strings pass through Convert.ChangeType to string, and DBNull or a missing column
			// gives null.
			objeto._CodigoPais = Columna.Leer<string>(row, "CodigoPais");
			objeto._CodigoDepartamento = Columna.Leer<string>(row, "CodigoDepartamento");
			objeto._NombreDepartamento = Columna.Leer<string>(row, "NombreDepartamento");
			objeto._Usuario = Columna.Leer<string>(row, "Usuario");
			objeto._Estado = Columna.Leer<string>(row, "Estado");
			return objeto;
		}
	}
}
