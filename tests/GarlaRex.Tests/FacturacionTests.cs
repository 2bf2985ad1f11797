/*
 * Runs the shared create, list, read, update and delete check in Db.Crud over each invoice-related
 * entity, then tests FacturaCustomDALC's joined listings, its bulk CUFE update and its
 * latest-invoice lookup. Each Crud test uses a fresh CodigoEmpresa from Db.Unico as its filter, so
 * only the two rows it creates match. The custom tests share FacturasDeUnTipo, which makes two
 * invoices under a new document type and gives lines to the first; they then filter on that type.
 */
using System;
using System.Data;
using System.Linq;
using Models;
using Npgsql;
using Xunit;

namespace GarlaRex.Tests
{
	public class FacturacionTests
	{
		[Fact]
		public void Facturas()
		{
			// p is unique to this run and becomes CodigoEmpresa, which the filter below matches.
			string p = Db.Unico();
			// The first invoice fills every column, so Crud's column-by-column read-back covers
			// each one; the second needs only enough to be listed and deleted.
			Db.Crud(new FacturaDALC(),
				new Factura { CodigoEmpresa = p, Sucursal = "01", CodigoResolucion = "187", Tipo = "FV", Numero = 990000001, CUFE = "cufe1", Representacion = "pdf", Clase = "V", FechaFactura = new DateTime(2025, 3, 1, 8, 15, 0), CodigoTercero = "800", CodigoDireccionTercero = "1", DireccionEntrega = "Calle 1", CodigoFormaPago = "1", CodigoVendedor = "V1", NumeroCuota = 3, Descripcion = "Venta", FechaEntrega = new DateTime(2025, 3, 2), ValorSubTotal = 1000m, ValorImpuestos = 190m, ValorRetencion = 25m, ValorTotal = 1165m, ValorInicial = 100m, ValorLetras = 1165m, CodigoMoneda = "COP", TasaCambio = 1m, TipoFactura = "FV", NumeroFactura = 10, TipoSoporte = "PD", NumeroSoporte = 20, TipoRespaldo = "RM", NumeroRespaldo = 30, Usuario = "ana", Estado = "A", ValorDescuento = 0.5m, FechaVencimiento = new DateTime(2025, 4, 1) },
				new Factura { CodigoEmpresa = p, Tipo = "FV", Numero = 990000002, ValorTotal = 50m, Usuario = "ana", Estado = "A" },
				new Filtro { criterios = { Factura.nuevoCriterio(Factura.Elemento.CodigoEmpresa, Criterio.EOperadorBinario.EQUIVALENTE, p) } },
				x => x.Id_Factura, new Factura { ValorTotal = 1200.25m, FechaVencimiento = null });
		}

		[Fact]
		public void DetallesFactura()
		{
			string p = Db.Unico();
			// cambio sets only Cantidad, so after the update Crud expects Cantidad 6.5 and every
			// other column as the first line was created.
			Db.Crud(new DetalleFacturaDALC(),
				new DetalleFactura { CodigoEmpresa = p, Sucursal = "01", Tipo = "FV", Numero = 7, Conteo = 1, TipoSoporte = "PD", NumeroSoporte = 5, ConteoSoporte = 2, CodigoFactura = 42, CodigoProducto = "P1", DescripcionProducto = "Cafe", CodigoUnidad = "KG", ValorUnitario = 12.5m, Cantidad = 4m, ValorSubTotal = 50m, PorcentajeIva = 19m, ValorIva = 9.5m, PorcentajeRetencion = 2.5m, ValorRetencion = 1.25m, ValorTotal = 58.25m, ValorFinanciado = 0m, Usuario = "ana", Estado = "A", ValorDescuento = 1m },
				new DetalleFactura { CodigoEmpresa = p, Tipo = "FV", Numero = 7, Conteo = 2, CodigoProducto = "P2", Cantidad = 1m, Usuario = "ana", Estado = "A" },
				new Filtro { criterios = { DetalleFactura.nuevoCriterio(DetalleFactura.Elemento.CodigoEmpresa, Criterio.EOperadorBinario.EQUIVALENTE, p) } },
				x => x.Id_DetalleFactura, new DetalleFactura { Cantidad = 6.5m });
		}

		[Fact]
		public void ImpuestosFactura()
		{
			string p = Db.Unico();
			// cambio changes only Porcentaje, to 5, leaving the first tax row's other columns for
			// Crud to compare unchanged.
			Db.Crud(new FacturaImpuestoDALC(),
				new FacturaImpuesto { CodigoEmpresa = p, Sucursal = "01", TipoFactura = "FV", NumeroFactura = 7, CodigoFactura = 42, ClaseImpuesto = "IVA", ValorBase = 1000m, Porcentaje = 19m, ValorImpuesto = 190m, Usuario = "ana", Estado = "A", CodigoImpuesto = "01" },
				new FacturaImpuesto { CodigoEmpresa = p, TipoFactura = "FV", NumeroFactura = 7, ClaseImpuesto = "ICA", Porcentaje = 0.966m, Usuario = "ana", Estado = "A" },
				new Filtro { criterios = { FacturaImpuesto.nuevoCriterio(FacturaImpuesto.Elemento.CodigoEmpresa, Criterio.EOperadorBinario.EQUIVALENTE, p) } },
				x => x.Id_FacturaImpuesto, new FacturaImpuesto { Porcentaje = 5m });
		}

