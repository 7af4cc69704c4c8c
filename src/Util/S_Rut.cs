namespace Util
{
	/// <summary>
	/// Validación del Rut chileno
	/// </summary>
	public class S_Rut
	{
		/// <summary>
		/// Validar un rut: los dígitos del número seguidos del dígito verificador (módulo 11)
		/// </summary>
		/// <param name="rut">Número y dígito verificador juntos, sin puntos ni guión</param>
		/// <returns>true si el dígito verificador corresponde al número, false en caso contrario</returns>
		public bool Validar(string rut)
		{
			if(rut==null || rut.Length<2)
			{
				return false;
			}

			string numero= rut.Substring(0,rut.Length-1);
			string dv= rut.Substring(rut.Length-1).ToUpper();
			int suma=0, factor=2;

			for(int i=numero.Length-1;i>=0;i--)
			{
				//el número sólo puede tener dígitos
				if(numero[i]<'0' || numero[i]>'9')
				{
					return false;
				}

				suma+= (numero[i]-'0')*factor;
				factor= factor==7 ? 2 : factor+1;
			}

			int resto= 11-suma%11;
			string esperado= resto==11 ? "0" : resto==10 ? "K" : resto.ToString();
			return dv.Equals(esperado);
		}
	}
}
