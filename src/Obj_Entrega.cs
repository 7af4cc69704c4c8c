using System;
using System.Globalization;

namespace Obj_Compras
{
	/// <summary>
	/// Clase que representa el objeto Entrega
	/// </summary>
	public class Obj_Entrega
	{
		/// <summary>
		/// Optional fields hold the literal text "null" when left empty, not a C# null.
		/// validarFacturaGuia and Factura_Electronica compare against that text.
		/// </summary>
		private string 
			cod_entrega, observacion, cod_guia, 
			cod_factura, factura_electronica,motivo, cantidad;
		private bool
			anulada;

		/// <summary>
		/// Codigo de la entrega. No debe ser vacío
		/// </summary>
		public string Cod_Entrega
		{
			get{return cod_entrega;}
			set
			{
				if(value.Equals(""))
				{
					//el código de la entrega no puede estar vacío
					throw new S_ComprasExcepcion("E","El código del ingreso no debe estar vacío");				
				}

				// 18 digits top out at 999,999,999,999,999,999, below long.MaxValue, so long.Parse
				// cannot overflow. A minus sign counts as one of the 18 characters.
				if(value.Length>18)
				{
					//el tamaño máximo del código de la entrega es de 18 dígitos
					throw new S_ComprasExcepcion("E","El código del ingreso no puede tener más de 18 dígitos");				
				}

				try
				{
					long cod = long.Parse(value);

					if(cod<0)
					{
						throw new S_ComprasExcepcion("E","El código del ingreso no debe ser menor que cero");				
					}

					cod_entrega = cod.ToString();
				}
				catch (S_ComprasExcepcion)
				{
					throw;
				}
				catch
				{
					//el valor indicado no era numérico
					throw new S_ComprasExcepcion("E","El código del ingreso debe ser numérico");				
				}
			}
		}

		/// <summary>
		/// Observación sobre la entrega. Puede estar vacía. No debe tener más de 200 carácteres
		/// </summary>
		public string Observacion
		{
			get{return observacion;}
			set
			{
				if(value.Equals(""))
				{
					//la observación de la entrega puede estar vacía
					observacion="null";
					return;
				}

				if(value.Length>200)
				{
					//el tamaño máximo de la observación es de 200 carácteres
					throw new S_ComprasExcepcion("E","La observación no debe tener más de 200 carácteres");				
				}

				observacion = value.Replace("'","''").Trim();
			}
		}

		/// <summary>
		/// Guia en que se basa la entrega.
		/// </summary>
		public string Cod_Guia
		{
			get{return cod_guia;}
			set
			{
				if(value.Equals(""))
				{
					//la Guia puede estar nulo
					cod_guia= "null";
					return;
				}
			
				//cod_guia debe ser numérico y entero
				try
				{
					int cod = int.Parse(value);
					if(cod<0)
					{
						throw new S_ComprasExcepcion("E","El número de la Guia no debe ser menor que cero");				
					}
					cod_guia = cod.ToString();
				}
				catch (S_ComprasExcepcion)
				{
					throw;
				}
				catch
				{
					//el valor indicado no es un número
					throw new S_ComprasExcepcion("E","El número de la Guia debe ser numérico y menor que 2.147.483.647");				
				}
			}
		}

		/// <summary>
		/// Factura en que se basa la entrega
		/// </summary>
		public string Cod_Factura
		{
			get{return cod_factura;}
			set
			{
				if(value.Equals(""))
				{
					//la Factura puede estar nula
					cod_factura= "null";
					return;
				}
			
				//cod_factura debe ser numérico y entero
				try
				{
					int cod = int.Parse(value);
					if(cod<0)
					{
						throw new S_ComprasExcepcion("E","El número de la Factura no debe ser menor que cero");				
					}
					
					cod_factura=cod.ToString();
				}
				catch (S_ComprasExcepcion)
				{
					throw;
				}
				catch
				{
					//el valor indicado no es un número
					throw new S_ComprasExcepcion("E","El número de la Factura debe ser numérico y menor que 2.147.483.647");				
				}
			}
		}

