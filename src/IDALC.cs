/*
 * Declares the shared data-access contract. Every operation takes an Npgsql connection and returns
 * a message through an out error string. Rows are selected either by a Filtro or by a single Int64
 * key, and list reads add paging arguments.
 */
using System;
using System.Collections;
using Npgsql;
using Models;

namespace GarlaRex
{
	public interface IDALC
	{
		
		IEntity getElement(Filtro filtro, NpgsqlConnection conexion, out string error);
		
		IEntity getElement(Int64 idFiltro, NpgsqlConnection conexion, out string error);
		
		int delete(Filtro filtro, NpgsqlConnection conexion, out string error);
		
		int delete(Int64 idFiltro, NpgsqlConnection conexion, out string error);
		
		int update(IEntity _objeto, Filtro filtro, NpgsqlConnection conexion, out string error);
		
		int update(IEntity _objeto, Int64 idFiltro, NpgsqlConnection conexion, out string error);
		
		Int64 create(IEntity _objeto, NpgsqlConnection conexion, out string error);
		
		IList getList(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, out string error);
	} 
} 
