/*
 * Validates and normalizes the data of one product into strings, with a single active flag. Each
 * setter either stores a cleaned value or throws S_ComprasExcepcion with code "E". Most text is
 * upper-cased and trimmed. Measures and prices accept either a period or a comma as decimal
 * separator, parse under es-CL, and are stored with a period. Empty optional input mostly becomes
 * the text "null", though Peso_Bruto uses "0" and FechaPrecio stores a quoted date. The properties
 * share no state.
 */
using System;
using System.Globalization;

namespace Obj_Compras
{
    public class Obj_Producto
    {
        private string cod_producto;
        private string unidad_medida;
        private string producto;
        private string descripcion;
        private string tipo_producto;
        private string embalaje;
        private string unidades_embalaje;
        private string merma;
        private string tamano;
        private string marca;
        private string impuesto;
        private string medida_popular;
        private string peso_bruto;
        private string precio;
        private string fecha_precio;
        private string codCookchill;
        private bool vigente;

        public string Cod_Producto
        {
            get
            {
                return cod_producto;
            }
            set
            {
                if (value.Equals(""))
                {
                    throw (new S_ComprasExcepcion("E", "El código del producto no puede estar vacío"));
                }
                // The text "null" is stored as is before parsing. Empty input throws above
                // instead.
                if (value.Equals("null"))
                {
                    cod_producto = value;
                    return;
                }
                try
                {
                    // Values beyond int range fail parsing and report the numeric message. Leading
                    // zeros are dropped on the round trip.
                    int codigo = int.Parse(value);
                    if (codigo < 0)
                        throw (new S_ComprasExcepcion("E", "El código del producto no puede ser menor que cero"));
                    else
                        cod_producto = codigo.ToString();
                }
                catch (S_ComprasExcepcion)
                {
                    throw;
                }
                catch
                {
                    throw (new S_ComprasExcepcion("E", "El código del producto debe ser numérico"));
                }
            }
        }

        public string Unidad_Medida
        {
            get
            {
                return unidad_medida;
            }
            set
            {
                if (value.Equals(""))
                {
                    throw (new S_ComprasExcepcion("E", "La unidad de medida no puede estar vacía"));
                }
                if (value.Length > 20)
                {
                    throw (new S_ComprasExcepcion("E", "La unidad de medida no puede tener más de 20 carácteres"));
                }
                // Upper-cased and trimmed, but apostrophes are not doubled here, unlike Producto.
                unidad_medida = value.ToUpper().Trim();
            }
        }

        public string Producto
        {
            get
            {
                return producto;
            }
            set
            {
                if (value.Equals(""))
                {
                    throw (new S_ComprasExcepcion("E", "El nombre del producto no puede estar vacío"));
                }
                if (value.Length > 100)
                {
                    throw (new S_ComprasExcepcion("E", "El nombre del producto no puede tener más de 100 carácteres"));
                }
                // Applies upper-casing, trimming and quote doubling, in that order. The
                // 100-character limit is checked before all three.
                producto = value.ToUpper().Trim().Replace("'", "''");
            }
        }

        public string Descripcion
        {
            get
            {
                return descripcion;
            }
            set
            {
                // Empty stores "null". The 50-character limit applies before trimming.
                if (value.Equals(""))
                {
                    descripcion = "null";
                    return;
                }
                if (value.Length > 50)
                {
                    throw (new S_ComprasExcepcion("E", "La descripción del producto no puede tener más de 50 carácteres"));
                }
                descripcion = value.ToUpper().Trim().Replace("'", "''");
            }
        }

        public string Tipo_Producto
        {
            get
            {
                return tipo_producto;
            }
            set
            {
                if (value.Equals(""))
                {
                    throw (new S_ComprasExcepcion("E", "El tipo de producto no puede estar vacío"));
                }
                // The text "null" passes through before the length check. Any other text is
                // upper-cased, trimmed and escaped.
                if (value.Equals("null"))
                {
                    tipo_producto = "null";
                    return;
                }
                if (value.Length > 20)
                {
                    throw (new S_ComprasExcepcion("E", "El tipo de producto no puede tener más de 20 carácteres"));
                }
                tipo_producto = value.ToUpper().Trim().Replace("'", "''");
            }
        }

