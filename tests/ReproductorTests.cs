/*
 * Tests of Form1's buttons, time bar and docking, and of the skins and mp3 info windows, all
 * reached through Form2 as the program opens it. The player's handlers mostly set shared fields
 * such as lista, repcont, docking and mp3info; each test then fires the Form2 or child-window tick
 * that acts on the field and checks the result.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WindowsApplication34.Tests
{
	//Trabajos del reproductor (Form1) y de las ventanas de skins y mp3 info, a través de la lista
	public class ReproductorTests : Reproductor
	{
		[Fact]
		public void SiguienteYAnteriorCambianLaPista()
		{
			string a=Wav("a.wav",1),b=Wav("b.wav",1);
			Abrir(a);
			DataObject d=new DataObject(DataFormats.FileDrop,new[]{b});
			Evento(f2,"listBox1_DragDrop",new DragEventArgs(d,0,0,0,DragDropEffects.All,DragDropEffects.All));
			// button3 only sets lista to "mas"; the track changes when Form2's timer2_Tick reads
			// it.
			Evento(reproductor,"button3_Click");
			Evento(f2,"timer2_Tick");
			Assert.Equal(b,reproductor.nombre);
			Evento(reproductor,"button1_Click");
			Evento(f2,"timer2_Tick");
			Assert.Equal(a,reproductor.nombre);
			// Once the request is served, lista is back to "nada".
			Assert.Equal("nada",reproductor.lista);
		}

		[Fact]
		public void AnteriorEnLaPrimeraNoQuedaPendiente()
		{
			string a=Wav("a.wav",1);
			Abrir("",a,Wav("b.wav",1),Wav("c.wav",1),Wav("d.wav",1),Wav("e.wav",1));
			Lista.SelectedIndex=0;
			Evento(f2,"listBox1_DoubleClick");
			Evento(reproductor,"button1_Click");
			Evento(f2,"timer2_Tick");
			Lista.SelectedIndex=4;
			// Previous on the first entry must not stay pending: after selecting index 4, another
			// tick keeps that selection and keeps playing a.wav.
			Evento(f2,"timer2_Tick");
			Assert.Equal(4,Lista.SelectedIndex);
			Assert.Equal(a,reproductor.nombre);
		}

		[Fact]
		public void MoverLaBarraDeTiempoBuscaEnElAudio()
		{
			Abrir(Wav("a.wav",3));
			Evento(reproductor,"timer1_Tick");
			// timer1_Tick copies duracion, 3 s, into the bar's Maximum.
			Assert.Equal(3,reproductor.trackBar1.Maximum);
			reproductor.trackBar1.Value=2;
			Evento(reproductor,"trackBar1_Scroll");
			Evento(f2,"timer4_Tick");
			Assert.Equal(0,reproductor.repcont);
			// timer4 seeks to the bar value 2 and clears repcont; the range allows for time
			// passing after the seek.
			Assert.InRange(reproductor.audio.CurrentPosition,2,2.5);
			Assert.Equal("Running",reproductor.audio.State.ToString());
		}

		[Fact]
		public void DockCambiaQueVentanaSigueALaOtra()
		{
			Abrir("");
			Evento(f2,"timer2_Tick");
			// By default the list follows the player, sitting just below it.
			Assert.Equal(reproductor.Top+reproductor.Height,f2.Top);
			Evento(f2,"button6_Click");
			// button6 swaps the flags, so the player now follows the list.
			Assert.Equal(new[]{0,1},new[]{f2.docking,reproductor.docking});
			f2.Location=new Point(300,400);
			Evento(reproductor,"timer1_Tick");
			Evento(f2,"timer2_Tick");
			// The player's tick puts it right above the list: Top is 400 minus the player's
			// Height.
			Assert.Equal(new Point(300,400-reproductor.Height),reproductor.Location);
			Assert.Equal(new Point(300,400),f2.Location);
		}

		[Fact]
		public void PlayPausaPausaYReanuda()
		{
			Abrir(Wav("a.wav",2));
			Evento(reproductor,"button2_Click");
			Assert.Equal("Paused",reproductor.audio.State.ToString());
			Assert.Equal(0,reproductor.playing);
			double p=reproductor.audio.CurrentPosition;
			System.Threading.Thread.Sleep(50);
			// While paused, the position does not move as time passes.
			Assert.Equal(p,reproductor.audio.CurrentPosition);
			Evento(reproductor,"button2_Click");
			Assert.Equal("Running",reproductor.audio.State.ToString());
			Assert.Equal(1,reproductor.playing);
		}

		[Fact]
		public void DobleClicEnUnSkinCambiaElFondoYLoGuarda()
		{
			string skins=Application.StartupPath + "/Xymphonia skins/";
			new Bitmap(7,5).Save(skins + "prueba.jpg",System.Drawing.Imaging.ImageFormat.Jpeg);
			new Bitmap(7,5).Save(skins + "prueba general.jpg",System.Drawing.Imaging.ImageFormat.Jpeg);
			try
			{
				File.WriteAllText(settings,"264\n");
				Abrir("");
				ListBox l=(ListBox)Campo(f2.f7,"listBox1");
				l.SelectedItem="prueba";
				Evento(f2.f7,"listBox1_DoubleClick");
				Assert.Equal(7,f2.BackgroundImage.Width);
				Assert.Equal(new[]{"0" + skins + "prueba.jpg","1" + skins + "prueba general.jpg","264"},File.ReadAllLines(settings));
			}
			finally
			{
				File.Delete(skins + "prueba.jpg");
				File.Delete(skins + "prueba general.jpg");
			}
		}

		[Fact]
		public void AudioConTituloLlenaMp3Info()
		{
			string a=Wav("titulo.wav",1);
			TagLib.File t=TagLib.File.Create(a);
			t.Tag.Title="Cancion de prueba";
			t.Save();
			t.Dispose();
			Abrir(a);
			Evento(f2.fmp3,"timer1_Tick");
			Assert.Equal(0,reproductor.mp3info);
			Assert.Contains("Cancion de prueba",((Label)Campo(f2.fmp3,"label2")).Text);
			// The 1 s WAV shows as 0 minutes and 01 seconds.
			Assert.Contains("0:01",((Label)Campo(f2.fmp3,"label5")).Text);
		}
	}
}