		[Fact]
		public void DevolucionesFactura()
		{
			string p = Db.Unico();
			Db.Crud(new FacturaDevolucionDALC(),
				new FacturaDevolucion { CodigoEmpresa = p, Sucursal = "01", Tipo = "NC", Numero = 3, CodigoDevolucion = "2", Tipofactura = "FV", Numerofactura = 7, CUFEFactura = "cufe", TipoRespaldo = "DV", NumeroRespaldo = 9, Usuario = "ana", Estado = "A" },
				new FacturaDevolucion { CodigoEmpresa = p, Tipo = "NC", Numero = 4, Tipofactura = "FV", Numerofactura = 8, Usuario = "ana", Estado = "A" },
				new Filtro { criterios = { FacturaDevolucion.nuevoCriterio(FacturaDevolucion.Elemento.CodigoEmpresa, Criterio.EOperadorBinario.EQUIVALENTE, p) } },
				x => x.Id_FacturaDevolucion, new FacturaDevolucion { Numerofactura = 11 });
		}

		[Fact]
		public void FacturasElectronicas()
		{
			string p = Db.Unico();
			Db.Crud(new FacturaElectronicaDALC(),
				new FacturaElectronica { CodigoEmpresa = p, Sucursal = "01", Tipo = "FV", Numero = 7, CodigoTercero = "800", FechaFactura = new DateTime(2025, 3, 1, 8, 15, 0), TipoSoporte = "PD", NumeroSoporte = 5, CUFE = "cufe", Descripcion = "Envio", Respuesta = "00", Mensaje = "Procesado", FechaEnvio = new DateTime(2025, 3, 1, 9, 0, 0), Intentos = 1, Usuario = "ana", Estado = "A", Clase = "F" },
				new FacturaElectronica { CodigoEmpresa = p, Tipo = "FV", Numero = 8, Intentos = 0, Usuario = "ana", Estado = "P" },
				new Filtro { criterios = { FacturaElectronica.nuevoCriterio(FacturaElectronica.Elemento.CodigoEmpresa, Criterio.EOperadorBinario.EQUIVALENTE, p) } },
				x => x.Id_FacturaElectronica, new FacturaElectronica { Intentos = 2 });
		}

		[Fact]
		public void FacturasConDetalle()
		{
			string error;
			using var cx = Db.Conexion();
			var (filtro, primera) = FacturasDeUnTipo(cx, "P1", "P2");
			// Only the first invoice has lines, so the joined list holds just its id.
			Assert.Equal(new[] { primera }, FacturaCustomDALC.getListDetalle(filtro, 0, 0, cx, out error).Select(x => x.Id_Factura.Value));
			// The DataTable form returns one row per line, each carrying its invoice's Id_Factura:
			// two rows here, for P1 and P2.
			DataTable filas = FacturaCustomDALC.getListDetalleDS(filtro, 0, 0, cx, out error);
			Assert.Equal(new[] { "P1", "P2" }, filas.Rows.Cast<DataRow>().Select(r => (string)r["CodigoProducto"]).OrderBy(x => x));
			Assert.All(filas.Rows.Cast<DataRow>(), r => Assert.Equal(primera, r["Id_Factura"]));
		}

		[Fact]
		public void CufeDeLasFacturasDelFiltro()
		{
			string error;
			using var cx = Db.Conexion();
			// No products are passed, so neither invoice gets lines.
			var (filtro, _) = FacturasDeUnTipo(cx);
			// Sets CUFE and Representacion on every invoice the filter matches and returns how
			// many there were: both invoices of this type.
			Assert.Equal(2, FacturaCustomDALC.updateCUFES(new Factura { CUFE = "cufe-1", Representacion = "xml" }, filtro, cx, out error));
			Assert.All(FacturaDALC.getListS(filtro, 0, 0, cx, null, out error), f => Assert.Equal(("cufe-1", "xml"), (f.CUFE, f.Representacion)));
		}

		[Fact]
		public void UltimaFactura()
		{
			string error;
			using var cx = Db.Conexion();
			var (filtro, _) = FacturasDeUnTipo(cx);
			// The latest invoice of the filter is the one with Numero 2, the second created.
			Factura ultima = FacturaCustomDALC.getElementMaxS(filtro, cx, null, out error);
			Assert.Equal("", error);
			Assert.Equal(2, ultima.Numero);
		}

		/// <summary>Two invoices of a new document type; only the first gets lines, one per product.</summary>
		static (Filtro, long) FacturasDeUnTipo(NpgsqlConnection cx, params string[] productos)
		{
			// A fresh type code isolates these two invoices, because CodigoEmpresa E is shared by
			// every call.
			string tipo = Db.Unico(), error;
			Assert.True(TipoDocumentoDALC.createS(new TipoDocumento { CodigoEmpresa = "E", CodigoTipoDocumento = tipo }, cx, out error) > 0);
			// createS returns the new row's key, which serves below as the invoice id.
			long primera = FacturaDALC.createS(new Factura { CodigoEmpresa = "E", Tipo = tipo, Numero = 1 }, cx, out error);
			Assert.True(FacturaDALC.createS(new Factura { CodigoEmpresa = "E", Tipo = tipo, Numero = 2 }, cx, out error) > primera);
			Filtro filtro = new Filtro { criterios = { Factura.nuevoCriterio(Factura.Elemento.Tipo, Criterio.EOperadorBinario.EQUIVALENTE, tipo) } };
			foreach (string producto in productos)
				Assert.True(DetalleFacturaDALC.createS(new DetalleFactura { CodigoFactura = primera, CodigoProducto = producto }, cx, out error) > 0);
			return (filtro, primera);
		}
	}
}