        public string Embalaje
        {
            get
            {
                return embalaje;
            }
            set
            {
                if (value.Equals(""))
                {
                    throw (new S_ComprasExcepcion("E", "El embalaje del producto no puede estar vacío"));
                }
                if (value.Length > 20)
                {
                    throw (new S_ComprasExcepcion("E", "El embalaje no puede tener más de 20 carácteres"));
                }
                embalaje = value.ToUpper().Trim().Replace("'", "''");
            }
        }

        public string Unidades_Embalaje
        {
            get
            {
                return unidades_embalaje;
            }
            set
            {
                if (value.Equals(""))
                {
                    throw (new S_ComprasExcepcion("E", "Las unidades por embalaje no pueden estar vacías"));
                }
                try
                {
                    int unidades = int.Parse(value);
                    // Zero and negatives are rejected. The original text, not the parsed number,
                    // is stored, so "05" stays "05".
                    if (unidades < 1)
                        throw (new S_ComprasExcepcion("E", "Las unidades por embalaje no pueden ser menor que uno"));
                    else
                        unidades_embalaje = value;
                }
                catch (S_ComprasExcepcion)
                {
                    throw;
                }
                catch
                {
                    throw (new S_ComprasExcepcion("E", "Las unidades por embalaje deben ser numéricas"));
                }
            }
        }

        public string Merma
        {
            get
            {
                return merma;
            }
            set
            {
                // Periods become commas before the empty check. The es-CL parse below then reads
                // the comma as the decimal separator.
                value = value.Replace(".", ",");
                if ((value == null) || value.Equals(""))
                {
                    merma = "null";
                    return;
                }
                if (value.Contains(","))
                {
                    // At most two integer digits before the comma: "12,5" passes, "123,5" is
                    // rejected.
                    if (value.Substring(0, value.IndexOf(",")).Length > 2)
                    {
                        throw (new S_ComprasExcepcion("E", "La merma no puede tener más de 2 enteros"));
                    }
                }
                if (value.Contains(","))
                {
                    // Up to six digits after the first comma, so "0,123456" passes and "0,1234567"
                    // is rejected.
                    if (value.Substring(value.IndexOf(",") + 1, value.Length - value.IndexOf(",") - 1).Length > 6)
                        throw new S_ComprasExcepcion("E", "La merma no puede tener más de 6 decimales");
                }
                if (!(value.Contains(",")) && value.Length > 8)
                {
                    throw (new S_ComprasExcepcion("E", "La merma es muy larga\nFormato: 00,000000"));
                }
                try
                {
                    // double drops trailing zeros, so "0,500" is stored as "0.5". Precio, Impuesto
                    // and Obj_Despacho.Cantidad parse as decimal and keep them.
                    merma = double.Parse(value, new CultureInfo("es-CL")).ToString().Replace(",", ".");
                }
                catch (FormatException)
                {
                    throw (new S_ComprasExcepcion("E", "La merma debe ser numérica"));
                }
            }
        }

        public string Tamano
        {
            get
            {
                return tamano;
            }
            set
            {
                value = value.Replace(".", ",");
                // Unlike Merma, empty input throws here instead of storing "null".
                if ((value == null) || value.Equals(""))
                {
                    throw (new S_ComprasExcepcion("E", "El tamaño del producto no puede estar vacío"));
                }
                if (value.Contains(","))
                {
                    // Six integer digits and four decimals are allowed: "123456,1234" passes,
                    // "1234567,1" is rejected.
                    if (value.Substring(0, value.IndexOf(",")).Length > 6)
                    {
                        throw (new S_ComprasExcepcion("E", "El tamaño no puede tener más de 6 enteros"));
                    }
                }
                if (value.Contains(","))
                {
                    if (value.Substring(value.IndexOf(",") + 1, value.Length - value.IndexOf(",") - 1).Length > 4)
                        throw new S_ComprasExcepcion("E", "El tamaño no puede tener más de 4 decimales");
                }
                if (!(value.Contains(",")) && value.Length > 10)
                    throw (new S_ComprasExcepcion("E", "El tamaño del producto es muy largo\nFormato: 00000000,00"));
                try
                {
                    // Parses as double, so trailing zeros go: "2,50" is stored as "2.5".
                    tamano = double.Parse(value, new CultureInfo("es-CL")).ToString().Replace(",", ".");
                }
                catch (FormatException)
                {
                    throw (new S_ComprasExcepcion("E", "El tamaño del producto debe ser numérico"));
                }
            }
        }

