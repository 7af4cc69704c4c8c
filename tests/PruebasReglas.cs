/*
 * Checks rules directly: S_Rut's modulus 11 check, Obj_Factura's accounting period checks,
 * Obj_Orden's date order, Obj_Entrega's need for a factura or guía, and S_Fechas' month bounds.
 * Messages are read through Cajas, so a rule that only warns is told apart from one that throws.
 */
using System;
using Xunit;

namespace Obj_Compras.Tests
{
    public class PruebasReglas
    {
        /// <summary>
        /// For "100000040", only the 4 (times 2) and the 1 (times 3) count, giving 11; 11 % 11 = 0,
        /// and 11 - 0 = 11 maps to "0". "nullnull" fails at its first letter.
        /// </summary>
        [Theory]
        [InlineData("123456785", true)]
        [InlineData("100000040", true)]
        [InlineData("10000013K", true)]
        [InlineData("10000013k", true)]
        [InlineData("123456784", false)]
        [InlineData("nullnull", false)]
        [InlineData("", false)]
        public void Rut(string rut, bool correcto)
        {
            Assert.Equal(correcto, new Util.S_Rut().Validar(rut));
        }

        static Obj_Factura Factura(string fecha, string mes, string anio)
        {
            var factura = new Obj_Factura();
            factura.Fecha_Factura = fecha;
            factura.Mes_Contable = mes;
            factura.Anio_Contable = anio;
            return factura;
        }

        [Fact]
        public void PeriodoContable()
        {
            Assert.Equal(new[] { "Error: El periodo contable no puede ser anterior a la fecha de la factura." },
                Cajas.Rechaza(Factura("15-03-2026", "2", "2026").verificaPeriodo));
            // Period 5, two months after March, passes silently; period 6 passes too but shows a
            // warning, because Mostradas fails on any exception.
            Assert.Empty(Cajas.Mostradas(Factura("15-03-2026", "5", "2026").verificaPeriodo));
            Assert.Equal(new[] { "Advertencia: Esta factura es antigua, el IVA no se podrá usar en el periodo contable especificado." },
                Cajas.Mostradas(Factura("15-03-2026", "6", "2026").verificaPeriodo));
        }

        [Fact]
        public void PeriodoContableCerrado()
        {
            DateTime hoy = DateTime.Today;
            Assert.Empty(Cajas.Mostradas(Factura(hoy.ToString("dd-MM-yyyy"), hoy.Month.ToString(), hoy.Year.ToString()).verificaPeriodoAnterior));
            var fechas = new Util.S_Fechas();
            // The last day is found by adding a month to the 1st and subtracting a day: 2028-02-01
            // → 2028-03-01 → 2028-02-29.
            Assert.Equal(new DateTime(2028, 2, 29), fechas.getUltimoDiadelMes(new DateTime(2028, 2, 10)));
            Assert.Equal(new DateTime(2026, 4, 30), fechas.getUltimoDiadelMes(new DateTime(2026, 4, 30)));
            Assert.Equal(new DateTime(2026, 12, 1), fechas.getPrimerDiadelMes(new DateTime(2026, 12, 31)));
        }

        [Fact]
        public void FechasDeLaOrden()
        {
            var orden = new Obj_Orden();
            orden.Fecha_Compra = "10-03-2026";
            orden.Fecha_Pago = "10-03-2026";
            orden.Fecha_Entrega = "09-03-2026";
            // A pago equal to compra is allowed, so only entrega is flagged. When both are early,
            // only the pago message appears, so pago is checked first and checking stops at the
            // first failure.
            Assert.Equal(new[] { "Error: La fecha de entrega no puede ser menor que la fecha de compra" }, Cajas.Rechaza(orden.validarFechas));
            orden.Fecha_Pago = "09-03-2026";
            Assert.Equal(new[] { "Error: La fecha de pago no puede ser menor que la fecha de compra" }, Cajas.Rechaza(orden.validarFechas));
        }

        [Fact]
        public void EntregaSinFacturaNiGuia()
        {
            var entrega = new Obj_Entrega();
            entrega.Cod_Factura = "";
            entrega.Cod_Guia = "";
            entrega.Factura_Electronica = "True";
            // With Cod_Factura empty, "True" for Factura_Electronica is stored as "null".
            Assert.Equal("null", entrega.Factura_Electronica);
            Assert.Equal(new[] { "Error: Debe ingresar el número de Guia de Despacho o Factura" }, Cajas.Rechaza(entrega.validarFacturaGuia));
        }
    }
}
