/*
 * Validates a month and year given as text, storing each as canonical number text and raising
 * S_ComprasExcepcion with code "E" on bad input. The month must parse as 1 through 12, and the
 * year as a non-negative number of at most four characters. Each value is checked on its own, with
 * no rule joining the two.
 */
using System;

namespace Obj_Compras
{
    public class Obj_Tiempo
    {
        string mes;
        string anio;

        public string Mes
        {
            get { return mes; }
            set 
            {
                if (value.Equals("")) {
                    throw new S_ComprasExcepcion("E", "El mes no debe estar vacío.");
                } else if (value.Length > 2) {                
                    throw new S_ComprasExcepcion("E", "El mes no puede tener más de 2 dígitos."); 
                } else {
                    try
                    {
                        // With at most two characters, "-1" still reaches this point and gets the
                        // negative message before the range test. "0" fails the range test, and
                        // "09" is stored as "9".
                        Int16 val = Int16.Parse(value);
                        if (val < 0) {
                            throw new S_ComprasExcepcion("E", "El mes no debe ser menor que cero.");
                        }
                        if (val < 1 || val > 12) {
                            throw new S_ComprasExcepcion("E", "El mes debe estar entre 1 y 12.");
                        }
                        mes = val.ToString();
                    } catch (S_ComprasExcepcion) {
                        throw;
                    } catch {
                        throw new S_ComprasExcepcion("E", "El mes debe ser numérico.");
                    }
                }
            }
        }

        public string Anio
        {
            get { return anio; }
            set 
            {
                if (value.Equals("")) {
                    throw new S_ComprasExcepcion("E", "El año no debe estar vacío.");
                }
                else if (value.Length > 4) {                
                    throw new S_ComprasExcepcion("E", "El año no puede tener más de 4 dígitos."); 
                } else {
                    try 
                    {
                        // Four characters keep any value inside Int16. "99" is accepted as year 99
                        // and stored without padding.
                        Int16 val = Int16.Parse(value);
                        if (val < 0) {
                            throw new S_ComprasExcepcion("E", "El año no debe ser menor que cero.");
                        }
                        anio = val.ToString();
                    } catch (S_ComprasExcepcion) {
                        throw;
                    } catch {
                        throw new S_ComprasExcepcion("E", "El año debe ser numérico.");
                    }
                }
            }
        }
    }
}
