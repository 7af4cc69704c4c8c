/*
 * Holds a company record as validated text, plus a logo byte array, an active flag and an
 * object-typed full RUT. Setters throw S_ComprasExcepcion with code "E" on empty required fields,
 * overlong text or non-numeric codes. They re-serialize numbers, and trim and double apostrophes
 * in most free text. RutCompleto turns every kind of absent value into DBNull.Value, the ADO.NET
 * marker for a database null. Validar_Rut reads the stored RUT and DV, so those two setters must
 * run before it.
 */
using System;

namespace Obj_Compras
{
    public class Obj_Empresa
    {
        private string cod_empresa;
        private string rut;
        private string dv;
        private string giro;
        private string nombre_fantasia;
        private string razon_social;
        private string direccion;
        private string telefono;
        private string contacto;
        private string comuna;
        private byte[] logo;
        private bool vigente;
        /// <summary>
        /// Typed as Object so it can hold either a trimmed string or DBNull.Value.
        /// </summary>
        private Object rut_completo; 

        public string Cod_Empresa
        {
            get
            {
                return cod_empresa;
            }
            set
            {
                if (value.Equals(""))
                {
                    throw (new S_ComprasExcepcion("E", "El código de la empresa no puede estar vacío"));
                }
                try
                {
                    // short caps the code at 32767. Larger digit strings fail parsing and get the
                    // message that names that bound.
                    short codigo = short.Parse(value);
                    if (codigo < 0)
                        throw (new S_ComprasExcepcion("E", "El código de la empresa no puede ser menor que cero"));
                    else
                        cod_empresa = codigo.ToString();
                }
                catch (S_ComprasExcepcion)
                {
                    throw;
                }
                catch
                {
                    throw (new S_ComprasExcepcion("E", "El código de la empresa debe ser numérico y menor que 32767"));
                }
            }
        }

        public string RUT
        {
            get
            {
                return rut;
            }
            set
            {
                if (value.Equals(""))
                {
                    throw (new S_ComprasExcepcion("E", "El Rut de la empresa no puede estar vacío"));
                }
                // Nine digits stay inside int range (maximum 2147483647), so text that passes this
                // check cannot overflow int.Parse.
                if (value.Length > 9)
                {
                    throw (new S_ComprasExcepcion("E", "El Rut de la empresa no puede tener más de 9 dígitos"));
                }
                try
                {
                    int rut = int.Parse(value);
                    if (rut < 0)
                        throw (new S_ComprasExcepcion("E", "El Rut de la empresa no puede ser menor que cero"));
                    else
                        this.rut = rut.ToString();
                }
                catch (S_ComprasExcepcion)
                {
                    throw;
                }
                catch
                {
                    throw (new S_ComprasExcepcion("E", "El Rut de la empresa debe ser numérico"));
                }
            }
        }

        public string DV
        {
            get
            {
                return dv;
            }
            set
            {
                if (value.Equals(""))
                {
                    throw (new S_ComprasExcepcion("E", "El dígito verificador no puede estar vacío"));
                }
                // Only the length is checked. Any single character, digit or letter, is stored as
                // given, without case change.
                if (value.Length > 1)
                {
                    throw (new S_ComprasExcepcion("E", "El dígito verificador no puede tener más de 1 carácter"));
                }
                dv = value;
            }
        }

        public Object RutCompleto
        {
            get
            {
                // An unset field also reads as DBNull.Value, so this getter never returns a C#
                // null.
                if (rut_completo == null)
                    return DBNull.Value;
                else
                    return rut_completo;
            }
            set
            {
                int LARGO_MAXIMO = 50;
                if (value == null)
                {
                    rut_completo = DBNull.Value;
                    return;
                }
                // The non-short-circuit | evaluates both tests. Either the text "null" or
                // DBNull.Value clears the field to DBNull.Value.
                if (value.Equals("null") | value== DBNull.Value)
                {
                    rut_completo = DBNull.Value;
                    return;
                }
                if (value.Equals(""))
                {
                    rut_completo = DBNull.Value;
                    return;
                }
                // Length is measured on ToString of whatever object is passed, before trimming.
                // The trimmed string, not the original object, is stored.
                if (value.ToString().Length > LARGO_MAXIMO)
                {
                    throw new S_ComprasExcepcion("E", "el rut completo en cualquier formato no puede tener más de " + LARGO_MAXIMO.ToString() + " carácteres");
                }
                else
                {
                    rut_completo = value.ToString().Trim();
                }
            }
        }

