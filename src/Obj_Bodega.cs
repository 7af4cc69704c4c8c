/*
 * Keeps a code, a description and a flag, and checks each text value in its setter before storing
 * it; any rejected value throws S_ComprasExcepcion with kind "E" and leaves the old value in
 * place.
 */
using System;

namespace Obj_Compras
{
    public class Obj_Bodega
    {

        private string cod_bodega;

        public string Cod_Bodega
        {
            set 
            {
                if (value.Equals(""))
                {
                    throw new S_ComprasExcepcion("E","El código de la bodega no puede estar vacío");

                }
                else
                {
                    try
                    {
                        // Int16.Parse fails on non-numeric text or values above 32767, and the
                        // catch-all below turns that into the generic message.
                        Int16 cod = Int16.Parse(value);
                        if (cod < 0)
                        {
                            throw new S_ComprasExcepcion("E","El código de la bodega no debe ser menor que cero");
                        }
                        // The stored code is the parsed number reformatted, so "007" is kept as
                        // "7".
                        cod_bodega = cod.ToString();
                    }
                    catch (S_ComprasExcepcion)
                    {
                        // Rethrown as is so the negative-code message is not replaced by the
                        // catch-all's message.
                        throw;
                    }
                    catch
                    {
                        throw new S_ComprasExcepcion("E","El código de la bodega debe ser numérico y menor que 32767");
                    }
                }
            }
            get { return cod_bodega; }
        }
        private string descripcion;

        public string Descripcion
        {
            set 
            {
                if (value.Equals(""))
                {
                    throw new S_ComprasExcepcion("E", "La descripción de la bodega no puede estar vacía");
                }
                else if (value.Length > 100)
                {
                    throw new S_ComprasExcepcion("E", "La descripción de la bodega no puede tener más de 100 carácteres");
                }
                else
                {
                    // Single quotes are doubled after the length check, so "O'Neil" is stored as
                    // "O''Neil" and the stored text may exceed 100 characters.
                    descripcion = value.Replace("'","''");
                }
                    

            }
            get { return descripcion; }
        }
        private bool vigente;

        public bool Vigente
        {
            set { vigente = value; }
            get { return vigente; }
        }

    }
}
