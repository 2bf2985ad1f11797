namespace Models
{
	/// <summary>
	/// One condition on a column, as BaseDALC.AddWhereParameter writes it into the Where clause.
	/// </summary>
	public class Criterio
	{
		public enum EOperadorBinario { LIKE, DIFERENTE, EQUIVALENTE, MAYOR, MAYORIGUAL, MENOR, MENORIGUAL }

		public enum EOperadorUnario { NULO, NONULO }

		public string elemento { get; set; }

		public object valor { get; set; }

		public bool esOperacionUnaria { get; set; }

		public EOperadorBinario operadorBinario { get; set; }

		public EOperadorUnario operadorUnario { get; set; }
	}
}
