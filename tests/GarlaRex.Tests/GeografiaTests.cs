/*
 * Runs Db.Crud over the country, department and city entities, each isolated by a unique prefix or
 * country code from Db.Unico. Each test then reads again on a new connection to check that the
 * updated first row is the one left.
 */
using Models;
using Xunit;

namespace GarlaRex.Tests
{
	public class GeografiaTests
	{
		[Fact]
		public void Paises()
		{
			string p = Db.Unico(), error;
			// LIKE with p followed by % matches p1 and p2, and since p is fresh, no rows from
			// other tests.
			Filtro filtro = new Filtro { criterios = { Pais.nuevoCriterio(Pais.Elemento.CodigoPais, Criterio.EOperadorBinario.LIKE, p + "%") } };
			Db.Crud(new PaisDALC(),
				new Pais { CodigoPais = p + "1", NombrePais = "Colombia", Usuario = "ana", Estado = "A" },
				new Pais { CodigoPais = p + "2", NombrePais = "Peru", Usuario = "ana", Estado = "A" },
				filtro, x => x.Id_Pais, new Pais { NombrePais = "Colombia 2" });
			using var cx = Db.Conexion();
			// Crud deleted the second country, so the only match left, Rows[0], is the updated
			// first one.
			Assert.Equal("Colombia 2", PaisDALC.getListDS(filtro, 0, 0, cx, null, out error).Rows[0]["NombrePais"]);
		}

		[Fact]
		public void Departamentos()
		{
			string p = Db.Unico(), error;
			Filtro filtro = new Filtro { criterios = { Departamento.nuevoCriterio(Departamento.Elemento.CodigoPais, Criterio.EOperadorBinario.EQUIVALENTE, p) } };
			Db.Crud(new DepartamentoDALC(),
				new Departamento { CodigoPais = p, CodigoDepartamento = "05", NombreDepartamento = "Antioquia", Usuario = "ana", Estado = "A" },
				new Departamento { CodigoPais = p, CodigoDepartamento = "08", NombreDepartamento = "Atlantico", Usuario = "ana", Estado = "A" },
				filtro, x => x.Id_Departamento, new Departamento { Estado = "I" });
			using var cx = Db.Conexion();
			// The same check for Estado: only the first department survives, now with I.
			Assert.Equal("I", DepartamentoDALC.getListDS(filtro, 0, 0, cx, null, out error).Rows[0]["Estado"]);
		}

		[Fact]
		public void Ciudades()
		{
			string p = Db.Unico(), error;
			Filtro filtro = new Filtro { criterios = { Ciudad.nuevoCriterio(Ciudad.Elemento.CodigoPais, Criterio.EOperadorBinario.EQUIVALENTE, p) } };
			Db.Crud(new CiudadDALC(),
				new Ciudad { CodigoPais = p, CodigoDepartamento = "05", CodigoCiudad = "001", NombreCiudad = "Medellin", Usuario = "ana", Estado = "A", CodigoPostal = "050001" },
				new Ciudad { CodigoPais = p, CodigoDepartamento = "05", CodigoCiudad = "088", NombreCiudad = "Bello", Usuario = "ana", Estado = "A", CodigoPostal = "051050" },
				filtro, x => x.Id_Ciudad, new Ciudad { CodigoPostal = "050002" });
			using var cx = Db.Conexion();
			// The surviving city's postal code shows the update.
			Assert.Equal("050002", CiudadDALC.getListDS(filtro, 0, 0, cx, null, out error).Rows[0]["CodigoPostal"]);
		}
	}
}
