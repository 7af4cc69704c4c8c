using System;
using System.Globalization;

namespace Obj_Compras
{
	/// <summary>
	/// Clase que representa el objeto unidad de medida
	/// </summary>
	public class Obj_Unidad_Medida
	{
		/// <summary>
		/// All values are kept as strings. In the text fields, single quotes are doubled.
		/// </summary>
		private string unidad_medida, descripcion, factor, operando;
		private bool vigente;

		/// <summary>
		/// Unidad de medida. No debe ser vacía
		/// </summary>
		public string Unidad_Medida
		{
			get{return unidad_medida;}
			set
			{
				if(value.Equals(""))
				{
					//no puede estar vacío
					throw new S_ComprasExcepcion("E","La unidad de medida no puede estar vacía");				
				}

				if(value.Length>20)
				{
					//no puede tener más de 20 carácteres
					throw new S_ComprasExcepcion("E","La unidad de medida no puede tener más de 20 carácteres");				
				}

				// The limit is checked on the raw input. The stored value is trimmed first and
				// then has its quotes doubled.
				unidad_medida=value.Trim().Replace("'","''");
			}
		}
		/// <summary>
		/// Descripción de la unidad de medida. Puede ser vacío
		/// </summary>
		public string Descripcion
		{
			get{return descripcion;}
			set
			{
				// An empty value is stored as the literal text "null", not as a null reference,
				// and skips the trim and length checks.
				if(value.Equals(""))
				{
					//la descripción es opcional
					descripcion="null";
					return;
				}

				if(value.Length>50)
				{
					throw new S_ComprasExcepcion("E","La descripción no puede tener más de 50 carácteres");				
				}

				descripcion=value.Trim().Replace("'","''");
			}
		}
		/// <summary>
		/// Conversión de la unidad de medida, el factor es la cantidad a multiplicar por otro valor
		/// según el operando de conversión
		/// </summary>
		public string Factor
		{
			get{return factor;}
			set
			{
				//reemplaza cualquier punto por coma
				value=value.Replace(".",",");

				if(value==null || value.Equals(""))
				{
					//el factor no puede estar vacío
					throw new S_ComprasExcepcion("E","El factor no puede estar vacío");				
				}

				// Every dot has already become a comma, so the first comma is the decimal mark. Up
				// to 12 characters may come before it and 5 after it.
				if(value.Contains(",") && value.Substring(0,value.IndexOf(",")).Length>12)
				{
					//es muy largo el valor anterior a la coma
					throw new S_ComprasExcepcion("E","El factor no puede tener más de 12 enteros");				
				}

				if(value.Contains(",") && value.Substring(value.IndexOf(",")+1,value.Length-value.IndexOf(",")-1).Length>5)
				{
					//el factor puede tener 5 decimales en la base de datos
					throw new S_ComprasExcepcion("E","El factor no puede tener más de 5 decimales");				
				}

				// Without a comma, the whole text, sign included, may have at most 18 characters.
				if(!value.Contains(",") && value.Length>18)
				{
					//es muy largo				
					throw new S_ComprasExcepcion("E","El factor es muy largo\nFormato: 00000,00000");				
				}

				// es-CL reads the comma as the decimal mark. The number is printed with the
				// current culture and any comma is turned back into a dot. Example: "0.001"
				// becomes "0,001", parses to 0.001 and is stored as "0.001".
				try
				{
					//verifica que sea un valor numérico y lo guarda con punto decimal
					factor = double.Parse(value, new CultureInfo("es-CL")).ToString().Replace(",",".");
				}
				catch(FormatException)
				{
					//el valor indicado no es un número
					throw new S_ComprasExcepcion("E","El factor debe ser numérico");				
				}
			}
		}
		/// <summary>
		/// Operando para la conversión de la unidad de medida. "-" si el valor se debe restar y "+" si el valor se debe sumar
		/// </summary>
		public string Operando
		{
			get{return operando;}
			set
			{
				if(value.Equals(""))
				{
					//no puede estar vacío
					throw new S_ComprasExcepcion("E","El operando no puede estar vacío");				
				}

				if(value.Length>1)
				{
					//no puede tener más de 1 carácter
					throw new S_ComprasExcepcion("E","El operando no puede tener más de 1 carácter");				
				}

				// Only emptiness and length are checked, so any single character is stored.
				operando= value;
			}
		}
		/// <summary>
		/// Indica si la unidad de medida está vigente o no. Por defecto el registro debe quedar en true
		/// </summary>
		public bool Vigente
		{
			// A new object starts as false, so callers must set it to true explicitly.
			get{return vigente;}
			set{vigente=value;}
		}

	}
}
