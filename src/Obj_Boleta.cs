/*
 * Holds one document record with a numeric code and number, two dates, three whole-number amounts,
 * an optional note and four flags. Each string setter checks for empty input, length, format and
 * sign, and throws S_ComprasExcepcion with code "E" on failure. Values are stored in normalized
 * form: numbers as canonical digits, dates reformatted, and the note with single quotes doubled.
 * Optional fields given "" store the literal text "null". Fields are checked independently, so no
 * amount or date is compared with another.
 */
using System;

namespace Obj_Compras
{
    public class Obj_Boleta
    {
        private String cod_boleta;
        private String numero_boleta;
        private String fecha_boleta;
        private String fecha_recepcion;
        private String honorario_bruto;
        private String retencion;
        private String total;
        private String observacion;
        private Boolean boleta_electronica;
        private Boolean anulada;
        private Boolean exenta;
        private Boolean pagada;

        public String Cod_Boleta
        {
            get { return this.cod_boleta; }
            set 
            {
                // Empty input is checked first. A null value throws NullReferenceException from
                // Equals instead of S_ComprasExcepcion, so callers must pass "" for missing input.
                if (value.Equals(""))
                    throw new S_ComprasExcepcion("E", "El código de la boleta no debe estar vacío");
                else
                    if (value.Length > 18)
                        throw new S_ComprasExcepcion("E", "El código de la boleta no puede tener más de 18 dígitos");
                    else
                        try
                        {
                            // Parsing and re-serializing normalizes the text, so "00042" is stored
                            // as "42".
                            Int64 cod = Int64.Parse(value);
                            if (cod < 0)
                                throw new S_ComprasExcepcion("E", "El código de la boleta no debe ser menor que cero");
                            else
                                this.cod_boleta = cod.ToString();
                        }
                        catch (S_ComprasExcepcion)
                        {
                            // Lets the negative-value error pass through unchanged; without this
                            // clause the bare catch below would turn it into the "debe ser
                            // numérico" message.
                            throw;
                        }
                        catch
                        {
                            throw new S_ComprasExcepcion("E", "El código de la boleta debe ser numérico");
                        }
            }
        }
        public String Numero_Boleta
        {
            get { return this.numero_boleta; }
            set 
            {
                if (value.Equals(""))
                    throw new S_ComprasExcepcion("E", "El número de la boleta no debe estar vacío");
                else
                    try
                    {
                        // This parses as Int32, so a value above 2147483647 overflows and is
                        // reported through the numeric-format error.
                        Int32 cod = Int32.Parse(value);
                        if (cod < 0)
                            throw new S_ComprasExcepcion("E", "El número de la boleta no debe ser menor que cero");
                        else
                            this.numero_boleta = cod.ToString();
                    }
                    catch (S_ComprasExcepcion)
                    {
                        throw;
                    }
                    catch
                    {
                        throw new S_ComprasExcepcion("E", "El número de la boleta debe ser numérico");
                    }

            }
        }
        public String Fecha_Boleta
        {
            get { return this.fecha_boleta; }
            set 
            {
                if (value.Equals(""))
                    throw new S_ComprasExcepcion("E", "La fecha de la boleta no puede estar vacía");
                else
                    if (value.Length > 10)
                        throw new S_ComprasExcepcion("E", "La fecha de la boleta debe tener 8 carácteres en formato dd-mm-aaaa");
                    else 
                        try
                        {
                            // ParseExact with a null provider uses the current culture, and
                            // ToShortDateString formats with it too. The stored text therefore
                            // follows the machine's short date pattern, not the dd-mm-aaaa input
                            // form.
                            DateTime fecha = DateTime.ParseExact(value, "dd-MM-yyyy", null);
                            this.fecha_boleta = fecha.ToShortDateString();
                        }
                        catch
                        {
                            throw new S_ComprasExcepcion("E", "La fecha de la boleta debe estar en formato dd-mm-aaaa");
                        }
            }
        }
        public String Fecha_Recepcion
        {
            get { return this.fecha_recepcion; }
            set 
            {
                if (value.Equals(""))
                    throw new S_ComprasExcepcion("E", "La fecha de recepción de la boleta no puede estar vacía");
                else
                    if (value.Length > 10)
                        throw new S_ComprasExcepcion("E", "La fecha de recepción de la boleta debe tener 8 carácteres en formato dd-mm-aaaa");
                    else
                        try
                        {
                            // This is the same parse-and-reformat as Fecha_Boleta. The two dates
                            // are validated independently and nothing compares them.
                            DateTime fecha = DateTime.ParseExact(value, "dd-MM-yyyy", null);
                            this.fecha_recepcion = fecha.ToShortDateString();
                        }
                        catch
                        {
                            throw new S_ComprasExcepcion("E", "La fecha de recepción de la boleta debe estar en formato dd-mm-aaaa");
                        }
            }
        }
        public String Honorario_Bruto
        {
            get { return this.honorario_bruto; }
            set 
            {
                if (value.Equals(""))
                    throw new S_ComprasExcepcion("E", "El honorario bruto de la boleta no debe estar vacío");
                else
                    try
                    {
                        // Amounts must be whole numbers, so "1500.50" fails Int32.Parse and is
                        // reported as non-numeric.
                        Int32 hb = Int32.Parse(value);
                        if (hb < 0)
                            throw new S_ComprasExcepcion("E", "El honorario bruto de la boleta no debe ser menor que cero");
                        else
                            this.honorario_bruto = hb.ToString();
                    }
                    catch (S_ComprasExcepcion)
                    {
                        throw;
                    }
                    catch
                    {
                        throw new S_ComprasExcepcion("E", "El honorario bruto de la boleta debe ser numérico");
                    }
            }
        }
        public String Retencion
        {
            get { return this.retencion; }
            set 
            {
                // Among the amounts only the retention is optional; empty input stores the text
                // "null" instead of digits.
                if (value.Equals(""))
                    this.retencion = "null";
                else
                    try
                    {
                        Int32 ret = Int32.Parse(value);
                        if (ret < 0)
                            throw new S_ComprasExcepcion("E", "La retención de la boleta no debe ser menor que cero");
                        else
                            this.retencion = ret.ToString();
                    }
                    catch (S_ComprasExcepcion)
                    {
                        throw;
                    }
                    catch
                    {
                        throw new S_ComprasExcepcion("E", "La retención de la boleta debe ser numérico");
                    }
            }
        }
        public String Total
        {
            get { return this.total; }
            set 
            {
                if (value.Equals(""))
                    throw new S_ComprasExcepcion("E", "El total no puede estar vacío");
                else
                    try
                    {
                        // The total is stored as given and is not checked against Honorario_Bruto
                        // or Retencion.
                        Int32 tot = Int32.Parse(value);
                        if (tot < 0)
                            throw new S_ComprasExcepcion("E", "El total no puede ser menor que cero");
                        else
                            this.total = tot.ToString();
                    }
                    catch (S_ComprasExcepcion)
                    {
                        throw;
                    }
                    catch
                    {
                        throw new S_ComprasExcepcion("E", "El total debe ser numérico");
                    }
            }
        }
        public String Observacion
        {
            get { return this.observacion; }
            set 
            {
                // An empty note becomes "null". The 200-character cap is checked before quotes are
                // doubled, so 200 apostrophes pass and are stored as 400 characters.
                if (value.Equals(""))
                    this.observacion = "null";
                else
                    if (value.Length > 200)
                        throw new S_ComprasExcepcion("E", "La observación no debe tener más de 200 carácteres");
                    else
                        this.observacion = value.Replace("'","''");
            }
        }
        /// <summary>
        /// The four flags have no validation and are false until set.
        /// </summary>
        public Boolean Boleta_Electronica
        {
            get { return this.boleta_electronica; }
            set { this.boleta_electronica = value; }
        }
        public Boolean Anulada
        {
            get { return this.anulada; }
            set { this.anulada = value; }
        }
        public Boolean Exenta
        {
            get { return this.exenta; }
            set { this.exenta = value; }
        }
        public Boolean Pagada
        {
            get { return this.pagada; }
            set { this.pagada = value; }
        }
    }
}
