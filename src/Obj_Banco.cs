/*
 * Holds one bank record whose setters validate and normalize text, throwing S_ComprasExcepcion
 * with code "E" and a Spanish message on bad input. The code is reparsed as a 16-bit integer and
 * stored back as plain digits. The name is required and trimmed. The web address is optional.
 * Single quotes are doubled in the name and web fields.
 */
using System;

namespace Obj_Compras
{
    public class Obj_Banco
    {
        private String cod_banco;
        private String nombre;
        private String web;
        private Boolean vigente;

        public String Cod_Banco
        {
            get { return this.cod_banco; }
            set 
            {
                // Empty input gets its own message. A null value throws NullReferenceException
                // from Equals rather than S_ComprasExcepcion, so callers pass "" for missing
                // input.
                if (value.Equals(""))
                    throw new S_ComprasExcepcion("E", "El código del banco no puede estar vacío");
                else
                    try
                    {
                        // Int16.Parse accepts surrounding spaces and a leading sign, so " 007 " is
                        // stored as "7". A value above 32767 overflows and ends in the generic
                        // catch below.
                        Int16 cod = Int16.Parse(value);
                        if (cod < 0)
                            throw new S_ComprasExcepcion("E", "El código del banco no debe ser menor que cero");
                        else
                            this.cod_banco = cod.ToString();
                    }
                    catch (S_ComprasExcepcion)
                    {
                        // Rethrows the negative-value error unchanged; without this clause the
                        // bare catch below would replace its message with the numeric-format one.
                        throw;
                    }
                    catch
                    {
                        throw new S_ComprasExcepcion("E", "El código del banco debe ser numérico y menor que 32767");
                    }
            }
        }
        public String Nombre
        {
            get { return this.nombre; }
            set 
            {
                if (value.Equals(""))
                    throw new S_ComprasExcepcion("E", "El nombre del banco no puede estar vacío");
                else
                    if (value.Length > 50)
                        throw new S_ComprasExcepcion("E", "El nombre del banco no puede tener más de 50 carácteres");
                    else
                        this.nombre = value.Replace("'", "''").Trim();
            }
        }
        public String Web
        {
            get { return this.web; }
            set 
            {
                // An empty web address stores the four-letter text "null", not a null reference.
                if (value.Equals(""))
                    this.web = "null";
                else
                    if (value.Length > 50)
                        throw new S_ComprasExcepcion("E", "La pagina web del banco no puede tener más de 50 carácteres");
                    else
                        this.web = value.Replace("'", "''"); 
            }
        }
        public Boolean Vigente
        {
            get { return this.vigente; }
            set { this.vigente = value; }
        }
    }
}
