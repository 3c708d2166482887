using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(CollectionBehavior.CollectionPerAssembly)]

namespace WindowsApplication34.Tests
{
	//Base de las pruebas: crea la lista como el programa y deja settings.txt y templist.txt como estaban
	public class Reproductor : IDisposable
	{
		protected static readonly string carpeta=Path.Combine(Path.GetTempPath(),"wa34");
		protected static readonly string settings=Application.StartupPath + "/settings.txt";
		protected static readonly string templist=Application.StartupPath + "/templist.txt";
		readonly string settingsOriginal=File.ReadAllText(settings);
		protected Form2 f2;
		protected Form1 reproductor;

		public Reproductor()
		{
			Directory.CreateDirectory(carpeta);
			File.Delete(templist);
		}

		//Form2 como lo abre Program.Main, con templist.txt guardado antes si hay lista
		protected void Abrir(string archivo, params string[] lista)
		{
			if(lista.Length>0)
				File.WriteAllLines(templist,lista.Concat(new[]{""}));
			f2=new Form2();
			f2.archivo=archivo;
			f2.Show();
			reproductor=(Form1)Campo(f2,"reproductor");
		}

		protected static object Campo(object o, string nombre)
		{
			return o.GetType().GetField(nombre,BindingFlags.Instance|BindingFlags.Public|BindingFlags.NonPublic).GetValue(o);
		}

		//Llama a un manejador de eventos privado como lo hace su evento
		protected static void Evento(object o, string nombre, EventArgs e=null)
		{
			o.GetType().GetMethod(nombre,BindingFlags.Instance|BindingFlags.NonPublic).Invoke(o,new object[]{o,e ?? EventArgs.Empty});
		}

		protected ListBox Lista
		{
			get{return f2.listBox1;}
		}

		//WAV de silencio: PCM, mono, 8000 Hz, 8 bits
		protected static string Wav(string nombre, int segundos)
		{
			string ruta=Path.Combine(carpeta,nombre);
			byte[] fmt={1,0,1,0,0x40,0x1F,0,0,0x40,0x1F,0,0,1,0,8,0};
			File.WriteAllBytes(ruta,Trozo("RIFF","WAVE",Trozo("fmt ","",fmt),Trozo("data","",new byte[8000*segundos])));
			return ruta;
		}

		//AVI de un segundo (10 cuadros de 100000 microsegundos) con solo sus cabeceras
		protected static string Avi(string nombre)
		{
			string ruta=Path.Combine(carpeta,nombre);
			byte[] avih=new byte[56],strh=new byte[56];
			BitConverter.GetBytes(100000).CopyTo(avih,0);
			BitConverter.GetBytes(10).CopyTo(avih,16);
			Encoding.ASCII.GetBytes("vids").CopyTo(strh,0);
			byte[] strl=Trozo("LIST","strl",Trozo("strh","",strh),Trozo("strf","",new byte[40]));
			File.WriteAllBytes(ruta,Trozo("RIFF","AVI ",Trozo("LIST","hdrl",Trozo("avih","",avih),strl)));
			return ruta;
		}

		//Trozo RIFF: identificador, tamaño, tipo y contenido
		static byte[] Trozo(string id, string tipo, params byte[][] partes)
		{
			byte[] datos=Encoding.ASCII.GetBytes(tipo).Concat(partes.SelectMany(p => p)).ToArray();
			return Encoding.ASCII.GetBytes(id).Concat(BitConverter.GetBytes(datos.Length)).Concat(datos).ToArray();
		}

		public void Dispose()
		{
			foreach(Form f in Application.OpenForms.Cast<Form>().ToList())
				f.Dispose();
			File.WriteAllText(settings,settingsOriginal);
			File.Delete(templist);
		}
	}
}
