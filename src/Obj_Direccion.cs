/*
 * Holds one address and contact record, with setters that enforce required fields, length caps and
 * text normalization, throwing S_ComprasExcepcion with code "E" on bad input. Direccion,
 * Telefono1, Contacto, Comuna and Ciudad reject empty input. The other text fields store the
 * literal "null" when given "". Cod_Direccion accepts either that literal or a non-negative 16-bit
 * number. Most text setters trim and then double single quotes, but the phone, fax and contact
 * setters only double quotes.
 */
using System;

namespace Obj_Compras
{
    public class Obj_Direccion
    {
        private String cod_direccion;
        private String direccion;
        private String telefono1;
        private String telefono2;
        private String fax;
        private String contacto;
        private String email;
        private String casilla;
        private String referencia;
        private String horario;
        private String ciudad;
        private String gps;
        private String comuna;
        private String codigo_postal;
        private Boolean vigente;

        public String Cod_Direccion
        {
            get { return this.cod_direccion; }
            set 
            {
                // "" is an error, but the literal "null" is stored verbatim, so the code can be
                // marked absent on purpose.
                if (value.Equals(""))
                    throw new S_ComprasExcepcion("E", "El código de la dirección no puede estar vacío");
                else if (value.Equals("null"))
                    this.cod_direccion = value;
                else
                    try
                    {
                        // For example, "40000" overflows Int16 and ends in the generic catch,
                        // which gives the "menor que 32767" message.
                        Int16 cod = Int16.Parse(value);
                        if (cod < 0)
                            throw new S_ComprasExcepcion("E", "El código de la dirección no debe ser menor que cero");
                        else
                            this.cod_direccion = cod.ToString();
                    }
                    catch (S_ComprasExcepcion)
                    {
                        // Keeps the negative-value message; otherwise the bare catch below would
                        // overwrite it.
                        throw;
                    }
                    catch
                    {
                        throw new S_ComprasExcepcion("E", "El código de la dirección debe ser numérico y menor que 32767");
                    }
            }
        }
        public String Direccion
        {
            get { return this.direccion; }
            set 
            {
                // The 100-character cap applies to the raw input, before Trim and quote doubling.
                // Trimmed spaces count toward it, and doubled quotes can push the stored text past
                // 100.
                if (value.Equals(""))
                    throw new S_ComprasExcepcion("E", "La dirección no puede estar vacía");
                else
                    if (value.Length > 100)
                        throw new S_ComprasExcepcion("E", "La dirección no puede tener más de 100 carácteres");
                    else
                        this.direccion = value.Trim().Replace("'", "''");

            }
        }
        public String Telefono1
        {
            get { return this.telefono1; }
            set 
            {
                // The first phone is required, unlike Telefono2 and Fax. Phone values are not
                // trimmed, so surrounding spaces are kept.
                if (value.Equals(""))
                    throw new S_ComprasExcepcion("E", "El teléfono1 de la dirección no puede estar vacío");
                else
                    if (value.Length > 20)
                        throw new S_ComprasExcepcion("E", "El teléfono1 de la dirección no puede tener más de 20 carácteres");
                    else
                        this.telefono1 = value.Replace("'", "''");
            }
        }
        public String Telefono2
        {
            get { return this.telefono2; }
            set 
            {
                // An empty second phone stores "null".
                if (value.Equals(""))
                    this.telefono2 = "null";
                else
                    if (value.Length > 20)
                        throw new S_ComprasExcepcion("E", "El teléfono2 de la dirección no puede tener más de 20 carácteres");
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
                        throw new S_ComprasExcepcion("E", "El número de Fax no puede tener más de 20 carácteres");
                    else
                        this.fax = value.Replace("'", "''");
            }
        }
        public String Contacto
        {
            get { return this.contacto; }
            set 
            {
                // Contacto is required and, unlike Direccion, is stored without trimming.
                if (value.Equals(""))
                    throw new S_ComprasExcepcion("E", "El contacto no puede estar vacío");
                else
                    if (value.Length > 100)
                        throw new S_ComprasExcepcion("E", "El contacto no puede tener más de 100 carácteres");
                    else
                        this.contacto = value.Replace("'", "''");
            }
        }
        public String Email
        {
            get { return this.email; }
            set 
            {
                // Only the length is checked, so any text up to 100 characters is accepted as an
                // email.
                if (value.Equals(""))
                    this.email = "null";
                else
                    if (value.Length > 100)
                        throw new S_ComprasExcepcion("E", "El Email no puede tener más de 100 carácteres");
                    else
                        this.email = value.Trim().Replace("'", "''");

            }
        }
        public String Casilla
        {
            get { return this.casilla; }
            set 
            {
                // Casilla, Referencia, Horario, GPS and Codigo_Postal share one pattern: ""
                // becomes "null"; otherwise the value is length-capped, trimmed and quote-doubled.
                if (value.Equals(""))
                    this.casilla = "null";
                else if (value.Length > 100)
                    throw new S_ComprasExcepcion("E", "La casilla no puede tener más de 100 carácteres");
                else
                    this.casilla = value.Trim().Replace("'", "''");
            }
        }
        public String Referencia
        {
            get { return this.referencia; }
            set 
            {
                if (value.Equals(""))
                    this.referencia = "null";
                else if (value.Length > 100)
                    throw new S_ComprasExcepcion("E", "La referencia no puede tener más de 100 carácteres");
                else
                    this.referencia = value.Trim().Replace("'", "''");
            }
        }
        public String Horario
        {
            get { return this.horario; }
            set 
            {
                // Horario allows 200 characters, twice the cap of the other free-text fields here.
                if (value.Equals(""))
                    this.horario = "null";
                else if (value.Length > 200)
                    throw new S_ComprasExcepcion("E", "El horario no puede tener más de 200 carácteres");
                else
                    this.horario = value.Trim().Replace("'", "''");
            }
        }
        public Boolean Vigente
        {
            get { return this.vigente; }
            set { this.vigente = value; }
        }
        public String Comuna
        {
            get { return this.comuna; }
            set
            {
                // Comuna and Ciudad are both required, capped at 50 characters and trimmed.
                if (value.Equals(""))
                    throw new S_ComprasExcepcion("E", "La comuna no puede estar vacía");
                else if (value.Length > 50)
                    throw new S_ComprasExcepcion("E", "La comuna no puede tener más de 50 carácteres");
                else
                    this.comuna = value.Trim().Replace("'", "''");
            }
        }
        public String Ciudad
        {
            get { return this.ciudad; }
            set
            {
                if (value.Equals(""))
                    throw new S_ComprasExcepcion("E", "La ciudad no puede estar vacía");
                else if (value.Length > 50)
                    throw new S_ComprasExcepcion("E", "La ciudad no puede tener más de 50 carácteres");
                else
                    this.ciudad = value.Trim().Replace("'", "''");
            }
        }
        public String GPS
        {
            get { return this.gps; }
            set
            {
                // GPS coordinates are kept as free text up to 30 characters, and nothing parses
                // them.
                if (value.Equals(""))
                    this.gps = "null";
                else if (value.Length > 30)
                    throw new S_ComprasExcepcion("E", "Las coordenadas GPS no pueden tener más de 30 carácteres");
                else
                    this.gps = value.Trim().Replace("'", "''");
            }
        }
        public String Codigo_Postal
        {
            get { return this.codigo_postal; }
            set
            {
                // The postal code is not parsed as a number, so leading zeros such as in "01234"
                // are kept.
                if (value.Equals(""))
                    this.codigo_postal = "null";
                else if (value.Length > 20)
                    throw new S_ComprasExcepcion("E", "El código postal no puede tener más de 20 carácteres");
                else
                    this.codigo_postal = value.Trim().Replace("'", "''");
            }
        }
    }
}
