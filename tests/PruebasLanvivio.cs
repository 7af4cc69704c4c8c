using Xunit;

namespace Obj_Compras.Tests
{
    public class PruebasLanvivio
    {
        [Fact]
        public void Banco()
        {
            var banco = new Obj_Banco();
            banco.Cod_Banco = "012";
            banco.Nombre = " Banco de Crédito e Inversiones ";
            banco.Web = "";
            Assert.Equal("12", banco.Cod_Banco);
            Assert.Equal("Banco de Crédito e Inversiones", banco.Nombre);
            Assert.Equal("null", banco.Web);
            Assert.Equal(new[] { "Error: El código del banco no puede estar vacío" }, Cajas.Rechaza(() => banco.Cod_Banco = ""));
        }

        [Fact]
        public void Boleta()
        {
            var boleta = new Obj_Boleta();
            boleta.Cod_Boleta = "0009";
            boleta.Fecha_Boleta = "05-01-2026";
            boleta.Honorario_Bruto = "100000";
            boleta.Retencion = "";
            boleta.Observacion = "Asesoría d'Arcy";
            Assert.Equal("9", boleta.Cod_Boleta);
            Assert.Equal("05-01-2026", boleta.Fecha_Boleta);
            Assert.Equal("null", boleta.Retencion);
            Assert.Equal("Asesoría d''Arcy", boleta.Observacion);
            Assert.Equal(new[] { "Error: El número de la boleta debe ser numérico" }, Cajas.Rechaza(() => boleta.Numero_Boleta = "B-12"));
        }

        [Fact]
        public void Direccion()
        {
            var direccion = new Obj_Direccion();
            direccion.Cod_Direccion = "null";
            direccion.Direccion = " Av. O'Higgins 100 ";
            direccion.Telefono2 = "";
            direccion.Email = " bodega@proveedor.cl ";
            direccion.Comuna = " Rancagua ";
            Assert.Equal("null", direccion.Cod_Direccion);
            Assert.Equal("Av. O''Higgins 100", direccion.Direccion);
            Assert.Equal("null", direccion.Telefono2);
            Assert.Equal("bodega@proveedor.cl", direccion.Email);
            Assert.Equal("Rancagua", direccion.Comuna);
            Assert.Equal(new[] { "Error: El teléfono1 de la dirección no puede estar vacío" }, Cajas.Rechaza(() => direccion.Telefono1 = ""));
        }

        [Fact]
        public void Estante()
        {
            var estante = new Obj_Estante();
            estante.Cod_Estante = "07";
            estante.Descripcion_Estante = " Estante d'abarrotes ";
            Assert.Equal("7", estante.Cod_Estante);
            Assert.Equal("Estante d''abarrotes", estante.Descripcion_Estante);
            Assert.Equal(new[] { "Error: El código del contenedor debe ser numérico y menor que 32767" },
                Cajas.Rechaza(() => estante.Cod_Contenedor = "40000"));
        }

        [Fact]
        public void OtrosDocumentos()
        {
            var documento = new Obj_OtrosDocumentos();
            documento.Numero_Documento = "0311";
            documento.Fecha_Documento = "28-02-2026";
            documento.Subtotal = "-5000";
            documento.Impuesto = "";
            documento.Debito_Credito = "D";
            Assert.Equal("311", documento.Numero_Documento);
            Assert.Equal("28-02-2026", documento.Fecha_Documento);
            Assert.Equal("5000", documento.Subtotal);
            Assert.Equal("null", documento.Impuesto);
            Assert.Equal(new[] { "Error: La fecha de recepción del documento debe estar en formato dd-mm-aaaa" },
                Cajas.Rechaza(() => documento.Fecha_Recepcion = "30-02-2026"));
        }

        [Fact]
        public void Proveedor()
        {
            var proveedor = new Obj_Proveedor();
            proveedor.RUT = "012345678";
            proveedor.DV = "5";
            proveedor.Razon_Social = " Ferretería O'Higgins ";
            proveedor.Email = "Ventas@Ferreteria.CL";
            proveedor.Cuenta_Bancaria = "12-345-678";
            proveedor.Calificacion = "";
            Assert.Equal("12345678", proveedor.RUT);
            Assert.Equal("FERRETERÍA O''HIGGINS", proveedor.Razon_Social);
            Assert.Equal("ventas@ferreteria.cl", proveedor.Email);
            Assert.Equal("12345678", proveedor.Cuenta_Bancaria);
            Assert.Equal("null", proveedor.Calificacion);
            Assert.Empty(Cajas.Mostradas(proveedor.Validar_Rut));
            proveedor.DV = "4";
            Assert.Equal(new[] { "Error: El Rut del proveedor es incorrecto" }, Cajas.Rechaza(proveedor.Validar_Rut));
        }
    }
}
