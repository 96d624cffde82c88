/*
 * The e-mail templates of the notification strategies; each #Name# is replaced with the case's value.
 */
namespace AlneTia.NotificationEngine.Properties
{
    internal static class Resources
    {
        internal static string EmailNotifcationForAppointments
        {
            get
            {
                return "<html><body><p>Notificación de compromiso acordado</p><table>"
                    + "<tr><td>Expediente</td><td>#Expediente#</td></tr><tr><td>Valuación</td><td>#Valuación#</td></tr>"
                    + "<tr><td>Aseguradora</td><td>#Aseguradora#</td></tr><tr><td>Fabricante</td><td>#Fabricante#</td></tr>"
                    + "<tr><td>Modelo</td><td>#Modelo#</td></tr><tr><td>Placa</td><td>#Placa#</td></tr>"
                    + "<tr><td>Tipo de venta</td><td>#TipodeVenta#</td></tr><tr><td>Descripción</td><td>#Descripción#</td></tr>"
                    + "<tr><td>Fecha/Hora</td><td>#Fecha/Hora#</td></tr></table></body></html>";
            }
        }

        internal static string EmailNotifcationForLocation
        {
            get
            {
                return "<html><body><p>El vehículo ha utilizado el #percentage#% de los días permitidos en #TallerOrLot#</p><table>"
                    + "<tr><td>Expediente</td><td>#Expediente#</td></tr><tr><td>Valuación</td><td>#Valuación#</td></tr>"
                    + "<tr><td>Aseguradora</td><td>#Aseguradora#</td></tr><tr><td>Fabricante</td><td>#Fabricante#</td></tr>"
                    + "<tr><td>Modelo</td><td>#Modelo#</td></tr><tr><td>Versión</td><td>#Versión#</td></tr>"
                    + "<tr><td>VIN</td><td>#VIN#</td></tr><tr><td>Año de fabricación</td><td>#AñoFabricación#</td></tr>"
                    + "<tr><td>Placa</td><td>#Placa#</td></tr><tr><td>Fecha del accidente</td><td>#FechaAccidente#</td></tr>"
                    + "<tr><td>Fecha de ingreso</td><td>#FechaIngreso#</td></tr><tr><td>Días en la ubicación</td><td>#DaysLocation#</td></tr>"
                    + "<tr><td>Días restantes</td><td>#NumberDays#</td></tr></table></body></html>";
            }
        }

        internal static string EmailNotifcationForStatus
        {
            get
            {
                return "<html><body><p>El expediente cambió al estatus #NewStatus#</p><table>"
                    + "<tr><td>Expediente</td><td>#Expediente#</td></tr><tr><td>Valuación</td><td>#Valuación#</td></tr>"
                    + "<tr><td>Aseguradora</td><td>#Aseguradora#</td></tr><tr><td>Fabricante</td><td>#Fabricante#</td></tr>"
                    + "<tr><td>Modelo</td><td>#Modelo#</td></tr><tr><td>Versión</td><td>#Versión#</td></tr>"
                    + "<tr><td>VIN</td><td>#VIN#</td></tr><tr><td>Año de fabricación</td><td>#AñoFabricación#</td></tr>"
                    + "<tr><td>Placa</td><td>#Placa#</td></tr><tr><td>Ubicación</td><td>#TallerOrLot#</td></tr>"
                    + "<tr><td>Fecha del accidente</td><td>#FechaAccidente#</td></tr><tr><td>Fecha de ingreso</td><td>#FechaIngreso#</td></tr>"
                    + "<tr><td>Causa del accidente</td><td>#CausaAccidente#</td></tr><tr><td>Asegurado/Tercero</td><td>#AseguradoTercero#</td></tr>"
                    + "<tr><td>Teléfono</td><td>#Teléfono#</td></tr><tr><td>Email</td><td>#Email#</td></tr>"
                    + "<tr><td>Valor de mercado</td><td>#ValorMercado#</td></tr><tr><td>Cálculo de valuación</td><td>#CalculoValuación#</td></tr>"
                    + "</table></body></html>";
            }
        }
    }
}
