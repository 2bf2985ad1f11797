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
			Filtro filtro = new Filtro { criterios = { Pais.nuevoCriterio(Pais.Elemento.CodigoPais, Criterio.EOperadorBinario.LIKE, p + "%") } };
			Pais leido = Db.Crud(new PaisDALC(),
				new Pais { CodigoPais = p + "1", NombrePais = "Colombia", Usuario = "ana", Estado = "A" },
				new Pais { CodigoPais = p + "2", NombrePais = "Peru", Usuario = "ana", Estado = "A" },
				filtro, x => x.Id_Pais, new Pais { NombrePais = "Colombia 2" });

			Assert.Equal(new[] { p + "1", "Colombia 2", "ana", "A" }, new[] { leido.CodigoPais, leido.NombrePais, leido.Usuario, leido.Estado });
			using var cx = Db.Conexion();
			Assert.Equal(p + "1", PaisDALC.getListDS(filtro, 0, 0, cx, null, out error).Rows[0]["CodigoPais"]);
		}

		[Fact]
		public void Departamentos()
		{
			string p = Db.Unico(), error;
			Filtro filtro = new Filtro { criterios = { Departamento.nuevoCriterio(Departamento.Elemento.CodigoPais, Criterio.EOperadorBinario.EQUIVALENTE, p) } };
			Departamento leido = Db.Crud(new DepartamentoDALC(),
				new Departamento { CodigoPais = p, CodigoDepartamento = "05", NombreDepartamento = "Antioquia", Usuario = "ana", Estado = "A" },
				new Departamento { CodigoPais = p, CodigoDepartamento = "08", NombreDepartamento = "Atlantico", Usuario = "ana", Estado = "A" },
				filtro, x => x.Id_Departamento, new Departamento { Estado = "I" });

			Assert.Equal(new[] { p, "05", "Antioquia", "ana", "I" }, new[] { leido.CodigoPais, leido.CodigoDepartamento, leido.NombreDepartamento, leido.Usuario, leido.Estado });
			using var cx = Db.Conexion();
			Assert.Equal("05", DepartamentoDALC.getListDS(filtro, 0, 0, cx, null, out error).Rows[0]["CodigoDepartamento"]);
		}

		[Fact]
		public void Ciudades()
		{
			string p = Db.Unico(), error;
			Filtro filtro = new Filtro { criterios = { Ciudad.nuevoCriterio(Ciudad.Elemento.CodigoPais, Criterio.EOperadorBinario.EQUIVALENTE, p) } };
			Ciudad leido = Db.Crud(new CiudadDALC(),
				new Ciudad { CodigoPais = p, CodigoDepartamento = "05", CodigoCiudad = "001", NombreCiudad = "Medellin", Usuario = "ana", Estado = "A", CodigoPostal = "050001" },
				new Ciudad { CodigoPais = p, CodigoDepartamento = "05", CodigoCiudad = "088", NombreCiudad = "Bello", Usuario = "ana", Estado = "A", CodigoPostal = "051050" },
				filtro, x => x.Id_Ciudad, new Ciudad { CodigoPostal = "050002" });

			Assert.Equal(new[] { p, "05", "001", "Medellin", "ana", "A", "050002" },
				new[] { leido.CodigoPais, leido.CodigoDepartamento, leido.CodigoCiudad, leido.NombreCiudad, leido.Usuario, leido.Estado, leido.CodigoPostal });
			using var cx = Db.Conexion();
			Assert.Equal("001", CiudadDALC.getListDS(filtro, 0, 0, cx, null, out error).Rows[0]["CodigoCiudad"]);
		}
	}
}
