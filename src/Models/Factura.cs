/*
 * Carries one "Factura" row as nullable properties: strings for codes and text, long? for numbers
 * and counts, decimal? for amounts and the exchange rate, and DateTime? for the three dates. Each
 * setter stores its value and raises a public bSet flag, so after construction the flags show
 * which fields a caller assigned. nuevoCriterio turns an Elemento member into a Criterio on the
 * "Factura"-qualified column. getObject reads a DataRow column by column through Columna.Leer into
 * the backing fields and returns an object whose flags are all false.
 */
using System;
using System.Data;

namespace Models
{
	/// <summary>
	/// A row of the "Factura" table.
	/// </summary>
	public class Factura : IEntity
	{
		/// <summary>
		/// Every member names a property of this class and a column that getObject reads under that
		/// same name, so all three must stay in step.
		/// </summary>
		public enum Elemento { Id_Factura, CodigoEmpresa, Sucursal, CodigoResolucion, Tipo, Numero, CUFE, Representacion, Clase, FechaFactura, CodigoTercero, CodigoDireccionTercero, DireccionEntrega, CodigoFormaPago, CodigoVendedor, NumeroCuota, Descripcion, FechaEntrega, ValorSubTotal, ValorImpuestos, ValorRetencion, ValorTotal, ValorInicial, ValorLetras, CodigoMoneda, TasaCambio, TipoFactura, NumeroFactura, TipoSoporte, NumeroSoporte, TipoRespaldo, NumeroRespaldo, Usuario, Estado, ValorDescuento, FechaVencimiento }

		/// <summary>
		/// Only the key lacks a bSet flag, and getObject assigns it through this property.
		/// </summary>
		public long? Id_Factura { get; set; }

		private string _CodigoEmpresa;
		/// <summary>
		/// Like every flag below, it turns true on the first assignment through its property and
		/// stays true. Reading the property never changes it.
		/// </summary>
		public bool bSetCodigoEmpresa;
		public string CodigoEmpresa { get { return _CodigoEmpresa; } set { _CodigoEmpresa = value; bSetCodigoEmpresa = true; } }

		private string _Sucursal;
		public bool bSetSucursal;
		public string Sucursal { get { return _Sucursal; } set { _Sucursal = value; bSetSucursal = true; } }

		private string _CodigoResolucion;
		public bool bSetCodigoResolucion;
		public string CodigoResolucion { get { return _CodigoResolucion; } set { _CodigoResolucion = value; bSetCodigoResolucion = true; } }

		private string _Tipo;
		public bool bSetTipo;
		public string Tipo { get { return _Tipo; } set { _Tipo = value; bSetTipo = true; } }

		private long? _Numero;
		/// <summary>
		/// Numero is long?, so Leer converts a non-null column value to long with
		/// Convert.ChangeType. A value beyond the long range throws OverflowException.
		/// </summary>
		public bool bSetNumero;
		public long? Numero { get { return _Numero; } set { _Numero = value; bSetNumero = true; } }

		private string _CUFE;
		public bool bSetCUFE;
		/// <summary>
		/// CUFE is an ordinary string, and nothing here checks its length or content.
		/// </summary>
		public string CUFE { get { return _CUFE; } set { _CUFE = value; bSetCUFE = true; } }

		private string _Representacion;
		public bool bSetRepresentacion;
		public string Representacion { get { return _Representacion; } set { _Representacion = value; bSetRepresentacion = true; } }

		private string _Clase;
		public bool bSetClase;
		public string Clase { get { return _Clase; } set { _Clase = value; bSetClase = true; } }

		private DateTime? _FechaFactura;
		public bool bSetFechaFactura;
		/// <summary>
		/// Stored exactly as assigned, or as Convert.ChangeType returns it from the row. No time
		/// zone conversion happens here.
		/// </summary>
		public DateTime? FechaFactura { get { return _FechaFactura; } set { _FechaFactura = value; bSetFechaFactura = true; } }

		private string _CodigoTercero;
		public bool bSetCodigoTercero;
		public string CodigoTercero { get { return _CodigoTercero; } set { _CodigoTercero = value; bSetCodigoTercero = true; } }

		private string _CodigoDireccionTercero;
		public bool bSetCodigoDireccionTercero;
		public string CodigoDireccionTercero { get { return _CodigoDireccionTercero; } set { _CodigoDireccionTercero = value; bSetCodigoDireccionTercero = true; } }

		private string _DireccionEntrega;
		public bool bSetDireccionEntrega;
		public string DireccionEntrega { get { return _DireccionEntrega; } set { _DireccionEntrega = value; bSetDireccionEntrega = true; } }

