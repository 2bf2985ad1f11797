/*
 * Holds the values of one FacturaDevolucion record, with a public flag per column that turns true
 * whenever that column's setter runs. Two static helpers go with it: nuevoCriterio builds a filter
 * condition naming a column of the quoted table, and getObject fills a new instance from a
 * DataRow. getObject writes the backing fields directly, so an object loaded from a row starts
 * with every flag false and only later assignments mark columns.
 */
using System.Data;

namespace Models
{
	/// <summary>
	/// A row of the "FacturaDevolucion" table.
	/// </summary>
	public class FacturaDevolucion : IEntity
	{
		/// <summary>
		/// nuevoCriterio turns each member into column text through the enum's name. Each member
		/// must therefore spell its column exactly, including the lowercase f in Tipofactura and
		/// Numerofactura.
		/// </summary>
		public enum Elemento { Id_FacturaDevolucion, CodigoEmpresa, Sucursal, Tipo, Numero, CodigoDevolucion, Tipofactura, Numerofactura, CUFEFactura, TipoRespaldo, NumeroRespaldo, Usuario, Estado }

		/// <summary>
		/// The key is a plain auto-property with no set-flag, unlike every other column here;
		/// getObject also fills it.
		/// </summary>
		public long? Id_FacturaDevolucion { get; set; }

		private string _CodigoEmpresa;
		/// <summary>
		/// Becomes true on any assignment, even of null or of the value already held. Nothing shown
		/// resets it.
		/// </summary>
		public bool bSetCodigoEmpresa;
		public string CodigoEmpresa { get { return _CodigoEmpresa; } set { _CodigoEmpresa = value; bSetCodigoEmpresa = true; } }

		private string _Sucursal;
		public bool bSetSucursal;
		public string Sucursal { get { return _Sucursal; } set { _Sucursal = value; bSetSucursal = true; } }

		private string _Tipo;
		public bool bSetTipo;
		public string Tipo { get { return _Tipo; } set { _Tipo = value; bSetTipo = true; } }

		private long? _Numero;
		public bool bSetNumero;
		public long? Numero { get { return _Numero; } set { _Numero = value; bSetNumero = true; } }

		private string _CodigoDevolucion;
		public bool bSetCodigoDevolucion;
		public string CodigoDevolucion { get { return _CodigoDevolucion; } set { _CodigoDevolucion = value; bSetCodigoDevolucion = true; } }

		private string _Tipofactura;
		public bool bSetTipofactura;
		public string Tipofactura { get { return _Tipofactura; } set { _Tipofactura = value; bSetTipofactura = true; } }

		private long? _Numerofactura;
		public bool bSetNumerofactura;
		public long? Numerofactura { get { return _Numerofactura; } set { _Numerofactura = value; bSetNumerofactura = true; } }

		private string _CUFEFactura;
		public bool bSetCUFEFactura;
		public string CUFEFactura { get { return _CUFEFactura; } set { _CUFEFactura = value; bSetCUFEFactura = true; } }

		private string _TipoRespaldo;
		public bool bSetTipoRespaldo;
		public string TipoRespaldo { get { return _TipoRespaldo; } set { _TipoRespaldo = value; bSetTipoRespaldo = true; } }

		private long? _NumeroRespaldo;
		public bool bSetNumeroRespaldo;
		public long? NumeroRespaldo { get { return _NumeroRespaldo; } set { _NumeroRespaldo = value; bSetNumeroRespaldo = true; } }

		private string _Usuario;
		public bool bSetUsuario;
		public string Usuario { get { return _Usuario; } set { _Usuario = value; bSetUsuario = true; } }

		private string _Estado;
		public bool bSetEstado;
		public string Estado { get { return _Estado; } set { _Estado = value; bSetEstado = true; } }

		public static Criterio nuevoCriterio(Elemento elemento, Criterio.EOperadorBinario operador, object valor)
		{
			// Example: Elemento.Numero gives the text "FacturaDevolucion"."Numero", the quoted
			// table and column joined by a dot. The operator and the value pass through unchanged.
			return new Criterio { elemento = "\"FacturaDevolucion\".\"" + elemento + "\"", operadorBinario = operador, valor = valor };
		}

		public static FacturaDevolucion getObject(DataRow row)
		{
			FacturaDevolucion objeto = new FacturaDevolucion();
			// Column names here are literal strings, not taken from Elemento, so a renamed column
			// must be changed in both places.
			objeto.Id_FacturaDevolucion = Columna.Leer<long?>(row, "Id_FacturaDevolucion");
			objeto._CodigoEmpresa = Columna.Leer<string>(row, "CodigoEmpresa");
			objeto._Sucursal = Columna.Leer<string>(row, "Sucursal");
			objeto._Tipo = Columna.Leer<string>(row, "Tipo");
			objeto._Numero = Columna.Leer<long?>(row, "Numero");
			objeto._CodigoDevolucion = Columna.Leer<string>(row, "CodigoDevolucion");
			objeto._Tipofactura = Columna.Leer<string>(row, "Tipofactura");
			objeto._Numerofactura = Columna.Leer<long?>(row, "Numerofactura");
			objeto._CUFEFactura = Columna.Leer<string>(row, "CUFEFactura");
			objeto._TipoRespaldo = Columna.Leer<string>(row, "TipoRespaldo");
			objeto._NumeroRespaldo = Columna.Leer<long?>(row, "NumeroRespaldo");
			objeto._Usuario = Columna.Leer<string>(row, "Usuario");
			objeto._Estado = Columna.Leer<string>(row, "Estado");
			return objeto;
		}
	}
}
