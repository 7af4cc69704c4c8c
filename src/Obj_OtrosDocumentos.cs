/*
 * Holds one generic document record: a numeric code and number, two dates, three amounts, an
 * optional note, a one-character debit/credit marker and two flags. Setters validate and normalize
 * input and throw S_ComprasExcepcion with code "E" on failure. Dates are reformatted through
 * DateTime. Amounts are stored as unsigned digit strings because hyphens are stripped before
 * parsing. Optional fields given "" hold the literal text "null".
 */
using System;

namespace Obj_Compras
{
    public class Obj_OtrosDocumentos
    {
        private String cod_documento;
        private String numero_documento;
        private String fecha_documento;
        private String fecha_recepcion;
        private String subtotal;
        private String impuesto;
        private String total;
        private String observacion;
        private String debito_credito;
        private Boolean documento_electronico;
        private Boolean anulado;

        public String Cod_Documento
        {
            get { return this.cod_documento; }
            set 
            {
                // A null value throws NullReferenceException from Equals, so missing input must
                // arrive as "".
                if (value.Equals(""))
                    throw new S_ComprasExcepcion("E", "El código del documento no debe estar vacío");
                else
                    if (value.Length > 18)
                        throw new S_ComprasExcepcion("E", "El código del documento no puede tener más de 18 dígitos");
                    else
                        try
                        {
                            // Re-serializing normalizes the code, so "000123" is stored as "123".
                            Int64 cod = Int64.Parse(value);
                            if (cod < 0)
                                throw new S_ComprasExcepcion("E", "El código del documento no debe ser menor que cero");
                            else
                                this.cod_documento = cod.ToString();
                        }
                        catch (S_ComprasExcepcion)
                        {
                            // Keeps the negative-value message from being replaced by the bare
                            // catch below.
                            throw;
                        }
                        catch
                        {
                            throw new S_ComprasExcepcion("E", "El código del documento debe ser numérico");
                        }
            }
        }
        public String Numero_Documento
        {
            get { return this.numero_documento; }
            set 
            {
                if (value.Equals(""))
                    throw new S_ComprasExcepcion("E", "El número del documento no debe estar vacío");
                else
                    try
                    {
                        // The number parses as Int32, so values above 2147483647 end in the
                        // numeric-format error.
                        Int32 cod = Int32.Parse(value);
                        if (cod < 0)
                            throw new S_ComprasExcepcion("E", "El número del documento no debe ser menor que cero");
                        else
                            this.numero_documento = cod.ToString();
                    }
                    catch (S_ComprasExcepcion)
                    {
                        throw;
                    }
                    catch
                    {
                        throw new S_ComprasExcepcion("E", "El número del documento debe ser numérico");
                    }
            }
        }
        public String Fecha_Documento
        {
            get { return this.fecha_documento; }
            set 
            {
                // Input longer than 10 characters is rejected before parsing against "dd-MM-yyyy".
                if (value.Equals(""))
                    throw new S_ComprasExcepcion("E", "La fecha del documento no puede estar vacía");
                else if (value.Length > 10)
                        throw new S_ComprasExcepcion("E", "La fecha del documento debe tener 8 carácteres en formato dd-mm-aaaa");
                else
                    try
                    {
                        // A null provider means the current culture is used. ToShortDateString
                        // also uses it, so the stored form is the machine's short date pattern
                        // rather than the input form.
                        DateTime fecha = DateTime.ParseExact(value, "dd-MM-yyyy", null);
                        this.fecha_documento = fecha.ToShortDateString();
                    }
                    catch
                    {
                        throw new S_ComprasExcepcion("E", "La fecha del documento debe estar en formato dd-mm-aaaa");
                    }
             }
        }
        public String Fecha_Recepcion
        {
            get { return this.fecha_recepcion; }
            set 
            {
                if (value.Equals(""))
                    throw new S_ComprasExcepcion("E", "La fecha de recepción del documento no puede estar vacía");
                else if (value.Length > 10)
                    throw new S_ComprasExcepcion("E", "La fecha de recepción del documento debe tener 8 carácteres en formato dd-mm-aaaa");
                else
                    try
                    {
                        // The reception date is validated the same way as the document date, and
                        // the two are never compared.
                        DateTime fecha = DateTime.ParseExact(value, "dd-MM-yyyy", null);
                        this.fecha_recepcion = fecha.ToShortDateString();
                    }
                    catch
                    {
                        throw new S_ComprasExcepcion("E", "La fecha de recepción del documento debe estar en formato dd-mm-aaaa");
                    }
            }
        }
        public String Subtotal
        {
            get { return this.subtotal; }
            set 
            {
                if (value.Equals(""))
                    throw new S_ComprasExcepcion("E", "El subtotal del documento no debe estar vacío");
                else
                    try
                    {
                        // Every hyphen is removed before parsing, so "-1500" and "1500" both store
                        // "1500", and "1-500" parses as 1500. This setter has no separate rethrow
                        // clause, so any failure inside the try surfaces as the "debe ser
                        // numérico" message.
                        Int32 st = Int32.Parse(value.Replace("-",""));
                        if (st < 0)
                            throw new S_ComprasExcepcion("E", "El subtotal del documento no debe ser menor que cero");
                        else
                            this.subtotal = st.ToString();
                    }
                    catch
                    {
                        throw new S_ComprasExcepcion("E", "El subtotal del documento debe ser numérico");
                    }
            }
        }
        public String Impuesto
        {
            get { return this.impuesto; }
            set 
            {
                // The tax is the only optional amount; empty input stores "null".
                if (value.Equals(""))
                    this.impuesto = "null";
                else
                    try
                    {
                        Int32 st = Int32.Parse(value.Replace("-", ""));
                        if (st < 0)
                            throw new S_ComprasExcepcion("E", "El impuesto del documento no debe ser menor que cero");
                        else
                            this.impuesto = st.ToString();
                    }
                    catch
                    {
                        throw new S_ComprasExcepcion("E", "El impuesto del documento debe ser numérico");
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
                        // The total goes through the same hyphen stripping and is not checked
                        // against Subtotal plus Impuesto.
                        Int32 tot = Int32.Parse(value.Replace("-", ""));
                        if (tot < 0)
                            throw new S_ComprasExcepcion("E", "El total no puede ser menor que cero");
                        else
                            this.total = tot.ToString();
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
                // An empty note becomes "null". The 200-character cap applies before quotes are
                // doubled, so the stored note can be longer.
                if (value.Equals(""))
                    this.observacion = "null";
                else
                    if (value.Length > 200)
                        throw new S_ComprasExcepcion("E", "La observación no debe tener más de 200 carácteres");
                    else
                        this.observacion = value.Replace("'", "''");
            }
        }
        /// <summary>
        /// Both flags are unvalidated booleans and are false until set.
        /// </summary>
        public Boolean Documento_Electronico
        {
            get { return this.documento_electronico; }
            set { this.documento_electronico = value; }
        }
        public Boolean Anulado
        {
            get { return this.anulado; }
            set { this.anulado = value; }
        }
        public String Debito_Credito
        {
            get { return this.debito_credito; }
            set 
            {
                // Exactly one character is required, and any character passes. A single quote is
                // stored as "''", and a single space is trimmed to "" after passing the length
                // check.
                if (value.Equals(""))
                    throw new S_ComprasExcepcion("E", "Debe indicar si el documento es de crédito o débito");
                else if (value.Length > 1)
                        throw new S_ComprasExcepcion("E", "La indicación de si el documento es de crédito o débito no debe tener más de 1 carácter");
                    else
                        this.debito_credito = value.Replace("'","''").Trim();
            }
        }
    }
}