		private string _CodigoFormaPago;
		public bool bSetCodigoFormaPago;
		public string CodigoFormaPago { get { return _CodigoFormaPago; } set { _CodigoFormaPago = value; bSetCodigoFormaPago = true; } }

		private string _CodigoVendedor;
		public bool bSetCodigoVendedor;
		public string CodigoVendedor { get { return _CodigoVendedor; } set { _CodigoVendedor = value; bSetCodigoVendedor = true; } }

		private long? _NumeroCuota;
		public bool bSetNumeroCuota;
		public long? NumeroCuota { get { return _NumeroCuota; } set { _NumeroCuota = value; bSetNumeroCuota = true; } }

		private string _Descripcion;
		public bool bSetDescripcion;
		public string Descripcion { get { return _Descripcion; } set { _Descripcion = value; bSetDescripcion = true; } }

		private DateTime? _FechaEntrega;
		public bool bSetFechaEntrega;
		public DateTime? FechaEntrega { get { return _FechaEntrega; } set { _FechaEntrega = value; bSetFechaEntrega = true; } }

		private decimal? _ValorSubTotal;
		public bool bSetValorSubTotal;
		public decimal? ValorSubTotal { get { return _ValorSubTotal; } set { _ValorSubTotal = value; bSetValorSubTotal = true; } }

		private decimal? _ValorImpuestos;
		public bool bSetValorImpuestos;
		public decimal? ValorImpuestos { get { return _ValorImpuestos; } set { _ValorImpuestos = value; bSetValorImpuestos = true; } }

		private decimal? _ValorRetencion;
		public bool bSetValorRetencion;
		public decimal? ValorRetencion { get { return _ValorRetencion; } set { _ValorRetencion = value; bSetValorRetencion = true; } }

		private decimal? _ValorTotal;
		public bool bSetValorTotal;
		public decimal? ValorTotal { get { return _ValorTotal; } set { _ValorTotal = value; bSetValorTotal = true; } }

		private decimal? _ValorInicial;
		public bool bSetValorInicial;
		public decimal? ValorInicial { get { return _ValorInicial; } set { _ValorInicial = value; bSetValorInicial = true; } }

		private decimal? _ValorLetras;
		public bool bSetValorLetras;
		public decimal? ValorLetras { get { return _ValorLetras; } set { _ValorLetras = value; bSetValorLetras = true; } }

		private string _CodigoMoneda;
		public bool bSetCodigoMoneda;
		public string CodigoMoneda { get { return _CodigoMoneda; } set { _CodigoMoneda = value; bSetCodigoMoneda = true; } }

		private decimal? _TasaCambio;
		public bool bSetTasaCambio;
		/// <summary>
		/// TasaCambio is a decimal? read and stored as is, and nothing here multiplies other
		/// amounts by it.
		/// </summary>
		public decimal? TasaCambio { get { return _TasaCambio; } set { _TasaCambio = value; bSetTasaCambio = true; } }

		private string _TipoFactura;
		public bool bSetTipoFactura;
		public string TipoFactura { get { return _TipoFactura; } set { _TipoFactura = value; bSetTipoFactura = true; } }

		private long? _NumeroFactura;
		public bool bSetNumeroFactura;
		/// <summary>
		/// NumeroFactura, NumeroSoporte and NumeroRespaldo are long? values paired with the string
		/// fields before them. The class keeps each pair but does not check that both halves are
		/// set together.
		/// </summary>
		public long? NumeroFactura { get { return _NumeroFactura; } set { _NumeroFactura = value; bSetNumeroFactura = true; } }

		private string _TipoSoporte;
		public bool bSetTipoSoporte;
		public string TipoSoporte { get { return _TipoSoporte; } set { _TipoSoporte = value; bSetTipoSoporte = true; } }

		private long? _NumeroSoporte;
		public bool bSetNumeroSoporte;
		public long? NumeroSoporte { get { return _NumeroSoporte; } set { _NumeroSoporte = value; bSetNumeroSoporte = true; } }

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

		private decimal? _ValorDescuento;
		public bool bSetValorDescuento;
		/// <summary>
		/// ValorDescuento and FechaVencimiento trail Usuario and Estado in both the enum and
		/// getObject. They behave like the other decimal? and DateTime? fields.
		/// </summary>
		public decimal? ValorDescuento { get { return _ValorDescuento; } set { _ValorDescuento = value; bSetValorDescuento = true; } }

		private DateTime? _FechaVencimiento;
		public bool bSetFechaVencimiento;
		public DateTime? FechaVencimiento { get { return _FechaVencimiento; } set { _FechaVencimiento = value; bSetFechaVencimiento = true; } }

