/*
 * Models an invoice whose fields arrive as text and are validated and normalised in their setters,
 * each failure raising S_ComprasExcepcion with code "E". Amounts and codes are parsed as integers
 * and stored as their canonical text. Dates are parsed from dd-MM-yyyy and stored in the current
 * culture's short date form. Optional fields hold the literal text "null" when left empty. The two
 * period checks read the stored accounting month, year and invoice date, so those setters must run
 * before either check is called.
 */
using System;

namespace Obj_Compras
{
    public class Obj_Factura
    {
        /// <summary>
        /// Each field holds text already normalised by its setter, and numeric ones lose leading
        /// zeros and plus signs, so "+0150" is held as "150".
        /// </summary>
        String cod_factura;
        String subtotal;
        String descuento;
        String iva;
        String otros_impuestos;
        String total;
        String observacion;
        String fecha_factura;
        String fecha_recepcion;
        String contenedor;
        String numero_factura;
        String otros_impuestos_rec;
        String fecha_pago_comprometida;
        
        /// <summary>
        /// Accounting month and year as canonical number text. verificaPeriodo and
        /// verificaPeriodoAnterior splice these fields directly into a day-one date string.
        /// </summary>
        String mes_contable;
        String anio_contable;
       
        Boolean factura_electronica;
        Boolean anulada;
        Boolean exenta;
        Boolean pagada;        
        
        public String Cod_Factura
        {
            get { return cod_factura; }
            set
            {
                if (value.Equals("")) { throw new S_ComprasExcepcion("E", "El código de la factura no debe estar vacío"); }
                else if (value.Length > 18) { throw new S_ComprasExcepcion("E", "El código de la factura no puede tener más de 18 dígitos"); }
                else
                {
                    // Eighteen characters always fit Int64, whose maximum has 19 digits. The first
                    // catch rethrows the negative-value error so the generic catch does not
                    // replace it with the non-numeric message.
                    try
                    {
                        long val = Int64.Parse(value);
                        if (val < 0) {
                            throw new S_ComprasExcepcion("E", "El código de la factura no debe ser menor que cero");
                        }
                        cod_factura = val.ToString();
                    } catch (S_ComprasExcepcion) { throw; }
                    catch { throw new S_ComprasExcepcion("E", "El código de la factura debe ser numérico"); }
                }
            }
        }
        public String Numero_Factura
        {
            get { return numero_factura; }
            set
            {
                if (value.Equals("")) { throw new S_ComprasExcepcion("E", "El número de la factura no debe estar vacío"); }
                else
                {
                    try
                    {
                        // No length check comes before Int32.Parse, so a value above 2147483647
                        // raises OverflowException, which the generic catch reports with the
                        // non-numeric message.
                        int val = Int32.Parse(value);
                        if (val < 0) { throw new S_ComprasExcepcion("E", "El número de la factura no debe ser menor que cero"); }
                        numero_factura = val.ToString();
                    }
                    catch (S_ComprasExcepcion) { throw; }
                    catch { throw new S_ComprasExcepcion("E", "El número de la factura debe ser numérico"); }
                }
            }
        }
        public String SubTotal
        {
            get { return subtotal; }
            set
            {
                if (value.Equals("")) { throw new S_ComprasExcepcion("E", "El subtotal de la factura no debe estar vacío"); }
                else
                {
                    try
                    {
                        // The same pattern holds for every whole amount. "0" is accepted, "-1"
                        // gets the negative-value message, and "12.5" fails parsing and gets the
                        // non-numeric message.
                        int val = Int32.Parse(value);
                        if (val < 0) { throw new S_ComprasExcepcion("E", "El subtotal de la factura no debe ser menor que cero"); }
                        subtotal = val.ToString();
                    }
                    catch (S_ComprasExcepcion) { throw; }
                    catch { throw new S_ComprasExcepcion("E", "El subtotal de la factura debe ser numérico"); }
                }
            }
        }
        public String Descuento
        {
            get { return descuento; }
            set
            {
                // Discount is optional: empty input stores the text "null" rather than a null
                // reference. Subtotal, IVA and total must be present.
                if (value.Equals("")) { descuento = "null"; }
                else
                {
                    try
                    {
                        int val = Int32.Parse(value);
                        if (val < 0) { throw new S_ComprasExcepcion("E", "El descuento de la factura no debe ser menor que cero"); }
                        descuento = val.ToString();
                    }
                    catch (S_ComprasExcepcion) { throw; }
                    catch { throw new S_ComprasExcepcion("E", "El descuento de la factura debe ser numérico"); }
                }
            }
        }
        public String IVA
        {
            get { return iva; }
            set
            {
                if (value.Equals("")) { throw new S_ComprasExcepcion("E", "El I.V.A. de la factura no debe estar vacío"); }
                else
                {
                    try
                    {
                        // IVA is kept as a separate whole number, and nothing here checks it
                        // against subtotal or total.
                        int val = Int32.Parse(value);
                        if (val < 0) { throw new S_ComprasExcepcion("E", "El I.V.A. de la factura no debe ser menor que cero"); }
                        iva = val.ToString();
                    }
                    catch (S_ComprasExcepcion) { throw; }
                    catch { throw new S_ComprasExcepcion("E", "El I.V.A. de la factura debe ser numérico"); }
                }
            }
        }
        public String Otros_Impuestos
        {
            get { return otros_impuestos; }
            set
            {
                if (value.Equals("")) { otros_impuestos = "null"; }
                else
                {
                    try
                    {
                        // Unlike the other amounts there is no negative check, so "-300" is stored
                        // as "-300". Any parse failure, overflow included, gets the non-numeric
                        // message.
                        Int32 val = Int32.Parse(value);
                        otros_impuestos = val.ToString();
                    }
                    catch { throw new S_ComprasExcepcion("E", "Otros Impuestos de la factura debe ser numérico"); }
                }
            }
        }

