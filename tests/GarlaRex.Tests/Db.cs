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
		/// Creates uno and dos, lists them with the filter (whole and a page of one row), reads uno
		/// by id, updates it by id with cambio, deletes dos by id, and checks that uno reads back with
		/// each column as created, or as cambio set it where cambio flags the column.
		/// </summary>
		public static void Crud<T>(IDALC dalc, T uno, T dos, Filtro filtro, Func<T, long?> id, T cambio) where T : IEntity
		{
			string error;
			using NpgsqlConnection cx = Conexion();
			Assert.Equal(1, dalc.create(uno, cx, out error));
			Assert.Equal("", error);
			Assert.Equal(1, dalc.create(dos, cx, out error));

			List<T> lista = dalc.getList(filtro, 0, 0, cx, out error).Cast<T>().ToList();
			Assert.Equal("", error);
			Assert.Equal(2, lista.Count);
			Assert.Equal(id(lista[1]), id(dalc.getList(filtro, 1, 1, cx, out error).Cast<T>().Single()));

			long idUno = lista.Min(x => id(x)).Value, idDos = lista.Max(x => id(x)).Value;
			Assert.Equal(idUno, id((T)dalc.getElement(idUno, cx, out error)));
			Assert.Equal(1, dalc.update(cambio, idUno, cx, out error));
			Assert.Equal("", error);
			Assert.Equal(1, dalc.delete(idDos, cx, out error));
			Assert.Null(dalc.getElement(idDos, cx, out error));
			T leido = (T)dalc.getElement(idUno, cx, out error);
			foreach (PropertyInfo columna in typeof(T).GetProperties().Where(x => !x.Name.StartsWith("Id_")))
			{
				bool cambiada = (bool)typeof(T).GetField("bSet" + columna.Name).GetValue(cambio);
				Assert.Equal(columna.GetValue(cambiada ? cambio : uno), columna.GetValue(leido));
			}
		}
	}
}
