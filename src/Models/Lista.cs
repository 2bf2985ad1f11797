/*
 * Holds the values of one Lista record, with a per-column flag raised by each setter. It also has
 * a helper that names a Lista column for a Criterio, and getObject, which fills an instance from a
 * DataRow without raising any flag.
 */
using System.Data;

namespace Models
{
	/// <summary>
	/// A row of the Lista table.
	/// </summary>
	public class Lista : IEntity
	{
		public enum Elemento { Id_Lista, TipoNumero, CodigoLista, NombreLista, Descripcion, Usuario, Estado }

		public long? Id_Lista { get; set; }

		private long? _TipoNumero;
		public bool bSetTipoNumero;
		public long? TipoNumero { get { return _TipoNumero; } set { _TipoNumero = value; bSetTipoNumero = true; } }

		private string _CodigoLista;
		public bool bSetCodigoLista;
		public string CodigoLista { get { return _CodigoLista; } set { _CodigoLista = value; bSetCodigoLista = true; } }

		private string _NombreLista;
		public bool bSetNombreLista;
		public string NombreLista { get { return _NombreLista; } set { _NombreLista = value; bSetNombreLista = true; } }

		private string _Descripcion;
		public bool bSetDescripcion;
		public string Descripcion { get { return _Descripcion; } set { _Descripcion = value; bSetDescripcion = true; } }

		private string _Usuario;
		public bool bSetUsuario;
		public string Usuario { get { return _Usuario; } set { _Usuario = value; bSetUsuario = true; } }

		private string _Estado;
		public bool bSetEstado;
		public string Estado { get { return _Estado; } set { _Estado = value; bSetEstado = true; } }

		public static Criterio nuevoCriterio(Elemento elemento, Criterio.EOperadorBinario operador, object valor)
		{
			// Unlike the other entities here, the column name is built without double quotes.
			// Elemento.CodigoLista gives Lista.CodigoLista, so neither the table nor the column is
			// delimited.
			return new Criterio { elemento = "Lista." + elemento, operadorBinario = operador, valor = valor };
		}

		public static Lista getObject(DataRow row)
		{
			// Fields are assigned directly, so all six bSet flags stay false after loading.
			Lista objeto = new Lista();
			objeto.Id_Lista = Columna.Leer<long?>(row, "Id_Lista");
			objeto._TipoNumero = Columna.Leer<long?>(row, "TipoNumero");
			objeto._CodigoLista = Columna.Leer<string>(row, "CodigoLista");
			objeto._NombreLista = Columna.Leer<string>(row, "NombreLista");
			objeto._Descripcion = Columna.Leer<string>(row, "Descripcion");
			objeto._Usuario = Columna.Leer<string>(row, "Usuario");
			objeto._Estado = Columna.Leer<string>(row, "Estado");
			return objeto;
		}
	}
}
