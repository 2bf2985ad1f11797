/*
 * Holds the values of one FacturaElectronica record, including two dates, a long? Intentos and
 * text columns such as Respuesta and Mensaje. Every column but the key has a public flag that its
 * setter sets to true. nuevoCriterio turns an Elemento into a quoted table-and-column name for a
 * Criterio. getObject builds an instance from a DataRow by writing backing fields, which leaves
 * all flags false.
 */
using System;
using System.Data;

namespace Models
{
	/// <summary>
	/// A row of the "FacturaElectronica" table.
	/// </summary>
	public class FacturaElectronica : IEntity
	{
		/// <summary>
		/// Members follow the column names used by getObject. Within the code shown, nuevoCriterio
		/// uses only a member's name, so renaming a member changes the column a criterion names.
		/// </summary>
		public enum Elemento { Id_FacturaElectronica, CodigoEmpresa, Sucursal, Tipo, Numero, CodigoTercero, FechaFactura, TipoSoporte, NumeroSoporte, CUFE, Descripcion, Respuesta, Mensaje, FechaEnvio, Intentos, Usuario, Estado, Clase }

		/// <summary>
		/// This key column has no flag, so assigning it is not recorded the way the other columns
		/// are.
		/// </summary>
		public long? Id_FacturaElectronica { get; set; }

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
		public bool bSetNumero;
		public long? Numero { get { return _Numero; } set { _Numero = value; bSetNumero = true; } }

		private string _CodigoTercero;
		public bool bSetCodigoTercero;
		public string CodigoTercero { get { return _CodigoTercero; } set { _CodigoTercero = value; bSetCodigoTercero = true; } }

		private DateTime? _FechaFactura;
		/// <summary>
		/// Flags like this one let a caller tell an explicit null assignment apart from a column
		/// never touched, since the value alone is null in both cases.
		/// </summary>
		public bool bSetFechaFactura;
		public DateTime? FechaFactura { get { return _FechaFactura; } set { _FechaFactura = value; bSetFechaFactura = true; } }

		private string _TipoSoporte;
		public bool bSetTipoSoporte;
		public string TipoSoporte { get { return _TipoSoporte; } set { _TipoSoporte = value; bSetTipoSoporte = true; } }

		private long? _NumeroSoporte;
		public bool bSetNumeroSoporte;
		public long? NumeroSoporte { get { return _NumeroSoporte; } set { _NumeroSoporte = value; bSetNumeroSoporte = true; } }

		private string _CUFE;
		public bool bSetCUFE;
		public string CUFE { get { return _CUFE; } set { _CUFE = value; bSetCUFE = true; } }

		private string _Descripcion;
		public bool bSetDescripcion;
		public string Descripcion { get { return _Descripcion; } set { _Descripcion = value; bSetDescripcion = true; } }

		private string _Respuesta;
		public bool bSetRespuesta;
		public string Respuesta { get { return _Respuesta; } set { _Respuesta = value; bSetRespuesta = true; } }

		private string _Mensaje;
		public bool bSetMensaje;
		public string Mensaje { get { return _Mensaje; } set { _Mensaje = value; bSetMensaje = true; } }

		private DateTime? _FechaEnvio;
		public bool bSetFechaEnvio;
		public DateTime? FechaEnvio { get { return _FechaEnvio; } set { _FechaEnvio = value; bSetFechaEnvio = true; } }

		private long? _Intentos;
		public bool bSetIntentos;
		public long? Intentos { get { return _Intentos; } set { _Intentos = value; bSetIntentos = true; } }

		private string _Usuario;
		public bool bSetUsuario;
		public string Usuario { get { return _Usuario; } set { _Usuario = value; bSetUsuario = true; } }

		private string _Estado;
		public bool bSetEstado;
		public string Estado { get { return _Estado; } set { _Estado = value; bSetEstado = true; } }

		private string _Clase;
		public bool bSetClase;
		public string Clase { get { return _Clase; } set { _Clase = value; bSetClase = true; } }

		public static Criterio nuevoCriterio(Elemento elemento, Criterio.EOperadorBinario operador, object valor)
		{
			// Example: Elemento.CUFE yields "FacturaElectronica"."CUFE". valor is stored as the
			// given object, so its type is whatever the caller passed.
			return new Criterio { elemento = "\"FacturaElectronica\".\"" + elemento + "\"", operadorBinario = operador, valor = valor };
		}

		public static FacturaElectronica getObject(DataRow row)
		{
			// The new instance is filled through backing fields, not setters, so loading sets none
			// of the bSet flags.
			FacturaElectronica objeto = new FacturaElectronica();
			objeto.Id_FacturaElectronica = Columna.Leer<long?>(row, "Id_FacturaElectronica");
			objeto._CodigoEmpresa = Columna.Leer<string>(row, "CodigoEmpresa");
			objeto._Sucursal = Columna.Leer<string>(row, "Sucursal");
			objeto._Tipo = Columna.Leer<string>(row, "Tipo");
			objeto._Numero = Columna.Leer<long?>(row, "Numero");
			objeto._CodigoTercero = Columna.Leer<string>(row, "CodigoTercero");
			// FechaFactura and FechaEnvio are read as DateTime? and Intentos as long?, the same
			// nullable types the properties expose.
			objeto._FechaFactura = Columna.Leer<DateTime?>(row, "FechaFactura");
			objeto._TipoSoporte = Columna.Leer<string>(row, "TipoSoporte");
			objeto._NumeroSoporte = Columna.Leer<long?>(row, "NumeroSoporte");
			objeto._CUFE = Columna.Leer<string>(row, "CUFE");
			objeto._Descripcion = Columna.Leer<string>(row, "Descripcion");
			objeto._Respuesta = Columna.Leer<string>(row, "Respuesta");
			objeto._Mensaje = Columna.Leer<string>(row, "Mensaje");
			objeto._FechaEnvio = Columna.Leer<DateTime?>(row, "FechaEnvio");
			objeto._Intentos = Columna.Leer<long?>(row, "Intentos");
			objeto._Usuario = Columna.Leer<string>(row, "Usuario");
			objeto._Estado = Columna.Leer<string>(row, "Estado");
			objeto._Clase = Columna.Leer<string>(row, "Clase");
			return objeto;
		}
	}
}