		/// <summary>
		/// indica si la factura asociada a la entrega es electrónica o no
		/// </summary>
		public string Factura_Electronica
		{
			get{return factura_electronica;}
			set
			{
				// Cod_Factura must be assigned before this, because it reads cod_factura. When no
				// invoice was given, the assigned value is discarded and "null" is stored.
				if(cod_factura.Equals("null"))
				{
					factura_electronica="null";
					return;
				}

				factura_electronica=value.ToString();
			}
		}

		/// <summary>
		/// Valida que la entrega sobre mercadería sea basada en una factura o guía
		/// </summary>
		public void validarFacturaGuia()
		{
			// Relies on the "null" text that Cod_Factura and Cod_Guia store for empty input, so
			// both must have been assigned first.
			if(cod_factura.Equals("null") && cod_guia.Equals("null"))
			{
				throw new S_ComprasExcepcion("E","Debe ingresar el número de Guia de Despacho o Factura");				
			}
		}

		/// <summary>
		/// Entrega anulada. true=la entrega está anulada y false=no está anulada
		/// </summary>
		public bool Anulada
		{
			get{return anulada;}
			set
			{
				anulada=value;
			}
		}
		/// <summary>
		/// Motivo de la anulación de la entrega
		/// </summary>
		public string Motivo
		{
			get{return motivo;}
			set
			{
				if(value.Equals(""))
				{
					//el motivo de la anulación puede estar vacío
					motivo="null";				
					return;
				}

				if(value.Length>50)
				{
					//el tamaño máximo del motivo de la anulación es de 50 carácteres
					throw new S_ComprasExcepcion("E","El motivo no debe tener más de 50 carácteres");				
				}

				motivo= value.Replace("'","''").Trim();

			}
		}

		/// <summary>
		/// Cantidad del la entrega
		/// </summary>
		public string Cantidad
		{
			get{return cantidad;}
			set
			{
				//formato 10000000,00
				if(value.Equals(""))
				{
					//la cantidad no puede estar vacía
					throw new S_ComprasExcepcion("E","La cantidad no debe estar vacía");				
				}

				//reemplaza cualquier punto por coma
				value=value.Replace(".",",");

				if(value==null || value.Equals(""))
				{
					//el valor no puede ser vacío
					throw new S_ComprasExcepcion("E","La cantidad no puede estar vacía");				
				}

				// After dots become commas, the first comma splits the value. "1.234,5" turns into
				// "1,234,5", whose part after the first comma has 5 characters, so it is rejected:
				// thousands separators are not accepted.
				if(value.Contains(",") && value.Substring(0,value.IndexOf(",")).Length>8)
				{
					//es muy largo el valor anterior a la coma
					throw new S_ComprasExcepcion("E","La cantidad no puede tener más de 8 enteros");				
				}

				if(value.Contains(",") && value.Substring(value.IndexOf(",")+1,value.Length-value.IndexOf(",")-1).Length>2)
				{
					//es muy largo el valor posterior a la coma
					throw new S_ComprasExcepcion("E","La cantidad no puede tener más de 2 decimales");				
				}

				// Without a comma, the whole text may be up to 10 characters.
				if(!value.Contains(",") && value.Length>10)
				{
					//es muy largo				
					throw new S_ComprasExcepcion("E","La cantidad es muy larga\nFormato: 00000000,00");				
				}

				try
				{
					// es-CL reads the comma as the decimal separator, matching the replacement
					// above.
					decimal cantidad= decimal.Parse(value, new CultureInfo("es-CL"));

					if(cantidad<0)
					{
						throw new S_ComprasExcepcion("E","La cantidad no debe ser menor que cero");				
					}
						
					// decimal keeps its scale and prints no group separators, so "1234,50" is
					// stored as "1234.50" with a dot.
					this.cantidad= cantidad.ToString().Replace(",",".");
				}
				catch (S_ComprasExcepcion)
				{
					throw;
				}
				catch
				{
					//el valor indicado no es un número
					throw new S_ComprasExcepcion("E","La cantidad debe ser numérica");				
				}
			}
		}
	}
}
