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
			Evento(u,"button3_Click");
			Evento(f2,"timer2_Tick");
			Assert.Equal(b,u.nombre);
			Evento(u,"button1_Click");
			Evento(f2,"timer2_Tick");
			Assert.Equal(a,u.nombre);
			Assert.Equal("nada",u.lista);
		}

		[Fact]
		public void AnteriorEnLaPrimeraNoQuedaPendiente()
		{
			string a=Wav("a.wav",1);
			Abrir("",a,Wav("b.wav",1),Wav("c.wav",1),Wav("d.wav",1),Wav("e.wav",1));
			Lista.SelectedIndex=0;
			Evento(f2,"listBox1_DoubleClick");
			Evento(u,"button1_Click");
			Evento(f2,"timer2_Tick");
			Lista.SelectedIndex=4;
			Evento(f2,"timer2_Tick");
			Assert.Equal(4,Lista.SelectedIndex);
			Assert.Equal(a,u.nombre);
		}

		[Fact]
		public void MoverLaBarraDeTiempoBuscaEnElAudio()
		{
			Abrir(Wav("a.wav",3));
			Evento(u,"timer1_Tick");
			Assert.Equal(3,u.trackBar1.Maximum);
			u.trackBar1.Value=2;
			Evento(u,"trackBar1_Scroll");
			Evento(f2,"timer4_Tick");
			Assert.Equal(0,u.repcont);
			Assert.InRange(u.x.CurrentPosition,2,2.5);
			Assert.Equal("Running",u.x.State.ToString());
		}

		[Fact]
		public void DockCambiaQueVentanaSigueALaOtra()
		{
			Abrir("");
			Evento(f2,"timer2_Tick");
			Assert.Equal(u.Top+u.Height,f2.Top);
			Evento(f2,"button6_Click");
			Assert.Equal(new[]{0,1},new[]{f2.docking,u.docking});
			f2.Location=new Point(300,400);
			Evento(u,"timer1_Tick");
			Evento(f2,"timer2_Tick");
			Assert.Equal(new Point(300,400-u.Height),u.Location);
			Assert.Equal(new Point(300,400),f2.Location);
		}

		[Fact]
		public void PlayPausaPausaYReanuda()
		{
			Abrir(Wav("a.wav",2));
			Evento(u,"button2_Click");
			Assert.Equal("Paused",u.x.State.ToString());
			Assert.Equal(0,u.playing);
			double p=u.x.CurrentPosition;
			System.Threading.Thread.Sleep(50);
			Assert.Equal(p,u.x.CurrentPosition);
			Evento(u,"button2_Click");
			Assert.Equal("Running",u.x.State.ToString());
			Assert.Equal(1,u.playing);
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
			Assert.Equal(0,u.mp3info);
			Assert.Contains("Cancion de prueba",((Label)Campo(f2.fmp3,"label2")).Text);
			Assert.Contains("0:01",((Label)Campo(f2.fmp3,"label5")).Text);
		}
	}
}
