using System;
using Util;

namespace Obj_Compras
{
	/// <summary>
	/// Clase que representa el objeto Guia de Despacho
	/// </summary>
	public class Obj_GuiaDespacho
	{
		/// <summary>
		/// Every value is kept as text. Numeric setters store the int.Parse result rewritten by
		/// ToString, so "0042" is kept as "42". Optional fields left empty hold the four-letter
		/// text "null", not a null reference.
		/// </summary>
		private string cod_guia, subtotal, descuento, iva, otros_impuestos, total, observacion, fecha_guia, nombre, rut, dv, direccion, comuna; 
		//guia_electronica variable que indica si la guia fue emitida a través del servicio web del SII
		private bool guia_electronica;
		/// <summary>
		/// Código de la guía de despacho. No debe estar vacío
		/// </summary>
		public string Cod_Guia
		{
			get{return cod_guia;}
			set
			{
				// A null value fails here with NullReferenceException from Equals, before any
				// S_ComprasExcepcion is raised. The same holds for every setter in this class.
				if(value.Equals(""))
				{
					//el codigo de la guia de despacho no puede estar vacío
					throw new S_ComprasExcepcion("E","El número de la guía de despacho no debe estar vacío");				
				}

				// int.Parse accepts surrounding spaces and a leading sign, so " +15 " is accepted
				// and kept as "15". Values past 2147483647 raise OverflowException, which the bare
				// catch reports as non-numeric.
				try
				{
					//el codigo de la guia de despacho debe ser numérico y entero
					int num = int.Parse(value);
					if(num<0)
					{
						//el codigo de la guía de despacho no puede ser menor que cero
						throw new S_ComprasExcepcion("E","El número de la guía de despacho no debe ser menor que cero");				
					}
					cod_guia = num.ToString();
				}
				catch (S_ComprasExcepcion)
				{
					// Rethrowing here keeps the "below zero" message. Without this clause the bare
					// catch below would replace it with the "must be numeric" one.
					throw;
				}
				catch
				{
					//el valor indicado no es un número
					throw new S_ComprasExcepcion("E","El número de la guía de despacho debe ser numérico");				
				}
			}
		}

		/// <summary>
		/// Subtotal de la guía de despacho. No debe estar vacío
		/// </summary>
		public string SubTotal
		{
			get{return subtotal;}
			set
			{
				if(value.Equals(""))
				{
					//el subtotal de la guía de despacho no puede estar vacío
					throw new S_ComprasExcepcion("E","El subtotal de la guía de despacho no debe estar vacío");				
				}

				try
				{
					//el subtotal de la guía de despacho debe ser numérico y entero
					int Valor = int.Parse(value);
					if(Valor<0)
					{
						//el subtotal de la guía de despacho no puede ser menor que cero
						throw new S_ComprasExcepcion("E","El subtotal de la guía de despacho no debe ser menor que cero");				
					}
					subtotal = Valor.ToString();
				}
				catch (S_ComprasExcepcion)
				{
					throw;
				}
				catch
				{
					//el valor indicado no es un número
					throw new S_ComprasExcepcion("E","El subtotal de la guía de despacho debe ser numérico");				
				}
			}
		}

		/// <summary>
		/// Descuento de la guía de despacho. Puede estar vacío
		/// </summary>
		public string Descuento
		{
			get{return descuento;}
			set
			{
				if(value.Equals(""))
				{
					//el descuento de la guía de despacho puede estar vacío
					descuento = "null";
					return;
				}

				try
				{
					//el descuento de la guía de despacho debe ser numérico y entero
					int descuento = int.Parse(value);
					if(descuento<0)
					{
						//el descuento de la guía de despacho no puede ser menor que cero
						throw new S_ComprasExcepcion("E","El descuento de la guía de despacho no debe ser menor que cero");				
					}
					this.descuento = descuento.ToString();
				}
				catch (S_ComprasExcepcion)
				{
					throw;
				}
				catch
				{
					//el valor indicado no es un número
					throw new S_ComprasExcepcion("E","El descuento de la guía de despacho debe ser numérico");				
				}
			}
		}

