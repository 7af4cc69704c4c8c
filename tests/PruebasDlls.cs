using System.Globalization;
using System.Threading;
using Xunit;

namespace Obj_Compras.Tests
{
    public class PruebasDlls
    {
        [Fact]
        public void Comuna()
        {
            var comuna = new Obj_Comuna();
            comuna.Cod_Comuna = "0013";
            comuna.Comuna = "Pedro Aguirre Cerda";
            Assert.Equal("13", comuna.Cod_Comuna);
            Assert.Equal("PEDRO AGUIRRE CERDA", comuna.Comuna);
            Assert.Equal(new[] { "Error: El código de la comuna debe ser numérico y menor que 32767" },
                Cajas.Rechaza(() => comuna.Cod_Comuna = "Maipú"));
        }

        [Fact]
        public void Region()
        {
            var region = new Obj_Region();
            region.Cod_Region = "5";
            region.Region = " Libertador Gral. Bernardo O'Higgins ";
            Assert.Equal("5", region.Cod_Region);
            Assert.Equal("LIBERTADOR GRAL. BERNARDO O''HIGGINS", region.Region);
            Assert.Equal(new[] { "Error: La región no debe estar vacía" }, Cajas.Rechaza(() => region.Region = ""));
        }

        [Fact]
        public void Comunicacion()
        {
            var comunicacion = new Obj_Comunicacion();
            comunicacion.Para = "";
            comunicacion.Cod_Orden = "0042";
            comunicacion.Observacion = "Revisar la orden de O'Brien";
            Assert.Equal("null", comunicacion.Para);
            Assert.Equal("42", comunicacion.Cod_Orden);
            Assert.Equal("Revisar la orden de O''Brien", comunicacion.Observacion);
            Assert.Equal(new[] { "Error: El usuario de destino no debe contener espacios" },
                Cajas.Rechaza(() => comunicacion.Para = "juan perez"));
        }

        [Fact]
        public void Factura()
        {
            var factura = new Obj_Factura();
            factura.Cod_Factura = "15";
            factura.Numero_Factura = "001001";
            factura.SubTotal = "10000";
            factura.Descuento = "";
            factura.IVA = "1900";
            factura.Total = "11900";
            factura.Observacion = " Despacho parcial ";
            factura.Fecha_Factura = "15-03-2026";
            factura.Mes_Contable = "03";
            factura.Anio_Contable = "2026";
            Assert.Equal("1001", factura.Numero_Factura);
            Assert.Equal("null", factura.Descuento);
            Assert.Equal("Despacho parcial", factura.Observacion);
            Assert.Equal("15-03-2026", factura.Fecha_Factura);
            Assert.Equal("3", factura.Mes_Contable);
            Assert.Empty(Cajas.Mostradas(factura.verificaPeriodo));
            Assert.Equal(new[] { "Error: No se puede agregar una factura para un periodo contable cerrado.\nHable con su Jefe para solucionar este problema." },
                Cajas.Rechaza(factura.verificaPeriodoAnterior));
            Assert.Equal(new[] { "Error: La fecha de la factura debe estar en formato dd-mm-aaaa" },
                Cajas.Rechaza(() => factura.Fecha_Factura = "2026-03-15"));
        }

        [Fact]
        public void Orden()
        {
            var orden = new Obj_Orden();
            orden.Cod_Orden = "null";
            orden.Fecha_Compra = "01-03-2026";
            orden.Fecha_Pago = "31-03-2026";
            orden.Fecha_Entrega = "10-03-2026";
            orden.Cantidad = "12.5";
            orden.Precio_Unitario = "1990,5";
            orden.Observacion = "";
            Assert.Equal("null", orden.Cod_Orden);
            Assert.Equal("31-03-2026", orden.Fecha_Pago);
            Assert.Equal("12.5", orden.Cantidad);
            Assert.Equal("1990.5", orden.Precio_Unitario);
            Assert.Equal("null", orden.Observacion);
            Assert.Empty(Cajas.Mostradas(orden.validarFechas));
            Assert.Equal(new[] { "Error: El precio unitario no puede tener más de 2 decimales" },
                Cajas.Rechaza(() => orden.Precio_Unitario = "12,345"));

            CultureInfo cultura = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            try
            {
                orden.Fecha_Compra = "01-03-2026";
                orden.Fecha_Pago = "28-02-2026";
                orden.Cantidad = "12.5";
                Assert.Equal("12.5", orden.Cantidad);
                Assert.Equal(new[] { "Error: La fecha de pago no puede ser menor que la fecha de compra" }, Cajas.Rechaza(orden.validarFechas));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = cultura;
            }
        }

        [Fact]
        public void Tiempo()
        {
            var tiempo = new Obj_Tiempo();
            tiempo.Mes = "07";
            tiempo.Anio = "2026";
            Assert.Equal("7", tiempo.Mes);
            Assert.Equal("2026", tiempo.Anio);
            Assert.Equal(new[] { "Error: El mes no puede tener más de 2 dígitos." }, Cajas.Rechaza(() => tiempo.Mes = "123"));
        }

        [Fact]
        public void Usuario()
        {
            var usuario = new Obj_Usuario();
            usuario.Nombre_usuario = "o'brien";
            usuario.Nombre_Completo = " Juan O'Brien ";
            usuario.Contrasena = " cl'ave ";
            usuario.Monto_Autorizado = "0500000";
            Assert.Equal("obrien", usuario.Nombre_usuario);
            Assert.Equal("Juan OBrien", usuario.Nombre_Completo);
            Assert.Equal("cl''ave", usuario.Contrasena);
            Assert.Equal("500000", usuario.Monto_Autorizado);
            Assert.Equal(new[] { "Error: El nombre de usuario no debe contener espacios" },
                Cajas.Rechaza(() => usuario.Nombre_usuario = "juan perez"));
        }
    }
}
