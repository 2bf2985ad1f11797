/*
 * Exercises Pais data access once against one Npgsql connection: it creates two rows tagged with
 * the user "ejemplo", lists the rows with that user, reads the first by id, renames it, deletes
 * the last one listed and counts what remains. Each call fills the out error string, which is
 * printed beside its result.
 */
using System;
using System.Collections.Generic;
using GarlaRex;
using Models;
using Npgsql;

// The library's example: countries through PaisDALC against a database loaded from db/schema.sql.
// Usage: dotnet run --project example -- "<connection string>"
using NpgsqlConnection conexion = new NpgsqlConnection(args[0]);
PaisDALC paises = new PaisDALC();
string error;

Console.WriteLine("create: " + paises.create(new Pais { CodigoPais = "CO", NombrePais = "Colombia", Usuario = "ejemplo", Estado = "A" }, conexion, out error) + " " + error);
Console.WriteLine("create: " + paises.create(new Pais { CodigoPais = "PE", NombrePais = "Peru", Usuario = "ejemplo", Estado = "A" }, conexion, out error) + " " + error);

// Matches "Pais"."Usuario" equal to "ejemplo", so rows left by earlier runs with that user are
// listed too.
Filtro delEjemplo = new Filtro { criterios = { Pais.nuevoCriterio(Pais.Elemento.Usuario, Criterio.EOperadorBinario.EQUIVALENTE, "ejemplo") } };
List<Pais> lista = PaisDALC.getListS(delEjemplo, 0, 0, conexion, null, out error);
foreach (Pais pais in lista)
	Console.WriteLine("list: " + pais.Id_Pais + " " + pais.CodigoPais + " " + pais.NombrePais);
Console.WriteLine("list error: " + error);

// Throws when the list is empty or the first row's id is null.
long id = lista[0].Id_Pais.Value;
Pais leido = (Pais)paises.getElement(id, conexion, out error);
Console.WriteLine("getElement: " + leido.CodigoPais + " " + leido.NombrePais + " " + error);

Console.WriteLine("update: " + paises.update(new Pais { NombrePais = "Republica de Colombia" }, id, conexion, out error) + " " + error);
Console.WriteLine("renamed: " + ((Pais)paises.getElement(id, conexion, out error)).NombrePais);

// With a single row listed, this deletes the row that was just renamed.
Console.WriteLine("delete: " + paises.delete(lista[lista.Count - 1].Id_Pais.Value, conexion, out error) + " " + error);
Console.WriteLine("left: " + PaisDALC.getListS(delEjemplo, 0, 0, conexion, null, out error).Count);
