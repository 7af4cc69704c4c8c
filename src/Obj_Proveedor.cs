/*
 * Holds one supplier record with validating setters that throw S_ComprasExcepcion with code "E" on
 * bad input. Codes, the RUT and the rating are parsed as integers and stored as canonical digits.
 * Most text is uppercased, the email is lowercased, most text is trimmed, and single quotes are
 * doubled. Optional fields given "" store the literal "null". Cod_Proveedor, Razon_Social, RUT, DV
 * and Direccion_Alternativa reject "" but accept "null" as typed. Validar_Rut checks the stored
 * RUT and DV together and is never called by the setters, so callers must invoke it after setting
 * both.
 */
using System;

namespace Obj_Compras
{
    public class Obj_Proveedor
    {
        private String cod_proveedor;
        private String razon_social;
        private String nombre_fantasia;
        private String direccion;
        private String comuna;
        private String ciudad;
        private String rut;
        private String dv;
        private String contacto;
        private String email;
        private String telefono1;
        private String telefono2;
        private String fax;
        private String calificacion;
        private String observacion;
        /// <summary>
        /// The alternative address code and text are set and validated separately, and nothing
        /// requires both or neither.
        /// </summary>
        private String cod_direccion_alternativa;
        private String direccion_alternativa;
        private String cuenta_bancaria;
        private String banco;
        private Boolean vigente;
        public String Cod_Proveedor
        {
            get { return this.cod_proveedor; }
            set 
            {
                // "" is rejected and "null" is stored as typed. Any other input must parse as a
                // non-negative Int32.
                if (value.Equals(""))
                    throw new S_ComprasExcepcion("E", "El código del proveedor no puede estar vacío");
                else if (value.Equals("null"))
                    this.cod_proveedor = "null";
                else
                    try
                    {
                        // Parsing normalizes the text, so "0042" becomes "42".
                        Int32 cod = Int32.Parse(value);
                        if (cod < 0)
                            throw new S_ComprasExcepcion("E", "El código del proveedor no puede ser menor que cero");
                        else
                            this.cod_proveedor = cod.ToString();
                    }
                    catch (S_ComprasExcepcion)
                    {
                        // Rethrows the negative-value error so the bare catch does not replace it.
                        throw;
                    }
                    catch
                    {
                        throw new S_ComprasExcepcion("E", "El código del proveedor debe ser numérico");
                    }
            }
        }
        public String Razon_Social
        {
            get { return this.razon_social; }
            set 
            {
                // The empty check runs before the "null" check, so only the exact lowercase "null"
                // bypasses validation. Anything else is capped at 100 raw characters, then
                // uppercased, trimmed and quote-doubled.
                if (value.Equals(""))
                    throw new S_ComprasExcepcion("E", "La razón social no puede estar vacía");
                else if (value.Equals("null"))
                    this.razon_social = "null";
                else
                    if (value.Length > 100)
                        throw new S_ComprasExcepcion("E", "La razón social no puede tener más de 100 carácteres");
                    else
                        this.razon_social = value.ToUpper().Trim().Replace("'", "''");
            }
        }
        public String Nombre_Fantasia
        {
            get { return this.nombre_fantasia; }
            set
            {
                // There is no "null" escape here: the input "null" is uppercased and stored as
                // "NULL". The same holds for Direccion below.
                if (value.Equals(""))
                    throw new S_ComprasExcepcion("E", "El nombre de fantasía no puede estar vacío");
                else
                    if (value.Length > 100)
                        throw new S_ComprasExcepcion("E", "El nombre de fantasía no puede tener más de 100 carácteres");
                    else
                        this.nombre_fantasia = value.ToUpper().Trim().Replace("'", "''");
            }
        }
        public String Direccion
        {
            get { return this.direccion; }
            set 
            {
                if (value.Equals(""))
                    throw new S_ComprasExcepcion("E", "La dirección no puede estar vacía");
                else
                    if (value.Length > 100)
                        throw new S_ComprasExcepcion("E", "La dirección no puede tener más de 100 carácteres");
                    else
                        this.direccion = value.ToUpper().Trim().Replace("'", "''");
            }
        }
        public String Comuna
        {
            get { return this.comuna; }
            set
            {
                // Comuna and Ciudad are optional here; empty input stores "null", and other values
                // are uppercased and trimmed.
                if (value.Equals(""))
                    this.comuna = "null";
                else
                    if (value.Length > 50)
                        throw new S_ComprasExcepcion("E", "La comuna no puede tener más de 50 carácteres");
                    else
                        this.comuna = value.ToUpper().Trim().Replace("'", "''");
            }
        }
        public String Ciudad
        {
            get { return this.ciudad; }
            set
            {
                if (value.Equals(""))
                    this.ciudad = "null";
                else
                    if (value.Length > 50)
                        throw new S_ComprasExcepcion("E", "La ciudad no puede tener más de 50 carácteres");
                    else
                        this.ciudad = value.ToUpper().Trim().Replace("'", "''");
            }
        }
        public String RUT
        {
            get { return this.rut; }
            set 
            {
                // The "null" literal is tested before the empty check, so it is accepted. The
                // 9-character cap applies before parsing, so "12.345.678" fails on length, and
                // "1234567-8" fails as non-numeric.
                if (value.Equals("null"))
                    this.rut = "null";
                else
                    if (value.Equals(""))
                        throw new S_ComprasExcepcion("E", "El rut del proveedor no puede estar vacío");
                    else
                        if (value.Length > 9)
                            throw new S_ComprasExcepcion("E", "El rut del proveedor no puede tener más de 9 dígitos");
                        else
                        {
                            try
                            {
                                // Nine digits are at most 999999999, which fits Int32, so a capped
                                // value cannot overflow.
                                Int32 rut = Int32.Parse(value);
                                if (rut < 0)
                                    throw new S_ComprasExcepcion("E", "El rut del proveedor no puede ser menor que cero");
                                else
                                    this.rut = rut.ToString();
                            }
                            catch (S_ComprasExcepcion)
                            {
                                // Keeps the negative-value message intact.
                                throw;
                            }
                            catch
                            {
                                throw new S_ComprasExcepcion("E", "El rut debe ser numérico");
                            }
                        }    
            }
        }
        public String DV
        {
            get { return this.dv; }
            set 
            {
                // The check digit is one character and is uppercased, so "k" is stored as "K". A
                // single space passes the length check and is trimmed to "".
                if (value.Equals(""))
                    throw new S_ComprasExcepcion("E", "El dígito verificador no puede estar vacío");
                else if (value.Equals("null"))
                    this.dv = "null";
                else
                    if (value.Length > 1)
                        throw new S_ComprasExcepcion("E", "El dígito verificador no puede tener más de 1 carácter");
                    else
                        this.dv = value.ToUpper().Trim().Replace("'", "''");
            }
        }
        public String Contacto
        {
            get { return this.contacto; }
            set
            {
                // The contact is optional here; empty input stores "null".
                if (value.Equals(""))
                    this.contacto = "null";
                else
                    if (value.Length > 100)
                        throw new S_ComprasExcepcion("E", "El contacto no puede tener más de 100 carácteres");
                    else
                        this.contacto = value.ToUpper().Trim().Replace("'", "''");
            }
        }
        public String Email
        {
            get { return this.email; }
            set
            {
                // The email is lowercased and trimmed, with only its length checked.
                if (value.Equals(""))
                    this.email = "null";
                else
                    if (value.Length > 100)
                        throw new S_ComprasExcepcion("E", "El email no puede tener más de 100 carácteres");
                    else
                        this.email = value.ToLower().Trim().Replace("'", "''");
            }
        }
        public String Telefono1
        {
            get { return this.telefono1; }
            set 
            {
                // Phones and fax are optional and stored without trimming or case change.
                if (value.Equals(""))
                    this.telefono1 = "null";
                else
                    if (value.Length > 20)
                        throw new S_ComprasExcepcion("E", "El telefono1 no puede tener más de 20 carácteres");
                    else
                        this.telefono1 = value.Replace("'", "''");
            }
        }
        public String Telefono2
        {
            get { return this.telefono2; }
            set 
            {
                if (value.Equals(""))
                    this.telefono2 = "null";
                else
                    if (value.Length > 20)
                        throw new S_ComprasExcepcion("E", "El telefono2 no puede tener más de 20 carácteres");
                    else
                        this.telefono2 = value.Replace("'", "''");
            }
        }
        public String Fax
        {
            get { return this.fax; }
            set 
            {
                if (value.Equals(""))
                    this.fax = "null";
                else
                    if (value.Length > 20)
                        throw new S_ComprasExcepcion("E", "El fax no puede tener más de 20 carácteres");
                    else
                        this.fax = value.Replace("'", "''");
            }
        }
        public String Cuenta_Bancaria
        {
            get { return cuenta_bancaria; }
            set
            {
                // The 50-character cap is checked before hyphens are removed, so "12-345-678" is
                // stored as "12345678".
                if (value.Equals(""))
                    this.cuenta_bancaria = "null";
                else
                    if (value.Length > 50)
                        throw new S_ComprasExcepcion("E", "La cuenta bancaria no puede tener más de 50 carácteres");
                    else
                        this.cuenta_bancaria = value.ToUpper().Trim().Replace("-", "").Replace("'", "''");
            }
        }
        public String Banco
        {
            get { return banco; }
            set
            {
                // The bank is free text, trimmed but not uppercased, unlike most fields here.
                if (value.Equals(""))
                    this.banco = "null";
                else
                    if (value.Length > 50)
                        throw new S_ComprasExcepcion("E", "El Banco no puede tener más de 50 carácteres");
                    else
                        this.banco = value.Trim().Replace("'", "''");
            }
        }
        public String Calificacion
        {
            get { return this.calificacion; }
            set 
            {
                // An empty rating stores "null".
                if (value.Equals(""))
                    this.calificacion = "null";
                else
                    try
                    {
                        Int16 c = Int16.Parse(value);
                        // Only 1 through 10 are accepted, so "0" and "11" get the range message
                        // while "abc" gets the numeric one.
                        if (c < 1 || c > 10)
                            throw new S_ComprasExcepcion("E", "La calificación debe estar entre 1 y 10");
                        else
                            this.calificacion = c.ToString();
                    }
                    catch (S_ComprasExcepcion)
                    {
                        // Without this rethrow, the range error would be replaced by the bare
                        // catch's message.
                        throw;
                    }
                    catch
                    {
                        throw new S_ComprasExcepcion("E", "La calificación debe ser numérica");
                    }
            }
        }
        public String Observacion
        {
            get { return this.observacion; }
            set 
            {
                // The note is uppercased and trimmed before quotes are doubled.
                if (value.Equals(""))
                    this.observacion = "null";
                else
                    if (value.Length > 200)
                        throw new S_ComprasExcepcion("E", "La observación no puede tener más de 200 carácteres");
                    else
                        this.observacion = value.ToUpper().Trim().Replace("'", "''");
            }
        }
        /// <summary>
        /// Concatenates the stored rut and dv fields and passes the result to Util.S_Rut.Validar,
        /// throwing when it returns false. For example, rut "12345678" and dv "K" are passed as
        /// "12345678K". The method changes no state, so it must run after both setters have
        /// succeeded.
        /// </summary>
        public void Validar_Rut()
        {
            Util.S_Rut r = new Util.S_Rut();
            if (!r.Validar(this.rut + this.dv))
                throw new S_ComprasExcepcion("E", "El Rut del proveedor es incorrecto");
        }
        public Boolean Vigente
        {
            get { return this.vigente; }
            set { this.vigente = value; }
        }
        public String Cod_Direccion_Alternativa
        {
            get { return this.cod_direccion_alternativa; }
            set 
            {
                // Empty input stores "null". The 6-character cap applies before conversion, so the
                // largest accepted code is 999999.
                if (value.Equals(""))
                    this.cod_direccion_alternativa = "null";
                else
                    if (value.Length > 6)
                        throw new S_ComprasExcepcion("E", "El código de la dirección alternativa no puede tener más de 6 dígitos");
                    else
                        try
                        {
                            // Convert.ToInt32 on a string parses it like Int32.Parse, and a parse
                            // failure falls to the numeric-format catch.
                            Int32 cod = Convert.ToInt32(value);
                            if (cod < 0)
                                throw new S_ComprasExcepcion("E", "El código de la dirección alternativa debe ser mayor que cero");
                            else
                                this.cod_direccion_alternativa = cod.ToString();
                        }
                        catch (S_ComprasExcepcion)
                        {
                            // Preserves the negative-value error from the check above.
                            throw;
                        }
                        catch
                        {
                            throw new S_ComprasExcepcion("E", "El código de la dirección alternativa debe ser numérico");
                        }
            }
        }
        public String Direccion_Alternativa
        {
            get { return this.direccion_alternativa; }
            set 
            {
                // "" is rejected and "null" is stored as typed. Other input up to 153 raw
                // characters passes, is trimmed and has its quotes doubled.
                if (value.Equals(""))
                    throw new S_ComprasExcepcion("E", "La dirección del proveedor no puede estar vacía");
                else if (value.Equals("null"))
                    this.direccion_alternativa = "null";
                else
                    if (value.Length > 153)
                        throw new S_ComprasExcepcion("E", "La dirección alternativa no puede tener más de 150 carácteres");
                    else
                        this.direccion_alternativa = value.Trim().Replace("'", "''");
            }
        }
    }
}
