using System;
using Util;

namespace Obj_Compras
{
	/// <summary>
	/// Clase que representa el objeto Mercaderia que se transferirá a traves de una guía de despacho
	/// </summary>
	public class Obj_Mercaderia
	{
		/// <summary>
		/// All values are text. Optional fields left empty hold the text "null". Fecha_Desde and
		/// Fecha_Hasta are kept wrapped in single quotes, while Fecha is kept exactly as given.
		/// </summary>
		private string destinatario, direccion_destinatario, comuna_destinatario, motivo, fecha_guia, nombre_solicitante,nombre_chofer,
					   rut_chofer, dv_chofer, institucion, patente_chofer, rut_destinatario, dv_destinatario, fecha_desde, fecha_hasta; 
		/// <summary>
		/// Establecimiento o persona que recibe la mercadería. No debe estar vacío
		/// </summary>
		public string Destinatario
		{
			get{return destinatario;}
			set
			{
				// Setters that test for null, like this one, raise S_ComprasExcepcion on null. The
				// RUT, DV, Fecha_Desde and Fecha_Hasta setters call Equals directly and fail with
				// NullReferenceException instead.
				if(value==null || value.Equals(""))
				{
					//debe indicar el establecimiento o nombre de la persona que recibe la mercadería
					throw new S_ComprasExcepcion("E","El establecimiento o nombre del destinatario no puede estar vacío.");				
				}

				// The value is kept verbatim, with no trim, no apostrophe doubling and no length
				// limit.
				destinatario=value;
			}
		}
		/// <summary>
		/// Dirección del Establecimiento o casa de la persona que recibe la mercadería. No debe estar vacía
		/// </summary>
		public string DireccionDestinatario
		{
			get{return direccion_destinatario;}
			set
			{
				if(value==null || value.Equals(""))
				{
					//debe indicar la dirección del establecimiento o persona que recibe la mercadería
					throw new S_ComprasExcepcion("E","La dirección del establecimiento o destinatario no puede estar vacía.");				
				}

				// The value is trimmed, then each apostrophe is doubled. This field has no length
				// limit.
				direccion_destinatario= value.Trim().Replace("'","''");
			}
		}
		/// <summary>
		/// Comuna del Establecimiento o persona que recibe la mercadería. No debe estar vacía
		/// </summary>
		public string ComunaDestinatario
		{
			get{return comuna_destinatario;}
			set
			{
				if(value==null || value.Equals(""))
				{
					//debe indicar la comuna del establecimiento o persona que recibe la mercadería
					throw new S_ComprasExcepcion("E","La comuna del establecimiento o destinatario no puede estar vacía.");				
				}

				comuna_destinatario= value.Trim().Replace("'","''");
			}
		}
		/// <summary>
		/// Motivo del traslado de la mercadería. No debe estar vacío
		/// </summary>
		public string Motivo
		{
			get{return motivo;}
			set
			{
				if(value==null || value.Equals(""))
				{
					//debe indicar el motivo del traslado de la mercadería
					throw new S_ComprasExcepcion("E","Debe indicar un motivo.");				
				}

				// The limit is checked on the raw input, so doubled apostrophes can push the
				// stored text past 200.
				if(value.Length>200)
				{
					//el tamaño máximo del motivo del traslado de la mercadería es de 200 carácteres
					throw new S_ComprasExcepcion("E","El motivo no puede tener más de 200 carácteres.");				
				}

				motivo= value.Trim().Replace("'","''");
			}
		}
		/// <summary>
		/// Fecha del despacho de la mercadería. No debe estar vacía
		/// </summary>
		public string Fecha
		{
			get{return fecha_guia;}
			set
			{
				if(value==null || value.Equals(""))
				{
					//debe indicar la fecha del despacho de la mercadería
					throw new S_ComprasExcepcion("E","La fecha no puede estar vacía.");				
				}

				// The date is neither parsed nor checked for format, unlike Fecha_Desde and
				// Fecha_Hasta.
				fecha_guia=value;
			}
		}
		/// <summary>
		/// Persona que solicitó el despacho de la mercadería. No debe estar vacía
		/// </summary>
		public string Nombre_Solicitante
		{
			get{return nombre_solicitante;}
			set
			{
				if(value==null || value.Equals(""))
				{
					//debe indicar el nombre de la persona que solicitó el despacho de la mercadería
					throw new S_ComprasExcepcion("E","El nombre del solicitante no puede estar vacío.");				
				}

				nombre_solicitante= value;
			}
		}
		/// <summary>
		/// Nombre del chofer que transporta la mercadería. Puede estar vacío
		/// </summary>
		public string Nombre_Chofer
		{
			get{return nombre_chofer;}
			set
			{
				if(value==null || value.Equals(""))
				{
					//el nombre del chofer es opcional
					nombre_chofer="null";
					return;
				}

				nombre_chofer= value.Trim().Replace("'","''");
			}
		}
		/// <summary>
		/// Rut del chofer que transporta mercadería. Puede estar vacío
		/// </summary>
		public string Rut_Chofer
		{
			get{return rut_chofer;}
			set
			{
				// Empty means no driver RUT and stores the text "null". ValidarRutChofer still
				// runs on that text.
				if(value.Equals(""))
				{
					//puede estar vacío
					rut_chofer="null";
					return;
				}

				// Nine characters always fit in an int, so overflow cannot occur past this check.
				// Leading zeros are dropped by the parse below.
				if(value.Length>9)
				{
					//el tamaño máximo del rut es de 9 dígitos
					throw new S_ComprasExcepcion("E","El rut del chofer no puede tener más de 9 dígitos");				
				}

				try
				{
					int rut= int.Parse(value);

					if(rut<0)
					{
						throw new S_ComprasExcepcion("E","El rut del chofer no puede ser menor que cero");				
					}

					rut_chofer=rut.ToString();
				}
				catch (S_ComprasExcepcion)
				{
					throw;
				}
				catch
				{
					//el valor no es numérico
					throw new S_ComprasExcepcion("E","El rut debe ser numérico");				
				}
			}
		}
		/// <summary>
		/// Digito Verificador del rut del chofer. Puede estar vacío
		/// </summary>
		public string DV_Chofer
		{
			get{return dv_chofer;}
			set
			{
				if(value.Equals(""))
				{
					//puede estar vacío
					dv_chofer="null";
					return;
				}

				if(value.Length>1)
				{
					//el tamaño máximo del dígito verificador es de 1 carácter
					throw new S_ComprasExcepcion("E","El dígito verificador del chofer no puede tener más de 1 carácter");				
				}

				dv_chofer=value.ToUpper().Trim();
			}
		}
		/// <summary>
		/// Rut del Destinatario
		/// </summary>
		public string Rut_Destinatario
		{
			get{return rut_destinatario;}
			set
			{
				if(value.Equals(""))
				{
					//no puede estar vacío
					throw new S_ComprasExcepcion("E","El rut del destinatario no puede estar vacío");				
				}

				// Empty is rejected, but the literal text "null" is accepted as an explicit "no
				// RUT". ValidarRutDestinatario then skips the check.
				if(value.Equals("null"))
				{
					rut_destinatario="null";
					return;
				}

				if(value.Length>9)
				{
					//el tamaño máximo del rut es de 9 dígitos
					throw new S_ComprasExcepcion("E","El rut del destinatario no puede tener más de 9 dígitos");				
				}

				try
				{
					int rut= int.Parse(value);
					if(rut<0)
					{
						throw new S_ComprasExcepcion("E","El rut del destinatario no puede ser menor que cero");				
					}

					rut_destinatario=rut.ToString();
				}
				catch (S_ComprasExcepcion)
				{
					throw;
				}
				catch
				{
					//el valor no es numérico
					throw new S_ComprasExcepcion("E","El rut debe ser numérico");				
				}
			}
		}
		/// <summary>
		/// Digito Verificador del rut del Destinatario
		/// </summary>
		public string DV_Destinatario
		{
			get{return dv_destinatario;}
			set
			{
				if(value.Equals(""))
				{
					//no puede estar vacío
					throw new S_ComprasExcepcion("E","El dígito verificador del destinatario no puede estar vacío");				
				}

				// Same rule as Rut_Destinatario: empty is rejected, and the text "null" is stored
				// as given.
				if(value.Equals("null"))
				{
					dv_destinatario="null";
					return;
				}

				if(value.Length>1)
				{
					//el tamaño máximo del dígito verificador es de 1 carácter
					throw new S_ComprasExcepcion("E","El dígito verificador del destinatario no puede tener más de 1 carácter");				
				}

				dv_destinatario=value.ToUpper().Trim();
			}
		}