		/// <summary>
		/// IVA de la guía de despacho. No debe estar vacío
		/// </summary>
		public string IVA
		{
			get{return iva;}
			set
			{
				if(value.Equals(""))
				{
					//el IVA de la guía de despacho no puede estar vacío
					throw new S_ComprasExcepcion("E","El I.V.A. de la guía de despacho no debe estar vacío");				
				}

				try
				{
					//el I.V.A. de la guía de despacho debe ser numérico y entero
					int IVA= int.Parse(value);
					if(IVA<0)
					{
						//el I.V.A. de la guía de despacho no puede ser menor que cero
						throw new S_ComprasExcepcion("E","El I.V.A. de la guía de despacho no debe ser menor que cero");				
					}
					this.iva = IVA.ToString();
				}
				catch (S_ComprasExcepcion)
				{
					throw;
				}
				catch
				{
					//el valor indicado no es un número
					throw new S_ComprasExcepcion("E","El I.V.A. de la guía de despacho debe ser numérico");				
				}
			}
		}

		/// <summary>
		/// OtrosImpuesto de la guía de despacho. Puede estar vacío
		/// </summary>
		public string Otros_Impuestos
		{
			get{return otros_impuestos;}
			set
			{
				if(value.Equals(""))
				{
					//los otros impuestos de la guía de despacho pueden estar vacíos
					otros_impuestos = "null";
					return;
				}

				try
				{
					//los otros impuestos de la guía de despacho debe ser numérico y entero
					int OtrosImpuestos= int.Parse(value);
					if(OtrosImpuestos<0)
					{
						//los otros impuestos de la guía de despacho no puede ser menor que cero
						throw new S_ComprasExcepcion("E","Otros Impuestos de la guía de despacho no debe ser menor que cero");				
					}
					this.otros_impuestos = OtrosImpuestos.ToString();
				}
				catch (S_ComprasExcepcion)
				{
					throw;
				}
				catch
				{
					//el valor indicado no es un número
					throw new S_ComprasExcepcion("E","Otros Impuestos de la guía de despacho debe ser numérico");				
				}
			}
		}

		/// <summary>
		/// Total de la guía de despacho. No debe estar vacío
		/// </summary>
		public string Total
		{
			get{return total;}
			set
			{
				if(value.Equals(""))
				{
					//el total de la guía de despacho no puede estar vacío
					throw new S_ComprasExcepcion("E","El total no puede estar vacío");				
				}

				try
				{
					//el total de la guía de despacho debe ser numérico y entero
					int total = int.Parse(value);
					if(total<0)
					{
						//el total de la guía de despacho no puede ser menor que cero
						throw new S_ComprasExcepcion("E","El total no puede ser menor que cero");				
					}
					this.total = total.ToString();
				}
				catch (S_ComprasExcepcion)
				{
					throw;
				}
				catch
				{
					//el valor indicado no es un número
					throw new S_ComprasExcepcion("E","El total debe ser numérico");				
				}
			}
		}

		/// <summary>
		/// Observación de la guía de despacho. Puede estar vacío y no debe tener más de 200 carácteres
		/// </summary>
		public string Observacion
		{
			get{return observacion;}
			set
			{
				if(value.Equals(""))
				{
					//la observación de la guía de despacho puede estar vacía
					observacion= "null";
					return;
				}

				// The 200 limit is checked on the raw input. Doubling apostrophes afterwards can
				// make the stored text longer, so 200 characters with one apostrophe are kept as
				// 201.
				if(value.Length>200)
				{
					//el tamaño máximo de la observación de la guía de despacho es de 200 carácteres
					throw new S_ComprasExcepcion("E","La observación no debe tener más de 200 carácteres");				
				}

				// Each apostrophe becomes two, so "O'Higgins" is kept as "O''Higgins". Trimming
				// happens after the doubling.
				observacion= value.Replace("'","''").Trim();
			}
		}

		/// <summary>
		/// Fecha de la guía de despacho. No debe estar vacía
		/// </summary>
		public string Fecha_Guia
		{
			get{return fecha_guia;}
			set
			{
				if(value.Equals(""))
				{
					//no puede estar vacío
					throw new S_ComprasExcepcion("E","La fecha de la guía de despacho no puede estar vacía");				
				}

				// dd-MM-yyyy is exactly 10 characters, so longer input is rejected before parsing.
				// Shorter input reaches ParseExact and fails there.
				if(value.Length>10)
				{
					//el tamaño máximo de la fecha es de 10 carácteres en este formato dd-mm-aaaa
					throw new S_ComprasExcepcion("E","La fecha de la guía de despacho debe tener 8 carácteres en formato dd-mm-aaaa");				
				}

				try
				{
					// A null provider means the current culture. Day and month need two digits
					// each: "05-03-2024" parses, while "5-3-2024" and "31-02-2024" do not.
					System.DateTime fecha= System.DateTime.ParseExact(value,"dd-MM-yyyy",null);
					// ToShortDateString uses the current culture, so the stored text need not
					// match the input. Under en-US, "05-03-2024" is kept as "3/5/2024".
					fecha_guia = fecha.ToShortDateString();
				}
				catch
				{
					//formato de la fecha es incorrecto
					throw new S_ComprasExcepcion("E","La fecha de la guía de despacho debe estar en formato dd-mm-aaaa");				
				}
			}
		}

