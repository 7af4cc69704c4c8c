/*
 * Exercises the property setters and validation methods of the purchasing objects, one class per
 * test. Each test assigns raw form text and then asserts the stored string. Across these classes,
 * leading zeros are dropped, empty input often becomes the literal "null", single quotes are
 * doubled or removed, and some fields are trimmed or uppercased, so every rule is checked per
 * property. Invalid values must show one "Error: ..." box and throw S_ComprasExcepcion, which is
 * checked through Cajas. Setter failures are wrapped in lambdas because a property assignment is
 * not an Action.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Obj_Compras.Tests
{
    public class PruebasObjetos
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
            // "0120" must come back as "120", and the empty Descuento as the string "null" rather
            // than an empty string or a null reference.
            Assert.Equal("120", guia.Cod_Guia);
            Assert.Equal("null", guia.Descuento);
            Assert.Equal("02-03-2026", guia.Fecha_Guia);
            Assert.Equal("COMERCIAL ANDES", guia.Nombre);
            Assert.Equal("AV. MATTA 123", guia.Direccion);
            // 76086428 with DV 5 fits the S_Rut rule: the digits from the right, times
            // 2,3,4,5,6,7,2,3, sum to 149; 149 % 11 = 6 and 11 - 6 = 5.
            Assert.Empty(Cajas.Mostradas(guia.Validar_Rut));
            guia.DV = "4";
            // Changing only the DV makes the same number fail, and the message names the
            // destinatario.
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
            // The lowercase k is stored as "K", while Obj_Empresa keeps its DV as typed.
            Assert.Equal("K", mercaderia.DV_Chofer);
            Assert.Equal("null", mercaderia.Nombre_Chofer);
            Assert.Equal("Traslado a bodega", mercaderia.Motivo);
            // Unlike Fecha_Guia, Fecha_Desde comes back wrapped in single quotes.
            Assert.Equal("'01-03-2026'", mercaderia.Fecha_Desde);
            Assert.Empty(Cajas.Mostradas(mercaderia.ValidarRutDestinatario));
            // 10000013 with DV K: the weighted sum is 3*2 + 1*3 = 12, 12 % 11 = 1, and 11 - 1 = 10
            // maps to K.
            Assert.Empty(Cajas.Mostradas(mercaderia.ValidarRutChofer));
            mercaderia.DV_Destinatario = "4";
            mercaderia.DV_Chofer = "1";
            Assert.Equal(new[] { "Error: El Rut del destinatario es incorrecto" }, Cajas.Rechaza(mercaderia.ValidarRutDestinatario));
            Assert.Equal(new[] { "Error: El Rut del chofer es incorrecto" }, Cajas.Rechaza(mercaderia.ValidarRutChofer));
            // The literal "null" in both parts must pass with no box, although PruebasReglas shows
            // that S_Rut alone rejects "nullnull".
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
            // Contenedor is trimmed and its quote doubled.
            Assert.Equal("CONT''1", nota.Contenedor);
            // Debito_Credito holds at most one character, and "CD" is refused by the setter
            // itself.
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
            // "03" becomes "3", but a negative code is refused.
            Assert.Equal(new[] { "Error: El código de la bodega no debe ser menor que cero" }, Cajas.Rechaza(() => bodega.Cod_Bodega = "-1"));
        }

        [Fact]
        public void Unidad_Medida()
        {
            var unidad = new Obj_Unidad_Medida();
            unidad.Unidad_Medida = " Kg ";
            unidad.Descripcion = "";
            unidad.Factor = "0.001";
            // Here Unidad_Medida is trimmed but keeps its case, whereas Obj_Producto.Unidad_Medida
            // is uppercased.
            Assert.Equal("Kg", unidad.Unidad_Medida);
            Assert.Equal("null", unidad.Descripcion);
            Assert.Equal("0.001", unidad.Factor);
            // "1,123456" has six digits after the comma, one more than the five allowed.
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
            // Factura_Electronica keeps "True" while Cod_Factura holds a value;
            // EntregaSinFacturaNiGuia shows that it becomes "null" when Cod_Factura is empty.
            Assert.Equal("True", entrega.Factura_Electronica);
            Assert.Equal("3.5", entrega.Cantidad);
            Assert.Equal("null", entrega.Motivo);
            // A factura alone satisfies validarFacturaGuia even though the guía is "null".
            Assert.Empty(Cajas.Mostradas(entrega.validarFacturaGuia));
            // Unlike Motivo and Cod_Guia, an empty Cantidad is refused rather than turned into
            // "null".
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
            // Pregunta shows a box titled Pregunta and returns the button pressed; Cajas answers
            // No, which must come back as the result.
            Assert.Equal(new[] { "Pregunta: ¿Anular la orden?" },
                Cajas.Mostradas(() => respuesta = new S_ComprasExcepcion().Pregunta("¿Anular la orden?", ""), DialogResult.No));
            Assert.Equal(DialogResult.No, respuesta);
        }

        [Fact]
        public void Comuna()
        {
            var comuna = new Obj_Comuna();
            comuna.Cod_Comuna = "0013";
            comuna.Comuna = "Pedro Aguirre Cerda";
            Assert.Equal("13", comuna.Cod_Comuna);
            // The comuna name is uppercased in full.
            Assert.Equal("PEDRO AGUIRRE CERDA", comuna.Comuna);
            // Non-numeric text gets the same message as an out-of-range number.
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
            // Region is trimmed, uppercased and has its quote doubled.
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
            // An empty Para becomes "null", but a value containing a space is refused; Observacion
            // only has its quote doubled.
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
            // "001001" loses its leading zeros, and Mes_Contable "03" becomes "3".
            Assert.Equal("1001", factura.Numero_Factura);
            Assert.Equal("null", factura.Descuento);
            Assert.Equal("Despacho parcial", factura.Observacion);
            Assert.Equal("15-03-2026", factura.Fecha_Factura);
            Assert.Equal("3", factura.Mes_Contable);
            // Period 3/2026 matches the March 2026 invoice, so verificaPeriodo shows nothing.
            Assert.Empty(Cajas.Mostradas(factura.verificaPeriodo));
            // verificaPeriodoAnterior must refuse this March 2026 invoice as a closed period,
            // while PeriodoContableCerrado shows that an invoice dated today passes.
            Assert.Equal(new[] { "Error: No se puede agregar una factura para un periodo contable cerrado.\nHable con su Jefe para solucionar este problema." },
                Cajas.Rechaza(factura.verificaPeriodoAnterior));
            // Dates must be dd-mm-aaaa, so year-first input is refused.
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
            // The comma in "1990,5" is stored as a dot, giving "1990.5".
            Assert.Equal("1990.5", orden.Precio_Unitario);
            Assert.Equal("null", orden.Observacion);
            // Compra 01-03, entrega 10-03 and pago 31-03 are in order, so validarFechas passes
            // silently.
            Assert.Empty(Cajas.Mostradas(orden.validarFechas));
            // "12,345" has three decimals, one more than a price allows.
            Assert.Equal(new[] { "Error: El precio unitario no puede tener más de 2 decimales" },
                Cajas.Rechaza(() => orden.Precio_Unitario = "12,345"));

            CultureInfo cultura = Thread.CurrentThread.CurrentCulture;
            // Under en-US the same dd-mm-aaaa texts must still be read day first, and Cantidad
            // must keep its dot; pago 28-02 must still fall before compra 01-03.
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
                // Restoring the culture in finally keeps a failed assertion from leaving en-US on
                // this thread for later tests.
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
            // The limit is on digit count: "07" is stored as "7", but any three digits are
            // refused.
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
            // In Nombre_usuario and Nombre_Completo the quote is removed rather than doubled,
            // while Contrasena is trimmed and keeps a doubled quote.
            Assert.Equal("obrien", usuario.Nombre_usuario);
            Assert.Equal("Juan OBrien", usuario.Nombre_Completo);
            Assert.Equal("cl''ave", usuario.Contrasena);
            // "0500000" loses its leading zero.
            Assert.Equal("500000", usuario.Monto_Autorizado);
            Assert.Equal(new[] { "Error: El nombre de usuario no debe contener espacios" },
                Cajas.Rechaza(() => usuario.Nombre_usuario = "juan perez"));
        }

        [Fact]
        public void Banco()
        {
            var banco = new Obj_Banco();
            banco.Cod_Banco = "012";
            banco.Nombre = " Banco de Crédito e Inversiones ";
            banco.Web = "";
            Assert.Equal("12", banco.Cod_Banco);
            // Nombre is trimmed but keeps its case; an empty Web becomes "null", while an empty
            // code is refused.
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
            // An empty Retencion becomes "null"; Numero_Boleta must be numeric, so "B-12" is
            // refused.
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
            // Telefono2 may be empty and is stored as "null", but Telefono1 may not be empty.
            Assert.Equal("null", direccion.Telefono2);
            // Email here is trimmed but keeps its case, whereas Obj_Proveedor lowercases it.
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
            // 40000 is numeric but above the ceiling the message states, so it is refused.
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
            // The minus sign of "-5000" is dropped.
            Assert.Equal("5000", documento.Subtotal);
            Assert.Equal("null", documento.Impuesto);
            // 30-02-2026 has the right shape but is not a real date, and it gets the format
            // message.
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
            // RUT loses its leading zero, Email is lowercased, and the hyphens of the bank account
            // are removed.
            Assert.Equal("12345678", proveedor.RUT);
            Assert.Equal("FERRETERÍA O''HIGGINS", proveedor.Razon_Social);
            Assert.Equal("ventas@ferreteria.cl", proveedor.Email);
            Assert.Equal("12345678", proveedor.Cuenta_Bancaria);
            Assert.Equal("null", proveedor.Calificacion);
            // 12345678 with DV 5: the digits from the right, times 2,3,4,5,6,7,2,3, sum to 138;
            // 138 % 11 = 6 and 11 - 6 = 5.
            Assert.Empty(Cajas.Mostradas(proveedor.Validar_Rut));
            proveedor.DV = "4";
            Assert.Equal(new[] { "Error: El Rut del proveedor es incorrecto" }, Cajas.Rechaza(proveedor.Validar_Rut));
        }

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
            // Unidad_Medida is uppercased in this class.
            Assert.Equal("KG", producto.Unidad_Medida);
            Assert.Equal("0.5", producto.Merma);
            Assert.Equal("19.5", producto.Impuesto);
            Assert.Equal("null", producto.Precio);
            // An empty Precio becomes "null", but an empty Peso_Bruto becomes "0".
            Assert.Equal("0", producto.Peso_Bruto);
            // "1234567,1" has seven digits before the comma, one more than the six allowed.
            Assert.Equal(new[] { "Error: El tamaño no puede tener más de 6 enteros" }, Cajas.Rechaza(() => producto.Tamano = "1234567,1"));
        }

        [Fact]
        public void Despacho()
        {
            var despacho = new Obj_Despacho();
            // Before any assignment, Ruta is a null reference, not the string "null".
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
            // Cantidad_Guias is capped at five digits, and 123456 has six.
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
            // DV keeps the lowercase k here, and Razon_Social keeps its case, unlike in
            // Obj_Proveedor.
            Assert.Equal("k", empresa.DV);
            Assert.Equal("Alimentos O''Higgins Ltda.", empresa.Razon_Social);
            // RutCompleto starts as DBNull.Value, is trimmed when set, and goes back to
            // DBNull.Value when given the literal "null".
            Assert.Equal(DBNull.Value, empresa.RutCompleto);
            empresa.RutCompleto = " 10.000.013-K ";
            Assert.Equal("10.000.013-K", empresa.RutCompleto);
            empresa.RutCompleto = "null";
            Assert.Equal(DBNull.Value, empresa.RutCompleto);
            // 10000013 with a lowercase k must pass; S_Rut likewise uppercases the DV before
            // comparing it with the K it computes.
            Assert.Empty(Cajas.Mostradas(empresa.Validar_Rut));
            // Fifty-one characters are one more than the fifty allowed.
            Assert.Equal(new[] { "Error: el rut completo en cualquier formato no puede tener más de 50 carácteres" },
                Cajas.Rechaza(() => empresa.RutCompleto = new string('1', 51)));
            empresa.DV = "1";
            Assert.Equal(new[] { "Error: El Rut de la empresa es incorrecto" }, Cajas.Rechaza(empresa.Validar_Rut));
        }
    }
}
