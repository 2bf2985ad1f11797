/*
 * Holds one row of the ResolucionFacturacion table and builds filter criteria on its columns.
 * Every column but the id sits in a private field behind a property whose setter also raises a
 * public bSet flag, which Db.Crud reads by reflection to learn which columns an update object
 * assigned. getObject fills the private fields straight from a DataRow, so an object read back
 * starts with every flag false. nuevoCriterio names a column through the nested Elemento enum.
 */
using System;
using System.Data;

namespace Models
{
	/// <summary>
	/// A row of the "ResolucionFacturacion" table.
	/// </summary>
	public class ResolucionFacturacion : IEntity
	{
		/// <summary>
		/// nuevoCriterio uses each member's name as the column name, so it must match the column
		/// exactly, casing included, as in Numerofinal.
		/// </summary>
		public enum Elemento { Id_ResolucionFacturacion, CodigoEmpresa, CodigoResolucion, FechaResolucion, NombreResolucion, NumeroInicial, Numerofinal, FechaVencimiento, Observaciones, Prefijo, Usuario, Estado }

		/// <summary>
		/// Only the id has no bSet flag, and Db.Crud leaves properties starting with Id_ out of its
		/// column comparison.
		/// </summary>
		public long? Id_ResolucionFacturacion { get; set; }

		private string _CodigoEmpresa;
		/// <summary>
		/// Turns true on any assignment, null included; nothing in this class sets it back to
		/// false.
		/// </summary>
		public bool bSetCodigoEmpresa;
		public string CodigoEmpresa { get { return _CodigoEmpresa; } set { _CodigoEmpresa = value; bSetCodigoEmpresa = true; } }

		private string _CodigoResolucion;
		public bool bSetCodigoResolucion;
		public string CodigoResolucion { get { return _CodigoResolucion; } set { _CodigoResolucion = value; bSetCodigoResolucion = true; } }

		private DateTime? _FechaResolucion;
		public bool bSetFechaResolucion;
		public DateTime? FechaResolucion { get { return _FechaResolucion; } set { _FechaResolucion = value; bSetFechaResolucion = true; } }

		private string _NombreResolucion;
		public bool bSetNombreResolucion;
		public string NombreResolucion { get { return _NombreResolucion; } set { _NombreResolucion = value; bSetNombreResolucion = true; } }

		private long? _NumeroInicial;
		public bool bSetNumeroInicial;
		public long? NumeroInicial { get { return _NumeroInicial; } set { _NumeroInicial = value; bSetNumeroInicial = true; } }

		private long? _Numerofinal;
		public bool bSetNumerofinal;
		public long? Numerofinal { get { return _Numerofinal; } set { _Numerofinal = value; bSetNumerofinal = true; } }

		private DateTime? _FechaVencimiento;
		public bool bSetFechaVencimiento;
		public DateTime? FechaVencimiento { get { return _FechaVencimiento; } set { _FechaVencimiento = value; bSetFechaVencimiento = true; } }

		private string _Observaciones;
		public bool bSetObservaciones;
		public string Observaciones { get { return _Observaciones; } set { _Observaciones = value; bSetObservaciones = true; } }

		private string _Prefijo;
		public bool bSetPrefijo;
		public string Prefijo { get { return _Prefijo; } set { _Prefijo = value; bSetPrefijo = true; } }

		private string _Usuario;
		public bool bSetUsuario;
		public string Usuario { get { return _Usuario; } set { _Usuario = value; bSetUsuario = true; } }

		private string _Estado;
		public bool bSetEstado;
		public string Estado { get { return _Estado; } set { _Estado = value; bSetEstado = true; } }

		public static Criterio nuevoCriterio(Elemento elemento, Criterio.EOperadorBinario operador, object valor)
		{
			// For Elemento.Prefijo this yields "ResolucionFacturacion"."Prefijo", the table and
			// column each wrapped in double quotes.
			return new Criterio { elemento = "\"ResolucionFacturacion\".\"" + elemento + "\"", operadorBinario = operador, valor = valor };
		}

		/// <summary>
		/// Writes the private fields rather than the properties, so loading a row marks no column
		/// as set.
		/// </summary>
		public static ResolucionFacturacion getObject(DataRow row)
		{
			ResolucionFacturacion objeto = new ResolucionFacturacion();
			objeto.Id_ResolucionFacturacion = Columna.Leer<long?>(row, "Id_ResolucionFacturacion");
			objeto._CodigoEmpresa = Columna.Leer<string>(row, "CodigoEmpresa");
			objeto._CodigoResolucion = Columna.Leer<string>(row, "CodigoResolucion");
			objeto._FechaResolucion = Columna.Leer<DateTime?>(row, "FechaResolucion");
			objeto._NombreResolucion = Columna.Leer<string>(row, "NombreResolucion");
			objeto._NumeroInicial = Columna.Leer<long?>(row, "NumeroInicial");
			objeto._Numerofinal = Columna.Leer<long?>(row, "Numerofinal");
			objeto._FechaVencimiento = Columna.Leer<DateTime?>(row, "FechaVencimiento");
			objeto._Observaciones = Columna.Leer<string>(row, "Observaciones");
			objeto._Prefijo = Columna.Leer<string>(row, "Prefijo");
			objeto._Usuario = Columna.Leer<string>(row, "Usuario");
			objeto._Estado = Columna.Leer<string>(row, "Estado");
			return objeto;
		}
	}
}
