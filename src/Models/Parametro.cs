/*
 * Holds the values of one Parametro record, whose Valor is a decimal?, with a flag per non-key
 * column that its setter raises. nuevoCriterio names a column of the quoted Parametro table for a
 * Criterio. getObject fills an instance from a DataRow through the backing fields, so loading
 * raises no flag.
 */
using System.Data;

namespace Models
{
	/// <summary>
	/// A row of the "Parametro" table.
	/// </summary>
	public class Parametro : IEntity
	{
		public enum Elemento { Id_Parametro, CodigoEmpresa, Aplicacion, CodigoParametro, Descripcion, Valor, Usuario, Estado }

		public long? Id_Parametro { get; set; }

		private string _CodigoEmpresa;
		public bool bSetCodigoEmpresa;
		public string CodigoEmpresa { get { return _CodigoEmpresa; } set { _CodigoEmpresa = value; bSetCodigoEmpresa = true; } }

		private string _Aplicacion;
		/// <summary>
		/// Setting Aplicacion to null still raises bSetAplicacion, so the flag records the
		/// assignment, not a non-null value.
		/// </summary>
		public bool bSetAplicacion;
		public string Aplicacion { get { return _Aplicacion; } set { _Aplicacion = value; bSetAplicacion = true; } }

		private string _CodigoParametro;
		public bool bSetCodigoParametro;
		public string CodigoParametro { get { return _CodigoParametro; } set { _CodigoParametro = value; bSetCodigoParametro = true; } }

		private string _Descripcion;
		public bool bSetDescripcion;
		public string Descripcion { get { return _Descripcion; } set { _Descripcion = value; bSetDescripcion = true; } }

		private decimal? _Valor;
		/// <summary>
		/// Valor holds only numbers, so a value that is not numeric cannot be stored in this column
		/// through this class.
		/// </summary>
		public bool bSetValor;
		public decimal? Valor { get { return _Valor; } set { _Valor = value; bSetValor = true; } }

		private string _Usuario;
		public bool bSetUsuario;
		public string Usuario { get { return _Usuario; } set { _Usuario = value; bSetUsuario = true; } }

		private string _Estado;
		public bool bSetEstado;
		public string Estado { get { return _Estado; } set { _Estado = value; bSetEstado = true; } }

		public static Criterio nuevoCriterio(Elemento elemento, Criterio.EOperadorBinario operador, object valor)
		{
			// Example: Elemento.CodigoParametro gives "Parametro"."CodigoParametro".
			return new Criterio { elemento = "\"Parametro\".\"" + elemento + "\"", operadorBinario = operador, valor = valor };
		}

		public static Parametro getObject(DataRow row)
		{
			Parametro objeto = new Parametro();
			objeto.Id_Parametro = Columna.Leer<long?>(row, "Id_Parametro");
			objeto._CodigoEmpresa = Columna.Leer<string>(row, "CodigoEmpresa");
			objeto._Aplicacion = Columna.Leer<string>(row, "Aplicacion");
			objeto._CodigoParametro = Columna.Leer<string>(row, "CodigoParametro");
			objeto._Descripcion = Columna.Leer<string>(row, "Descripcion");
			// Valor is read as decimal?, matching the property type.
			objeto._Valor = Columna.Leer<decimal?>(row, "Valor");
			objeto._Usuario = Columna.Leer<string>(row, "Usuario");
			objeto._Estado = Columna.Leer<string>(row, "Estado");
			return objeto;
		}
	}
}
