#region Using directives

using System;
using System.Windows.Forms;

#endregion

namespace WindowsApplication34
{
	static class Program
	{
		//Inicio del programa: la lista de reproducción crea y muestra el reproductor
		[STAThread]
		static void Main(string[] args)
		{
			Form2 f2=new Form2();
			//Archivo abierto con el programa
			if(args.Length>0)
				f2.archivo=args[0];
			Application.Run(f2);
		}
	}
}
