/*
 * Runs the same Db.Crud call for seven master-data tables, passing a DALC instance, two entities,
 * a filter, a selector for the entity's id property, and an entity that holds only the fields to
 * change. Both entities carry the prefix p from Db.Unico in the column the filter compares with p.
 * The first entity fills nearly every property and the second only a few, so rows with mostly
 * unset fields go through the same call as full ones.
 */
using System;
using Models;
using Xunit;

namespace GarlaRex.Tests
{
	public class MaestrosTests
	{
		/// <summary>
		/// Both companies use p as CodigoEmpresa, so the filter on that column covers both; the
		/// change entity sets only NombreEmpresa.
		/// </summary>
		[Fact]
		public void Empresas()
		{
			string p = Db.Unico();
			Db.Crud(new EmpresaDALC(),
				new Empresa { CodigoEmpresa = p, NombreEmpresa = "Uno SAS", CodigoPadre = "0", Direccion = "Calle 1", NitEmpresa = "900123456", CodigoPerfilTributario = "R", CodigoTipoEmpresa = "J", RutaLogo = "/l.png", UrlPagina = "http://uno", Background = "#fff", Usuario = "ana", Estado = "A" },
				new Empresa { CodigoEmpresa = p, NombreEmpresa = "Dos SAS", Usuario = "ana", Estado = "A" },
				new Filtro { criterios = { Empresa.nuevoCriterio(Empresa.Elemento.CodigoEmpresa, Criterio.EOperadorBinario.EQUIVALENTE, p) } },
				x => x.Id_Empresa, new Empresa { NombreEmpresa = "Uno SA" });
		}

		/// <summary>
		/// EsAutoretenedorICA is false on the first store and the change entity sets it to true,
		/// while EsAutoretenedor is true on the first store and false on the second.
		/// </summary>
		[Fact]
		public void Almacenes()
		{
			string p = Db.Unico();
			Db.Crud(new AlmacenDALC(),
				new Almacen { CodigoEmpresa = p, CodigoAlmacen = "01", NombreAlmacen = "Centro", Direccion = "Calle 1", Telefono = "555", CodigoCiudad = "001", NitEmpresa = "900", DigitoVerificacion = "7", CodigoPadre = "0", EsAutoretenedor = true, EsAutoretenedorICA = false, Usuario = "ana", Estado = "A" },
				new Almacen { CodigoEmpresa = p, CodigoAlmacen = "02", NombreAlmacen = "Norte", EsAutoretenedor = false, Usuario = "ana", Estado = "A" },
				new Filtro { criterios = { Almacen.nuevoCriterio(Almacen.Elemento.CodigoEmpresa, Criterio.EOperadorBinario.EQUIVALENTE, p) } },
				x => x.Id_Almacen, new Almacen { EsAutoretenedorICA = true });
		}

		/// <summary>
		/// Valor is a decimal holding the fractional amounts 19.5 and 2.5, and the change entity
		/// replaces it with the whole number 16.
		/// </summary>
		[Fact]
		public void Parametros()
		{
			string p = Db.Unico();
			Db.Crud(new ParametroDALC(),
				new Parametro { CodigoEmpresa = p, Aplicacion = "FE", CodigoParametro = "IVA", Descripcion = "Tarifa", Valor = 19.5m, Usuario = "ana", Estado = "A" },
				new Parametro { CodigoEmpresa = p, Aplicacion = "FE", CodigoParametro = "RET", Valor = 2.5m, Usuario = "ana", Estado = "A" },
				new Filtro { criterios = { Parametro.nuevoCriterio(Parametro.Elemento.CodigoEmpresa, Criterio.EOperadorBinario.EQUIVALENTE, p) } },
				x => x.Id_Parametro, new Parametro { Valor = 16m });
		}

		/// <summary>
		/// Consecutivo goes from 100 in the first entity to 101 in the change entity; the second
		/// entity shares Sucursal 01 but has its own CodigoTipoDocumento.
		/// </summary>
		[Fact]
		public void TiposDocumento()
		{
			string p = Db.Unico();
			Db.Crud(new TipoDocumentoDALC(),
				new TipoDocumento { CodigoEmpresa = p, Sucursal = "01", CodigoTipoDocumento = "FV", CodigoClaseDocumento = "F", NombreTipoDocumento = "Factura de venta", Consecutivo = 100, Prefijo = "SETP", Usuario = "ana", Estado = "A" },
				new TipoDocumento { CodigoEmpresa = p, Sucursal = "01", CodigoTipoDocumento = "NC", Consecutivo = 1, Usuario = "ana", Estado = "A" },
				new Filtro { criterios = { TipoDocumento.nuevoCriterio(TipoDocumento.Elemento.CodigoEmpresa, Criterio.EOperadorBinario.EQUIVALENTE, p) } },
				x => x.Id_TipoDocumento, new TipoDocumento { Consecutivo = 101 });
		}

