/*
 * Models a purchase order with quantity and unit-price fields, validating each value as it is
 * assigned and raising S_ComprasExcepcion with code "E" on bad input. Codes and whole amounts are
 * parsed as integers and kept as canonical text, and dates are parsed from dd-MM-yyyy and kept as
 * the current culture's short date. Quantity and prices accept up to 8 integer and 2 decimal
 * digits, are parsed with the es-CL culture, and are stored with any comma turned into a dot.
 * validarFechas compares stored dates, so the three date setters must run before it.
 */
using System;
using System.Globalization;

namespace Obj_Compras
{
    public class Obj_Orden
    {
        /// <summary>
        /// Every field holds setter-normalised text, and optional observations hold the literal
        /// "null" when left empty.
        /// </summary>
        string fecha_compra;
        string fecha_pago;
        string fecha_entrega;
        string subtotal;
        string iva;
        string total;
        string fecha_aprobacion;
        string observacion_aprobacion;
        string cantidad;
        string precio_unitario;
        string total_unitario;
        string cod_orden;
        string impuesto;
        string observacion;
        string nombre_fecha_entrega;
        string observacion_interna;

        public string Cod_Orden
        {
            get { return cod_orden; }
            set
            {
                if (value.Equals("")) { throw new S_ComprasExcepcion("E", "El código de la orden no debe estar vacío"); }
                else if (value.Equals("null"))
                {
                    // The literal text "null" is accepted unchanged, the same marker
                    // Obj_Comunicacion.Cod_Orden stores for an empty code. An empty string is
                    // refused.
                    cod_orden = value;
                }
                else if (value.Length > 18) { throw new S_ComprasExcepcion("E", "El código de la orden no puede tener más de 18 dígitos"); }
                else
                {
                    try
                    {
                        // Up to 18 characters always fits Int64. The negative-value error is
                        // rethrown as is, and any other parse failure gets the non-numeric
                        // message.
                        long val = Int64.Parse(value);
                        if (val < 0) {
                            throw new S_ComprasExcepcion("E", "El código de la orden no debe ser menor que cero"); 
                        }
                        cod_orden = val.ToString();
                    } catch (S_ComprasExcepcion) {
                        throw;
                    } catch {
                        throw new S_ComprasExcepcion("E", "El código de la orden debe ser numérico");
                    }
                }
            }
        }
        public string Fecha_Compra
        {
            get { return fecha_compra; }
            set 
            {
                if (value.Equals("")) { throw new S_ComprasExcepcion("E", "La fecha de compra no puede estar vacía");} 
                else if (value.Length > 10) { throw new S_ComprasExcepcion("E", "La fecha debe tener 8 carácteres en formato dd-mm-aaaa");} 
                else 
                {
                    try
                    {
                        // Input must match dd-MM-yyyy exactly under the current culture, and 10
                        // characters is the longest that can. The stored text follows the
                        // culture's short date pattern, which validarFechas parses back.
                        fecha_compra = DateTime.ParseExact(value, "dd-MM-yyyy", null).ToShortDateString();
                    }
                    catch { throw new S_ComprasExcepcion("E", "La fecha de compra debe estar en formato dd-mm-aaaa");}
                }
            }
        }
        public string Fecha_Pago
        {
            get { return fecha_pago; }
            set 
            {
                if (value.Equals("")) { throw new S_ComprasExcepcion("E", "La fecha de pago no puede estar vacía"); }
                else if (value.Length > 10) { throw new S_ComprasExcepcion("E", "La fecha de pago debe tener 8 carácteres en formato dd-mm-aaaa"); }
                else
                {
                    try
                    {
                        fecha_pago = DateTime.ParseExact(value, "dd-MM-yyyy", null).ToShortDateString();
                    }
                    catch { throw new S_ComprasExcepcion("E", "La fecha de pago debe estar en formato dd-mm-aaaa"); }
                }
            }
        }
        public string Fecha_Entrega
        {
            get { return fecha_entrega; }
            set 
            {
                if (value.Equals("")) { throw new S_ComprasExcepcion("E", "La fecha de entrega no puede estar vacía"); }
                else if (value.Length > 10) { throw new S_ComprasExcepcion("E", "La fecha de entrega debe tener 8 carácteres en formato dd-mm-aaaa"); }
                else
                {
                    try
                    {
                        fecha_entrega = DateTime.ParseExact(value, "dd-MM-yyyy", null).ToShortDateString();
                    }
                    catch { throw new S_ComprasExcepcion("E", "La fecha de entrega debe estar en formato dd-mm-aaaa"); }
                }
            }
        }
        public string SubTotal
        {
            get { return subtotal; }
            set 
            {
                if (value.Equals("")) { throw new S_ComprasExcepcion("E", "El subtotal no debe estar vacío"); }
                else
                {
                    try
                    {
                        // Whole numbers only: "1500" is stored as "1500", "1500,5" fails parsing
                        // and gets the non-numeric message, and "-1" gets the negative message.
                        int val = Int32.Parse(value);
                        if (val < 0) { throw new S_ComprasExcepcion("E", "El subtotal no debe ser menor que cero");}
                        subtotal = val.ToString();
                    }
                    catch (S_ComprasExcepcion) { throw; }
                    catch { throw new S_ComprasExcepcion("E", "El subtotal debe ser numérico"); }
                }
            }
        }
        public string IVA
        {
            get { return iva; }
            set 
            {
                if (value.Equals("")) { throw new S_ComprasExcepcion("E", "El IVA no puede estar vacío"); }
                else
                {
                    try
                    {
                        int val = Int32.Parse(value);
                        if (val < 0) { throw new S_ComprasExcepcion("E", "El IVA no puede ser menor que cero");}
                        iva = val.ToString();
                    }
                    catch (S_ComprasExcepcion) { throw; }
                    catch { throw new S_ComprasExcepcion("E", "El IVA debe ser numérico"); }
                }
            }
        }
        public  string Total
        {
            get { return total; }
            set 
            {
                if (value.Equals("")) { throw new S_ComprasExcepcion("E", "El total no puede estar vacío"); }
                else
                {
                    try
                    {
                        int val = Int32.Parse(value);
                        if (val < 0) { throw new S_ComprasExcepcion("E", "El total no puede ser menor que cero"); }
                        total = val.ToString();
                    }
                    catch (S_ComprasExcepcion) { throw; }
                    catch { throw new S_ComprasExcepcion("E", "El total debe ser numérico"); }
                }
            }
        }
        public string Fecha_Aprobacion
        {
            get { return fecha_aprobacion; }
            set 
            {
                if (value.Equals("")) { throw new S_ComprasExcepcion("E", "La fecha de autorización no puede estar vacía"); }
                else if (value.Length > 10) { throw new S_ComprasExcepcion("E", "La fecha de autorización debe tener 8 carácteres en formato dd-mm-aaaa"); }
                else
                {
                    try
                    {
                        // Same dd-MM-yyyy rule as the other order dates, and validarFechas does
                        // not read this one.
                        fecha_aprobacion = DateTime.ParseExact(value, "dd-MM-yyyy", null).ToShortDateString();
                    }
                    catch { throw new S_ComprasExcepcion("E", "La fecha de autorización debe estar en formato dd-mm-aaaa"); }
                }
            }
        }
        public string Observacion_Aprobacion
        {
            get { return observacion_aprobacion; }
            set 
            {
                // Empty input becomes the text "null". Otherwise the text is trimmed before quotes
                // are doubled, and the 200 limit applies to the raw input.
                if (value.Equals("")) 
                { observacion_aprobacion = "null"; }
                 else if (value.Length > 200) { throw new S_ComprasExcepcion("E", "La observación no debe tener más de 200 carácteres"); } 
                else { observacion_aprobacion = value.Trim().Replace("'", "''"); }
            }
        }
        public string Cantidad
        {
            get { return cantidad; }
            set 
            {
                if (value.Equals("")) { throw new S_ComprasExcepcion("E", "La cantidad no debe estar vacía"); }
                 // Dots become commas, so "12.5" and "12,5" are read alike by the es-CL parse
                 // below. As a result, a dot can never act as a thousands separator.
                 value = value.Replace(".", ",");
                 if (value == null | value.Equals("")) { throw new S_ComprasExcepcion("E", "La cantidad no puede estar vacía"); }
                 // The part before the first comma may have at most 8 characters: "123456789,5" is
                 // refused and "12345678,5" passes.
                 if (value.Contains(",") && value.Substring(0, value.IndexOf(",")).Length > 8) { throw new S_ComprasExcepcion("E", "La cantidad no puede tener más de 8 enteros"); }
                 // Everything after the first comma counts as decimals. For example, "1.234,50"
                 // becomes "1,234,50", which leaves "234,50" (6 characters), so it is refused.
                 if (value.Contains(",") && value.Substring(value.IndexOf(",") + 1, value.Length - value.IndexOf(",") - 1).Length > 2) { throw new S_ComprasExcepcion("E", "La cantidad no puede tener más de 2 decimales"); }
                 // Without a comma, up to 10 characters pass this test, so "1234567890" reaches
                 // the parse.
                 if (!value.Contains(",") && value.Length > 10) { throw new S_ComprasExcepcion("E", "La cantidad es muy larga\nFormato: 00000000,00"); }
                 else 
                {
                    try
                    {
                        // es-CL reads the comma as the decimal separator, so "12,50" gives 12.50.
                        // Decimal keeps the trailing zero, and after ToString and the comma-to-dot
                        // swap the value is stored as "12.50".
                        decimal val = Decimal.Parse(value, new CultureInfo("es-CL"));
                        if (val < new decimal(0)) { throw new S_ComprasExcepcion("E", "La cantidad no debe ser menor que cero"); }
                        cantidad = val.ToString().Replace(",",".");
                    }
                    catch (S_ComprasExcepcion) { throw; }
                    catch { throw new S_ComprasExcepcion("E", "La cantidad debe ser numérica"); }
                }
            }
        }
        public string Precio_Unitario
        {
            get { return precio_unitario; }
            set
            {
                value = value.Replace(".", ",");                
                if (value == null | value.Equals("")) { throw new S_ComprasExcepcion("E", "El precio unitario no puede estar vacío"); }
                if (value.Contains(",") && value.Substring(0, value.IndexOf(",")).Length > 8) { throw new S_ComprasExcepcion("E", "El precio unitario no puede tener más de 8 enteros"); }
                if (value.Contains(",") && value.Substring(value.IndexOf(",") + 1, value.Length - value.IndexOf(",") - 1).Length > 2) { throw new S_ComprasExcepcion("E", "El precio unitario no puede tener más de 2 decimales"); }
                if (!value.Contains(",") && value.Length > 10) { throw new S_ComprasExcepcion("E", "El precio unitario es muy largo\nFormato: 00000000,00"); }
                else
                {
                    try
                    {                        
                        // Unlike Cantidad, this parses a double and has no negative check, so "-5"
                        // is stored as "-5". "12,50" becomes 12.5 and is stored as "12.5", because
                        // double drops trailing zeros. Only FormatException is turned into the
                        // non-numeric message.
                        precio_unitario = Double.Parse(value, new CultureInfo("es-CL")).ToString().Replace(",", ".");                       
                    }
                    catch(FormatException) { throw new S_ComprasExcepcion("E", "El precio unitario debe ser numérico"); }
                }
            }
        }
        public string Total_Unitario
        {
            get { return total_unitario; }
            set 
            {
                value = value.Replace(".", ",");
                if (value == null | value.Equals("")) { throw new S_ComprasExcepcion("E", "El total unitario no puede estar vacío"); }
                if (value.Contains(",") && value.Substring(0, value.IndexOf(",")).Length > 8) { throw new S_ComprasExcepcion("E", "El total unitario no puede tener más de 8 enteros"); }
                if (value.Contains(",") && value.Substring(value.IndexOf(",") + 1, value.Length - value.IndexOf(",") - 1).Length > 2) { throw new S_ComprasExcepcion("E", "El total unitario no puede tener más de 2 decimales"); }
                if (!value.Contains(",") && value.Length > 10) { throw new S_ComprasExcepcion("E", "El total unitario es muy largo\nFormato: 00000000,00"); }
                else
                {
                    try
                    {
                        // Same checks and double parse as Precio_Unitario. "7,125" is refused at
                        // the decimals test because three digits follow the comma.
                        total_unitario = Double.Parse(value, new CultureInfo("es-CL")).ToString().Replace(",", ".");
                    }
                    catch (FormatException) { throw new S_ComprasExcepcion("E", "El total unitario debe ser numérico"); }
                }
            }
        }
        public string Impuesto 
        { 
            get { return impuesto; }
            set 
            {
                if (value.Equals("")) { throw new S_ComprasExcepcion("E", "El impuesto no debe estar vacío"); }
                else
                {
                    try
                    {
                        // Non-negative whole numbers only, normalised like the other amounts, so
                        // "08" is stored as "8".
                        int val = Int32.Parse(value);
                        if (val < 0) { throw new S_ComprasExcepcion("E", "El impuesto no debe ser menor que cero"); }
                        impuesto = val.ToString();
                    }
                    catch (S_ComprasExcepcion) { throw; }
                    catch { throw new S_ComprasExcepcion("E", "El impuesto debe ser numérico"); }
                }
            }
        }

