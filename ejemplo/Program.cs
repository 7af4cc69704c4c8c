using System;
using Obj_Compras;

namespace Ejemplo
{
    /// <summary>
    /// Registra un proveedor como lo hace el formulario de proveedores:
    /// ejemplo.exe RUT DV "Razón social" "Dirección" Email
    /// </summary>
    class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 5)
            {
                Console.Error.WriteLine("Uso: ejemplo.exe RUT DV \"Razón social\" \"Dirección\" Email");
                return 2;
            }

            Obj_Proveedor proveedor = new Obj_Proveedor();
            try
            {
                proveedor.RUT = args[0];
                proveedor.DV = args[1];
                proveedor.Razon_Social = args[2];
                proveedor.Direccion = args[3];
                proveedor.Email = args[4];
                proveedor.Validar_Rut();
            }
            catch (S_ComprasExcepcion)
            {
                //la librería ya mostró el mensaje de error
                return 1;
            }

            Console.WriteLine("Rut:          " + proveedor.RUT + "-" + proveedor.DV);
            Console.WriteLine("Razón social: " + proveedor.Razon_Social);
            Console.WriteLine("Dirección:    " + proveedor.Direccion);
            Console.WriteLine("Email:        " + proveedor.Email);
            return 0;
        }
    }
}
