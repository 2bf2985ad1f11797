/*
 * Holds the values of one FacturaEvento record: document and third-party codes, two bool? columns,
 * three date columns, text columns such as CUFE, CUDE, QR and Ruta, a long? Intentos, and status
 * fields. Every column except Id_FacturaEvento pairs a private field, a public bSet flag and a
 * property whose setter stores the value and raises the flag. nuevoCriterio names a column of the
 * quoted FacturaEvento table for a Criterio. getObject builds an instance from a DataRow through
 * the fields, so loading raises no flags.
 */
using System;
using System.Data;

namespace Models
{
	/// <summary>
	/// A row of the "FacturaEvento" table.
	/// </summary>
	public class FacturaEvento : IEntity
	{
		/// <summary>
		/// The 22 members match the 22 columns read in getObject, in the same order. nuevoCriterio
		/// uses only a member's name, so that name must equal the column name.
		/// </summary>
		public enum Elemento { Id_FacturaEvento, CodigoEmpresa, Documento, CodigoTercero, NombreTercero, EsCredito, EsNota, Fecha, FechaFactura, FechaAcuse, CodigoEvento, CUFE, Ruta, CUDE, QR, Correo, Respuesta, Intentos, Usuario, Estado, ClaseDocumento, CodigoReclamo }

		/// <summary>
		/// This key property has no flag and no backing field of its own.
		/// </summary>
		public long? Id_FacturaEvento { get; set; }

		private string _CodigoEmpresa;
		public bool bSetCodigoEmpresa;
		/// <summary>
		/// Setting CodigoEmpresa, even to null, marks it through bSetCodigoEmpresa, and no shown
		/// code clears the flag afterwards.
		/// </summary>
		public string CodigoEmpresa { get { return _CodigoEmpresa; } set { _CodigoEmpresa = value; bSetCodigoEmpresa = true; } }

		private string _Documento;
		public bool bSetDocumento;
		public string Documento { get { return _Documento; } set { _Documento = value; bSetDocumento = true; } }

		private string _CodigoTercero;
		public bool bSetCodigoTercero;
		public string CodigoTercero { get { return _CodigoTercero; } set { _CodigoTercero = value; bSetCodigoTercero = true; } }

		private string _NombreTercero;
		public bool bSetNombreTercero;
		public string NombreTercero { get { return _NombreTercero; } set { _NombreTercero = value; bSetNombreTercero = true; } }

		private bool? _EsCredito;
		/// <summary>
		/// Pairing a bool? with a separate flag records three stored states (true, false, null)
		/// plus whether the setter ran at all.
		/// </summary>
		public bool bSetEsCredito;
		public bool? EsCredito { get { return _EsCredito; } set { _EsCredito = value; bSetEsCredito = true; } }

		private bool? _EsNota;
		public bool bSetEsNota;
		public bool? EsNota { get { return _EsNota; } set { _EsNota = value; bSetEsNota = true; } }

		private DateTime? _Fecha;
		public bool bSetFecha;
		public DateTime? Fecha { get { return _Fecha; } set { _Fecha = value; bSetFecha = true; } }

		private DateTime? _FechaFactura;
		public bool bSetFechaFactura;
		public DateTime? FechaFactura { get { return _FechaFactura; } set { _FechaFactura = value; bSetFechaFactura = true; } }

		private DateTime? _FechaAcuse;
		public bool bSetFechaAcuse;
		public DateTime? FechaAcuse { get { return _FechaAcuse; } set { _FechaAcuse = value; bSetFechaAcuse = true; } }

		private string _CodigoEvento;
		public bool bSetCodigoEvento;
		public string CodigoEvento { get { return _CodigoEvento; } set { _CodigoEvento = value; bSetCodigoEvento = true; } }

		private string _CUFE;
		public bool bSetCUFE;
		public string CUFE { get { return _CUFE; } set { _CUFE = value; bSetCUFE = true; } }

		private string _Ruta;
		public bool bSetRuta;
		public string Ruta { get { return _Ruta; } set { _Ruta = value; bSetRuta = true; } }

		private string _CUDE;
		public bool bSetCUDE;
		public string CUDE { get { return _CUDE; } set { _CUDE = value; bSetCUDE = true; } }