        public string Observacion
        {
            get { return observacion; }
            set 
            {
                // Empty stores "null". Otherwise quotes are doubled, then the text is trimmed,
                // with the 200 limit measured on the raw input.
                if (value.Equals("")) { observacion = "null"; }
                else if (value.Length > 200) { throw new S_ComprasExcepcion("E", "La observación no debe tener más de 200 carácteres"); } 
                else { observacion = value.Replace("'","''").Trim(); }
            }
        }

        public string Nombre_Fecha_Entrega
        {
            get { return nombre_fecha_entrega; }
            set 
            {
                if (value.Equals("")) { throw new S_ComprasExcepcion("E", "Debe seleccionar fecha de entrega o retiro"); }
                else if (value.Length > 20) { throw new S_ComprasExcepcion("E", "Fecha de entrega o retiro no puede tener más de 20 carácteres"); }
                // Reached only when both checks pass. The text is stored exactly as given, with no
                // trimming or quote handling.
                nombre_fecha_entrega = value;
            }
        }

        public void validarFechas()
        {
            // Parses the stored short-date strings back with the current culture. Fecha_Compra,
            // Fecha_Pago and Fecha_Entrega must all be set first, and the culture must be the one
            // they were stored under.
            DateTime fechaDeCompra = DateTime.Parse(this.fecha_compra);
            DateTime fechaDePago = DateTime.Parse(this.fecha_pago);
            DateTime fechaDeEntrega = DateTime.Parse(this.fecha_entrega);
            // Equal dates pass, while payment one day before purchase throws. Payment is checked
            // before delivery, so when both are early only the payment error is reported.
            if(fechaDePago < fechaDeCompra)
            {throw new S_ComprasExcepcion("E", "La fecha de pago no puede ser menor que la fecha de compra");}
            if(fechaDeEntrega < fechaDeCompra)
            { throw new S_ComprasExcepcion("E", "La fecha de entrega no puede ser menor que la fecha de compra"); }

            
        }

        public string Observacion_Interna
        {
            get { return observacion_interna; }
            set
            {
                // Same handling as Observacion: empty becomes "null", and other text has its
                // quotes doubled and is then trimmed.
                if (value.Equals(""))
                { observacion_interna = "null"; }
                else if (value.Length > 200) { throw new S_ComprasExcepcion("E", "La observación interna no debe tener más de 200 carácteres"); }
                else { observacion_interna = value.Replace("'", "''").Trim(); }
            }
        } 
    }
}
