/*
 * Maps one "EventoRadian" row. Setters record each assignment in a bSet flag, nuevoCriterio builds
 * a Criterio on an "EventoRadian"-qualified column, and getObject fills a new instance from a
 * DataRow via Columna.Leer without raising any flag.
 */
using System.Data;

namespace Models
{
	/// <summary>
	/// A row of the "EventoRadian" table.
	/// </summary>
	public class EventoRadian : IEntity
	{
		/// <summary>
		/// Names must match the table's columns exactly, since nuevoCriterio inserts them inside
		/// double quotes.
		/// </summary>
		public enum Elemento { Id_EventoRadian, CodigoEmpresa, CodigoEventoRadian, NombreEventoRadian, Usuario, Estado }

		public long? Id_EventoRadian { get; set; }

		private string _CodigoEmpresa;
		/// <summary>
		/// Becomes true once CodigoEmpresa has been assigned, whatever the value.
		/// </summary>
		public bool bSetCodigoEmpresa;
		public string CodigoEmpresa { get { return _CodigoEmpresa; } set { _CodigoEmpresa = value; bSetCodigoEmpresa = true; } }

		private string _CodigoEventoRadian;
		public bool bSetCodigoEventoRadian;
		public string CodigoEventoRadian { get { return _CodigoEventoRadian; } set { _CodigoEventoRadian = value; bSetCodigoEventoRadian = true; } }

		private string _NombreEventoRadian;
		public bool bSetNombreEventoRadian;
		public string NombreEventoRadian { get { return _NombreEventoRadian; } set { _NombreEventoRadian = value; bSetNombreEventoRadian = true; } }

		private string _Usuario;
		public bool bSetUsuario;
		public string Usuario { get { return _Usuario; } set { _Usuario = value; bSetUsuario = true; } }

		private string _Estado;
		public bool bSetEstado;
		public string Estado { get { return _Estado; } set { _Estado = value; bSetEstado = true; } }

		public static Criterio nuevoCriterio(Elemento elemento, Criterio.EOperadorBinario operador, object valor)
		{
			// Example: Elemento.Estado with DIFERENTE and "X" gives "EventoRadian"."Estado" with
			// operator DIFERENTE and valor "X".
			return new Criterio { elemento = "\"EventoRadian\".\"" + elemento + "\"", operadorBinario = operador, valor = valor };
		}

		public static EventoRadian getObject(DataRow row)
		{
			EventoRadian objeto = new EventoRadian();
			// Leer yields null for an absent or DBNull column, so none of these assignments throws
			// on missing data.
			objeto.Id_EventoRadian = Columna.Leer<long?>(row, "Id_EventoRadian");
			objeto._CodigoEmpresa = Columna.Leer<string>(row, "CodigoEmpresa");
			objeto._CodigoEventoRadian = Columna.Leer<string>(row, "CodigoEventoRadian");
			objeto._NombreEventoRadian = Columna.Leer<string>(row, "NombreEventoRadian");
			objeto._Usuario = Columna.Leer<string>(row, "Usuario");
			objeto._Estado = Columna.Leer<string>(row, "Estado");
			return objeto;
		}
	}
}
