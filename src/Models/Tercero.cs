/*
 * Holds one row of the Tercero table and builds filter criteria on its columns, in the same shape
 * as the other entities. Each column except Id_Tercero is a private field behind a property whose
 * setter also sets a public bSet flag. The flag records that a caller assigned the column, even to
 * null, and Db.Crud reads these flags by reflection to tell which columns an update object
 * carries. getObject copies a DataRow into the private fields without touching the flags.
 * nuevoCriterio turns an Elemento member into a quoted table-and-column name for a Criterio.
 */
using System.Data;

namespace Models
{
	/// <summary>
	/// A row of the "Tercero" table.
	/// </summary>
	public class Tercero : IEntity
	{
		/// <summary>
		/// Member names double as column names in nuevoCriterio, so renaming one, or changing the
		/// casing of a name such as EsAgenteRetenedorIVA, changes the column the criterion refers
		/// to.
		/// </summary>
		public enum Elemento { Id_Tercero, CodigoTercero, CodigoTipoPersona, CodigoTipoRegimen, CodigoTipoIdentificacion, NumeroIdentificacion, DV, NombreTercero, Email, EmailRespuesta, CodigoActividadEconomica, GranContribuyente, EsAutoretenedor, EsAgenteRetenedorIVA, EsAgenteRetenedorICA, EsAgenteRetenedorReteFuente, Usuario, Estado }

		/// <summary>
		/// Plain auto-property with no flag; getObject sets it through this public setter.
		/// </summary>
		public long? Id_Tercero { get; set; }

		private string _CodigoTercero;
		/// <summary>
		/// Raised by the setter below even when the value is null, so a column assigned null is
		/// told apart from one left untouched.
		/// </summary>
		public bool bSetCodigoTercero;
		public string CodigoTercero { get { return _CodigoTercero; } set { _CodigoTercero = value; bSetCodigoTercero = true; } }

		private string _CodigoTipoPersona;
		public bool bSetCodigoTipoPersona;
		public string CodigoTipoPersona { get { return _CodigoTipoPersona; } set { _CodigoTipoPersona = value; bSetCodigoTipoPersona = true; } }

		private string _CodigoTipoRegimen;
		public bool bSetCodigoTipoRegimen;
		public string CodigoTipoRegimen { get { return _CodigoTipoRegimen; } set { _CodigoTipoRegimen = value; bSetCodigoTipoRegimen = true; } }

		private string _CodigoTipoIdentificacion;
		public bool bSetCodigoTipoIdentificacion;
		public string CodigoTipoIdentificacion { get { return _CodigoTipoIdentificacion; } set { _CodigoTipoIdentificacion = value; bSetCodigoTipoIdentificacion = true; } }

		private string _NumeroIdentificacion;
		public bool bSetNumeroIdentificacion;
		public string NumeroIdentificacion { get { return _NumeroIdentificacion; } set { _NumeroIdentificacion = value; bSetNumeroIdentificacion = true; } }

		private string _DV;
		public bool bSetDV;
		public string DV { get { return _DV; } set { _DV = value; bSetDV = true; } }

		private string _NombreTercero;
		public bool bSetNombreTercero;
		public string NombreTercero { get { return _NombreTercero; } set { _NombreTercero = value; bSetNombreTercero = true; } }

		private string _Email;
		public bool bSetEmail;
		public string Email { get { return _Email; } set { _Email = value; bSetEmail = true; } }

		private string _EmailRespuesta;
		public bool bSetEmailRespuesta;
		public string EmailRespuesta { get { return _EmailRespuesta; } set { _EmailRespuesta = value; bSetEmailRespuesta = true; } }

		private string _CodigoActividadEconomica;
		public bool bSetCodigoActividadEconomica;
		public string CodigoActividadEconomica { get { return _CodigoActividadEconomica; } set { _CodigoActividadEconomica = value; bSetCodigoActividadEconomica = true; } }

		private bool? _GranContribuyente;
		/// <summary>
		/// These five bool? columns can hold null as a third state besides true and false, and
		/// assigning null still raises their flags.
		/// </summary>
		public bool bSetGranContribuyente;
		public bool? GranContribuyente { get { return _GranContribuyente; } set { _GranContribuyente = value; bSetGranContribuyente = true; } }

