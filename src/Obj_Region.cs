/*
 * Validates a region's numeric code and name, raising S_ComprasExcepcion with code "E" on bad
 * input. The code is stored as canonical Int16 text, and the name is trimmed, has its single
 * quotes doubled, and is returned upper-cased.
 */
using System;

namespace Obj_Compras
{
    public class Obj_Region
    {
        String cod_region;
        String region;

        public String Cod_Region
        {
            get { return cod_region; }
            set
            {
                if (value == null || value.Equals(""))
                { throw new S_ComprasExcepcion("E", "El código de la región no puede estar vacío"); }
                else
                {
                    Int16 cod;
                    // Out-of-range or non-numeric text fails Int16.Parse. "0" passes, since only
                    // negatives are refused, and "012" is stored as "12".
                    try { cod = Int16.Parse(value); }
                    catch { throw new S_ComprasExcepcion("E", "El código de la región debe ser numérico y menor que 32767"); }
                    if (cod < 0) { throw new S_ComprasExcepcion("E", "El código debe ser mayor que cero"); }
                    cod_region = cod.ToString();
                }
            }
        }
        public String Region
        {
            // Only the returned copy is upper-cased, and the stored field keeps the case it was
            // given.
            get { return region == null ? null : region.ToUpper(); }
            set
            {
                if (value == null || value.Equals("")) { throw new S_ComprasExcepcion("E", "La región no debe estar vacía"); }
                else if (value.Length > 50) { throw new S_ComprasExcepcion("E", "La región no debe tener más de 50 carácteres"); }
                else { region = value.Replace("'", "''").Trim(); }
            }
        }
    }
}
