/*
 * Validates and normalizes text input for the fields of a despacho record, keeping every value as
 * a string. Each property pairs a private field with a getter and a setter. The setter either
 * stores a cleaned form or throws S_ComprasExcepcion with code "E" and a Spanish message. Numeric
 * setters parse and re-serialize, date setters parse dd-MM-yyyy and store the current culture's
 * short date, and free-text setters double apostrophes and store the text "null" for empty input.
 * The properties share no state, so setters may run in any order.
 */
using System;
using System.Globalization;

namespace Obj_Compras
{
    public class Obj_Despacho
    {
        /// <summary>
        /// Each field stays a C# null until its setter runs. After that, optional text fields hold
        /// either escaped text or the four-letter text "null", never an empty string.
        /// </summary>
        private string fecha;		
        private string observacion;	
        private string proceso;
        private string ruta;
        private string establecimiento;
        private string fecha_desde;		
        private string fecha_hasta;
        private string cantidad;
        private string cod_despacho;		
        private string anulado;
        private string cant_guias;
        private string motivo;
        private string solicitado_por;
        private string destinatario;
        private string comuna_destinatario;
        private string rut_destinatario;
        private string chofer;
        private string rut_chofer;
        private string patente;

        public string Cod_Despacho
        {
            get
            {
                return cod_despacho;
            }
            set
            {
                // Testing Equals on the value first means a C# null throws NullReferenceException
                // here rather than S_ComprasExcepcion.
                if (value.Equals(""))
                {
                    throw (new S_ComprasExcepcion("E", "El código del despacho no debe estar vacío"));
                }
                // The 18-character cap keeps any plain digit string inside long range, whose
                // maximum has 19 digits. A sign or surrounding spaces accepted by long.Parse also
                // count toward the cap.
                if (value.Length > 18)
                {
                    throw (new S_ComprasExcepcion("E", "El código del despacho no puede tener más de 18 dígitos"));
                }

                try
                {
                    // Round-tripping through long drops leading zeros and a plus sign, so "0042"
                    // is stored as "42".
                    long codigo = long.Parse(value);
                    if (codigo < 0)
                        throw (new S_ComprasExcepcion("E", "El código del despacho no debe ser menor que cero"));
                    else
                        cod_despacho = codigo.ToString();
                }
                catch (S_ComprasExcepcion)
                {
                    throw;
                }
                catch
                {
                    throw (new S_ComprasExcepcion("E", "El código del despacho debe ser numérico"));
                }
            }
        }
        
        public string Fecha
        {
            get
            {
                return fecha;
            }
            set
            {
                if (value.Equals(""))
                {
                    throw (new S_ComprasExcepcion("E", "La fecha de despacho no puede estar vacía"));
                }
                // The dd-MM-yyyy pattern is exactly ten characters, so longer input is rejected
                // before parsing.
                if (value.Length > 10)
                {
                    throw (new S_ComprasExcepcion("E", "La fecha debe tener 8 carácteres en formato dd-mm-aaaa"));
                }
                try
                {
                    // ParseExact needs two-digit day and month joined by hyphens, so "5-3-2024"
                    // fails. The null provider means the current culture. ToShortDateString
                    // renders the date in that culture's short format, so the stored text need not
                    // match the input layout.
                    fecha = DateTime.ParseExact(value,"dd-MM-yyyy",null).ToShortDateString();
                }
                catch
                {
                    throw (new S_ComprasExcepcion("E", "La fecha de despacho debe estar en formato dd-mm-aaaa"));
                }
            }
        }

        public string Observacion
        {
            get
            {
                return observacion;
            }
            set
            {
                // Empty input is not an error here; it is stored as the text "null".
                if (value.Equals(""))
                {
                    observacion = "null";
                    return;
                }
                // The limit applies to the raw text. Doubling apostrophes afterwards can lengthen
                // it, so 199 characters with two apostrophes are stored as 201.
                if (value.Length > 200)
                {
                    throw (new S_ComprasExcepcion("E", "La observación no debe tener más de 200 carácteres"));
                }
                // Doubling each single quote is the escaping used for a quote inside an SQL string
                // literal.
                observacion = value.Replace("'", "''");
            }
        }

        public string Proceso
        {
            get
            {
                return proceso;
            }
            set
            {
                // Empty input stores the text "null"; there is no length check, only the int
                // range.
                if (value.Equals(""))
                {
                    proceso="null";
                    return;
                }
                try
                {
                    // Values outside int range fail parsing and surface as the numeric message,
                    // not a range message.
                    int codigo=int.Parse(value);
                    if (codigo < 0)
                        throw (new S_ComprasExcepcion("E", "El proceso no puede ser menor que cero"));
                    else
                        proceso = codigo.ToString();
                }
                catch (S_ComprasExcepcion)
                {
                    throw;
                }
                catch
                {
                    throw (new S_ComprasExcepcion("E", "El proceso debe ser numérico"));
                }
            }
        }

