using System;

namespace Obj_Compras
{
	/// <summary>
	/// Clase que representa el objeto nota de crédito o débito
	/// </summary>
	public class Obj_NotaCreditoDebito
	{
		/// <summary>
		/// All values are text. Numeric setters keep the int.Parse result rewritten by ToString, so
		/// "007" is kept as "7". Optional fields left empty hold the text "null".
		/// </summary>
		private string 
			cod_nota, subtotal, iva, otros_impuestos, total, observacion, debito_credito, fecha_nota, 
			fecha_recepcion, contenedor, numero_nota, otros_impuestos_rec;
		/// <summary>
		/// These flags start as false, and their setters accept any value.
		/// </summary>
		private bool 
			nota_electronica, anulada, exenta;
		/// <summary>
		/// Código de la nota de crédito o débito. No debe estar vacío
		/// </summary>
		public string Cod_Nota
		{
			get{return cod_nota;}
			set
			{
				// A null value fails here with NullReferenceException from Equals, before any
				// S_ComprasExcepcion. Every setter in this class shares this behaviour.
				if(value.Equals(""))
				{
					//el código de la Nota de Crédito o Débito no puede estar vacío
					throw new S_ComprasExcepcion("E","El código de la Nota de Crédito o Débito no debe estar vacío");				
				}

				try
				{
					// Values past 2147483647 raise OverflowException and are reported as
					// non-numeric. Surrounding spaces and a leading plus sign are accepted.
					int codigo= int.Parse(value);
					if(codigo<0)
					{
						throw new S_ComprasExcepcion("E","El código de la Nota de Crédito o Débito no debe ser menor que cero");				
					}

					cod_nota=codigo.ToString();
				}
				catch (S_ComprasExcepcion)
				{
					// Rethrowing keeps the "below zero" message from being replaced by the "must
					// be numeric" one in the bare catch.
					throw;
				}
				catch
				{
					//el valor indicado no es un número
					throw new S_ComprasExcepcion("E","El código de la Nota de Crédito o Débito debe ser numérico");				
				}
			}
		}

		/// <summary>
		/// Número de la nota de crédito o débito. No debe estar vacío
		/// </summary>
		public string Numero_Nota
		{
			get{return numero_nota;}
			set
			{
				if(value.Equals(""))
				{
					//el número de la Nota de Crédito o Débito no puede estar vacío
					throw new S_ComprasExcepcion("E","El número de la Nota de Crédito o Débito no debe estar vacío");				
				}

				// Same rules as Cod_Nota. Nothing here ties the two values together.
				try
				{
					int numero= int.Parse(value);
					if(numero<0)
					{
						throw new S_ComprasExcepcion("E","El número de la Nota de Crédito o Débito no debe ser menor que cero");				
					}

					numero_nota=numero.ToString();
				}
				catch (S_ComprasExcepcion)
				{
					throw;
				}
				catch
				{
					//el valor indicado no es un número
					throw new S_ComprasExcepcion("E","El número de la Nota de Crédito o Débito debe ser numérico");				
				}
			}
		}

		/// <summary>
		/// Subtotal de la nota de crédito o débito. No debe estar vacío
		/// </summary>
		public string SubTotal
		{
			get{return subtotal;}
			set
			{
				if(value.Equals(""))
				{
					//el subtotal de la Nota de Crédito o Débito no puede estar vacío
					throw new S_ComprasExcepcion("E","El subtotal de la Nota de Crédito o Débito no debe estar vacío");				
				}

				try
				{
					//el subtotal de la Nota de Crédito o Débito debe ser numérico y entero
					int SubTotal = int.Parse(value);
					if(SubTotal<0)
					{
						//el subtotal de la Nota de Crédito o Débito no puede ser menor que cero
						throw new S_ComprasExcepcion("E","El subtotal de la Nota de Crédito o Débito no debe ser menor que cero");				
					}
					subtotal = SubTotal.ToString();
				}
				catch (S_ComprasExcepcion)
				{
					throw;
				}
				catch
				{
					//el valor indicado no es un número
					throw new S_ComprasExcepcion("E","El subtotal de la Nota de Crédito o Débito debe ser numérico");				
				}
			}
		}

