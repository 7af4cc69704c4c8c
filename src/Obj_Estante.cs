/*
 * Holds two coded, described and flagged items in one object: an estante and a contenedor. Each
 * code must parse as a non-negative 16-bit integer and is stored as canonical digits. Each
 * description is required, capped at 100 characters, trimmed and quote-doubled. Setters throw
 * S_ComprasExcepcion with code "E" on bad input. The two halves are validated independently, and
 * nothing ties a code to its description or the two codes to each other.
 */
using System;

namespace Obj_Compras
{
    public class Obj_Estante
    {
        private String cod_estante;
        private String descripcion_estante;
        private String cod_contenedor;
        private String descripcion_contenedor;
        private Boolean vigente_estante;
        private Boolean vigente_contenedor;

        public String Cod_Estante
        {
            get { return this.cod_estante; }
            set 
            {
                // A null value throws NullReferenceException from Equals before any
                // S_ComprasExcepcion, so callers pass "" for missing input.
                if (value.Equals(""))
                    throw new S_ComprasExcepcion("E", "El código del estante no puede estar vacío");
                else
                    try
                    {
                        // " 012 " is accepted because Int16.Parse allows surrounding spaces, and
                        // it is stored as "12". "32768" overflows into the generic catch.
                        Int16 cod = Int16.Parse(value);
                        if (cod < 0)
                            throw new S_ComprasExcepcion("E", "El código del estante no debe ser menor que cero");
                        else
                            this.cod_estante = cod.ToString();
                    }
                    catch (S_ComprasExcepcion)
                    {
                        // Preserves the negative-value message; without it the bare catch below
                        // would replace it.
                        throw;
                    }
                    catch
                    {
                        throw new S_ComprasExcepcion("E", "El código del estante debe ser numérico y menor que 32767");
                    }
            }
        }
        public String Descripcion_Estante
        {
            get { return this.descripcion_estante; }
            set 
            {
                // The cap is checked on raw input, so leading and trailing spaces count toward 100
                // before Trim removes them.
                if (value.Equals(""))
                    throw new S_ComprasExcepcion("E", "La descripción del estante no puede estar vacía");
                else
                    if (value.Length > 100)
                        throw new S_ComprasExcepcion("E", "La descripción del estante no puede tener más de 100 carácteres");
                    else
                        this.descripcion_estante = value.Trim().Replace("'","''");
            }
        }
        public String Cod_Contenedor
        {
            get { return this.cod_contenedor; }
            set 
            {
                if (value.Equals(""))
                    throw new S_ComprasExcepcion("E", "El código del contenedor no puede estar vacío");
                else
                    try
                    {
                        // This follows the same rules and range as Cod_Estante.
                        Int16 cod = Int16.Parse(value);
                        if (cod < 0)
                            throw new S_ComprasExcepcion("E", "El código del contenedor no debe ser menor que cero");
                        else
                            this.cod_contenedor = cod.ToString();
                    }
                    catch (S_ComprasExcepcion)
                    {
                        throw;
                    }
                    catch
                    {
                        throw new S_ComprasExcepcion("E", "El código del contenedor debe ser numérico y menor que 32767");
                    } 
            }
        }
        public String Descripcion_Contenedor
        {
            get { return this.descripcion_contenedor; }
            set 
            {
                if (value.Equals(""))
                    throw new S_ComprasExcepcion("E", "La descripción del contenedor no puede estar vacía");
                else
                    if (value.Length > 100)
                        throw new S_ComprasExcepcion("E", "La descripción del contenedor no puede tener más de 100 carácteres");
                    else
                        this.descripcion_contenedor = value.Trim().Replace("'", "''");
            }
        }
        /// <summary>
        /// The two flags are independent plain booleans with no validation.
        /// </summary>
        public Boolean Vigente_Estante
        {
            get { return this.vigente_estante; }
            set { this.vigente_estante = value; }
        }
        public Boolean Vigente_Contenedor
        {
            get { return this.vigente_contenedor; }
            set { this.vigente_contenedor = value; }
        }
    }
}