		/// <summary>
		/// The first resolution spans 990000000 to 995000000 and expires at 23:59:59; the change
		/// entity raises Numerofinal to 996000000 and gives an expiry date with no time part.
		/// </summary>
		[Fact]
		public void ResolucionesFacturacion()
		{
			string p = Db.Unico();
			Db.Crud(new ResolucionFacturacionDALC(),
				new ResolucionFacturacion { CodigoEmpresa = p, CodigoResolucion = "18760000001", FechaResolucion = new DateTime(2024, 1, 19), NombreResolucion = "Principal", NumeroInicial = 990000000, Numerofinal = 995000000, FechaVencimiento = new DateTime(2030, 1, 19, 23, 59, 59), Observaciones = "Pruebas", Prefijo = "SETP", Usuario = "ana", Estado = "A" },
				new ResolucionFacturacion { CodigoEmpresa = p, CodigoResolucion = "18760000002", NumeroInicial = 1, Numerofinal = 10, Usuario = "ana", Estado = "A" },
				new Filtro { criterios = { ResolucionFacturacion.nuevoCriterio(ResolucionFacturacion.Elemento.CodigoEmpresa, Criterio.EOperadorBinario.EQUIVALENTE, p) } },
				x => x.Id_ResolucionFacturacion, new ResolucionFacturacion { Numerofinal = 996000000, FechaVencimiento = new DateTime(2031, 6, 30) });
		}

		/// <summary>
		/// The filter here compares CodigoTercero rather than a company code; GranContribuyente is
		/// true in the first entity and false in the second.
		/// </summary>
		[Fact]
		public void Terceros()
		{
			string p = Db.Unico();
			Db.Crud(new TerceroDALC(),
				new Tercero { CodigoTercero = p, CodigoTipoPersona = "1", CodigoTipoRegimen = "48", CodigoTipoIdentificacion = "31", NumeroIdentificacion = "800197268", DV = "4", NombreTercero = "Cliente SAS", Email = "a@b.co", EmailRespuesta = "r@b.co", CodigoActividadEconomica = "4711", GranContribuyente = true, EsAutoretenedor = false, EsAgenteRetenedorIVA = true, EsAgenteRetenedorICA = false, EsAgenteRetenedorReteFuente = true, Usuario = "ana", Estado = "A" },
				new Tercero { CodigoTercero = p, NumeroIdentificacion = "1020", GranContribuyente = false, Usuario = "ana", Estado = "A" },
				new Filtro { criterios = { Tercero.nuevoCriterio(Tercero.Elemento.CodigoTercero, Criterio.EOperadorBinario.EQUIVALENTE, p) } },
				x => x.Id_Tercero, new Tercero { EsAutoretenedor = true, Email = null });
		}

		/// <summary>
		/// Both addresses share one CodigoTercero, with EsPrincipal and EsEntrega set the opposite
		/// way on each; the change entity sets only EsEntrega, to true.
		/// </summary>
		[Fact]
		public void DireccionesCliente()
		{
			string p = Db.Unico();
			Db.Crud(new DireccionClienteDALC(),
				new DireccionCliente { CodigoTercero = p, EsPrincipal = true, EsEntrega = false, CodigoPais = "CO", CodigoDepto = "05", CodigoCiudad = "001", CodigoBarrio = "10", CodigoZona = "N", Direccion = "Calle 10 # 5-20", Telefono = "555", Telefono2 = "556", Usuario = "ana", Estado = "A" },
				new DireccionCliente { CodigoTercero = p, EsPrincipal = false, EsEntrega = true, Direccion = "Carrera 7", Usuario = "ana", Estado = "A" },
				new Filtro { criterios = { DireccionCliente.nuevoCriterio(DireccionCliente.Elemento.CodigoTercero, Criterio.EOperadorBinario.EQUIVALENTE, p) } },
				x => x.Id_DireccionCliente, new DireccionCliente { EsEntrega = true });
		}
	}
}
