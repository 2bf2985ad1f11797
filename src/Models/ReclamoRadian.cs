/*
 * Holds the values of one ReclamoRadian record: CodigoEmpresa, CodigoReclamoRadian,
 * NombreReclamoRadian, Usuario and Estado, each with a flag its setter raises. nuevoCriterio names
 * a column of the quoted ReclamoRadian table for a Criterio. getObject fills an instance from a
 * DataRow through the fields, leaving every flag false.
 */
using System.Data;

namespace Models
{
	/// <summary>
	/// A row of the "ReclamoRadian" table.
	/// </summary>
	public class ReclamoRadian : IEntity
	{
		/// <summary>
		/// Member names equal the column names read in getObject. nuevoCriterio puts the name
		/// between double quotes, so it must match exactly.
		/// </summary>
		public enum Elemento { Id_ReclamoRadian, CodigoEmpresa, CodigoReclamoRadian, NombreReclamoRadian, Usuario, Estado }

		public long? Id_ReclamoRadian { get; set; }

		private string _CodigoEmpresa;
		public bool bSetCodigoEmpresa;
		public string CodigoEmpresa { get { return _CodigoEmpresa; } set { _CodigoEmpresa = value; bSetCodigoEmpresa = true; } }

		private string _CodigoReclamoRadian;
		public bool bSetCodigoReclamoRadian;
		public string CodigoReclamoRadian { get { return _CodigoReclamoRadian; } set { _CodigoReclamoRadian = value; bSetCodigoReclamoRadian = true; } }

		private string _NombreReclamoRadian;
		public bool bSetNombreReclamoRadian;
		public string NombreReclamoRadian { get { return _NombreReclamoRadian; } set { _NombreReclamoRadian = value; bSetNombreReclamoRadian = true; } }

		private string _Usuario;
		public bool bSetUsuario;
		public string Usuario { get { return _Usuario; } set { _Usuario = value; bSetUsuario = true; } }

		private string _Estado;
		public bool bSetEstado;
		public string Estado { get { return _Estado; } set { _Estado = value; bSetEstado = true; } }

		public static Criterio nuevoCriterio(Elemento elemento, Criterio.EOperadorBinario operador, object valor)
		{
			// Example: Elemento.NombreReclamoRadian gives "ReclamoRadian"."NombreReclamoRadian".
			return new Criterio { elemento = "\"ReclamoRadian\".\"" + elemento + "\"", operadorBinario = operador, valor = valor };
		}

		public static ReclamoRadian getObject(DataRow row)
		{
			// Fields, not properties, are written, so the five bSet flags stay false.
			ReclamoRadian objeto = new ReclamoRadian();
			objeto.Id_ReclamoRadian = Columna.Leer<long?>(row, "Id_ReclamoRadian");
			objeto._CodigoEmpresa = Columna.Leer<string>(row, "CodigoEmpresa");
			objeto._CodigoReclamoRadian = Columna.Leer<string>(row, "CodigoReclamoRadian");
			objeto._NombreReclamoRadian = Columna.Leer<string>(row, "NombreReclamoRadian");
			objeto._Usuario = Columna.Leer<string>(row, "Usuario");
			objeto._Estado = Columna.Leer<string>(row, "Estado");
			return objeto;
		}
	}
}