        public string Ruta
        {
            get
            {
                // The field keeps the case it was given and every read upper-cases it, so a stored
                // "null" reads back as "NULL".
                return ruta == null ? null : ruta.ToUpper();
            }
            set
            {
                // A C# null is tested before Equals, so null and empty both store "null" instead
                // of throwing.
                if ((value == null)||value.Equals(""))
                {
                    ruta = "null";
                    return;
                }
                if (value.Length > 30)
                {
                    throw (new S_ComprasExcepcion("E", "La ruta no debe tener más de 30 carácteres"));
                }
                ruta = value.Replace("'", "''");
            }
        }

        public string Establecimiento
        {
            get
            {
                return establecimiento;
            }
            set
            {
                if ((value == null) ||value.Equals(""))
                {
                    establecimiento = "null";
                    return;
                }
                if (value.Length > 50)
                {
                    throw (new S_ComprasExcepcion("E", "El establecimiento no debe tener más de 50 carácteres"));
                }
                establecimiento = value.Replace("'", "''");
            }
        }
                
        /// <summary>
        /// Uses the same parsing and culture-dependent reformatting as Fecha. Fecha_Desde and
        /// Fecha_Hasta are validated independently and never compared with each other.
        /// </summary>
        public string Fecha_Desde
        {
            get
            {
                return fecha_desde;
            }
            set
            {
                if (value.Equals(""))
                {
                    throw (new S_ComprasExcepcion("E", "La fecha desde no puede estar vacía"));
                }
                if (value.Length > 10)
                {
                    throw (new S_ComprasExcepcion("E", "La fecha desde debe tener 8 carácteres en formato dd-mm-aaaa"));
                }
                try
                {
                    fecha_desde = DateTime.ParseExact(value,"dd-MM-yyyy",null).ToShortDateString();
                }
                catch
                {
                    throw (new S_ComprasExcepcion("E", "La fecha desde debe estar en formato dd-mm-aaaa"));
                }
            }
        }

        public string Fecha_Hasta
        {
            get
            {
                return fecha_hasta;
            }
            set
            {
                if (value.Equals(""))
                {
                    throw (new S_ComprasExcepcion("E", "La fecha hasta no puede estar vacía"));
                }
                if (value.Length > 10)
                {
                    throw (new S_ComprasExcepcion("E", "La fecha hasta debe tener 8 carácteres en formato dd-mm-aaaa"));
                }
                try
                {
                    fecha_hasta = DateTime.ParseExact(value,"dd-MM-yyyy",null).ToShortDateString();
                }
                catch
                {
                    throw (new S_ComprasExcepcion("E", "La fecha hasta debe estar en formato dd-mm-aaaa"));
                }
            }
        }

        public string Cantidad
        {
            get
            {
                return cantidad;
            }
            set
            {
                // Empty input is rejected before the period-to-comma swap, so the empty check
                // further down only sees non-empty text.
                if (value.Equals(""))
                    throw new S_ComprasExcepcion("E", "La cantidad no debe estar vacía");
                // Turning periods into commas makes "12.5" and "12,5" both parse as twelve and a
                // half, because es-CL uses a comma as its decimal separator.
                value = value.Replace(".", ",");
                if ((value == null) || value.Equals(""))
                {
                    throw (new S_ComprasExcepcion("E", "La cantidad no puede estar vacía"));
                }
                if (value.Contains(","))
                {
                    // The integer part is the text before the first comma. "123456789,5" has nine
                    // characters there and is rejected.
                    if (value.Substring(0, value.IndexOf(",")).Length > 8)
                    {
                        throw (new S_ComprasExcepcion("E", "La cantidad no puede tener más de 8 enteros"));
                    }
                }
                if (value.Contains(","))
                {
                    // Everything after the first comma counts as decimals. "1,234" has three and
                    // is rejected, and so does "1,2,3", whose tail "2,3" is also three characters.
                    if (value.Substring(value.IndexOf(",") + 1, value.Length - value.IndexOf(",") - 1).Length > 2)
                        throw new S_ComprasExcepcion("E", "La cantidad no puede tener más de 2 decimales");
                }
                // Without a comma the whole text is the integer part, and up to ten characters
                // pass this check.
                if (!(value.Contains(",")) && value.Length > 10)
                    throw (new S_ComprasExcepcion("E", "La cantidad es muy larga\nFormato: 00000000,00"));
                try
                {
                    // decimal keeps the scale of the input, so "12,50" parses to 12.50. ToString
                    // then uses the current culture, and the comma-to-period swap stores "12.50"
                    // whichever of the two separators that culture writes.
                    decimal cantidad = decimal.Parse(value, new CultureInfo("es-CL"));
                    if (cantidad < 0)
                    {
                        throw (new S_ComprasExcepcion("E", "La cantidad no debe ser menor que cero"));
                    }
                    else
                        this.cantidad = cantidad.ToString().Replace(",", "."); 
                }
                catch (S_ComprasExcepcion)
                {
                    // Keeps the negative-value message from being replaced by the generic numeric
                    // one below.
                    throw;
                }
                catch
                {
                    throw (new S_ComprasExcepcion("E", "La cantidad debe ser numérica"));
                }
            }
        }