		/// <summary>
		/// IVA de la nota de crédito o débito. No debe estar vacío
		/// </summary>
		public string IVA
		{
			get{return iva;}
			set
			{
				if(value.Equals(""))
				{
					//el IVA de la Nota de Crédito o Débito no puede estar vacío
					throw new S_ComprasExcepcion("E","El I.V.A. de la Nota de Crédito o Débito no debe estar vacío");				
				}

				try
				{
					//el I.V.A. de la Nota de Crédito o Débito debe ser numérico y entero
					int IVA= int.Parse(value);
					if(IVA<0)
					{
						//el I.V.A. de la Nota de Crédito o Débito no puede ser menor que cero
						throw new S_ComprasExcepcion("E","El I.V.A. de la Nota de Crédito o Débito no debe ser menor que cero");				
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
					throw new S_ComprasExcepcion("E","El I.V.A. de la Nota de Crédito o Débito debe ser numérico");				
				}
			}
		}

		/// <summary>
		/// OtrosImpuesto de la nota de crédito o débito. Puede estar vacío
		/// </summary>
		public string Otros_Impuestos
		{
			get{return otros_impuestos;}
			set
			{
				if(value.Equals(""))
				{
					//los otros impuestos de la Nota de Crédito o Débito pueden estar vacíos
					otros_impuestos = "null";
					return;
				}

				try
				{
					//los otros impuestos de la Nota de Crédito o Débito debe ser numérico y entero
					int OtrosImpuestos= int.Parse(value);
					if(OtrosImpuestos<0)
					{
						//los otros impuestos de la Nota de Crédito o Débito no puede ser menor que cero
						throw new S_ComprasExcepcion("E","Otros Impuestos de la Nota de Crédito o Débito no debe ser menor que cero");				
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
					throw new S_ComprasExcepcion("E","Otros Impuestos de la Nota de Crédito o Débito debe ser numérico");				
				}
			}
		}

		/// <summary>
		/// OtrosImpuesto recupearbles de la nota de crédito o débito. Puede estar vacío
		/// </summary>
		public string Otros_Impuestos_Recuperables 
		{
			get{return otros_impuestos_rec;}
			set
			{
				// This follows Otros_Impuestos: empty stores the text "null", and anything else
				// must be a non-negative int.
				if(value.Equals(""))
				{
					//los otros impuestos de la Nota de Crédito o Débito pueden estar vacíos
					otros_impuestos_rec = "null";
					return;
				}

				try
				{
					//los otros impuestos de la Nota de Crédito o Débito debe ser numérico y entero
					int OtrosImpuestosRec= int.Parse(value);
					if(OtrosImpuestosRec<0)
					{
						//los otros impuestos de la Nota de Crédito o Débito no puede ser menor que cero
						throw new S_ComprasExcepcion("E","Otros Impuestos Recuperables de la Nota de Crédito o Débito no debe ser menor que cero");				
					}
					this.otros_impuestos_rec = OtrosImpuestosRec.ToString();
				}
				catch (S_ComprasExcepcion)
				{
					throw;
				}
				catch
				{
					//el valor indicado no es un número
					throw new S_ComprasExcepcion("E","Otros Impuestos Recuperables de la Nota de Crédito o Débito debe ser numérico");				
				}
			}
		}

		/// <summary>
		/// Total de la nota de crédito o débito. No debe estar vacía
		/// </summary>
		public string Total
		{
			get{return total;}
			set
			{
				if(value.Equals(""))
				{
					//el total de la Nota de Crédito o Débito no puede estar vacío
					throw new S_ComprasExcepcion("E","El total no puede estar vacío");				
				}

				try
				{
					//el total de la Nota de Crédito o Débito debe ser numérico y entero
					int total = int.Parse(value);
					if(total<0)
					{
						//el total de la Nota de Crédito o Débito no puede ser menor que cero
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
		/// Observación de la nota de crédito o débito. Puede estar vacío y no debe tener más de 200 carácteres
		/// </summary>
		public string Observacion
		{
			get{return observacion;}
			set
			{
				if(value.Equals(""))
				{
					//la observación de la Nota de Crédito o Débito puede estar vacía
					observacion= "null";
					return;
				}

				// The 200 limit is checked before apostrophes are doubled, so the stored text can
				// exceed it.
				if(value.Length>200)
				{
					//el tamaño máximo de la observación de la Nota de Crédito o Débito es de 200 carácteres
					throw new S_ComprasExcepcion("E","La observación no debe tener más de 200 carácteres");				
				}

				observacion= value.Replace("'","''").Trim();
			}
		}

		/// <summary>
		/// Fecha de la nota de crédito o débito. No debe estar vacía
		/// </summary>
		public string Fecha_Nota
		{
			get{return fecha_nota;}
			set
			{
				if(value.Equals(""))
				{
					//no puede estar vacío
					throw new S_ComprasExcepcion("E","La fecha de la Nota de Crédito o Débito no puede estar vacía");				
				}

				// dd-MM-yyyy is exactly 10 characters. Shorter input passes this check and fails
				// in ParseExact.
				if(value.Length>10)
				{
					//el tamaño máximo de la fecha es de 10 carácteres en este formato dd-mm-aaaa
					throw new S_ComprasExcepcion("E","La fecha de la Nota de Crédito o Débito debe tener 8 carácteres en formato dd-mm-aaaa");				
				}

				try
				{
					// Parsing uses the current culture. "05-03-2024" parses, while "5-3-2024" and
					// "31-02-2024" do not.
					System.DateTime fecha= System.DateTime.ParseExact(value,"dd-MM-yyyy",null);

					// ToShortDateString follows the current culture, so under en-US "05-03-2024"
					// is kept as "3/5/2024". Unlike the dates in Obj_Mercaderia, no quotes are
					// added.
					fecha_nota = fecha.ToShortDateString();
				}
				catch
				{
					//formato de la fecha es incorrecto
					throw new S_ComprasExcepcion("E","La fecha de la Nota de Crédito o Débito debe estar en formato dd-mm-aaaa");				
				}
			}
		}

		/// <summary>
		/// Fecha de recepción de la nota de crédito o débito. No debe estar vacía
		/// </summary>
		public string Fecha_Recepcion
		{
			get{return fecha_recepcion;}
			set
			{
				if(value.Equals(""))
				{
					//no puede estar vacío
					throw new S_ComprasExcepcion("E","La fecha de recepción de la Nota de Crédito o Débito no puede estar vacía");				
				}

				// Same format rules as Fecha_Nota. Nothing here compares the two dates.
				if(value.Length>10)
				{
					//el tamaño máximo de la fecha es de 10 carácteres en este formato dd-mm-aaaa
					throw new S_ComprasExcepcion("E","La fecha de recepción de la Nota de Crédito o Débito debe tener 8 carácteres en formato dd-mm-aaaa");				
				}

				try
				{
					System.DateTime fecha= System.DateTime.ParseExact(value,"dd-MM-yyyy",null);

					fecha_recepcion = fecha.ToShortDateString();
				}
				catch
				{
					//formato de la fecha es incorrecto
					throw new S_ComprasExcepcion("E","La fecha de recepción de la Nota de Crédito o Débito debe estar en formato dd-mm-aaaa");				
				}
			}
		}

		/// <summary>
		/// contenedor de la nota de crédito o débito
		/// </summary>
		public string Contenedor
		{
			get{return contenedor;}
			set
			{
				if(value.Equals(""))
				{
					//el contenedor de la nota de crédito o débito puede estar vacío
					contenedor= "null";
					return;
				}

				// The 50 limit applies to the raw input, before doubling and trimming.
				if(value.Length>50)
				{
					//el tamaño máximo del contenedor de la Nota de Crédito o Débito es de 50 carácteres
					throw new S_ComprasExcepcion("E","El contenedor no debe tener más de 50 carácteres");				
				}

				contenedor= value.Replace("'","''").Trim();
			}
		}

		/// <summary>
		/// Nota de crédito electrónica, indica si la nota fue emitida a través del SII
		/// </summary>
		public bool Nota_Electronica
		{
			get{return nota_electronica;}
			set{nota_electronica=value;}
		}

		/// <summary>
		/// Nota de crédito o débito anulada. true=la nota está anulada y false=no está anulada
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
		/// Nota de crédito o débito exenta. true=la nota está exenta y false=no está exenta
		/// </summary>
		public bool Exenta
		{
			get{return exenta;}
			set
			{
				exenta=value;
			}
		}

		/// <summary>
		/// indica si la nota es de crédito o de débito
		/// </summary>
		public string Debito_Credito
		{
			get{return debito_credito;}
			set
			{
				if(value.Equals(""))
				{
					//no puede estar vacío
					throw new S_ComprasExcepcion("E","Debe indicar si la nota es de crédito o débito");				
				}
				// Any single character passes. Nothing here restricts which letters mean credit or
				// debit.
				if(value.Length>1)
				{
					//no puede tener más de 1 carácter
					throw new S_ComprasExcepcion("E","La indicación de si la nota es de crédito o débito no debe tener más de 1 carácter");				
				}

				// An apostrophe input becomes two characters, so this field can hold "''" even
				// though input is limited to one.
				debito_credito= value.Replace("'","''");
			}
		}
	}
}