        public string Medida_Popular
        {
            get
            {
                return medida_popular;
            }
            set
            {
                // Null and empty both store "null". Other text is limited to ten characters, then
                // upper-cased and trimmed, without quote doubling.
                if (value == null || value.Equals(""))
                {
                    medida_popular = "null";
                    return;
                }
                if (value.Length > 10)
                {
                    throw new S_ComprasExcepcion("E", "La Medida Popular no puede tener más de 10 carácteres.");
                }
                medida_popular = value.ToUpper().Trim();
            }
        }

        public string Marca
        {
            get
            {
                return marca;
            }
            set
            {
                if (value.Equals(""))
                {
                    marca = "null";
                    return;
                }
                if (value.Length > 100)
                {
                    throw new S_ComprasExcepcion("E", "La marca del producto no puede tener más de 100 carácteres");
                }
                // Upper-cased and trimmed but not escaped, so an apostrophe is stored single.
                marca = value.ToUpper().Trim();
            }
        }

        public string Impuesto
        {
            get
            {
                return impuesto;
            }
            set
            {
                // Three integer digits and two decimals are allowed. "19.5" becomes "19,5" for the
                // es-CL parse and is stored as "19.5".
                value = value.Replace(".", ",");
                if ((value == null) || value.Equals(""))
                {
                    throw (new S_ComprasExcepcion("E", "El impuesto no puede estar vacío"));
                }
                if (value.Contains(","))
                {
                    if (value.Substring(0, value.IndexOf(",")).Length > 3)
                    {
                        throw (new S_ComprasExcepcion("E", "El impuesto no puede tener más de 3 enteros"));
                    }
                }
                if (value.Contains(","))
                {
                    if (value.Substring(value.IndexOf(",") + 1, value.Length - value.IndexOf(",") - 1).Length > 2)
                        throw new S_ComprasExcepcion("E", "El impuesto no puede tener más de 2 decimales");
                }
                if (!(value.Contains(",")) && value.Length > 5)
                    throw (new S_ComprasExcepcion("E", "El impuesto del producto es muy largo\nFormato: 000,00"));
                try
                {
                    // decimal keeps the input's scale, so "19,00" is stored as "19.00".
                    impuesto = decimal.Parse(value, new CultureInfo("es-CL")).ToString().Replace(",", ".");
                }
                catch (FormatException)
                {
                    throw (new S_ComprasExcepcion("E", "El impuesto debe ser numérico"));
                }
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

        public string Peso_Bruto
        {
            get
            {
                return peso_bruto;
            }
            set
            {
                value = value.Replace(".", ",");
                // Empty input stores "0" here, not the "null" text the other optional fields use.
                if (value == null || value.Equals(""))
                {
                    peso_bruto = "0";
                    return;
                }
                if (value.Contains(","))
                {
                    if (value.Substring(0, value.IndexOf(",")).Length > 6)
                    {
                        throw (new S_ComprasExcepcion("E", "El peso bruto no puede tener más de 6 enteros"));
                    }
                }
                if (value.Contains(","))
                {
                    // Four decimals at most: "1,2345" passes, "1,23456" is rejected.
                    if (value.Substring(value.IndexOf(",") + 1, value.Length - value.IndexOf(",") - 1).Length > 4)
                        throw new S_ComprasExcepcion("E", "El peso bruto no puede tener más de 4 decimales");
                }
                if (!(value.Contains(",")) && value.Length > 10)
                    throw (new S_ComprasExcepcion("E", "El peso bruto del producto es muy largo\nFormato: 00000000,00"));
                try
                {
                    peso_bruto = double.Parse(value, new CultureInfo("es-CL")).ToString().Replace(",", ".");
                }
                catch (FormatException)
                {
                    throw (new S_ComprasExcepcion("E", "El peso bruto del producto debe ser numérico"));
                }
            }
        }

        public string Precio
        {
            get
            {
                return precio;
            }
            set
            {
                value = value.Replace(".", ",");
                // Empty stores "null". Otherwise there are eight integer digits and two decimals
                // at most, or ten characters without a comma.
                if ((value == null)|| value.Equals(""))
                {
                    precio = "null";
                    return;
                }
                if (value.Contains(","))
                {
                    if (value.Substring(0, value.IndexOf(",")).Length > 8)
                    {
                        throw (new S_ComprasExcepcion("E", "El precio unitario no puede tener más de 8 enteros"));
                    }
                }
                if (value.Contains(","))
                {
                    if (value.Substring(value.IndexOf(",") + 1, value.Length - value.IndexOf(",") - 1).Length > 2)
                        throw new S_ComprasExcepcion("E", "El precio unitario no puede tener más de 2 decimales");
                }
                if (!value.Contains(",") && value.Length > 10)
                    throw (new S_ComprasExcepcion("E", "El precio unitario es muy largo\nFormato: 00000000,00"));
                try
                {
                    // decimal keeps trailing zeros, so "1500.50" is stored as "1500.50".
                    precio = decimal.Parse(value, new CultureInfo("es-CL")).ToString().Replace(",", ".");
                }
                catch (FormatException)
                {
                    throw (new S_ComprasExcepcion("E", "El precio unitario debe ser numérico"));
                }
            }
        }

        public string FechaPrecio
        {
            get
            {
                return fecha_precio;
            }
            set
            {
                if (value == null || value.Equals(""))
                {
                    fecha_precio = "null";
                    return;
                }
                try
                {
                    // DateTime.Parse is lenient and culture-dependent, not tied to dd-mm-aaaa as
                    // the message says. ToString re-renders the value with its time part in the
                    // current culture.
                    DateTime fecha = DateTime.Parse(value);
                    // The stored text includes surrounding single quotes, while empty input stores
                    // a bare null. Callers reading FechaPrecio get the quotes too.
                    fecha_precio = "'" + fecha.ToString() + "'";
                }
                catch
                {
                    throw new S_ComprasExcepcion("E", "La fecha del precio debe estar en formato dd-mm-aaaa");
                }
            }
        }

        public string CodCookchill
        {
            get
            {
                return codCookchill;
            }
            set
            {
                if (value.Equals(""))
                {
                    codCookchill = "null";
                    return;
                }
                // The text "null" passes through unchanged. Empty input is also mapped to "null"
                // above rather than throwing.
                if (value.Equals("null"))
                {
                    codCookchill = value;
                    return;
                }
                // Ten characters can exceed int range (maximum 2147483647), so "9999999999" passes
                // this check and then fails parsing with the numeric message.
                if (value.Length > 10)
                {
                    throw new S_ComprasExcepcion("E", "El código del producto cookchill no puede tener más de 10 carácteres");
                }
                try
                {
                    // The round trip through int drops leading zeros, so "00012" is stored as
                    // "12".
                    int codigo = int.Parse(value);
                    if (codigo < 0)
                        throw (new S_ComprasExcepcion("E", "El código del producto cokkchill no puede ser menor que cero"));
                    else
                        codCookchill = codigo.ToString();
                }
                catch (S_ComprasExcepcion)
                {
                    throw;
                }
                catch
                {
                    throw (new S_ComprasExcepcion("E", "El código del producto cookchill debe ser numérico"));
                }
            }
        }

    }
}
