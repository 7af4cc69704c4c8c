/*
 * Holds one payment as validated strings plus two flags. Each setter checks its own input and
 * throws S_ComprasExcepcion with code "E" when it rejects it. Numeric setters re-serialize through
 * long. The date setter parses dd-MM-yyyy and keeps the current culture's short date. Optional
 * text stores the text "null" for empty input, and Cod_Pago and Monto pass that same text through
 * unchanged. Properties share no state and can be set in any order.
 */
using System;

namespace Obj_Compras
{
    public class Obj_Pago
    {
        private string cod_pago;
        private string forma_pago;
        private string banco;
        private string numero_documento;
        private string fecha_documento;
        private string monto;
        private string observacion;
        private bool nulo;
        private bool abono; 

        public string Cod_Pago
        {
            get
            {
                return cod_pago;
            }
            set
            {
                if (value.Equals(""))
                {
                    throw (new S_ComprasExcepcion("E", "El código del pago no debe estar vacío"));
                }
                // The text "null" is accepted before the length and numeric checks and stored as
                // is. Empty input still throws above.
                if (value.Equals("null"))
                {
                    cod_pago = "null";
                    return;
                }
                if (value.Length > 18)
                {
                    throw (new S_ComprasExcepcion("E", "El código del pago no puede tener más de 18 dígitos"));
                }

                try
                {
                    // Parsing through long drops leading zeros and a plus sign, so "+0015" is
                    // stored as "15".
                    long codigo = long.Parse(value);
                    if (codigo < 0)
                        throw (new S_ComprasExcepcion("E", "El código del pago no debe ser menor que cero"));
                    else
                        cod_pago = codigo.ToString();
                }
                catch (S_ComprasExcepcion)
                {
                    throw;
                }
                catch
                {
                    throw (new S_ComprasExcepcion("E", "El código del pago debe ser numérico"));
                }
            }
        }

        public string Forma_Pago
        {
            get
            {
                return forma_pago;
            }
            set
            {
                if (value.Equals(""))
                {
                    throw (new S_ComprasExcepcion("E", "La forma de pago no puede estar vacía"));
                }
                if (value.Length > 30)
                {
                    throw (new S_ComprasExcepcion("E", "La forma de pago no debe tener más de 30 carácteres"));
                }
                // Required text: empty throws, and the 30-character limit is checked before
                // apostrophes are doubled.
                forma_pago = value.Replace("'", "''");
            }
        }

        public string Banco
        {
            get
            {
                return banco;
            }
            set
            {
                if (value.Equals(""))
                {
                    banco = "null";
                    return;
                }
                if (value.Length > 50)
                {
                    throw (new S_ComprasExcepcion("E", "El banco no debe tener más de 50 carácteres"));
                }
                // Escapes then trims, so the 50-character limit applies to the untrimmed text.
                banco = value.Replace("'", "''").Trim();
            }
        }

        public string Numero_Documento
        {
            get
            {
                return numero_documento;
            }
            set
            {
                // Empty stores "null". The document number is free text, not parsed as a number.
                if (value.Equals(""))
                {
                    numero_documento = "null";
                    return;
                }
                if (value.Length > 100)	
                {
                    throw (new S_ComprasExcepcion("E", "El número de documento no debe tener más de 100 carácteres"));
                }
                numero_documento = value.Replace("'", "''");
            }
        }	

        public string Fecha_Documento
        {
            get
            {
                return fecha_documento;
            }
            set
            {
                if (value.Equals(""))
                {
                    throw (new S_ComprasExcepcion("E", "La fecha de la documento no puede estar vacía"));
                }
                if (value.Length > 10)
                {
                    throw (new S_ComprasExcepcion("E", "La fecha de la documento debe tener 8 carácteres en formato dd-mm-aaaa"));
                }
                try
                {
                    // Same rule as Obj_Despacho.Fecha: a strict dd-MM-yyyy parse, re-rendered in
                    // the current culture's short date format.
                    fecha_documento = DateTime.ParseExact(value,"dd-MM-yyyy",null).ToShortDateString();
                }
                catch
                {
                    throw (new S_ComprasExcepcion("E", "La fecha de la documento debe estar en formato dd-mm-aaaa"));
                }
            }
        }

        public string Monto
        {
            get
            {
                return monto;
            }
            set
            {
                if (value.Equals(""))
                {
                    throw (new S_ComprasExcepcion("E", "El monto del pago no debe estar vacío"));
                }
                // The literal "null" is stored unchanged and skips the numeric check.
                if (value.Equals("null"))
                {
                    monto = value;
                    return;
                }
                try
                {
                    // There is no length cap. Anything beyond long range fails parsing and reports
                    // the numeric message, and a decimal amount such as "10,5" or "10.5" is
                    // rejected as well.
                    long monto = long.Parse(value);
                    if (monto < 0)
                        throw (new S_ComprasExcepcion("E", "El monto del pago no debe ser menor que cero"));
                    else
                        this.monto = monto.ToString();
                }
                catch (S_ComprasExcepcion)
                {
                    throw;
                }
                catch
                {
                    throw (new S_ComprasExcepcion("E", "El monto del pago debe ser numérico"));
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
                // Empty stores "null". Otherwise the raw text is limited to 200 characters,
                // escaped and then trimmed.
                if (value.Equals(""))
                {
                    observacion = "null";
                    return;
                }
                if (value.Length > 200)
                {
                    throw (new S_ComprasExcepcion("E", "La observación no debe tener más de 200 carácteres"));
                }
                observacion = value.Replace("'", "''").Trim();
            }
        }

        public bool Nulo
        {
            get
            {
                return nulo;
            }
            set
            {
                // Plain flag with no validation; the same holds for Abono below.
                nulo = value;
            }
        }

        public bool Abono
        {
            get
            {
                return abono;
            }
            set
            {
                abono = value;
            }
        }
    }
}
