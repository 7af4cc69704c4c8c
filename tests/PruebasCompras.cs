using System.Windows.Forms;
using Xunit;

namespace Obj_Compras.Tests
{
    public class PruebasCompras
    {
        [Fact]
        public void GuiaDespacho()
        {
            var guia = new Obj_GuiaDespacho();
            guia.Cod_Guia = "0120";
            guia.Descuento = "";
            guia.Fecha_Guia = "02-03-2026";
            guia.Nombre = "Comercial Andes";
            guia.RUT = "76086428";
            guia.DV = "5";
            guia.Direccion = " Av. Matta 123 ";
            Assert.Equal("120", guia.Cod_Guia);
            Assert.Equal("null", guia.Descuento);
            Assert.Equal("02-03-2026", guia.Fecha_Guia);
            Assert.Equal("COMERCIAL ANDES", guia.Nombre);
            Assert.Equal("AV. MATTA 123", guia.Direccion);
            Assert.Empty(Cajas.Mostradas(guia.Validar_Rut));
            guia.DV = "4";
            Assert.Equal(new[] { "Error: El Rut del destinatario es incorrecto" }, Cajas.Rechaza(guia.Validar_Rut));
        }

        [Fact]
        public void Mercaderia()
        {
            var mercaderia = new Obj_Mercaderia();
            mercaderia.Rut_Destinatario = "76086428";
            mercaderia.DV_Destinatario = "5";
            mercaderia.Rut_Chofer = "10000013";
            mercaderia.DV_Chofer = "k";
            mercaderia.Nombre_Chofer = "";
            mercaderia.Motivo = " Traslado a bodega ";
            mercaderia.Fecha_Desde = "01-03-2026";
            Assert.Equal("K", mercaderia.DV_Chofer);
            Assert.Equal("null", mercaderia.Nombre_Chofer);
            Assert.Equal("Traslado a bodega", mercaderia.Motivo);
            Assert.Equal("'01-03-2026'", mercaderia.Fecha_Desde);
            Assert.Empty(Cajas.Mostradas(mercaderia.ValidarRutDestinatario));
            Assert.Empty(Cajas.Mostradas(mercaderia.ValidarRutChofer));
            mercaderia.DV_Destinatario = "4";
            mercaderia.DV_Chofer = "1";
            Assert.Equal(new[] { "Error: El Rut del destinatario es incorrecto" }, Cajas.Rechaza(mercaderia.ValidarRutDestinatario));
            Assert.Equal(new[] { "Error: El Rut del chofer es incorrecto" }, Cajas.Rechaza(mercaderia.ValidarRutChofer));
            mercaderia.Rut_Destinatario = "null";
            mercaderia.DV_Destinatario = "null";
            Assert.Empty(Cajas.Mostradas(mercaderia.ValidarRutDestinatario));
        }

        [Fact]
        public void NotaCreditoDebito()
        {
            var nota = new Obj_NotaCreditoDebito();
            nota.Numero_Nota = "0077";
            nota.Otros_Impuestos = "";
            nota.Fecha_Nota = "20-03-2026";
            nota.Contenedor = " CONT'1 ";
            nota.Debito_Credito = "C";
            Assert.Equal("77", nota.Numero_Nota);
            Assert.Equal("null", nota.Otros_Impuestos);
            Assert.Equal("20-03-2026", nota.Fecha_Nota);
            Assert.Equal("CONT''1", nota.Contenedor);
            Assert.Equal(new[] { "Error: La indicación de si la nota es de crédito o débito no debe tener más de 1 carácter" },
                Cajas.Rechaza(() => nota.Debito_Credito = "CD"));
        }

        [Fact]
        public void Bodega()
        {
            var bodega = new Obj_Bodega();
            bodega.Cod_Bodega = "03";
            bodega.Descripcion = "Bodega d'Sur";
            Assert.Equal("3", bodega.Cod_Bodega);
            Assert.Equal("Bodega d''Sur", bodega.Descripcion);
            Assert.Equal(new[] { "Error: El código de la bodega no debe ser menor que cero" }, Cajas.Rechaza(() => bodega.Cod_Bodega = "-1"));
        }

        [Fact]
        public void Unidad_Medida()
        {
            var unidad = new Obj_Unidad_Medida();
            unidad.Unidad_Medida = " Kg ";
            unidad.Descripcion = "";
            unidad.Factor = "0.001";
            Assert.Equal("Kg", unidad.Unidad_Medida);
            Assert.Equal("null", unidad.Descripcion);
            Assert.Equal("0.001", unidad.Factor);
            Assert.Equal(new[] { "Error: El factor no puede tener más de 5 decimales" }, Cajas.Rechaza(() => unidad.Factor = "1,123456"));
        }

        [Fact]
        public void Entrega()
        {
            var entrega = new Obj_Entrega();
            entrega.Cod_Guia = "";
            entrega.Cod_Factura = "015";
            entrega.Factura_Electronica = "True";
            entrega.Cantidad = "3.5";
            entrega.Motivo = "";
            Assert.Equal("null", entrega.Cod_Guia);
            Assert.Equal("15", entrega.Cod_Factura);
            Assert.Equal("True", entrega.Factura_Electronica);
            Assert.Equal("3.5", entrega.Cantidad);
            Assert.Equal("null", entrega.Motivo);
            Assert.Empty(Cajas.Mostradas(entrega.validarFacturaGuia));
            Assert.Equal(new[] { "Error: La cantidad no debe estar vacía" }, Cajas.Rechaza(() => entrega.Cantidad = ""));
        }

        [Fact]
        public void ComprasExcepcion()
        {
            Assert.Equal(new[] { "Error: e", "Información: i", "Advertencia: a", "Proveedores: t" }, Cajas.Mostradas(() =>
            {
                new S_ComprasExcepcion("E", "e");
                new S_ComprasExcepcion("I", "i");
                new S_ComprasExcepcion("A", "a");
                new S_ComprasExcepcion("E", "t", "Proveedores");
            }));
            DialogResult respuesta = DialogResult.None;
            Assert.Equal(new[] { "Pregunta: ¿Anular la orden?" },
                Cajas.Mostradas(() => respuesta = new S_ComprasExcepcion().Pregunta("¿Anular la orden?", ""), DialogResult.No));
            Assert.Equal(DialogResult.No, respuesta);
        }
    }
}
