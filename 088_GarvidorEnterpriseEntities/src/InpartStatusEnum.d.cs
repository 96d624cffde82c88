/*
 * Status values, numbered explicitly from 0 to 24 under mostly Spanish names and then followed by
 * a run of English names that are numbered implicitly.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	
	/// <summary>
	/// 
	/// </summary>
	[Serializable()]
	public enum InpartStatusEnum
    {
		EnvioInpart = 0,
		AguardandoConfirmación = 1,
		EnProcesamiento = 2,
		Facturado = 3,
		Entregado = 4,
		Recibido = 5,
		Cancelado = 6,
		Devuelto = 7,
		Desconocido = 8,
		/// <summary>
		/// No member uses 9: Desconocido is 8 and Pagado jumps to 10.
		/// </summary>
		Pagado = 10,
		NoEntregado = 11,
		CotizacionAguardandoConfirmacion = 12,
		CotizacionPendiente = 13,
		CotizacionCancelada = 14,
		CotizacionCerrada = 15,
		QuotationPendingPartial = 16,
		QuotationWaitingforRelease = 17,
		QuotationPendingReQuotation = 18,
		PreQuotationWaitingAuthorization = 19,
		QuotationPendingGather = 20,
		QuotationWaitingExpertApproval = 21,
		WaitingRelease = 22,
		ReturnedWithoutInvoice = 23,
		/// <summary>
		/// Pending is 24, so the implicit members after it run from Waiting at 25 to Undefined at
		/// 34. Changing Pending's value renumbers all of them.
		/// </summary>
		Pending = 24,
		// the English names InpartNet.GetInpartStatus gives
		Waiting, Negotiated, Faxed, InProcess, Paid, Claim, Error, Cancelled, NoStatusAvailable, Undefined
	}
}
