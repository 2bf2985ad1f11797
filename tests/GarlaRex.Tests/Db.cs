using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Models;
using Npgsql;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GarlaRex.Tests
{
	/// <summary>
	/// The test database that test.sh loads with db/schema.sql, values unique to one test, and the
	/// run of a DALC's job through IDALC that every entity's test shares.
	/// </summary>
	static class Db
	{
		public static NpgsqlConnection Conexion()
		{
			return new NpgsqlConnection(Environment.GetEnvironmentVariable("GARLAREX_DB"));
		}

		public static string Unico()
		{
			return Guid.NewGuid().ToString("N").Substring(0, 10);
		}

		/// <summary>
		/// Creates uno and dos (create gives each its new key), lists them with the filter (whole and
		/// a page of one row), reads uno by id, refuses an update with nothing to set, updates uno by
		/// id with cambio, deletes dos by id, finds nothing more to delete with criterioAvanzado "1 = 1"
		/// joined to dos's id, and checks that uno reads back with each column as created, or as cambio
		/// set it where cambio flags the column. Then the same through the DALC's transactional calls,
		/// rolled back.
		/// </summary>
		public static void Crud<T>(IDALC dalc, T uno, T dos, Filtro filtro, Func<T, long?> id, T cambio) where T : IEntity, new()
		{
			string error;
			using NpgsqlConnection cx = Conexion();
			long idUno = dalc.create(uno, cx, out error);
			Assert.Equal("", error);
			long idDos = dalc.create(dos, cx, out error);

			List<T> lista = dalc.getList(filtro, 0, 0, cx, out error).Cast<T>().ToList();
			Assert.Equal("", error);
			Assert.Equal(new[] { idUno, idDos }, lista.Select(x => id(x).Value).OrderBy(x => x));
			Assert.Equal(id(lista[1]), id(dalc.getList(filtro, 1, 1, cx, out error).Cast<T>().Single()));

			Assert.Equal(idUno, id((T)dalc.getElement(idUno, cx, out error)));
			Assert.Equal(-1, dalc.update(new T(), idUno, cx, out error));
			Assert.Equal("No se especificaron valores de actualizacion o filtro.", error);
			Assert.Equal(1, dalc.update(cambio, idUno, cx, out error));
			Assert.Equal("", error);
			Assert.Equal(1, dalc.delete(idDos, cx, out error));
			Assert.Null(dalc.getElement(idDos, cx, out error));
			Assert.Equal(0, dalc.delete(new Filtro { criterioAvanzado = "1 = 1", criterios = { PorId<T>(idDos) } }, cx, out error));
			T leido = (T)dalc.getElement(idUno, cx, out error);
			foreach (PropertyInfo columna in typeof(T).GetProperties().Where(x => !x.Name.StartsWith("Id_")))
			{
				bool cambiada = (bool)typeof(T).GetField("bSet" + columna.Name).GetValue(cambio);
				Assert.Equal(columna.GetValue(cambiada ? cambio : uno), columna.GetValue(leido));
			}

			// ListaDALC has no transactional calls.
			Func<string, MethodInfo> conTransaccion = nombre => dalc.GetType().GetMethods()
				.SingleOrDefault(m => m.Name == nombre && m.GetParameters().Any(x => x.ParameterType == typeof(NpgsqlTransaction)));
			MethodInfo createS = conTransaccion("createS");
			if (createS == null)
				return;
			cx.Open();
			using NpgsqlTransaction tx = cx.BeginTransaction();
			object[] crear = { uno, cx, tx, null };
			idUno = (long)createS.Invoke(null, crear);
			Assert.Equal("", crear[3]);
			idDos = (long)createS.Invoke(null, new object[] { dos, cx, tx, null });
			Assert.Equal(idUno + 1, idDos);
			object[] actualizar = { new T(), new Filtro { criterios = { PorId<T>(idUno) } }, cx, tx, null };
			Assert.Equal(-1, conTransaccion("updateS").Invoke(null, actualizar));
			Assert.Equal("No se especificaron valores de actualizacion o filtro.", actualizar[4]);
			Assert.Equal(1, conTransaccion("deleteS").Invoke(null, new object[] { new Filtro { criterioAvanzado = "1 = 1", criterios = { PorId<T>(idDos) } }, cx, tx, null }));
			tx.Rollback();
		}

		/// <summary>The criterion Id_T = valor, through the entity's own nuevoCriterio.</summary>
		static Criterio PorId<T>(long valor)
		{
			object elemento = Enum.Parse(typeof(T).GetNestedType("Elemento"), "Id_" + typeof(T).Name);
			return (Criterio)typeof(T).GetMethod("nuevoCriterio").Invoke(null, new[] { elemento, Criterio.EOperadorBinario.EQUIVALENTE, valor });
		}
	}
}
