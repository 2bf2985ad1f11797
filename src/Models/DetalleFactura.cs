/*
 * Carries one "DetalleFactura" row, with text codes as strings, counters and numbers as long?, and
 * amounts, quantities and percentages as decimal?. Every setter stores its value and raises a
 * public bSet flag, which gives callers a record of the fields they assigned. nuevoCriterio builds
 * a Criterio on a column qualified with "DetalleFactura". getObject creates an instance from a
 * DataRow via Columna.Leer and fills the backing fields directly, so every flag stays false.
 */
using System.Data;

namespace Models
{
	/// <summary>
	/// A row of the "DetalleFactura" table.
	/// </summary>
	public class DetalleFactura : IEntity
	{
		/// <summary>
		/// The names double as column names: nuevoCriterio quotes them unchanged, so each must
		/// match a "DetalleFactura" column in spelling and case.
		/// </summary>
		public enum Elemento { Id_DetalleFactura, CodigoEmpresa, Sucursal, Tipo, Numero, Conteo, TipoSoporte, NumeroSoporte, ConteoSoporte, CodigoFactura, CodigoProducto, DescripcionProducto, CodigoUnidad, ValorUnitario, Cantidad, ValorSubTotal, PorcentajeIva, ValorIva, PorcentajeRetencion, ValorRetencion, ValorTotal, ValorFinanciado, Usuario, Estado, ValorDescuento }

		/// <summary>
		/// The id has no bSet flag, and getObject sets it through this property.
		/// </summary>
		public long? Id_DetalleFactura { get; set; }

		private string _CodigoEmpresa;
		public bool bSetCodigoEmpresa;
		public string CodigoEmpresa { get { return _CodigoEmpresa; } set { _CodigoEmpresa = value; bSetCodigoEmpresa = true; } }

		private string _Sucursal;
		public bool bSetSucursal;
		public string Sucursal { get { return _Sucursal; } set { _Sucursal = value; bSetSucursal = true; } }

		private string _Tipo;
		public bool bSetTipo;
		public string Tipo { get { return _Tipo; } set { _Tipo = value; bSetTipo = true; } }

		private long? _Numero;
		/// <summary>
		/// Assigning null through Numero still sets this flag, so the flag means assigned, not
		/// non-null.
		/// </summary>
		public bool bSetNumero;
		public long? Numero { get { return _Numero; } set { _Numero = value; bSetNumero = true; } }

		private long? _Conteo;
		public bool bSetConteo;
		public long? Conteo { get { return _Conteo; } set { _Conteo = value; bSetConteo = true; } }

		private string _TipoSoporte;
		public bool bSetTipoSoporte;
		public string TipoSoporte { get { return _TipoSoporte; } set { _TipoSoporte = value; bSetTipoSoporte = true; } }

		private long? _NumeroSoporte;
		public bool bSetNumeroSoporte;
		public long? NumeroSoporte { get { return _NumeroSoporte; } set { _NumeroSoporte = value; bSetNumeroSoporte = true; } }

		private long? _ConteoSoporte;
		public bool bSetConteoSoporte;
		public long? ConteoSoporte { get { return _ConteoSoporte; } set { _ConteoSoporte = value; bSetConteoSoporte = true; } }

		/// <summary>
		/// CodigoFactura is a long? here, unlike the string codes around it, so Leer converts it
		/// numerically and a non-numeric value throws.
		/// </summary>
		private long? _CodigoFactura;
		public bool bSetCodigoFactura;
		public long? CodigoFactura { get { return _CodigoFactura; } set { _CodigoFactura = value; bSetCodigoFactura = true; } }

		private string _CodigoProducto;
		public bool bSetCodigoProducto;
		public string CodigoProducto { get { return _CodigoProducto; } set { _CodigoProducto = value; bSetCodigoProducto = true; } }

		private string _DescripcionProducto;
		public bool bSetDescripcionProducto;
		public string DescripcionProducto { get { return _DescripcionProducto; } set { _DescripcionProducto = value; bSetDescripcionProducto = true; } }

		private string _CodigoUnidad;
		public bool bSetCodigoUnidad;
		public string CodigoUnidad { get { return _CodigoUnidad; } set { _CodigoUnidad = value; bSetCodigoUnidad = true; } }

		private decimal? _ValorUnitario;
		public bool bSetValorUnitario;
		/// <summary>
		/// ValorUnitario, Cantidad, ValorSubTotal and the other amounts are independent decimal?
		/// values: nothing here computes one from another, and each holds whatever was assigned or
		/// read.
		/// </summary>
		public decimal? ValorUnitario { get { return _ValorUnitario; } set { _ValorUnitario = value; bSetValorUnitario = true; } }

		private decimal? _Cantidad;
		public bool bSetCantidad;
		public decimal? Cantidad { get { return _Cantidad; } set { _Cantidad = value; bSetCantidad = true; } }

		private decimal? _ValorSubTotal;
		public bool bSetValorSubTotal;
		public decimal? ValorSubTotal { get { return _ValorSubTotal; } set { _ValorSubTotal = value; bSetValorSubTotal = true; } }

		private decimal? _PorcentajeIva;
		public bool bSetPorcentajeIva;
		public decimal? PorcentajeIva { get { return _PorcentajeIva; } set { _PorcentajeIva = value; bSetPorcentajeIva = true; } }