		private bool? _EsAutoretenedor;
		public bool bSetEsAutoretenedor;
		public bool? EsAutoretenedor { get { return _EsAutoretenedor; } set { _EsAutoretenedor = value; bSetEsAutoretenedor = true; } }

		private bool? _EsAgenteRetenedorIVA;
		public bool bSetEsAgenteRetenedorIVA;
		public bool? EsAgenteRetenedorIVA { get { return _EsAgenteRetenedorIVA; } set { _EsAgenteRetenedorIVA = value; bSetEsAgenteRetenedorIVA = true; } }

		private bool? _EsAgenteRetenedorICA;
		public bool bSetEsAgenteRetenedorICA;
		public bool? EsAgenteRetenedorICA { get { return _EsAgenteRetenedorICA; } set { _EsAgenteRetenedorICA = value; bSetEsAgenteRetenedorICA = true; } }

		private bool? _EsAgenteRetenedorReteFuente;
		public bool bSetEsAgenteRetenedorReteFuente;
		public bool? EsAgenteRetenedorReteFuente { get { return _EsAgenteRetenedorReteFuente; } set { _EsAgenteRetenedorReteFuente = value; bSetEsAgenteRetenedorReteFuente = true; } }

		private string _Usuario;
		public bool bSetUsuario;
		public string Usuario { get { return _Usuario; } set { _Usuario = value; bSetUsuario = true; } }

		private string _Estado;
		public bool bSetEstado;
		public string Estado { get { return _Estado; } set { _Estado = value; bSetEstado = true; } }

		public static Criterio nuevoCriterio(Elemento elemento, Criterio.EOperadorBinario operador, object valor)
		{
			// Example: Elemento.DV gives the element "Tercero"."DV"; the operator and the value
			// pass through unchanged.
			return new Criterio { elemento = "\"Tercero\".\"" + elemento + "\"", operadorBinario = operador, valor = valor };
		}

		/// <summary>
		/// Bypasses the setters by writing the backing fields, so a freshly read Tercero has all 17
		/// bSet flags false.
		/// </summary>
		public static Tercero getObject(DataRow row)
		{
			Tercero objeto = new Tercero();
			objeto.Id_Tercero = Columna.Leer<long?>(row, "Id_Tercero");
			objeto._CodigoTercero = Columna.Leer<string>(row, "CodigoTercero");
			objeto._CodigoTipoPersona = Columna.Leer<string>(row, "CodigoTipoPersona");
			objeto._CodigoTipoRegimen = Columna.Leer<string>(row, "CodigoTipoRegimen");
			objeto._CodigoTipoIdentificacion = Columna.Leer<string>(row, "CodigoTipoIdentificacion");
			objeto._NumeroIdentificacion = Columna.Leer<string>(row, "NumeroIdentificacion");
			objeto._DV = Columna.Leer<string>(row, "DV");
			objeto._NombreTercero = Columna.Leer<string>(row, "NombreTercero");
			objeto._Email = Columna.Leer<string>(row, "Email");
			objeto._EmailRespuesta = Columna.Leer<string>(row, "EmailRespuesta");
			objeto._CodigoActividadEconomica = Columna.Leer<string>(row, "CodigoActividadEconomica");
			// Read with bool?, the type of the properties these fields back, for each of the five
			// yes-or-no columns.
			objeto._GranContribuyente = Columna.Leer<bool?>(row, "GranContribuyente");
			objeto._EsAutoretenedor = Columna.Leer<bool?>(row, "EsAutoretenedor");
			objeto._EsAgenteRetenedorIVA = Columna.Leer<bool?>(row, "EsAgenteRetenedorIVA");
			objeto._EsAgenteRetenedorICA = Columna.Leer<bool?>(row, "EsAgenteRetenedorICA");
			objeto._EsAgenteRetenedorReteFuente = Columna.Leer<bool?>(row, "EsAgenteRetenedorReteFuente");
			objeto._Usuario = Columna.Leer<string>(row, "Usuario");
			objeto._Estado = Columna.Leer<string>(row, "Estado");
			return objeto;
		}
	}
}
