/*
 * Holds a message aimed at a user, optionally tied to an order, and checks each text as it is
 * assigned. An empty recipient or order code becomes the literal text "null", an empty note stays
 * an empty string, and the read flag is stored as given. Invalid input raises S_ComprasExcepcion
 * with code "E".
 */
using System;

namespace Obj_Compras
{
    public class Obj_Comunicacion
    {
        String observacion;
        String para;
        String cod_orden;
        Boolean leida;

        public String Para
        {
            get { return para; }
            set
            {
                // Single quotes are removed, not doubled, so "o'neil" is stored as "oneil". The
                // length and space checks see the text before the removal.
                if (value == null || value.Equals("")) { para = "null"; }
                else if (value.Length > 30) { throw new S_ComprasExcepcion("E", "El usuario de destino no debe tener más de 30 caracteres"); }
                else if (value.Contains(" ")) { throw new S_ComprasExcepcion("E", "El usuario de destino no debe contener espacios"); }
                else { para = value.Replace("'", ""); }
            }
        }
        public String Cod_Orden
        {
            get { return cod_orden; }
            set
            {
                if (value.Equals("")) { cod_orden = "null"; }
                else if (value.Length > 18) { throw new S_ComprasExcepcion("E", "El código de la orden no puede tener más de 18 dígitos"); }
                else
                {
                    // The 18-character limit keeps the value inside Int64. The first catch passes
                    // the negative-value error through, so the generic catch cannot relabel it as
                    // non-numeric.
                    try
                    {
                        long val = Int64.Parse(value);
                        if (val < 0) { throw new S_ComprasExcepcion("E", "El código de la orden no debe ser menor que cero"); }
                        cod_orden = val.ToString();
                    }
                    catch (S_ComprasExcepcion) { throw; }
                    catch { throw new S_ComprasExcepcion("E", "El código de la orden debe ser numérico"); }
                }
            }
        }
        public String Observacion
        {
            get { return observacion; }
            set
            {
                // The 180 limit is measured before quotes are doubled, so a 180-character note
                // with one quote is stored as 181 characters.
                if (value.Equals("")) { observacion = ""; }
                else if (value.Length > 180) { throw new S_ComprasExcepcion("E", "La observación no debe tener más de 180 carácteres"); }
                else { observacion = value.Replace("'", "''"); }
            }
        }

        public Boolean Leida
        {
            get { return leida; }
            set { leida = value; }
        }
    }
}
