/*
 * Represents one "Empresa" row, and every field except the id is a string. Setters store values
 * and mark them in bSet flags. nuevoCriterio builds a Criterio on an "Empresa"-qualified column
 * from an Elemento member. getObject reads each column of a DataRow by name through Columna.Leer
 * into the backing fields, so a loaded object reports no field as assigned.
 */
using System.Data;

namespace Models
{
	/// <summary>
	/// A row of the "Empresa" table.
	/// </summary>
	public class Empresa : IEntity
	{
		/// <summary>
		/// Each name serves as the Elemento used for criteria and, in getObject, as the literal
		/// column read, so renaming a column means changing both.
		/// </summary>
		public enum Elemento { Id_Empresa, CodigoEmpresa, NombreEmpresa, CodigoPadre, Direccion, NitEmpresa, CodigoPerfilTributario, CodigoTipoEmpresa, RutaLogo, UrlPagina, Background, Usuario, Estado }

		public long? Id_Empresa { get; set; }

		private string _CodigoEmpresa;
		/// <summary>
		/// This is a public field, so code outside the class can also clear or set it without
		/// touching CodigoEmpresa.
		/// </summary>
		public bool bSetCodigoEmpresa;
		public string CodigoEmpresa { get { return _CodigoEmpresa; } set { _CodigoEmpresa = value; bSetCodigoEmpresa = true; } }

		private string _NombreEmpresa;
		public bool bSetNombreEmpresa;
		public string NombreEmpresa { get { return _NombreEmpresa; } set { _NombreEmpresa = value; bSetNombreEmpresa = true; } }

		private string _CodigoPadre;
		public bool bSetCodigoPadre;
		public string CodigoPadre { get { return _CodigoPadre; } set { _CodigoPadre = value; bSetCodigoPadre = true; } }

		private string _Direccion;
		public bool bSetDireccion;
		public string Direccion { get { return _Direccion; } set { _Direccion = value; bSetDireccion = true; } }

		private string _NitEmpresa;
		public bool bSetNitEmpresa;
		public string NitEmpresa { get { return _NitEmpresa; } set { _NitEmpresa = value; bSetNitEmpresa = true; } }

		private string _CodigoPerfilTributario;
		public bool bSetCodigoPerfilTributario;
		public string CodigoPerfilTributario { get { return _CodigoPerfilTributario; } set { _CodigoPerfilTributario = value; bSetCodigoPerfilTributario = true; } }

		private string _CodigoTipoEmpresa;
		public bool bSetCodigoTipoEmpresa;
		public string CodigoTipoEmpresa { get { return _CodigoTipoEmpresa; } set { _CodigoTipoEmpresa = value; bSetCodigoTipoEmpresa = true; } }

		private string _RutaLogo;
		public bool bSetRutaLogo;
		/// <summary>
		/// RutaLogo, UrlPagina and Background are kept as plain strings, with no format check on
		/// assignment or read.
		/// </summary>
		public string RutaLogo { get { return _RutaLogo; } set { _RutaLogo = value; bSetRutaLogo = true; } }

		private string _UrlPagina;
		public bool bSetUrlPagina;
		public string UrlPagina { get { return _UrlPagina; } set { _UrlPagina = value; bSetUrlPagina = true; } }

		private string _Background;
		public bool bSetBackground;
		public string Background { get { return _Background; } set { _Background = value; bSetBackground = true; } }

		private string _Usuario;
		public bool bSetUsuario;
		public string Usuario { get { return _Usuario; } set { _Usuario = value; bSetUsuario = true; } }

		private string _Estado;
		public bool bSetEstado;
		public string Estado { get { return _Estado; } set { _Estado = value; bSetEstado = true; } }

		public static Criterio nuevoCriterio(Elemento elemento, Criterio.EOperadorBinario operador, object valor)
		{
			// Example: Elemento.NitEmpresa yields "Empresa"."NitEmpresa". The quotes keep the
			// mixed case of a PostgreSQL identifier.
			return new Criterio { elemento = "\"Empresa\".\"" + elemento + "\"", operadorBinario = operador, valor = valor };
		}

		public static Empresa getObject(DataRow row)
		{
			Empresa objeto = new Empresa();
			// A missing or DBNull Id_Empresa leaves the id null rather than throwing.
			objeto.Id_Empresa = Columna.Leer<long?>(row, "Id_Empresa");
			objeto._CodigoEmpresa = Columna.Leer<string>(row, "CodigoEmpresa");
			objeto._NombreEmpresa = Columna.Leer<string>(row, "NombreEmpresa");
			objeto._CodigoPadre = Columna.Leer<string>(row, "CodigoPadre");
			objeto._Direccion = Columna.Leer<string>(row, "Direccion");
			objeto._NitEmpresa = Columna.Leer<string>(row, "NitEmpresa");
			objeto._CodigoPerfilTributario = Columna.Leer<string>(row, "CodigoPerfilTributario");
			objeto._CodigoTipoEmpresa = Columna.Leer<string>(row, "CodigoTipoEmpresa");
			objeto._RutaLogo = Columna.Leer<string>(row, "RutaLogo");
			objeto._UrlPagina = Columna.Leer<string>(row, "UrlPagina");
			objeto._Background = Columna.Leer<string>(row, "Background");
			objeto._Usuario = Columna.Leer<string>(row, "Usuario");
			objeto._Estado = Columna.Leer<string>(row, "Estado");
			// Every string column goes through Convert.ChangeType, so a non-string column value
			// such as a number comes back as its text.
			return objeto;
		}
	}
}
