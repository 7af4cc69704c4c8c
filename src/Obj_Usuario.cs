/*
 * Holds a user's login, display name, password, phone, authorised amount and permission flags.
 * Each text value is checked as it is assigned, and bad input raises S_ComprasExcepcion with code
 * "E". Length limits apply to the raw input, before any quote handling or trimming, and the
 * boolean flags are stored without checks.
 */
using System;

namespace Obj_Compras
{
    public class Obj_Usuario
    {
        String nombre_usuario;
        String contrasena;
        String monto;
        String nombre_completo;
        String telefono;
        Boolean administrador;
        Boolean jefe;
        Boolean compras;
        Boolean inventarios;
        Boolean facturas;

        public String Nombre_usuario
        {
            get { return nombre_usuario; }
            set
            {
                // Quotes are removed rather than doubled, so "o'hara" becomes "ohara". Spaces
                // anywhere are refused, so no trimming is done.
                if (value == null || value.Equals("")) { throw new S_ComprasExcepcion("E", "El nombre de usuario no debe estar vacío"); }
                else if (value.Length > 30) { throw new S_ComprasExcepcion("E", "El nombre de usuario no debe tener más de 30 caracteres"); }
                else if (value.Contains(" ")) { throw new S_ComprasExcepcion("E", "El nombre de usuario no debe contener espacios"); }
                else { nombre_usuario = value.Replace("'", ""); }
            }
        }

        public String Nombre_Completo
        {
            get { return nombre_completo; }
            set
            {
                // Quotes are removed and the ends trimmed, so " ab " is stored as "ab", and a name
                // of only spaces ends up stored as an empty string.
                if (value == null || value.Equals("")) { throw new S_ComprasExcepcion("E", "El nombre completo no debe estar vacío"); }
                else if (value.Length > 30) { throw new S_ComprasExcepcion("E", "El nombre completo no debe tener más de 30 caracteres"); }
                else { nombre_completo = value.Replace("'", "").Trim(); }
            }
        }

        public String Contrasena
        {
            get { return contrasena; }
            set
            {
                // Quotes are doubled and the ends trimmed, so a leading or trailing space is
                // dropped from the stored password. A 30-character password with one quote is
                // stored as 31 characters.
                if (value == null || value.Equals("")) { throw new S_ComprasExcepcion("E", "La contraseña no debe estar vacía"); }
                else if (value.Length > 30) { throw new S_ComprasExcepcion("E", "La contraseña no debe tener más de 30 caracteres"); }
                else { contrasena = value.Replace("'", "''").Trim(); }
            }
        }

        /// <summary>
        /// Administrador, Jefe and the three Acceso flags default to false and accept any value.
        /// </summary>
        public Boolean Administrador
        {
            get { return administrador; }
            set { administrador = value; }
        }

        public Boolean Jefe
        {
            get { return jefe; }
            set { jefe = value; }
        }

        public String Monto_Autorizado
        {
            get { return monto; }
            set 
            {
                if (value.Equals("")) { throw new S_ComprasExcepcion("E", "El monto autorizado no puede estar vacio");}
                else
                {
                    try
                    {
                        // Amounts must be non-negative and fit Int32. "1.000" fails the parse and
                        // is reported as non-numeric, and "+0500" is stored as "500".
                        int val = Int32.Parse(value);
                        if (val < 0) { throw new S_ComprasExcepcion("E", "El monto autorizado no puede ser menor que cero"); }
                        monto = val.ToString();
                    }
                    catch (S_ComprasExcepcion) { throw; }
                    catch { throw new S_ComprasExcepcion("E", "El monto autorizado debe ser numérico"); }
                }
            }
        }

        public String Telefono
        {
            get { return telefono; }
            set
            {
                // Any text of 1 to 20 characters is stored as given. Digits are not required, and
                // quotes are kept.
                if (value.Equals("")) { throw new S_ComprasExcepcion("E", "El teléfono del usuario no puede estar vacío"); }
                else if (value.Length > 20) { throw new S_ComprasExcepcion("E", "El teléfono del usuario no puede tener más de 20 carácteres"); }
                else { telefono = value; }
            }
        }

        public Boolean Acceso_Compras
        {
            get { return compras; }
            set { compras = value; }
        }

        public Boolean Acceso_Inventarios
        {
            get { return inventarios; }
            set { inventarios = value; }
        }

        public Boolean Acceso_Facturas
        {
            get { return facturas; }
            set { facturas = value; }
        }
    }
}
