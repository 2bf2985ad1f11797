/*
 * Maps one "Ciudad" row to an object whose setters mark each field with a bSet flag when assigned,
 * even with null. nuevoCriterio qualifies an Elemento name with the "Ciudad" table to build a
 * Criterio. getObject builds an instance from a DataRow through Columna.Leer and bypasses the
 * setters, so no flag is raised.
 */
using System.Data;

namespace Models
{
	/// <summary>
	/// A row of the "Ciudad" table.
	/// </summary>
	public class Ciudad : IEntity
	{
		/// <summary>
		/// Each name must match a column of "Ciudad", since nuevoCriterio writes it into the
		/// identifier as is.
		/// </summary>
		public enum Elemento { Id_Ciudad, CodigoPais, CodigoDepartamento, CodigoCiudad, NombreCiudad, Usuario, Estado, CodigoPostal }

		public long? Id_Ciudad { get; set; }

		private string _CodigoPais;
		public bool bSetCodigoPais;
		public string CodigoPais { get { return _CodigoPais; } set { _CodigoPais = value; bSetCodigoPais = true; } }

		private string _CodigoDepartamento;
		public bool bSetCodigoDepartamento;
		public string CodigoDepartamento { get { return _CodigoDepartamento; } set { _CodigoDepartamento = value; bSetCodigoDepartamento = true; } }

		private string _CodigoCiudad;
		public bool bSetCodigoCiudad;
		public string CodigoCiudad { get { return _CodigoCiudad; } set { _CodigoCiudad = value; bSetCodigoCiudad = true; } }

		private string _NombreCiudad;
		public bool bSetNombreCiudad;
		public string NombreCiudad { get { return _NombreCiudad; } set { _NombreCiudad = value; bSetNombreCiudad = true; } }

		private string _Usuario;
		public bool bSetUsuario;
		public string Usuario { get { return _Usuario; } set { _Usuario = value; bSetUsuario = true; } }

		private string _Estado;
		public bool bSetEstado;
		public string Estado { get { return _Estado; } set { _Estado = value; bSetEstado = true; } }

		private string _CodigoPostal;
		public bool bSetCodigoPostal;
		public string CodigoPostal { get { return _CodigoPostal; } set { _CodigoPostal = value; bSetCodigoPostal = true; } }

		public static Criterio nuevoCriterio(Elemento elemento, Criterio.EOperadorBinario operador, object valor)
		{
			// Example: Elemento.CodigoPais with EQUIVALENTE and "CO" gives elemento
			// "Ciudad"."CodigoPais", operadorBinario EQUIVALENTE and valor "CO".
			return new Criterio { elemento = "\"Ciudad\".\"" + elemento + "\"", operadorBinario = operador, valor = valor };
		}

		public static Ciudad getObject(DataRow row)
		{
			Ciudad objeto = new Ciudad();
			// The id is read as long?, and a DBNull or absent column leaves it null.
			objeto.Id_Ciudad = Columna.Leer<long?>(row, "Id_Ciudad");
			objeto._CodigoPais = Columna.Leer<string>(row, "CodigoPais");
			objeto._CodigoDepartamento = Columna.Leer<string>(row, "CodigoDepartamento");
			objeto._CodigoCiudad = Columna.Leer<string>(row, "CodigoCiudad");
			objeto._NombreCiudad = Columna.Leer<string>(row, "NombreCiudad");
			objeto._Usuario = Columna.Leer<string>(row, "Usuario");
			objeto._Estado = Columna.Leer<string>(row, "Estado");
			objeto._CodigoPostal = Columna.Leer<string>(row, "CodigoPostal");
			return objeto;
		}
	}
}
