/*
 * Holds one "DireccionCliente" row with string codes and two bool? markers, EsPrincipal and
 * EsEntrega. Each setter stores its value and sets its bSet flag. getObject fills a new instance
 * from a DataRow through Columna.Leer and leaves all flags false. nuevoCriterio pairs an Elemento
 * name, qualified with "DireccionCliente", with an operator and a value in a Criterio.
 */
using System.Data;

namespace Models
{
	/// <summary>
	/// A row of the "DireccionCliente" table.
	/// </summary>
	public class DireccionCliente : IEntity
	{
		/// <summary>
		/// CodigoDepto is spelled differently here from CodigoDepartamento in Departamento.
		/// nuevoCriterio writes the enum name, so it must match this table's column.
		/// </summary>
		public enum Elemento { Id_DireccionCliente, CodigoTercero, EsPrincipal, EsEntrega, CodigoPais, CodigoDepto, CodigoCiudad, CodigoBarrio, CodigoZona, Direccion, Telefono, Telefono2, Usuario, Estado }

		public long? Id_DireccionCliente { get; set; }

		private string _CodigoTercero;
		public bool bSetCodigoTercero;
		public string CodigoTercero { get { return _CodigoTercero; } set { _CodigoTercero = value; bSetCodigoTercero = true; } }

		private bool? _EsPrincipal;
		/// <summary>
		/// Raised by any assignment to EsPrincipal, including false or null.
		/// </summary>
		public bool bSetEsPrincipal;
		/// <summary>
		/// Has three states: true, false, or null when unset or read from DBNull.
		/// </summary>
		public bool? EsPrincipal { get { return _EsPrincipal; } set { _EsPrincipal = value; bSetEsPrincipal = true; } }

		private bool? _EsEntrega;
		public bool bSetEsEntrega;
		public bool? EsEntrega { get { return _EsEntrega; } set { _EsEntrega = value; bSetEsEntrega = true; } }

		private string _CodigoPais;
		public bool bSetCodigoPais;
		public string CodigoPais { get { return _CodigoPais; } set { _CodigoPais = value; bSetCodigoPais = true; } }

		private string _CodigoDepto;
		public bool bSetCodigoDepto;
		public string CodigoDepto { get { return _CodigoDepto; } set { _CodigoDepto = value; bSetCodigoDepto = true; } }

		private string _CodigoCiudad;
		public bool bSetCodigoCiudad;
		public string CodigoCiudad { get { return _CodigoCiudad; } set { _CodigoCiudad = value; bSetCodigoCiudad = true; } }

		private string _CodigoBarrio;
		public bool bSetCodigoBarrio;
		public string CodigoBarrio { get { return _CodigoBarrio; } set { _CodigoBarrio = value; bSetCodigoBarrio = true; } }

		private string _CodigoZona;
		public bool bSetCodigoZona;
		public string CodigoZona { get { return _CodigoZona; } set { _CodigoZona = value; bSetCodigoZona = true; } }

		private string _Direccion;
		public bool bSetDireccion;
		public string Direccion { get { return _Direccion; } set { _Direccion = value; bSetDireccion = true; } }

		private string _Telefono;
		public bool bSetTelefono;
		public string Telefono { get { return _Telefono; } set { _Telefono = value; bSetTelefono = true; } }

		private string _Telefono2;
		public bool bSetTelefono2;
		public string Telefono2 { get { return _Telefono2; } set { _Telefono2 = value; bSetTelefono2 = true; } }

		private string _Usuario;
		public bool bSetUsuario;
		public string Usuario { get { return _Usuario; } set { _Usuario = value; bSetUsuario = true; } }

		private string _Estado;
		public bool bSetEstado;
		public string Estado { get { return _Estado; } set { _Estado = value; bSetEstado = true; } }

		public static Criterio nuevoCriterio(Elemento elemento, Criterio.EOperadorBinario operador, object valor)
		{
			// Example: Elemento.EsPrincipal with EQUIVALENTE and true gives
			// "DireccionCliente"."EsPrincipal" with valor true.
			return new Criterio { elemento = "\"DireccionCliente\".\"" + elemento + "\"", operadorBinario = operador, valor = valor };
		}

		public static DireccionCliente getObject(DataRow row)
		{
			DireccionCliente objeto = new DireccionCliente();
			// Leer returns null for both a missing column and DBNull, so the two cases cannot be
			// told apart afterwards.
			objeto.Id_DireccionCliente = Columna.Leer<long?>(row, "Id_DireccionCliente");
			objeto._CodigoTercero = Columna.Leer<string>(row, "CodigoTercero");
			// Non-null values must convert to bool through Convert.ChangeType. A text such as
			// "true" converts, while a text such as "1" throws.
			objeto._EsPrincipal = Columna.Leer<bool?>(row, "EsPrincipal");
			objeto._EsEntrega = Columna.Leer<bool?>(row, "EsEntrega");
			objeto._CodigoPais = Columna.Leer<string>(row, "CodigoPais");
			objeto._CodigoDepto = Columna.Leer<string>(row, "CodigoDepto");
			objeto._CodigoCiudad = Columna.Leer<string>(row, "CodigoCiudad");
			objeto._CodigoBarrio = Columna.Leer<string>(row, "CodigoBarrio");
			objeto._CodigoZona = Columna.Leer<string>(row, "CodigoZona");
			objeto._Direccion = Columna.Leer<string>(row, "Direccion");
			objeto._Telefono = Columna.Leer<string>(row, "Telefono");
			// Telefono2 is read independently of Telefono, so either may be null on its own.
			objeto._Telefono2 = Columna.Leer<string>(row, "Telefono2");
			objeto._Usuario = Columna.Leer<string>(row, "Usuario");
			objeto._Estado = Columna.Leer<string>(row, "Estado");
			return objeto;
		}
	}
}
