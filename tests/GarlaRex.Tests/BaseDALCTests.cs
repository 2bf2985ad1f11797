/*
 * Each test tags its rows with a fresh Usuario from Db.Unico and filters on it, so rows left by
 * other tests or earlier runs stay out of its counts. Paises creates the rows, DelUsuario builds
 * the filter on that Usuario, and Codigos reads back sorted country codes for comparison.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using Models;
using Npgsql;
using Xunit;

namespace GarlaRex.Tests
{
	/// <summary>
	/// The rules of BaseDALC that every DALC rests on, run through PaisDALC; next ids, transactions, CopiaTabla.
	/// </summary>
	public class BaseDALCTests
	{
		/// <summary>
		/// Creates one country per estado, coded C1, C2, … in order (names start at P0), all under
		/// one new Usuario, which it returns; a null estado gives a row whose Estado is null.
		/// </summary>
		static string Paises(NpgsqlConnection cx, params string[] estados)
		{
			string usuario = Db.Unico(), error;
			for (int i = 0; i < estados.Length; i++)
				Assert.True(PaisDALC.createS(new Pais { CodigoPais = "C" + (i + 1), NombrePais = "P" + i, Usuario = usuario, Estado = estados[i] }, cx, out error) > 0);
			return usuario;
		}

		static Filtro DelUsuario(string usuario, params Criterio[] criterios)
		{
			// The Usuario criterion comes first and the extra criteria narrow it further, as the
			// operator tests expect when DIFERENTE returns only this user's C1 and C3.
			Filtro filtro = new Filtro { criterios = { Pais.nuevoCriterio(Pais.Elemento.Usuario, Criterio.EOperadorBinario.EQUIVALENTE, usuario) } };
			filtro.criterios.AddRange(criterios);
			return filtro;
		}

		static string[] Codigos(NpgsqlConnection cx, Filtro filtro)
		{
			string error;
			// Page arguments 0, 0 return every matching row, which Db.Crud also relies on; sorting
			// makes the assertions independent of row order.
			return PaisDALC.getListS(filtro, 0, 0, cx, null, out error).Select(x => x.CodigoPais).OrderBy(x => x).ToArray();
		}

		[Theory]
		[InlineData(Criterio.EOperadorBinario.LIKE, "C2")]
		[InlineData(Criterio.EOperadorBinario.DIFERENTE, "C1,C3")]
		[InlineData(Criterio.EOperadorBinario.EQUIVALENTE, "C2")]
		[InlineData(Criterio.EOperadorBinario.MAYOR, "C3")]
		[InlineData(Criterio.EOperadorBinario.MAYORIGUAL, "C2,C3")]
		[InlineData(Criterio.EOperadorBinario.MENOR, "C1")]
		[InlineData(Criterio.EOperadorBinario.MENORIGUAL, "C1,C2")]
		public void OperadoresBinarios(Criterio.EOperadorBinario operador, string esperados)
		{
			using var cx = Db.Conexion();
			string usuario = Paises(cx, "A", "A", "A");
			// Codes are compared as strings against C2: MAYOR yields C3, MENORIGUAL yields C1 and
			// C2, and LIKE without a wildcard matches only C2.
			Assert.Equal(esperados.Split(','), Codigos(cx, DelUsuario(usuario, Pais.nuevoCriterio(Pais.Elemento.CodigoPais, operador, "C2"))));
		}

		[Fact]
		public void OperadoresUnarios()
		{
			using var cx = Db.Conexion();
			string usuario = Paises(cx, "A", null);
			Criterio nulo = new Criterio { elemento = "\"Pais\".\"Estado\"", esOperacionUnaria = true, operadorUnario = Criterio.EOperadorUnario.NULO };
			Assert.Equal(new[] { "C2" }, Codigos(cx, DelUsuario(usuario, nulo)));
			nulo.operadorUnario = Criterio.EOperadorUnario.NONULO;
			Assert.Equal(new[] { "C1" }, Codigos(cx, DelUsuario(usuario, nulo)));
		}

		[Fact]
		public void CriterioAvanzadoSeUneALosCriterios()
		{
			string error;
			using var cx = Db.Conexion();
			string usuario = Paises(cx, "A", "A", "I");
			Filtro filtro = DelUsuario(usuario);
			// The raw SQL text applies together with the Usuario criterion: of C1 A, C2 A and C3
			// I, only C1 and C2 pass both.
			filtro.criterioAvanzado = "\"Pais\".\"Estado\" = 'A'";
			Assert.Equal(new[] { "C1", "C2" }, Codigos(cx, filtro));

			Filtro otro = new Filtro { criterioAvanzado = "\"Pais\".\"CodigoPais\" = 'C1'" };
			otro.criterios.Add(Pais.nuevoCriterio(Pais.Elemento.Usuario, Criterio.EOperadorBinario.EQUIVALENTE, usuario));
			Assert.Equal(1, PaisDALC.deleteS(otro, cx, out error));
			Assert.Equal(new[] { "C2", "C3" }, Codigos(cx, DelUsuario(usuario)));
		}

		[Fact]
		public void ErroresDeFiltroYValores()
		{
			string error;
			using var cx = Db.Conexion();
			Filtro nulo = new Filtro { criterios = { Pais.nuevoCriterio(Pais.Elemento.CodigoPais, Criterio.EOperadorBinario.EQUIVALENTE, null) } };
			// A null value under a binary operator throws, rather than reporting through the error
			// argument.
			Assert.Equal("Operación no válida.", Assert.Throws<Exception>(() => PaisDALC.getListS(nulo, 0, 0, cx, null, out error)).Message);

			// Each refusal returns -1 and explains itself in error: an empty delete filter, an
			// update object with no assigned column, and a null insert.
			Assert.Equal(-1, PaisDALC.deleteS(new Filtro(), cx, out error));
			Assert.Equal("No se especificaron valores de filtro.", error);
			Assert.Equal(-1, PaisDALC.updateS(new Pais(), DelUsuario("x"), cx, out error));
			Assert.Equal("No se especificaron valores de actualizacion o filtro.", error);
			Assert.Equal(-1, PaisDALC.createS(null, cx, out error));
			Assert.Equal("No se especificaron valores de inserción.", error);
		}

		[Fact]
		public void SiguienteId()
		{
			string error;
			using var cx = Db.Conexion();
			string usuario = Paises(cx, "A", "A");
			long maximo = PaisDALC.getListS(null, 0, 0, cx, null, out error).Max(x => x.Id_Pais).Value;
			Assert.Equal(maximo + 1, ConsecutivoDALC.siguienteIdS("Pais", cx, out error));
			Assert.Equal(maximo + 1, ConsecutivoDALC.siguienteIdS("Pais", "Id_Pais", cx, out error));
			long primero = PaisDALC.getListS(DelUsuario(usuario), 0, 0, cx, null, out error).Min(x => x.Id_Pais).Value;
			// The third argument limits the maximum to the matching rows: C1 is this user's first
			// row, so its id is primero and the next id is primero + 1.
			Assert.Equal(primero + 1, ConsecutivoDALC.siguienteIdS("Pais", "Id_Pais", "\"Usuario\" = '" + usuario + "' and \"CodigoPais\" = 'C1'", cx, out error));
			Assert.Equal("", error);
		}

		[Fact]
		public void Transacciones()
		{
			string error, usuario = Db.Unico();
			PaisDALC dalc = new PaisDALC();
			using var cx = Db.Conexion();
			using var otra = Db.Conexion();
			// Only cx is opened, since BeginTransaction needs an open connection; otra reads
			// outside the transaction, so it sees committed rows only.
			cx.Open();

			NpgsqlTransaction tx = cx.BeginTransaction();
			Assert.True(dalc.create(new Pais { CodigoPais = "T1", Usuario = usuario }, cx, tx, out error) > 0);
			Assert.True(dalc.DeshacerTransaccion(tx));
			Assert.Empty(Codigos(otra, DelUsuario(usuario)));

			tx = cx.BeginTransaction();
			Assert.True(dalc.create(new Pais { CodigoPais = "T2", Usuario = usuario }, cx, tx, out error) > 0);
			Assert.True(dalc.FinalizarTransaccion(tx));
			Assert.Equal(new[] { "T2" }, Codigos(otra, DelUsuario(usuario)));
		}

		[Fact]
		public void ConexionCompartida()
		{
			string error, usuario = Db.Unico();
			PaisDALC dalc = new PaisDALC();
			// Setting the connection string on the connection that CreaConexion returns lets the
			// calls below pass null for the connection.
			dalc.CreaConexion().ConnectionString = Environment.GetEnvironmentVariable("GARLAREX_DB");
			using var cx = Db.Conexion();

			// Calls given no connection, from several threads at once.
			Parallel.For(0, 8, i =>
			{
				for (int j = 0; j < 10; j++)
					Assert.True(PaisDALC.createS(new Pais { CodigoPais = "H" + i, Usuario = usuario }, null, out string e) > 0, e);
			});
			Assert.Equal(80, PaisDALC.getListS(DelUsuario(usuario), 0, 0, cx, null, out error).Count);

			NpgsqlTransaction tx = null;
			Assert.True(dalc.IniciarTransaccion(ref tx));
			// A second start while tx is already set is refused with false.
			Assert.False(dalc.IniciarTransaccion(ref tx));
			Assert.True(PaisDALC.createS(new Pais { CodigoPais = "T1", Usuario = usuario }, null, tx, out error) > 0);
			Assert.True(dalc.DeshacerTransaccion(tx));
			dalc.CreaConexion().Close();
			// The count is still 80 after the rollback and the close of the shared connection, so
			// T1 was not kept.
			Assert.Equal(80, PaisDALC.getListS(DelUsuario(usuario), 0, 0, cx, null, out error).Count);
		}

		[Fact]
		public void CopiaTablaConservaColumnasYFilasSinRepetir()
		{
			string error;
			using var cx = Db.Conexion();
			string usuario = Paises(cx, "A", "A", "I");
			DataTable datos = PaisDALC.getListDS(DelUsuario(usuario), 0, 0, cx, null, out error);

			// Keeps the listed columns in that order and the rows that pass the DataTable filter,
			// dropping repeats: rows (u, A), (u, A), (u, I) become (u, A) and (u, I).
			DataTable copia = BaseDALC.CopiaTabla(datos, "Usuario,Estado", "Estado = 'A' or CodigoPais = 'C3'");
			Assert.Equal(new[] { "Usuario", "Estado" }, copia.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
			Assert.Equal(new[] { "A", "I" }, copia.Rows.Cast<DataRow>().Select(r => (string)r["Estado"]).OrderBy(x => x));
		}
	}
}
