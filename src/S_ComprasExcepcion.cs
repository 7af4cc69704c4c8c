using System;
using System.Windows.Forms;

namespace Obj_Compras
{
	/// <summary>
	/// Tratamiento de excepciones comunes en los módulos de compras y ventas
	/// </summary>
	public class S_ComprasExcepcion:Exception
	{
		/// <summary>
		/// Inicializar mostrando un mensaje del tipo indicado
		/// </summary>
		/// <param name="tipo">Tipo de mensaje: E=Error, I=Información y A=Advertencia</param>
		/// <param name="mensaje">Mensaje a desplegar</param>
		public S_ComprasExcepcion(string tipo, string mensaje):base(mensaje)
		{
			//mostrar msg.
			Mensaje(tipo,mensaje,"");

		}

		/// <summary>
		/// Inicializar mostrando un mensaje del tipo indicado
		/// </summary>
		/// <param name="tipo">Tipo de mensaje: E=Error, I=Información y A=Advertencia</param>
		/// <param name="mensaje">Mensaje a desplegar</param>
		/// <param name="titulo">Texto que aparecerá en la barra de título del mensaje</param>
		public S_ComprasExcepcion(string tipo, string mensaje, string titulo):base(mensaje)
		{
			//mostrar msg.
			Mensaje(tipo,mensaje,titulo);
		}

		/// <summary>
		/// Mostrar un mensaje según el tipo indicado
		/// </summary>
		/// <param name="tipo">Tipo de mensaje: E=Error, I=Información y A=Advertencia</param>
		/// <param name="mensaje">Mensaje a desplegar</param>
		/// <param name="titulo">Texto que aparecerá en la barra de título del mensaje</param>
		private void Mensaje(string tipo, string mensaje, string titulo)
		{
			//ERROR
			if(tipo.Equals("E"))
			{
				if(titulo==null || titulo.Equals(""))
				{
					// Null and empty titles both fall back to the default for the type. The
					// two-argument constructor always passes an empty title.
					titulo= "Error";
				}

				//mostrar mensaje de error
				MessageBox.Show(mensaje,titulo,MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}
			else
			if(tipo.Equals("I"))
			{
				//texto que aparecerá en la barra de título del mensaje
				if(titulo==null || titulo.Equals(""))
				{
					titulo="Información";
				}

				//mostrar mensaje de información
				MessageBox.Show(mensaje,titulo,MessageBoxButtons.OK,MessageBoxIcon.Information);
				return;
			}
			else
			if(tipo.Equals("A"))
			{
				//texto que aparecerá en la barra de título del mensaje
				if(titulo==null || titulo.Equals(""))
				{
					titulo="Advertencia";
				}

				//mostrar mensaje de Advertencia
				MessageBox.Show(mensaje,titulo,MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
			}
		}

		/// <summary>
		/// Mostrar un mensaje de pregunta
		/// </summary>
		/// <param name="mensaje">Contenido del mensaje a desplegar</param>
		/// <param name="titulo">Texto que aparecerá en la barra de título del mensaje</param>
		public DialogResult Pregunta(string mensaje, string titulo)
		{
			//texto que aparecerá en la barra de título del mensaje
			if(titulo==null || titulo.Equals(""))
			{
				// The parameterless constructor shows no box, so new
				// S_ComprasExcepcion().Pregunta(...) asks only the question. Returns Yes or No,
				// depending on which button was pressed.
				titulo="Pregunta";
			}

			//mostrar mensaje de pregunta
			return MessageBox.Show(mensaje,titulo,MessageBoxButtons.YesNo,MessageBoxIcon.Question);
		}
		/// <summary>
		/// Empty constructor
		/// </summary>
		public S_ComprasExcepcion()
		{
		}
	}
}