        public String Otros_Impuestos_Recuperables
        {
            get { return otros_impuestos_rec; }
            set
            {
                // Optional like the discount: empty gives the text "null", and anything else must
                // be a non-negative Int32.
                if (value.Equals("")) { otros_impuestos_rec = "null"; }
                else
                {
                    try
                    {
                        int val = Int32.Parse(value);
                        if (val < 0) { throw new S_ComprasExcepcion("E", "Otros Impuestos Recuperables de la factura no debe ser menor que cero"); }
                        otros_impuestos_rec = val.ToString();
                    }
                    catch (S_ComprasExcepcion) { throw; }
                    catch { throw new S_ComprasExcepcion("E", "Otros Impuestos Recuperables de la factura debe ser numérico"); }
                }
            }
        }

        public String Total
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
        public String Observacion
        {
            get { return observacion; }
            set
            {
                // Empty input stores the text "null". Otherwise quotes are doubled and the result
                // is trimmed, and the 200 limit applies to the raw input before both steps.
                if (value.Equals("")) { observacion = "null"; }
                else if (value.Length > 200) { throw new S_ComprasExcepcion("E", "La observación no debe tener más de 200 carácteres"); }
                else { observacion = value.Replace("'", "''").Trim(); }
            }
        }
        public String Fecha_Factura
        {
            get { return fecha_factura; }
            set
            {
                if (value.Equals("")) { throw new S_ComprasExcepcion("E", "La fecha de la factura no puede estar vacía"); }
                else if (value.Length > 10) { throw new S_ComprasExcepcion("E", "La fecha de la factura debe tener 8 carácteres en formato dd-mm-aaaa"); }
                else
                {
                    try
                    {
                        // ParseExact with a null provider uses the current culture and needs
                        // two-digit day and month and a four-digit year, so a single-digit day
                        // fails. The stored text follows the culture's short date pattern, not the
                        // input layout.
                        fecha_factura = DateTime.ParseExact(value, "dd-MM-yyyy", null).ToShortDateString();
                    }
                    catch { throw new S_ComprasExcepcion("E", "La fecha de la factura debe estar en formato dd-mm-aaaa"); }
                }
            }
        }
        public String Fecha_Recepcion
        {
            get { return fecha_recepcion; }
            set
            {
                if (value.Equals("")) { throw new S_ComprasExcepcion("E", "La fecha de recepción de la factura no puede estar vacía"); }
                else if (value.Length > 10) { throw new S_ComprasExcepcion("E", "La fecha de recepción de la factura debe tener 8 carácteres en formato dd-mm-aaaa"); }
                else
                {
                    try
                    {
                        // Same rules as Fecha_Factura. The length test runs first, so an
                        // 11-character value is refused before any parsing.
                        fecha_recepcion = DateTime.ParseExact(value, "dd-MM-yyyy", null).ToShortDateString();
                    }
                    catch { throw new S_ComprasExcepcion("E", "La fecha de recepción de la factura debe estar en formato dd-mm-aaaa"); }
                }
            }
        }
        public String Contenedor
        {
            get { return contenedor; }
            set
            {
                // Empty stores "null". The 50 limit is checked on the raw text, before quote
                // doubling and trimming.
                if (value.Equals("")) { contenedor = "null"; }
                else if (value.Length > 50) { throw new S_ComprasExcepcion("E", "El contenedor no debe tener más de 50 carácteres"); }
                else { contenedor = value.Replace("'", "''").Trim(); }
            }
        }
        /// <summary>
        /// The four invoice flags are plain booleans with no validation and default to false.
        /// </summary>
        public Boolean Factura_Electronica
        {
            get { return factura_electronica; }
            set { factura_electronica = value; }
        }
        public Boolean Anulada
        {
            get { return anulada; }
            set { anulada = value; }
        }
        public Boolean Exenta
        {
            get { return exenta; }
            set { exenta = value; }
        }
        public Boolean Pagada
        {
            get { return pagada; }
            set { pagada = value; }
        }      