		private decimal? _ValorIva;
		public bool bSetValorIva;
		public decimal? ValorIva { get { return _ValorIva; } set { _ValorIva = value; bSetValorIva = true; } }

		private decimal? _PorcentajeRetencion;
		public bool bSetPorcentajeRetencion;
		public decimal? PorcentajeRetencion { get { return _PorcentajeRetencion; } set { _PorcentajeRetencion = value; bSetPorcentajeRetencion = true; } }

		private decimal? _ValorRetencion;
		public bool bSetValorRetencion;
		public decimal? ValorRetencion { get { return _ValorRetencion; } set { _ValorRetencion = value; bSetValorRetencion = true; } }

		private decimal? _ValorTotal;
		public bool bSetValorTotal;
		public decimal? ValorTotal { get { return _ValorTotal; } set { _ValorTotal = value; bSetValorTotal = true; } }

		private decimal? _ValorFinanciado;
		public bool bSetValorFinanciado;
		public decimal? ValorFinanciado { get { return _ValorFinanciado; } set { _ValorFinanciado = value; bSetValorFinanciado = true; } }

		private string _Usuario;
		public bool bSetUsuario;
		public string Usuario { get { return _Usuario; } set { _Usuario = value; bSetUsuario = true; } }

		private string _Estado;
		public bool bSetEstado;
		public string Estado { get { return _Estado; } set { _Estado = value; bSetEstado = true; } }

		private decimal? _ValorDescuento;
		public bool bSetValorDescuento;
		/// <summary>
		/// ValorDescuento comes after Usuario and Estado in both the enum and getObject, and it is
		/// handled exactly like the other decimal? amounts.
		/// </summary>
		public decimal? ValorDescuento { get { return _ValorDescuento; } set { _ValorDescuento = value; bSetValorDescuento = true; } }

		public static Criterio nuevoCriterio(Elemento elemento, Criterio.EOperadorBinario operador, object valor)
		{
			// Example: Elemento.ValorTotal with MAYOR and 100m yields elemento
			// "DetalleFactura"."ValorTotal", operadorBinario MAYOR and valor 100m. valor is stored
			// as an object without conversion.
			return new Criterio { elemento = "\"DetalleFactura\".\"" + elemento + "\"", operadorBinario = operador, valor = valor };
		}

		public static DetalleFactura getObject(DataRow row)
		{
			DetalleFactura objeto = new DetalleFactura();
			// Each Leer call returns null when the row lacks the column or holds DBNull, so the
			// row need not carry every column.
			objeto.Id_DetalleFactura = Columna.Leer<long?>(row, "Id_DetalleFactura");
			objeto._CodigoEmpresa = Columna.Leer<string>(row, "CodigoEmpresa");
			objeto._Sucursal = Columna.Leer<string>(row, "Sucursal");
			objeto._Tipo = Columna.Leer<string>(row, "Tipo");
			// Example: an integer column value 7 is converted by Convert.ChangeType to long 7 and
			// then cast to long?. A non-numeric string would throw.
			objeto._Numero = Columna.Leer<long?>(row, "Numero");
			objeto._Conteo = Columna.Leer<long?>(row, "Conteo");
			objeto._TipoSoporte = Columna.Leer<string>(row, "TipoSoporte");
			objeto._NumeroSoporte = Columna.Leer<long?>(row, "NumeroSoporte");
			objeto._ConteoSoporte = Columna.Leer<long?>(row, "ConteoSoporte");
			objeto._CodigoFactura = Columna.Leer<long?>(row, "CodigoFactura");
			objeto._CodigoProducto = Columna.Leer<string>(row, "CodigoProducto");
			objeto._DescripcionProducto = Columna.Leer<string>(row, "DescripcionProducto");
			objeto._CodigoUnidad = Columna.Leer<string>(row, "CodigoUnidad");
			// Decimal columns go through Convert.ChangeType to decimal, so a floating-point column
			// value is converted to decimal rather than rejected.
			objeto._ValorUnitario = Columna.Leer<decimal?>(row, "ValorUnitario");
			objeto._Cantidad = Columna.Leer<decimal?>(row, "Cantidad");
			objeto._ValorSubTotal = Columna.Leer<decimal?>(row, "ValorSubTotal");
			objeto._PorcentajeIva = Columna.Leer<decimal?>(row, "PorcentajeIva");
			objeto._ValorIva = Columna.Leer<decimal?>(row, "ValorIva");
			objeto._PorcentajeRetencion = Columna.Leer<decimal?>(row, "PorcentajeRetencion");
			objeto._ValorRetencion = Columna.Leer<decimal?>(row, "ValorRetencion");
			objeto._ValorTotal = Columna.Leer<decimal?>(row, "ValorTotal");
			objeto._ValorFinanciado = Columna.Leer<decimal?>(row, "ValorFinanciado");
			objeto._Usuario = Columna.Leer<string>(row, "Usuario");
			objeto._Estado = Columna.Leer<string>(row, "Estado");
			objeto._ValorDescuento = Columna.Leer<decimal?>(row, "ValorDescuento");
			// The returned object mirrors the row but reports no field as assigned, so only
			// assigning through the setters afterwards raises flags.
			return objeto;
		}
	}
}
