/*
 * Holds one row of the TipoDocumento table, following the same pattern as the other entities.
 * Private fields sit behind setters that raise public bSet flags, and the nested Elemento enum's
 * member names are the column names. nuevoCriterio builds a table-qualified Criterio, and
 * getObject loads a DataRow without raising any flag. FacturacionTests creates a row of it with
 * only CodigoEmpresa and CodigoTipoDocumento assigned before making invoices of that type.
 */
using System.Data;

namespace Models
{
	/// <summary>
	/// A row of the "TipoDocumento" table.
	/// </summary>
	public class TipoDocumento : IEntity
	{
		/// <summary>
		/// The enum's ToString supplies the column name that nuevoCriterio quotes, so members must
		/// match the columns.
		/// </summary>
		public enum Elemento { Id_TipoDocumento, CodigoEmpresa, Sucursal, CodigoTipoDocumento, CodigoClaseDocumento, NombreTipoDocumento, Consecutivo, Prefijo, Usuario, Estado }

		public long? Id_TipoDocumento { get; set; }

		private string _CodigoEmpresa;
		public bool bSetCodigoEmpresa;
		public string CodigoEmpresa { get { return _CodigoEmpresa; } set { _CodigoEmpresa = value; bSetCodigoEmpresa = true; } }

		private string _Sucursal;
		public bool bSetSucursal;
		public string Sucursal { get { return _Sucursal; } set { _Sucursal = value; bSetSucursal = true; } }

		private string _CodigoTipoDocumento;
		public bool bSetCodigoTipoDocumento;
		public string CodigoTipoDocumento { get { return _CodigoTipoDocumento; } set { _CodigoTipoDocumento = value; bSetCodigoTipoDocumento = true; } }

		private string _CodigoClaseDocumento;
		public bool bSetCodigoClaseDocumento;
		public string CodigoClaseDocumento { get { return _CodigoClaseDocumento; } set { _CodigoClaseDocumento = value; bSetCodigoClaseDocumento = true; } }

		private string _NombreTipoDocumento;
		public bool bSetNombreTipoDocumento;
		public string NombreTipoDocumento { get { return _NombreTipoDocumento; } set { _NombreTipoDocumento = value; bSetNombreTipoDocumento = true; } }

		/// <summary>
		/// Consecutivo is the only numeric column besides the id, a long? that may be null; like
		/// the others, its flag rises on any assignment.
		/// </summary>
		private long? _Consecutivo;
		public bool bSetConsecutivo;
		public long? Consecutivo { get { return _Consecutivo; } set { _Consecutivo = value; bSetConsecutivo = true; } }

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
			// For Elemento.Sucursal the element is "TipoDocumento"."Sucursal".
			return new Criterio { elemento = "\"TipoDocumento\".\"" + elemento + "\"", operadorBinario = operador, valor = valor };
		}

		/// <summary>
		/// Fills the backing fields directly, so an object loaded here reports no column as
		/// assigned; only Id_TipoDocumento goes through its property, which has no flag.
		/// </summary>
		public static TipoDocumento getObject(DataRow row)
		{
			TipoDocumento objeto = new TipoDocumento();
			objeto.Id_TipoDocumento = Columna.Leer<long?>(row, "Id_TipoDocumento");
			objeto._CodigoEmpresa = Columna.Leer<string>(row, "CodigoEmpresa");
			objeto._Sucursal = Columna.Leer<string>(row, "Sucursal");
			objeto._CodigoTipoDocumento = Columna.Leer<string>(row, "CodigoTipoDocumento");
			objeto._CodigoClaseDocumento = Columna.Leer<string>(row, "CodigoClaseDocumento");
			objeto._NombreTipoDocumento = Columna.Leer<string>(row, "NombreTipoDocumento");
			objeto._Consecutivo = Columna.Leer<long?>(row, "Consecutivo");
			objeto._Prefijo = Columna.Leer<string>(row, "Prefijo");
			objeto._Usuario = Columna.Leer<string>(row, "Usuario");
			objeto._Estado = Columna.Leer<string>(row, "Estado");
			return objeto;
		}
	}
}