		public static Criterio nuevoCriterio(Elemento elemento, Criterio.EOperadorBinario operador, object valor)
		{
			// Example: Elemento.FechaFactura with MAYORIGUAL and a DateTime yields
			// "Factura"."FechaFactura" with that DateTime as valor, unconverted. The quotes keep
			// the mixed-case name as a PostgreSQL identifier.
			return new Criterio { elemento = "\"Factura\".\"" + elemento + "\"", operadorBinario = operador, valor = valor };
		}

		public static Factura getObject(DataRow row)
		{
			Factura objeto = new Factura();
			// Each Leer call returns null for a column the row lacks or holds as DBNull, so a
			// select of only some columns still yields an object, with the rest null.
			objeto.Id_Factura = Columna.Leer<long?>(row, "Id_Factura");
			objeto._CodigoEmpresa = Columna.Leer<string>(row, "CodigoEmpresa");
			objeto._Sucursal = Columna.Leer<string>(row, "Sucursal");
			objeto._CodigoResolucion = Columna.Leer<string>(row, "CodigoResolucion");
			objeto._Tipo = Columna.Leer<string>(row, "Tipo");
			// Example: an integer column value 15 passes through Convert.ChangeType to long 15 and
			// is then cast to long?.
			objeto._Numero = Columna.Leer<long?>(row, "Numero");
			objeto._CUFE = Columna.Leer<string>(row, "CUFE");
			objeto._Representacion = Columna.Leer<string>(row, "Representacion");
			objeto._Clase = Columna.Leer<string>(row, "Clase");
			// Dates come through Convert.ChangeType to DateTime. A column value that is already a
			// DateTime passes unchanged, while a text value must parse as a date or Leer throws.
			objeto._FechaFactura = Columna.Leer<DateTime?>(row, "FechaFactura");
			objeto._CodigoTercero = Columna.Leer<string>(row, "CodigoTercero");
			objeto._CodigoDireccionTercero = Columna.Leer<string>(row, "CodigoDireccionTercero");
			objeto._DireccionEntrega = Columna.Leer<string>(row, "DireccionEntrega");
			objeto._CodigoFormaPago = Columna.Leer<string>(row, "CodigoFormaPago");
			objeto._CodigoVendedor = Columna.Leer<string>(row, "CodigoVendedor");
			objeto._NumeroCuota = Columna.Leer<long?>(row, "NumeroCuota");
			objeto._Descripcion = Columna.Leer<string>(row, "Descripcion");
			objeto._FechaEntrega = Columna.Leer<DateTime?>(row, "FechaEntrega");
			objeto._ValorSubTotal = Columna.Leer<decimal?>(row, "ValorSubTotal");
			objeto._ValorImpuestos = Columna.Leer<decimal?>(row, "ValorImpuestos");
			objeto._ValorRetencion = Columna.Leer<decimal?>(row, "ValorRetencion");
			objeto._ValorTotal = Columna.Leer<decimal?>(row, "ValorTotal");
			objeto._ValorInicial = Columna.Leer<decimal?>(row, "ValorInicial");
			objeto._ValorLetras = Columna.Leer<decimal?>(row, "ValorLetras");
			objeto._CodigoMoneda = Columna.Leer<string>(row, "CodigoMoneda");
			// A floating-point column value is converted to decimal rather than rejected.
			objeto._TasaCambio = Columna.Leer<decimal?>(row, "TasaCambio");
			objeto._TipoFactura = Columna.Leer<string>(row, "TipoFactura");
			objeto._NumeroFactura = Columna.Leer<long?>(row, "NumeroFactura");
			objeto._TipoSoporte = Columna.Leer<string>(row, "TipoSoporte");
			objeto._NumeroSoporte = Columna.Leer<long?>(row, "NumeroSoporte");
			objeto._TipoRespaldo = Columna.Leer<string>(row, "TipoRespaldo");
			objeto._NumeroRespaldo = Columna.Leer<long?>(row, "NumeroRespaldo");
			objeto._Usuario = Columna.Leer<string>(row, "Usuario");
			objeto._Estado = Columna.Leer<string>(row, "Estado");
			objeto._ValorDescuento = Columna.Leer<decimal?>(row, "ValorDescuento");
			// This is the last column read, and a row without FechaVencimiento leaves it null like
			// any other missing column.
			objeto._FechaVencimiento = Columna.Leer<DateTime?>(row, "FechaVencimiento");
			// The object mirrors the row but reports nothing as assigned, so setting a property
			// afterwards is what raises its flag.
			return objeto;
		}
	}
}
