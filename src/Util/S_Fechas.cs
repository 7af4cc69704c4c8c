using System;

namespace Util
{
	/// <summary>
	/// Funciones de fechas
	/// </summary>
	public class S_Fechas
	{
		/// <summary>
		/// Primer día del mes de la fecha indicada
		/// </summary>
		public DateTime getPrimerDiadelMes(DateTime fecha)
		{
			return new DateTime(fecha.Year,fecha.Month,1);
		}

		/// <summary>
		/// Último día del mes de la fecha indicada
		/// </summary>
		public DateTime getUltimoDiadelMes(DateTime fecha)
		{
			return getPrimerDiadelMes(fecha).AddMonths(1).AddDays(-1);
		}
	}
}
