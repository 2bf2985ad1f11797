using System.Collections.Generic;

namespace Models
{
	/// <summary>
	/// Conditions of a query: the criteria, joined with AND, and an optional free SQL condition.
	/// </summary>
	public class Filtro
	{
		public List<Criterio> criterios { get; } = new List<Criterio>();

		public string criterioAvanzado { get; set; }
	}
}
