/*
 * Holds the values of one FacturaImpuesto record: a ValorBase, a Porcentaje and a ValorImpuesto as
 * decimal?, together with string and numeric codes. Each column but the key has a public flag that
 * its setter raises. nuevoCriterio names a column of the quoted table for a Criterio, and
 * getObject fills a new instance from a DataRow through the backing fields.
 */
using System.Data;

namespace Models
{
	/// <summary>
	/// A row of the "FacturaImpuesto" table.
	/// </summary>
	public class FacturaImpuesto : IEntity
	{
		/// <summary>
		/// nuevoCriterio uses member names as column names, so TipoFactura and NumeroFactura keep
		/// their capital F here, as spelled in getObject.
		/// </summary>
		public enum Elemento { Id_FacturaImpuesto, CodigoEmpresa, Sucursal, TipoFactura, NumeroFactura, CodigoFactura, ClaseImpuesto, ValorBase, Porcentaje, ValorImpuesto, Usuario, Estado, CodigoImpuesto }

		public long? Id_FacturaImpuesto { get; set; }

		private string _CodigoEmpresa;
		public bool bSetCodigoEmpresa;
		public string CodigoEmpresa { get { return _CodigoEmpresa; } set { _CodigoEmpresa = value; bSetCodigoEmpresa = true; } }

		private string _Sucursal;
		public bool bSetSucursal;
		public string Sucursal { get { return _Sucursal; } set { _Sucursal = value; bSetSucursal = true; } }

		private string _TipoFactura;
		public bool bSetTipoFactura;
		public string TipoFactura { get { return _TipoFactura; } set { _TipoFactura = value; bSetTipoFactura = true; } }

		private long? _NumeroFactura;
		public bool bSetNumeroFactura;
		public long? NumeroFactura { get { return _NumeroFactura; } set { _NumeroFactura = value; bSetNumeroFactura = true; } }

		private long? _CodigoFactura;
		public bool bSetCodigoFactura;
		/// <summary>
		/// CodigoFactura is numeric (long?), unlike string codes such as CodigoImpuesto.
		/// </summary>
		public long? CodigoFactura { get { return _CodigoFactura; } set { _CodigoFactura = value; bSetCodigoFactura = true; } }

		private string _ClaseImpuesto;
		public bool bSetClaseImpuesto;
		public string ClaseImpuesto { get { return _ClaseImpuesto; } set { _ClaseImpuesto = value; bSetClaseImpuesto = true; } }

		/// <summary>
		/// ValorBase, Porcentaje and ValorImpuesto are stored as given. Nothing here computes one
		/// from the others, so keeping them consistent is left to whoever assigns them.
		/// </summary>
		private decimal? _ValorBase;
		public bool bSetValorBase;
		public decimal? ValorBase { get { return _ValorBase; } set { _ValorBase = value; bSetValorBase = true; } }

		private decimal? _Porcentaje;
		public bool bSetPorcentaje;
		public decimal? Porcentaje { get { return _Porcentaje; } set { _Porcentaje = value; bSetPorcentaje = true; } }

		private decimal? _ValorImpuesto;
		public bool bSetValorImpuesto;
		public decimal? ValorImpuesto { get { return _ValorImpuesto; } set { _ValorImpuesto = value; bSetValorImpuesto = true; } }

		private string _Usuario;
		public bool bSetUsuario;
		public string Usuario { get { return _Usuario; } set { _Usuario = value; bSetUsuario = true; } }

		private string _Estado;
		public bool bSetEstado;
		public string Estado { get { return _Estado; } set { _Estado = value; bSetEstado = true; } }

		private string _CodigoImpuesto;
		public bool bSetCodigoImpuesto;
		public string CodigoImpuesto { get { return _CodigoImpuesto; } set { _CodigoImpuesto = value; bSetCodigoImpuesto = true; } }

		public static Criterio nuevoCriterio(Elemento elemento, Criterio.EOperadorBinario operador, object valor)
		{
			// Example: Elemento.Porcentaje gives "FacturaImpuesto"."Porcentaje".
			return new Criterio { elemento = "\"FacturaImpuesto\".\"" + elemento + "\"", operadorBinario = operador, valor = valor };
		}

		public static FacturaImpuesto getObject(DataRow row)
		{
			// Loading through the fields keeps every bSet flag false on the returned object.
			FacturaImpuesto objeto = new FacturaImpuesto();
			objeto.Id_FacturaImpuesto = Columna.Leer<long?>(row, "Id_FacturaImpuesto");
			objeto._CodigoEmpresa = Columna.Leer<string>(row, "CodigoEmpresa");
			objeto._Sucursal = Columna.Leer<string>(row, "Sucursal");
			objeto._TipoFactura = Columna.Leer<string>(row, "TipoFactura");
			objeto._NumeroFactura = Columna.Leer<long?>(row, "NumeroFactura");
			objeto._CodigoFactura = Columna.Leer<long?>(row, "CodigoFactura");
			objeto._ClaseImpuesto = Columna.Leer<string>(row, "ClaseImpuesto");
			// The three amounts are read as decimal?, matching their properties.
			objeto._ValorBase = Columna.Leer<decimal?>(row, "ValorBase");
			objeto._Porcentaje = Columna.Leer<decimal?>(row, "Porcentaje");
			objeto._ValorImpuesto = Columna.Leer<decimal?>(row, "ValorImpuesto");
			objeto._Usuario = Columna.Leer<string>(row, "Usuario");
			objeto._Estado = Columna.Leer<string>(row, "Estado");
			objeto._CodigoImpuesto = Columna.Leer<string>(row, "CodigoImpuesto");
			return objeto;
		}
	}
}
