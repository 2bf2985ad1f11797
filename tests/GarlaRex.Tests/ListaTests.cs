/*
 * Checks ListaDALC's catalog queries against a live PostgreSQL connection, with most tests seeding
 * two Lista rows through DosListas and matching them by a LIKE filter on their shared prefix.
 * Columna turns a returned column into a sorted string array, so assertions do not depend on row
 * order. Queries either filter on p or compare with a value computed over the whole table, so
 * other rows in Lista do not change the results.
 */
using System.Data;
using System.Linq;
using Models;
using Npgsql;
using Xunit;

namespace GarlaRex.Tests
{
	public class ListaTests
	{
		/// <summary>Two catalog rows, p1 (TipoNumero 5, active) and p2 (TipoNumero 9, inactive), and the filter of both.</summary>
		static Filtro DosListas(NpgsqlConnection cx, out string p)
		{
			// error is shared by both inserts and never checked; only a positive return from
			// createS is asserted.
			string error;
			p = Db.Unico();
			Assert.True(ListaDALC.createS(new Lista { TipoNumero = 5, CodigoLista = p + "1", NombreLista = "Contado", Estado = "A" }, cx, out error) > 0);
			Assert.True(ListaDALC.createS(new Lista { TipoNumero = 9, CodigoLista = p + "2", NombreLista = "Credito", Estado = "I" }, cx, out error) > 0);
			// The pattern p + "%" matches both codes, p + "1" and p + "2", so the filter covers
			// both seeded rows.
			return new Filtro { criterios = { Lista.nuevoCriterio(Lista.Elemento.CodigoLista, Criterio.EOperadorBinario.LIKE, p + "%") } };
		}

		/// <summary>
		/// Values are read with ToString and then sorted as text.
		/// </summary>
		static string[] Columna(DataTable tabla, string nombre)
		{
			return tabla.Rows.Cast<DataRow>().Select(r => r[nombre].ToString()).OrderBy(x => x).ToArray();
		}

		[Fact]
		public void Listas()
		{
			string p = Db.Unico();
			Db.Crud(new ListaDALC(),
				new Lista { TipoNumero = 1, CodigoLista = p + "1", NombreLista = "Contado", Descripcion = "Pago de contado", Usuario = "ana", Estado = "A" },
				new Lista { TipoNumero = 2, CodigoLista = p + "2", NombreLista = "Credito", Usuario = "ana", Estado = "A" },
				new Filtro { criterios = { Lista.nuevoCriterio(Lista.Elemento.CodigoLista, Criterio.EOperadorBinario.LIKE, p + "%") } },
				x => x.Id_Lista, new Lista { NombreLista = "Contado 30", TipoNumero = 3 });
		}

		[Fact]
		public void CatalogoPorNombre()
		{
			string p, error;
			using var cx = Db.Conexion();
			Filtro filtro = DosListas(cx, out p);
			// getListSTablaCriterio takes its condition as raw SQL text, while the next two take
			// the Filtro; getListCDS is read through a column named Nombre, not NombreLista.
			Assert.Equal(new[] { p + "1", p + "2" }, Columna(ListaDALC.getListSTablaCriterio("Lista", cx, "Lista.CodigoLista like '" + p + "%'", out error), "CodigoLista"));
			Assert.Equal(new[] { "Contado", "Credito" }, Columna(ListaDALC.getListDS("Lista", filtro, 0, 0, cx, out error), "NombreLista"));
			Assert.Equal(new[] { "Contado", "Credito" }, Columna(ListaDALC.getListCDS("Lista", filtro, 0, 0, cx, out error), "Nombre"));
			// With the field list "Lista.NombreLista" and the last two numbers 0, 1, the test
			// expects one column and one row, whereas 0, 0 above returns both rows.
			DataTable campos = ListaDALC.getListDS("Lista", "Lista.NombreLista", filtro, 0, 1, cx, out error);
			Assert.Equal((1, 1), (campos.Columns.Count, campos.Rows.Count));

			Assert.True(PaisDALC.createS(new Pais { CodigoPais = p, NombrePais = "Chile" }, cx, out error) > 0);
			Filtro paises = new Filtro { criterios = { Pais.nuevoCriterio(Pais.Elemento.CodigoPais, Criterio.EOperadorBinario.EQUIVALENTE, p) } };
			Assert.Equal(new[] { "Chile" }, Columna(ListaDALC.getListDSC("Pais", paises, 0, 0, cx, out error), "NombrePais"));
		}