		/// <summary>
		/// Guía de despacho electrónica, indica si la guía fue emitida a través del SII
		/// </summary>
		public bool Guia_Electronica
		{
			get{return guia_electronica;}
			set{guia_electronica=value;}
		}

		/// <summary>
		/// Razón social del destinatario. No debe estar vacía y no puede tener más de 100 carácteres
		/// </summary>
		public string Nombre
		{
			get{return nombre;}
			set
			{
				if(value.Equals(""))
				{
					//el nombre del destinatario no puede estar vacío
					throw new S_ComprasExcepcion("E","El nombre del destinatario no debe estar vacío");				
				}

				if(value.Length>100)
				{
					//el tamaño máximo del nombre del destinatario es de 100 carácteres
					throw new S_ComprasExcepcion("E","El nombre del destinatario no debe tener más de 100 carácteres");				
				}

				// The value is only uppercased. Unlike Direccion, it is neither trimmed nor has
				// its apostrophes doubled.
				nombre=value.ToUpper();
			}
		}

		/// <summary>
		/// Rut del destinatario del producto. No debe estar vacío
		/// </summary>
		public string RUT
		{
			get{return rut;}
			set
			{
				if(value.Equals(""))
				{
					//no puede estar vacío
					throw new S_ComprasExcepcion("E","El rut del destinatario no puede estar vacío");				
				}

				// Nine characters always fit in an int, since 999999999 is below 2147483647. A
				// sign counts toward the nine characters, and a negative value is caught below.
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

					// Leading zeros are dropped here, so "012345678" is kept as "12345678".
					// Validar_Rut works on this form.
					this.rut=rut.ToString();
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
		/// Digito Verificador del rut del destinatario del producto. No debe estar vacío
		/// </summary>
		public string DV
		{
			get{return dv;}
			set
			{
				if(value.Equals(""))
				{
					//no puede estar vacío
					throw new S_ComprasExcepcion("E","El dígito verificador no puede estar vacío");				
				}

				if(value.Length>1)
				{
					//el tamaño máximo del dígito verificador es de 1 carácter
					throw new S_ComprasExcepcion("E","El dígito verificador no puede tener más de 1 carácter");				
				}

				// The length check runs before Trim, so a single space passes and is kept as an
				// empty string. Lowercase "k" is kept as "K".
				dv=value.ToUpper().Trim();
			}
		}

		/// <summary>
		/// Validar si el rut es correcto, de lo contrario se produce una excepción
		/// </summary>
		public void Validar_Rut()
		{
			//validar rut del destinatario
			S_Rut Rut= new S_Rut();
			// Call only after RUT and DV are set. The check receives the two joined, so "12345678"
			// and "5" give "123456785", and an unset field joins as an empty string.
			if(!Rut.Validar(rut + dv))
			{
				throw new S_ComprasExcepcion("E","El Rut del destinatario es incorrecto");
			}
		}

		/// <summary>
		/// Dirección del destinatario del producto. No debe estar vacío
		/// </summary>
		public string Direccion
		{
			get{return direccion;}
			set
			{
				if(value.Equals(""))
				{
					//la dirección no puede estar vacía
					throw new S_ComprasExcepcion("E","La dirección no puede estar vacía");				
				}

				if(value.Length>100)
				{
					//el tamaño máximo de la dirección es de 100 carácteres
					throw new S_ComprasExcepcion("E","La dirección no puede tener más de 100 carácteres");				
				}

				// The value is uppercased, trimmed, and then has its apostrophes doubled. The 100
				// limit applies to the raw input.
				direccion=value.ToUpper().Trim().Replace("'","''");
			}
		}

		/// <summary>
		/// Comuna del destinatario del producto. No debe estar vacía
		/// </summary>
		public string Comuna
		{
			get{return comuna;}
			set
			{
				if(value.Equals(""))
				{
					//la comuna no puede estar vacía
					throw new S_ComprasExcepcion("E","La comuna no debe estar vacía");				
				}

				if(value.Length>50)
				{
					//el tamaño máximo de la comuna es de 50 carácteres
					throw new S_ComprasExcepcion("E","La comuna no puede tener más de 50 carácteres");				
				}

				comuna=value.ToUpper().Trim();
			}
		}
	}
}
