/*
 * Holds one "Almacen" row as nullable properties, and each property's setter also raises a public
 * bSet flag, so callers can tell assigned fields from untouched ones. nuevoCriterio turns an
 * Elemento member into a Criterio on the matching quoted column. getObject fills a new instance
 * from a DataRow through Columna.Leer. Because getObject writes the private backing fields, an
 * object it returns has every bSet flag false.
 */
using System.Data;

namespace Models
{
	/// <summary>
	/// A row of the "Almacen" table.
	/// </summary>
	public class Almacen : IEntity
	{
		/// <summary>
		/// nuevoCriterio uses the member names verbatim as column names, so renaming one changes
		/// the SQL identifier it produces.
		/// </summary>
		public enum Elemento { Id_Almacen, CodigoEmpresa, CodigoAlmacen, NombreAlmacen, Direccion, Telefono, CodigoCiudad, NitEmpresa, DigitoVerificacion, CodigoPadre, EsAutoretenedor, EsAutoretenedorICA, Usuario, Estado }

		/// <summary>
		/// The key has no bSet flag, and getObject assigns it through this property.
		/// </summary>
		public long? Id_Almacen { get; set; }

		private string _CodigoEmpresa;
		/// <summary>
		/// Set to true by every assignment through CodigoEmpresa, including null, and never reset
		/// by this class.
		/// </summary>
		public bool bSetCodigoEmpresa;
		public string CodigoEmpresa { get { return _CodigoEmpresa; } set { _CodigoEmpresa = value; bSetCodigoEmpresa = true; } }

		private string _CodigoAlmacen;
		public bool bSetCodigoAlmacen;
		public string CodigoAlmacen { get { return _CodigoAlmacen; } set { _CodigoAlmacen = value; bSetCodigoAlmacen = true; } }

		private string _NombreAlmacen;
		public bool bSetNombreAlmacen;
		public string NombreAlmacen { get { return _NombreAlmacen; } set { _NombreAlmacen = value; bSetNombreAlmacen = true; } }

		private string _Direccion;
		public bool bSetDireccion;
		public string Direccion { get { return _Direccion; } set { _Direccion = value; bSetDireccion = true; } }

		private string _Telefono;
		public bool bSetTelefono;
		public string Telefono { get { return _Telefono; } set { _Telefono = value; bSetTelefono = true; } }

		private string _CodigoCiudad;
		public bool bSetCodigoCiudad;
		public string CodigoCiudad { get { return _CodigoCiudad; } set { _CodigoCiudad = value; bSetCodigoCiudad = true; } }

		private string _NitEmpresa;
		public bool bSetNitEmpresa;
		public string NitEmpresa { get { return _NitEmpresa; } set { _NitEmpresa = value; bSetNitEmpresa = true; } }

		private string _DigitoVerificacion;
		public bool bSetDigitoVerificacion;
		public string DigitoVerificacion { get { return _DigitoVerificacion; } set { _DigitoVerificacion = value; bSetDigitoVerificacion = true; } }

		private string _CodigoPadre;
		public bool bSetCodigoPadre;
		public string CodigoPadre { get { return _CodigoPadre; } set { _CodigoPadre = value; bSetCodigoPadre = true; } }

		private bool? _EsAutoretenedor;
		public bool bSetEsAutoretenedor;
		public bool? EsAutoretenedor { get { return _EsAutoretenedor; } set { _EsAutoretenedor = value; bSetEsAutoretenedor = true; } }

		private bool? _EsAutoretenedorICA;
		public bool bSetEsAutoretenedorICA;
		public bool? EsAutoretenedorICA { get { return _EsAutoretenedorICA; } set { _EsAutoretenedorICA = value; bSetEsAutoretenedorICA = true; } }

		private string _Usuario;
		public bool bSetUsuario;
		public string Usuario { get { return _Usuario; } set { _Usuario = value; bSetUsuario = true; } }

		private string _Estado;
		public bool bSetEstado;
		public string Estado { get { return _Estado; } set { _Estado = value; bSetEstado = true; } }

		public static Criterio nuevoCriterio(Elemento elemento, Criterio.EOperadorBinario operador, object valor)
		{
			// Example: Elemento.Telefono yields "Almacen"."Telefono". esOperacionUnaria keeps its
			// default false, so the Criterio carries the binary operator and valor.
			return new Criterio { elemento = "\"Almacen\".\"" + elemento + "\"", operadorBinario = operador, valor = valor };
		}

		public static Almacen getObject(DataRow row)
		{
			Almacen objeto = new Almacen();
			// Columna.Leer returns null for a column the row lacks or holds as DBNull, so a row
			// from a narrower select leaves those properties null rather than failing.
			objeto.Id_Almacen = Columna.Leer<long?>(row, "Id_Almacen");
			objeto._CodigoEmpresa = Columna.Leer<string>(row, "CodigoEmpresa");
			objeto._CodigoAlmacen = Columna.Leer<string>(row, "CodigoAlmacen");
			objeto._NombreAlmacen = Columna.Leer<string>(row, "NombreAlmacen");
			objeto._Direccion = Columna.Leer<string>(row, "Direccion");
			objeto._Telefono = Columna.Leer<string>(row, "Telefono");
			objeto._CodigoCiudad = Columna.Leer<string>(row, "CodigoCiudad");
			objeto._NitEmpresa = Columna.Leer<string>(row, "NitEmpresa");
			objeto._DigitoVerificacion = Columna.Leer<string>(row, "DigitoVerificacion");
			objeto._CodigoPadre = Columna.Leer<string>(row, "CodigoPadre");
			// A non-null value goes through Convert.ChangeType to bool, so the column value must
			// be convertible to bool or Leer throws.
			objeto._EsAutoretenedor = Columna.Leer<bool?>(row, "EsAutoretenedor");
			objeto._EsAutoretenedorICA = Columna.Leer<bool?>(row, "EsAutoretenedorICA");
			objeto._Usuario = Columna.Leer<string>(row, "Usuario");
			objeto._Estado = Columna.Leer<string>(row, "Estado");
			return objeto;
		}
	}
}
