/*
 * Applies the Db.Crud pattern to invoice events and to the catalogs of event codes and claim
 * codes. Each test ties its two entities to the prefix p through CodigoEmpresa and passes an
 * entity holding only the fields to change.
 */
using System;
using Models;
using Xunit;

namespace GarlaRex.Tests
{
	public class RadianTests
	{
		/// <summary>
		/// The two Documento values share a prefix and have consecutive numbers; the second event
		/// leaves every date unset, has Intentos 0 and Estado P, and the change moves CodigoEvento
		/// from 030 to 032.
		/// </summary>
		[Fact]
		public void EventosFactura()
		{
			string p = Db.Unico();
			Db.Crud(new FacturaEventoDALC(),
				new FacturaEvento { CodigoEmpresa = p, Documento = "SETP990000001", CodigoTercero = "800", NombreTercero = "Proveedor SAS", EsCredito = true, EsNota = false, Fecha = new DateTime(2025, 3, 5, 10, 0, 0), FechaFactura = new DateTime(2025, 3, 1), FechaAcuse = new DateTime(2025, 3, 2, 16, 30, 0), CodigoEvento = "030", CUFE = "cufe", Ruta = "/x.xml", CUDE = "cude", QR = "qr", Correo = "a@b.co", Respuesta = "00", Intentos = 1, Usuario = "ana", Estado = "A", ClaseDocumento = "01", CodigoReclamo = "02" },
				new FacturaEvento { CodigoEmpresa = p, Documento = "SETP990000002", EsCredito = false, EsNota = true, Intentos = 0, Usuario = "ana", Estado = "P" },
				new Filtro { criterios = { FacturaEvento.nuevoCriterio(FacturaEvento.Elemento.CodigoEmpresa, Criterio.EOperadorBinario.EQUIVALENTE, p) } },
				x => x.Id_FacturaEvento, new FacturaEvento { CodigoEvento = "032", FechaAcuse = new DateTime(2025, 3, 3) });
		}

		/// <summary>
		/// Codes such as 030 are strings, so the leading zero is part of the value.
		/// </summary>
		[Fact]
		public void EventosRadian()
		{
			string p = Db.Unico();
			Db.Crud(new EventoRadianDALC(),
				new EventoRadian { CodigoEmpresa = p, CodigoEventoRadian = "030", NombreEventoRadian = "Acuse de recibo", Usuario = "ana", Estado = "A" },
				new EventoRadian { CodigoEmpresa = p, CodigoEventoRadian = "031", NombreEventoRadian = "Reclamo", Usuario = "ana", Estado = "A" },
				new Filtro { criterios = { EventoRadian.nuevoCriterio(EventoRadian.Elemento.CodigoEmpresa, Criterio.EOperadorBinario.EQUIVALENTE, p) } },
				x => x.Id_EventoRadian, new EventoRadian { NombreEventoRadian = "Acuse de recibo de la factura" });
		}

		/// <summary>
		/// The change entity sets only Estado, to I.
		/// </summary>
		[Fact]
		public void ReclamosRadian()
		{
			string p = Db.Unico();
			Db.Crud(new ReclamoRadianDALC(),
				new ReclamoRadian { CodigoEmpresa = p, CodigoReclamoRadian = "01", NombreReclamoRadian = "Documento con inconsistencias", Usuario = "ana", Estado = "A" },
				new ReclamoRadian { CodigoEmpresa = p, CodigoReclamoRadian = "02", NombreReclamoRadian = "Mercancia no entregada", Usuario = "ana", Estado = "A" },
				new Filtro { criterios = { ReclamoRadian.nuevoCriterio(ReclamoRadian.Elemento.CodigoEmpresa, Criterio.EOperadorBinario.EQUIVALENTE, p) } },
				x => x.Id_ReclamoRadian, new ReclamoRadian { Estado = "I" });
		}
	}
}
