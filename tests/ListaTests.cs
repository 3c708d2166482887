/*
 * xUnit tests that drive the playlist form Form2 through its private handlers, using the
 * Reproductor base. Each test writes templist.txt or settings.txt, opens Form2, fires handlers by
 * reflection and checks the list box, the nombres array, contador and the player Form1. The media
 * files are silent WAVs and header-only AVIs.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace WindowsApplication34.Tests
{
	//Trabajos de la lista de reproducción (Form2)
	public class ListaTests : Reproductor
	{
		[Fact]
		public void InicioCargaTemplistYColoresDeSettings()
		{
			// Each line is a digit key followed by a value; keys 2 to 6 carry 64, 128, 200, 100
			// and 50, the numbers the asserts below expect in button8's colours.
			File.WriteAllText(settings,"264\n3128\n4200\n5100\n650\n");
			Abrir("",Path.Combine(carpeta,"a.wav"),Path.Combine(carpeta,"b.wav"));
			Assert.Equal(2,Lista.Items.Count);
			Assert.Equal(Path.Combine(carpeta,"b.wav"),f2.nombres[1]);
			// contador counts only the two paths; the empty last line that Abrir appends to
			// templist is not counted.
			Assert.Equal(2,f2.contador);
			Button b=(Button)Campo(f2,"button8");
			Assert.Equal(Color.FromArgb(1,64,128).ToArgb(),b.BackColor.ToArgb());
			Assert.Equal(Color.FromArgb(200,100,50).ToArgb(),b.ForeColor.ToArgb());
		}

		[Fact]
		public void ArchivoAlInicioEsLaEntradaCeroYSeReproduce()
		{
			string a=Wav("a.wav",1);
			// With a startup file, the saved templist entry is not loaded, so the list holds just
			// that file, at index 0.
			Abrir(a,Wav("otro.wav",1));
			Assert.Equal(1,Lista.Items.Count);
			Assert.Equal(0,Lista.SelectedIndex);
			Assert.Equal(a,reproductor.nombre);
			Assert.Equal(1,reproductor.estado);
			Assert.Equal("Running",reproductor.audio.State.ToString());
		}

		[Fact]
		public void ArchivosArrastradosSeAgregan()
		{
			Abrir("",Wav("a.wav",1));
			DataObject d=new DataObject(DataFormats.FileDrop,new[]{Wav("b.wav",1),Wav("c.wav",1)});
			Evento(f2,"listBox1_DragDrop",new DragEventArgs(d,0,0,0,DragDropEffects.All,DragDropEffects.All));
			Assert.Equal(3,Lista.Items.Count);
			// Dropped files are appended after the existing entry, in the order dropped.
			Assert.Equal(Path.Combine(carpeta,"c.wav"),f2.nombres[2]);
		}

		[Fact]
		public void MenosYSuprimirQuitanLaSeleccionadaYConservanElOrden()
		{
			string a=Wav("a.wav",1),b=Wav("b.wav",1),c=Wav("c.wav",1);
			Abrir("",a,b,c);
			Lista.SelectedIndex=1;
			Evento(f2,"button7_Click_1");
			// Removing index 1 shifts c down and leaves the freed last slot null.
			Assert.Equal(new[]{a,c,null},new[]{f2.nombres[0],f2.nombres[1],f2.nombres[2]});
			Lista.SelectedIndex=0;
			Evento(f2,"listBox1_KeyDown",new KeyEventArgs(Keys.Delete));
			Assert.Equal(1,Lista.Items.Count);
			Assert.Equal(c,f2.nombres[0]);
			Assert.Equal(1,f2.contador);
		}

		[Fact]
		public void DobleClicOEnterReproducenAudioYVideo()
		{
			// The WAV lasts 2 s and the AVI 1 s, so duracion shows which file was opened.
			Abrir("",Wav("a.wav",2),Avi("v.avi"));
			Lista.SelectedIndex=0;
			Evento(f2,"listBox1_DoubleClick");
			Assert.Equal(1,reproductor.estado);
			Assert.Equal(2,reproductor.duracion);
			Lista.SelectedIndex=1;
			Evento(f2,"listBox1_KeyDown",new KeyEventArgs(Keys.Return));
			Assert.Equal(2,reproductor.estado);
			Assert.Equal(1,reproductor.duracion);
			Assert.Same(reproductor.ventanaVideo.panel1,reproductor.video.Owner);
			Assert.Equal("Running",reproductor.video.State.ToString());
			//Tras el video, dos pistas seguidas: el video ya liberado no se detiene otra vez
			Lista.SelectedIndex=0;
			Evento(f2,"listBox1_DoubleClick");
			Evento(f2,"listBox1_DoubleClick");
			Assert.Equal("Running",reproductor.audio.State.ToString());
			//Enter sin entrada seleccionada no toma el tipo de la anterior
			Lista.SelectedIndex=-1;
			Evento(f2,"listBox1_KeyDown",new KeyEventArgs(Keys.Return));
			Assert.Equal(1,reproductor.estado);
		}

		[Fact]
		public void CancelarGuardarListaNoSobrescribeLaAnterior()
		{
			Abrir("",Wav("a.wav",1));
			string anterior=Path.Combine(carpeta,"anterior.txt");
			File.WriteAllText(anterior,"previo");
			((SaveFileDialog)Campo(f2,"saveFileDialog1")).FileName=anterior;
			//Cierra el diálogo (y un aviso, si lo hay) en cuanto aparece, como Cancelar
			int abiertos=Application.OpenForms.Count;
			Timer cerrar=new Timer{Interval=200};
			// abiertos is the form count before the dialog, so the form at that index is the one
			// the dialog added.
			cerrar.Tick+=delegate{ if(Application.OpenForms.Count>abiertos) Application.OpenForms[abiertos].Close(); };
			cerrar.Start();
			Evento(f2,"button2_Click_1");
			cerrar.Dispose();
			// The earlier file keeps its text, so cancelling wrote nothing.
			Assert.Equal("previo",File.ReadAllText(anterior));
		}

		[Fact]
		public void BusquedaSeleccionaCadaCoincidenciaYVuelveArriba()
		{
			Abrir("",Path.Combine(carpeta,"uno.wav"),Path.Combine(carpeta,"dos.wav"),Path.Combine(carpeta,"uno2.wav"));
			TextBox t=(TextBox)Campo(f2,"textBox1");
			t.Text="uno";
			int[] vistos=new int[4];
			for(int i=0;i<4;i++)
			{
				Evento(f2,"textBox1_KeyDown",new KeyEventArgs(Keys.Return));
				vistos[i]=Lista.SelectedIndex;
			}
			// First Enter selects uno at 0, the second uno2 at 2, the third finds nothing further
			// and stays at 2, the fourth starts from the top again at 0.
			Assert.Equal(new[]{0,2,2,0},vistos);
		}

		[Fact]
		public void AutosaveEscribeLaListaEnTemplist()
		{
			string a=Wav("a.wav",1),b=Wav("b.wav",1);
			Abrir("",a);
			DataObject d=new DataObject(DataFormats.FileDrop,new[]{b});
			Evento(f2,"listBox1_DragDrop",new DragEventArgs(d,0,0,0,DragDropEffects.All,DragDropEffects.All));
			// Deleting templist first shows that timer5_Tick itself writes it.
			File.Delete(templist);
			Evento(f2,"timer5_Tick");
			string[] lineas=File.ReadAllLines(templist);
			// The paths are written in list order, followed by an empty line.
			Assert.Equal(new[]{a,b,""},new[]{lineas[0],lineas[1],lineas[2]});
		}

		[Fact]
		public void AlTerminarCyclicPasaDeLaUltimaALaPrimeraYRandomTocaUnaDeLaLista()
		{
			string a=Wav("a.wav",1),b=Wav("b.wav",1);
			Abrir("",a,b);
			Lista.SelectedIndex=1;
			Evento(f2,"listBox1_DoubleClick");
			// The stub clamps CurrentPosition to Duration, so this makes the track look finished
			// to timer1_Tick.
			reproductor.audio.CurrentPosition=reproductor.audio.Duration;
			Evento(f2,"timer1_Tick");
			// In cyclic mode, the end of the last entry wraps to entry 0.
			Assert.Equal(0,Lista.SelectedIndex);
			Assert.Equal(a,reproductor.nombre);
			Evento(f2,"button10_Click");
			reproductor.audio.CurrentPosition=reproductor.audio.Duration;
			Evento(f2,"timer1_Tick");
			Assert.Contains(reproductor.nombre,new[]{a,b});
			// The newly chosen track starts from the beginning, so its position is below its 1 s
			// length.
			Assert.True(reproductor.audio.CurrentPosition<reproductor.audio.Duration);
		}
	}
}