        public String Fecha_Pago_Comprometida
        {
            get { return fecha_pago_comprometida; }
            set
            {
                if (value.Equals("")) { throw new S_ComprasExcepcion("E", "La fecha de pago comprometida de la factura no puede estar vacía"); }
                else if (value.Length > 10) { throw new S_ComprasExcepcion("E", "La fecha de pago comprometida de la factura debe tener 8 carácteres en formato dd-mm-aaaa"); }
                else
                {
                    try
                    {
                        // Same format and culture behaviour as the other invoice dates. An empty
                        // value is refused rather than stored as "null".
                        fecha_pago_comprometida = DateTime.ParseExact(value, "dd-MM-yyyy", null).ToShortDateString();
                    }
                    catch { throw new S_ComprasExcepcion("E", "La fecha de pago comprometida de la factura debe estar en formato dd-mm-aaaa"); }
                }
            }
        }

        public string Mes_Contable
        {
            get { return mes_contable; }
            set
            {
                if (value.Equals("")) { throw new S_ComprasExcepcion("E", "El mes contable no debe estar vacío."); }
                else if (value.Length > 2) { throw new S_ComprasExcepcion("E", "El mes contable no puede tener más de 2 dígitos."); }
                else
                {
                    try
                    {
                        // A negative value gets its own message before the 1..12 range test, so
                        // "-3" and "13" are reported differently. "0" and "00" fail the range
                        // test, and "07" is stored as "7".
                        Int16 val = Int16.Parse(value);
                        if (val < 0) { throw new S_ComprasExcepcion("E", "El mes contable no debe ser menor que cero."); }
                        if (val < 1 || val > 12) { throw new S_ComprasExcepcion("E", "El mes contable debe estar entre 1 y 12."); }
                        mes_contable = val.ToString();
                    }
                    catch (S_ComprasExcepcion) { throw; }
                    catch { throw new S_ComprasExcepcion("E", "El mes contable debe ser numérico."); }
                }
            }
        }

        public string Anio_Contable
        {
            get { return anio_contable; }
            set
            {
                if (value.Equals("")) { throw new S_ComprasExcepcion("E", "El año contable no debe estar vacío."); }
                else if (value.Length > 4) { throw new S_ComprasExcepcion("E", "El año contable no puede tener más de 4 dígitos."); }
                else
                {
                    try
                    {
                        // Only the sign is checked, so any year from 0 to 9999 passes. Four
                        // characters at most keeps the value inside Int16.
                        Int16 val = Int16.Parse(value);
                        if (val < 0) { throw new S_ComprasExcepcion("E", "El año contable no debe ser menor que cero."); }
                        anio_contable = val.ToString();
                    }
                    catch (S_ComprasExcepcion) { throw; }
                    catch { throw new S_ComprasExcepcion("E", "El año contable debe ser numérico."); }
                }
            }
        }

        public void verificaPeriodo()
        {
            Util.S_Fechas funciones = new Util.S_Fechas();
            // Builds a day-one date string from the stored month and year and parses it by the
            // current culture's rules. It throws if that date is earlier than what
            // S_Fechas.getPrimerDiadelMes returns for the invoice date. Mes_Contable,
            // Anio_Contable and Fecha_Factura must all be set beforehand, and the stored
            // short-date text of Fecha_Factura must be readable by DateTime.Parse under the same
            // culture.
            if (DateTime.Parse("01-" + this.mes_contable + "-" + this.anio_contable) < funciones.getPrimerDiadelMes(DateTime.Parse(this.fecha_factura))) { throw new S_ComprasExcepcion("E", "El periodo contable no puede ser anterior a la fecha de la factura."); }
            else if(funciones.getPrimerDiadelMes(DateTime.Parse("01-" + this.mes_contable + "-" + this.anio_contable)) > funciones.getPrimerDiadelMes(DateTime.Parse(this.fecha_factura)).AddMonths(2)) { new S_ComprasExcepcion("A", "Esta factura es antigua, el IVA no se podrá usar en el periodo contable especificado."); }           
        }

        public void verificaPeriodoAnterior()
        {
            Util.S_Fechas funciones = new Util.S_Fechas();
            // Measures the time from what getUltimoDiadelMes returns for the period's first day
            // until now, time of day included. If that moment were midnight, a call 12.5 days
            // later would give TotalDays 12.5 and raise the closed-period error, while exactly 12
            // days still passes.
            if ((DateTime.Now.Subtract(funciones.getUltimoDiadelMes(DateTime.Parse("01-" + this.mes_contable + "-" + this.anio_contable)))).TotalDays > 12) { throw new S_ComprasExcepcion("E", "No se puede agregar una factura para un periodo contable cerrado.\nHable con su Jefe para solucionar este problema."); }
        }
    }
}
