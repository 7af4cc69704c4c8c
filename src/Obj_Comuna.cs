/*
 * Validates and normalises a commune's numeric code and name, raising S_ComprasExcepcion with code
 * "E" on bad input. The code is kept as the canonical text of a parsed Int16, and the name is
 * stored with single quotes doubled and read back in upper case.
 */
using System;

namespace Obj_Compras
{
    public class Obj_Comuna
    {
        String cod_comuna;
        String comuna;

        public String Cod_Comuna
        {
            get { return cod_comuna; }
            set
            {
                if (value == null || value.Equals(""))
                { throw new S_ComprasExcepcion("E", "El código de la comuna no puede estar vacío"); }
                else
                {
                    Int16 cod;
                    // Int16.Parse rejects non-digits and anything outside -32768..32767, and " 007
                    // " becomes "7". Zero passes, since only negatives are refused below.
                    try { cod = Int16.Parse(value); }
                    catch { throw new S_ComprasExcepcion("E", "El código de la comuna debe ser numérico y menor que 32767"); }
                    if (cod < 0) { throw new S_ComprasExcepcion("E", "El código debe ser mayor que cero"); }
                    cod_comuna = cod.ToString();
                }
            }
        }
        public String Comuna
        {
            get { return comuna == null ? null : comuna.ToUpper(); }
            set
            {
                if (value == null || value.Equals("")) { throw new S_ComprasExcepcion("E", "La comuna no debe estar vacía"); }
                else if (value.Length > 50) { throw new S_ComprasExcepcion("E", "La comuna no debe tener más de 50 carácteres"); }
                else {comuna = value.Replace("'", "''");}
            }
        }
    }
}