		/// <summary>
		/// Validar si el rut del destinatario es correcto, de lo contrario se produce una excepción
		/// </summary>
		public void ValidarRutDestinatario()
		{
			// The check is skipped when the RUT was never set or holds "null". DV_Destinatario is
			// not tested and is joined as stored.
			if(rut_destinatario!=null && !rut_destinatario.Equals("null"))
			{
				//validar rut del destinatario
				S_Rut Rut= new S_Rut();
				if(!Rut.Validar(rut_destinatario+dv_destinatario))
				{
					throw new S_ComprasExcepcion("E","El Rut del destinatario es incorrecto");
				}
			}
		}

		/// <summary>
		/// Validar si el rut del chofer es correcto, de lo contrario se produce una excepción
		/// </summary>
		public void ValidarRutChofer()
		{
			//validar rut del chofer
			S_Rut Rut= new S_Rut();
			// There is no guard here. With both driver fields left empty the check receives
			// "nullnull", and with neither set it receives an empty string.
			if(!Rut.Validar(rut_chofer+dv_chofer))
			{
				throw new S_ComprasExcepcion("E","El Rut del chofer es incorrecto");
			}
		}

		/// <summary>
		/// Patente del vehículo del chofer. Puede estar vacío
		/// </summary>
		public string Patente_Chofer
		{
			get{return patente_chofer;}
			set
			{
				if(value==null || value.Equals(""))
				{
					//la patente del chofer es opcional
					patente_chofer= "null";
					return;
				}

				// The value is kept verbatim, with no trim or length limit.
				patente_chofer= value;
			}
		}
		/// <summary>
		/// Institución a la cual pertenece el solicitante de la mercadería. No debe estar vacío
		/// </summary>
		public string Institucion
		{
			get{return institucion;}
			set
			{
				if(value==null || value.Equals(""))
				{
					//debe indicar la institución del solicitante del despacho de la mercadería
					throw new S_ComprasExcepcion("E","La institución no debe estar vacío");				
				}

				institucion= value;
			}
		}
		/// <summary>
		/// Fecha del traslado de la mercadería. No debe estar vacía
		/// </summary>
		public string Fecha_Desde
		{
			get{return fecha_desde;}
			set
			{
				if(value.Equals(""))
				{
					//no puede estar vacío
					throw new S_ComprasExcepcion("E","La fecha desde no puede estar vacía");				
				}

				// The text "null" is kept unquoted, so callers see either a quoted date or bare
				// null text.
				if(value.Equals("null"))
				{
					fecha_desde="null";
					return;
				}

				if(value.Length>10)
				{
					//el tamaño máximo de la fecha es de 10 carácteres en este formato dd-mm-aaaa
					throw new S_ComprasExcepcion("E","La fecha desde debe tener 8 carácteres en formato dd-mm-aaaa");				
				}

				try
				{
					System.DateTime fecha= System.DateTime.ParseExact(value,"dd-MM-yyyy",null);
					// The date is wrapped in single quotes, so input "05-03-2024" gives
					// "'3/5/2024'" under en-US. The short date form follows the current culture.
					fecha_desde="'"+fecha.ToShortDateString()+"'";

				}
				catch
				{
					//formato de la fecha es incorrecto
					throw new S_ComprasExcepcion("E","La fecha desde debe estar en formato dd-mm-aaaa");				
				}
			}
		}
		/// <summary>
		/// Fecha de llegada del traslado de la mercadería. No debe estar vacía
		/// </summary>
		public string Fecha_Hasta
		{
			get{return fecha_hasta;}
			set
			{
				if(value.Equals(""))
				{
					//no puede estar vacío
					throw new S_ComprasExcepcion("E","La fecha hasta no puede estar vacía");				
				}

				if(value.Equals("null"))
				{
					fecha_hasta="null";
					return;
				}

				if(value.Length>10)
				{
					//el tamaño máximo de la fecha es de 10 carácteres en este formato dd-mm-aaaa
					throw new S_ComprasExcepcion("E","La fecha hasta debe tener 8 carácteres en formato dd-mm-aaaa");				
				}

				try
				{
					System.DateTime fecha= System.DateTime.ParseExact(value,"dd-MM-yyyy",null);
					fecha_hasta="'"+fecha.ToShortDateString()+"'";

				}
				catch
				{
					//formato de la fecha es incorrecto
					throw new S_ComprasExcepcion("E","La fecha hasta debe estar en formato dd-mm-aaaa");				
				}
			}
		}
	}
}