        /// <summary>
        /// Joins the stored number and check character, so RUT "76543210" and DV "K" give
        /// "76543210K". It throws unless Util.S_Rut.Validar accepts the result. A field that was
        /// never set joins as empty text.
        /// </summary>
        public void Validar_Rut()
        {
            Util.S_Rut validador = new Util.S_Rut();

            if (!validador.Validar(this.rut + this.dv))
                throw (new S_ComprasExcepcion("E", "El Rut de la empresa es incorrecto"));
        }

        public string Razon_Social
        {
            get
            {
                return razon_social;
            }
            set
            {
                if (value.Equals(""))
                {
                    throw (new S_ComprasExcepcion("E", "La razón social no puede estar vacía"));
                }
                if (value.Length > 100)
                {
                    throw (new S_ComprasExcepcion("E", "La razón social no puede tener más de 100 carácteres"));
                }
                // Trims before escaping, so the 100-character check applies to the untrimmed
                // input.
                razon_social = value.Trim().Replace("'", "''");
            }
        }

        public string Giro
        {
            get
            {
                return giro;
            }
            set
            {
                if (value.Equals(""))
                {
                    throw (new S_ComprasExcepcion("E", "El giro no debe estar vacío"));
                }
                if (value.Length > 100)
                {
                    throw (new S_ComprasExcepcion("E", "El giro no debe tener más de 100 carácteres"));
                }
                giro = value.Trim().Replace("'", "''");
            }
        }

        public string Direccion
        {
            get
            {
                return direccion;
            }
            set
            {
                if (value.Equals(""))
                {
                    throw (new S_ComprasExcepcion("E", "La dirección de facturación no puede estar vacía")); 
                }
                if (value.Length > 100)
                {
                    throw (new S_ComprasExcepcion("E", "La dirección de facturación no puede tener más de 100 carácteres")); 
                }
                // Escapes, then trims. Doubling quotes adds no whitespace, so the result matches
                // trimming first.
                direccion = value.Replace("'", "''").Trim();
            }
        }

        public string Comuna
        {
            get
            {
                return comuna;
            }
            set
            {
                if (value.Equals(""))
                {
                    throw (new S_ComprasExcepcion("E", "La comuna de facturación no puede estar vacía"));
                }
                if (value.Length > 50)
                {
                    throw (new S_ComprasExcepcion("E", "La comuna de facturación no puede tener más de 50 carácteres"));
                }
                comuna = value.Replace("'", "''");
            }
        }

        public string Nombre_Fantasia
        {
            get
            {
                return nombre_fantasia;
            }
            set
            {
                if (value.Equals(""))
                {
                    throw (new S_ComprasExcepcion("E", "El nombre de fantasía de la empresa no debe estar vacío"));
                }
                if (value.Length > 50)
                {
                    throw (new S_ComprasExcepcion("E", "El nombre de fantasía de la empresa no debe tener más de 50 carácteres"));
                }
                nombre_fantasia = value.Trim().Replace("'", "''");
            }
        }

        public byte[] Logo
        {
            get
            {
                // Both branches return the field, so an unset logo reads as null. The setter
                // stores whatever array it gets, with no size check.
                if (logo == null)
                {
                    return null;
                }
                else
                {
                    return logo;
                }
            }
            set
            {
                logo = value;
            }
        }

        public bool Vigente
        {
            get
            {
                return vigente;
            }
            set
            {
                vigente = value;
            }
        }

        public string Telefono
        {
            get
            {
                return telefono;
            }
            set
            {
                if (value.Equals(""))
                {
                    throw (new S_ComprasExcepcion("E", "El teléfono de la empresa no puede estar vacío"));
                }
                if (value.Length > 20)
                {
                    throw (new S_ComprasExcepcion("E", "El teléfono de la empresa no puede tener más de 20 carácteres"));
                }
                // Stored exactly as given: no trimming, no quote doubling, no digit check.
                telefono = value;
            }
        }

        public string Contacto
        {
            get
            {
                return contacto;
            }
            set
            {
                if (value.Equals(""))
                {
                    throw (new S_ComprasExcepcion("E", "El contacto no puede estar vacío")); 
                }
                if (value.Length > 100)
                {
                    throw (new S_ComprasExcepcion("E", "El contacto no puede tener más de 100 carácteres")); 
                }
                // Trim removes outer whitespace only; inner spacing and case are kept.
                contacto = value.Trim().Replace("'", "''");
            }
        }
    }
}