        public string Cantidad_Guias
        {
            get
            {
                return cant_guias;
            }
            set
            {
                if (value.Equals(""))
                    throw new S_ComprasExcepcion("E", "La cantidad de guías no debe estar vacía");
                // Five characters allow up to 99999, but short stops at 32767. "40000" passes this
                // check and then fails parsing with the numeric message.
                if (value.Length > 5)
                {
                    throw (new S_ComprasExcepcion("E", "La cantidad de guías no puede tener más de 5 dígitos"));
                }
                try
                {
                    // The short round trip drops leading zeros, so "007" is stored as "7".
                    short codigo = short.Parse(value);
                    if (codigo < 0)
                        throw (new S_ComprasExcepcion("E", "La cantidad de guias no debe ser menor que cero"));
                    else
                        cant_guias = codigo.ToString();
                }
                catch (S_ComprasExcepcion)
                {
                    throw;
                }
                catch
                {
                    throw (new S_ComprasExcepcion("E", "La cantidad de guías debe ser numérica"));
                }
            }
        }

        public string Motivo  
        {
            get
            {
                return motivo;
            }
            set
            {
                // Empty stores the text "null"; otherwise the text is capped at 50 characters and
                // its apostrophes are doubled.
                if (value.Equals(""))
                {
                    motivo = "null";
                    return;
                }
                if (value.Length > 50)
                {
                    throw (new S_ComprasExcepcion("E", "El motivo no debe tener más de 50 carácteres"));
                }
                motivo = value.Replace("'", "''");
            }
        }

        public string SolicitadoPor
        {
            get
            {
                return solicitado_por;
            }
            set
            {
                if (value.Equals(""))
                {
                    solicitado_por = "null";
                    return;
                }
                // The 100-character cap is measured before escaping, like the other free-text
                // setters.
                if (value.Length > 100)
                {
                    throw new S_ComprasExcepcion("E", "El nombre del solicitante no puede tener más de 100 carácteres.");
                }
                solicitado_por = value.Replace("'", "''");
            }
        }

        public string Destinatario
        {
            get
            {
                return destinatario;
            }
            set
            {
                // Null and empty both store "null". The 100-character limit and quote doubling
                // follow the same pattern as Observacion.
                if ((value == null) ||value.Equals(""))
                {
                    destinatario = "null";
                    return;
                }
                if (value.Length > 100)
                {
                    throw (new S_ComprasExcepcion("E", "El destinatario no debe tener más de 100 carácteres"));
                }
                destinatario = value.Replace("'", "''");
            }
        }

        public string ComunaDestinatario
        {
            get
            {
                return comuna_destinatario;
            }
            set
            {
                if ((value == null) ||value.Equals(""))
                {
                    comuna_destinatario = "null";
                    return;
                }
                if (value.Length > 50)
                {
                    throw (new S_ComprasExcepcion("E", "La comuna del destinatario no debe tener más de 50 carácteres"));
                }
                comuna_destinatario = value.Replace("'", "''");
            }
        }
        
        public string RutDestinatario
        {
            get
            {
                return rut_destinatario;
            }
            set
            {
                // Only length and quote escaping apply. No digit or check-character validation is
                // done, unlike Obj_Empresa.RUT and Validar_Rut.
                if ((value == null) ||value.Equals(""))
                {
                    rut_destinatario = "null";
                    return;
                }
                if (value.Length > 20)
                {
                    throw (new S_ComprasExcepcion("E", "El rut destinatario no debe tener más de 20 carácteres"));
                }
                rut_destinatario = value.Replace("'", "''");
            }
        }   

        public string Chofer
        {
            get
            {
                return chofer;
            }
            set
            {
                if ((value == null) ||value.Equals(""))
                {
                    chofer = "null";
                    return;
                }
                if (value.Length > 100)
                {
                    throw (new S_ComprasExcepcion("E", "El chofer no debe tener más de 100 carácteres"));
                }
                chofer = value.Replace("'", "''");
            }
        }
        
        public string RutChofer
        {
            get
            {
                return rut_chofer;
            }
            set
            {
                // Same handling as RutDestinatario: null or empty stores "null", and longer than
                // 20 characters throws.
                if ((value == null) ||value.Equals(""))
                {
                    rut_chofer = "null";
                    return;
                }
                if (value.Length > 20)
                {
                    throw (new S_ComprasExcepcion("E", "El rut del chofer no debe tener más de 20 carácteres"));
                }
                rut_chofer = value.Replace("'", "''");
            }
        }
        
        public string Patente
        {
            get
            {
                return patente;
            }
            set
            {
                // Plate text is stored with the case and spacing it was given, only apostrophes
                // doubled.
                if ((value == null) ||value.Equals(""))
                {
                    patente = "null";
                    return;
                }
                if (value.Length > 20)
                {
                    throw (new S_ComprasExcepcion("E", "La patente no debe tener más de 20 carácteres"));
                }
                patente = value.Replace("'", "''");
            }
        }
    }
}