		[Fact]
		public void CatalogoDeUnaEmpresa()
		{
			string p, error, tabla = "Bodega" + Db.Unico();
			using var cx = Db.Conexion();
			cx.Open();
			// Every column name is built around the table name, and two of the three rows belong
			// to E1.
			new NpgsqlCommand($"create table {tabla} (Id_{tabla} bigint, Codigo{tabla} varchar, Nombre{tabla} varchar, Estado varchar, CodigoEmpresa varchar);" +
				$"insert into {tabla} values (1, 'B1', 'Uno', 'A', 'E1'), (2, 'B2', 'Dos', 'A', 'E2'), (3, 'B3', 'Tres', 'A', 'E1')", cx).ExecuteNonQuery();

			Assert.Equal(new[] { "B1", "B3" }, Columna(ListaDALC.getListEmpresaDS(tabla, "E1", null, 0, 0, cx, out error), "Codigo" + tabla));
			DataTable campos = ListaDALC.getListEmpresaDS(tabla, "E1", "Nombre" + tabla, null, 0, 0, cx, out error);
			Assert.Equal(new[] { "Tres", "Uno" }, Columna(campos, "Nombre" + tabla));
			Assert.Single(campos.Columns);
			DataTable cds = ListaDALC.getListCDSEmpresa(tabla, "E2", null, 0, 0, cx, out error);
			Assert.Equal(new[] { "B2" }, Columna(cds, "Codigo"));
			// The result shows B2 under the column Codigo and leaves CodigoEmpresa out.
			Assert.False(cds.Columns.Contains("CodigoEmpresa"));

			Filtro filtro = DosListas(cx, out p);
			// DosListas sets no company on its rows, yet each company query on Lista is expected
			// to return both of them.
			Assert.Equal(2, ListaDALC.getListEmpresaDS("Lista", "E1", filtro, 0, 0, cx, out error).Rows.Count);
			Assert.Equal(2, ListaDALC.getListEmpresaDS("Lista", "E1", "Lista.CodigoLista", filtro, 0, 0, cx, out error).Rows.Count);
			Assert.Equal(2, ListaDALC.getListCDSEmpresa("Lista", "E1", filtro, 0, 0, cx, out error).Rows.Count);
		}

		[Fact]
		public void ValoresDeColumna()
		{
			string p, error;
			using var cx = Db.Conexion();
			Filtro filtro = DosListas(cx, out p);
			// The expected value is the largest TipoNumero among the rows getListS returns with a
			// null filter, so the check holds whatever else the table contains.
			Assert.Equal(ListaDALC.getListS(null, 0, 0, cx, out error).Max(x => x.TipoNumero), ListaDALC.GetMaxCampo("Lista", "TipoNumero", cx, out error));
			// The filtered rows have TipoNumero 5 and 9, so the minimum is 5; "1 = 0" matches no
			// row, and the call is then expected to give 0.
			Assert.Equal(5, ListaDALC.GetMinCampo("Lista", "TipoNumero", filtro, cx, out error));
			Assert.Equal(0, ListaDALC.GetMinCampo("Lista", "TipoNumero", new Filtro { criterioAvanzado = "1 = 0" }, cx, out error));
			Assert.Equal(p + "2", ListaDALC.GetMaxCampoString("Lista", "CodigoLista", filtro, cx, out error));
			// TipoNumero = 9 together with the LIKE criterion leaves only p2, whose name is
			// Credito.
			Assert.Equal("Credito", ListaDALC.GetPalabraReservadaFormato("Lista", "NombreLista", new Filtro { criterioAvanzado = "Lista.TipoNumero = 9", criterios = { filtro.criterios[0] } }, cx, out error));
			Assert.Equal("", error);
		}

		[Fact]
		public void CriterioAvanzadoSeUneALosCriterios()
		{
			string p, error;
			using var cx = Db.Conexion();
			Filtro filtro = DosListas(cx, out p);
			// Adding Estado = 'A' drops the inactive p2, so the list holds only p1, and the string
			// maximum falls from p + "2" to p + "1".
			filtro.criterioAvanzado = "Lista.Estado = 'A'";
			Assert.Equal(new[] { p + "1" }, ListaDALC.getListS(filtro, 0, 0, cx, out error).Select(x => x.CodigoLista));
			Assert.Equal(p + "1", ListaDALC.GetMaxCampoString("Lista", "CodigoLista", filtro, cx, out error));
		}

		[Fact]
		public void SqlLibre()
		{
			string p, error;
			using var cx = Db.Conexion();
			DosListas(cx, out p);
			Assert.Equal(new[] { p + "1", p + "2" }, Columna(ListaDALC.getListDSCustom("select CodigoLista from Lista where CodigoLista like '" + p + "%'", 0, 0, cx, out error), "CodigoLista"));
			// The update gives a table with no rows; the next line reads Estado back as X.
			Assert.Equal(0, ListaDALC.getListDSCustom("update Lista set Estado = 'X' where CodigoLista = '" + p + "1'", 0, 0, cx, out error).Rows.Count);
			Assert.Equal("X", ListaDALC.GetPalabraReservadaFormato("Lista", "Estado", new Filtro { criterioAvanzado = "CodigoLista = '" + p + "1'" }, cx, out error));
			// The expression '42' takes the place of {0}, and the cast result is expected as the
			// string "42".
			Assert.Equal("42", ListaDALC.GetCasteoSQL("'42'", "CAST({0} AS integer)", cx, out error));
		}
	}
}