		private string _QR;
		public bool bSetQR;
		public string QR { get { return _QR; } set { _QR = value; bSetQR = true; } }

		private string _Correo;
		public bool bSetCorreo;
		public string Correo { get { return _Correo; } set { _Correo = value; bSetCorreo = true; } }

		private string _Respuesta;
		public bool bSetRespuesta;
		public string Respuesta { get { return _Respuesta; } set { _Respuesta = value; bSetRespuesta = true; } }

		private long? _Intentos;
		public bool bSetIntentos;
		public long? Intentos { get { return _Intentos; } set { _Intentos = value; bSetIntentos = true; } }

		private string _Usuario;
		public bool bSetUsuario;
		public string Usuario { get { return _Usuario; } set { _Usuario = value; bSetUsuario = true; } }

		private string _Estado;
		public bool bSetEstado;
		public string Estado { get { return _Estado; } set { _Estado = value; bSetEstado = true; } }

		private string _ClaseDocumento;
		public bool bSetClaseDocumento;
		public string ClaseDocumento { get { return _ClaseDocumento; } set { _ClaseDocumento = value; bSetClaseDocumento = true; } }

		private string _CodigoReclamo;
		public bool bSetCodigoReclamo;
		public string CodigoReclamo { get { return _CodigoReclamo; } set { _CodigoReclamo = value; bSetCodigoReclamo = true; } }

		public static Criterio nuevoCriterio(Elemento elemento, Criterio.EOperadorBinario operador, object valor)
		{
			// Example: Elemento.FechaAcuse becomes "FacturaEvento"."FechaAcuse" as the criterion's
			// elemento.
			return new Criterio { elemento = "\"FacturaEvento\".\"" + elemento + "\"", operadorBinario = operador, valor = valor };
		}

		public static FacturaEvento getObject(DataRow row)
		{
			// Assigning fields instead of properties keeps all 21 bSet flags false on the returned
			// object.
			FacturaEvento objeto = new FacturaEvento();
			objeto.Id_FacturaEvento = Columna.Leer<long?>(row, "Id_FacturaEvento");
			objeto._CodigoEmpresa = Columna.Leer<string>(row, "CodigoEmpresa");
			objeto._Documento = Columna.Leer<string>(row, "Documento");
			objeto._CodigoTercero = Columna.Leer<string>(row, "CodigoTercero");
			objeto._NombreTercero = Columna.Leer<string>(row, "NombreTercero");
			// EsCredito and EsNota are read with bool? as the type argument, matching their
			// properties.
			objeto._EsCredito = Columna.Leer<bool?>(row, "EsCredito");
			objeto._EsNota = Columna.Leer<bool?>(row, "EsNota");
			// Fecha, FechaFactura and FechaAcuse are three separate DateTime? columns. Each is
			// read on its own, and none is derived from another.
			objeto._Fecha = Columna.Leer<DateTime?>(row, "Fecha");
			objeto._FechaFactura = Columna.Leer<DateTime?>(row, "FechaFactura");
			objeto._FechaAcuse = Columna.Leer<DateTime?>(row, "FechaAcuse");
			objeto._CodigoEvento = Columna.Leer<string>(row, "CodigoEvento");
			objeto._CUFE = Columna.Leer<string>(row, "CUFE");
			objeto._Ruta = Columna.Leer<string>(row, "Ruta");
			objeto._CUDE = Columna.Leer<string>(row, "CUDE");
			objeto._QR = Columna.Leer<string>(row, "QR");
			objeto._Correo = Columna.Leer<string>(row, "Correo");
			objeto._Respuesta = Columna.Leer<string>(row, "Respuesta");
			// Intentos is read as long?, the same type its property exposes.
			objeto._Intentos = Columna.Leer<long?>(row, "Intentos");
			objeto._Usuario = Columna.Leer<string>(row, "Usuario");
			objeto._Estado = Columna.Leer<string>(row, "Estado");
			objeto._ClaseDocumento = Columna.Leer<string>(row, "ClaseDocumento");
			objeto._CodigoReclamo = Columna.Leer<string>(row, "CodigoReclamo");
			return objeto;
		}
	}
}
