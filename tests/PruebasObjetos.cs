using System;
using Xunit;

namespace Obj_Compras.Tests
{
    public class PruebasObjetos
    {
        [Fact]
        public void Pago()
        {
            var pago = new Obj_Pago();
            pago.Cod_Pago = "null";
            pago.Forma_Pago = "Cheque";
            pago.Banco = "";
            pago.Fecha_Documento = "30-04-2026";
            pago.Monto = "015000";
            Assert.Equal("null", pago.Cod_Pago);
            Assert.Equal("null", pago.Banco);
            Assert.Equal("30-04-2026", pago.Fecha_Documento);
            Assert.Equal("15000", pago.Monto);
            Assert.Equal(new[] { "Error: La forma de pago no puede estar vacía" }, Cajas.Rechaza(() => pago.Forma_Pago = ""));
        }

        [Fact]
        public void Producto()
        {
            var producto = new Obj_Producto();
            producto.Producto = " harina d'trigo ";
            producto.Unidad_Medida = "kg";
            producto.Merma = "0.5";
            producto.Impuesto = "19,5";
            producto.Precio = "";
            producto.Peso_Bruto = "";
            producto.Unidades_Embalaje = "25";
            Assert.Equal("HARINA D''TRIGO", producto.Producto);
            Assert.Equal("KG", producto.Unidad_Medida);
            Assert.Equal("0.5", producto.Merma);
            Assert.Equal("19.5", producto.Impuesto);
            Assert.Equal("null", producto.Precio);
            Assert.Equal("0", producto.Peso_Bruto);
            Assert.Equal(new[] { "Error: El tamaño no puede tener más de 6 enteros" }, Cajas.Rechaza(() => producto.Tamano = "1234567,1"));
        }

        [Fact]
        public void Despacho()
        {
            var despacho = new Obj_Despacho();
            Assert.Null(despacho.Ruta);
            despacho.Fecha = "11-03-2026";
            despacho.Ruta = "norte";
            despacho.Cantidad = "2.25";
            despacho.Destinatario = "";
            despacho.Establecimiento = "Escuela O'Higgins";
            Assert.Equal("11-03-2026", despacho.Fecha);
            Assert.Equal("NORTE", despacho.Ruta);
            Assert.Equal("2.25", despacho.Cantidad);
            Assert.Equal("null", despacho.Destinatario);
            Assert.Equal("Escuela O''Higgins", despacho.Establecimiento);
            Assert.Equal(new[] { "Error: La cantidad de guías no puede tener más de 5 dígitos" },
                Cajas.Rechaza(() => despacho.Cantidad_Guias = "123456"));
            Assert.Equal(new[] { "Error: La cantidad no debe ser menor que cero" }, Cajas.Rechaza(() => despacho.Cantidad = "-1"));
        }

        [Fact]
        public void Empresa()
        {
            var empresa = new Obj_Empresa();
            empresa.RUT = "10000013";
            empresa.DV = "k";
            empresa.Razon_Social = " Alimentos O'Higgins Ltda. ";
            Assert.Equal("k", empresa.DV);
            Assert.Equal("Alimentos O''Higgins Ltda.", empresa.Razon_Social);
            Assert.Equal(DBNull.Value, empresa.RutCompleto);
            empresa.RutCompleto = " 10.000.013-K ";
            Assert.Equal("10.000.013-K", empresa.RutCompleto);
            empresa.RutCompleto = "null";
            Assert.Equal(DBNull.Value, empresa.RutCompleto);
            Assert.Empty(Cajas.Mostradas(empresa.Validar_Rut));
            Assert.Equal(new[] { "Error: el rut completo en cualquier formato no puede tener más de 50 carácteres" },
                Cajas.Rechaza(() => empresa.RutCompleto = new string('1', 51)));
            empresa.DV = "1";
            Assert.Equal(new[] { "Error: El Rut de la empresa es incorrecto" }, Cajas.Rechaza(empresa.Validar_Rut));
        }
    }
}
