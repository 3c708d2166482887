/*
 * Shows the tags of the track Form1 is playing. A 100 ms timer polls the open Form1 for its
 * mp3info flag, clears the flag, then reads the file name, title, artist, album and length with
 * TagLib into five labels. When the user closes the window it is only hidden, so it can be shown
 * again.
 */
#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace WindowsApplication34
{
	public class Formmp3 : System.Windows.Forms.Form
	{
		//Contenedor de componentes del diseñador
		private System.ComponentModel.IContainer components = null;
		//Nombre del archivo
		private System.Windows.Forms.Label label1;
		//Título
		private System.Windows.Forms.Label label2;
		//Artista
		private System.Windows.Forms.Label label3;
		//Álbum
		private System.Windows.Forms.Label label4;
		//Duración
		private System.Windows.Forms.Label label5;
		//Prueba de cambio de canción en el reproductor
		private System.Windows.Forms.Timer timer1;
		//Constructor del formmp3
		public Formmp3()
		{
			InitializeComponent();
		}
		//Liberación de componentes
		protected override void Dispose(bool disposing)
		{
			if(disposing && components!=null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		//Diseño del formulario
		private void InitializeComponent()
		{
			components=new System.ComponentModel.Container();
			label1=new System.Windows.Forms.Label();
			label2=new System.Windows.Forms.Label();
			label3=new System.Windows.Forms.Label();
			label4=new System.Windows.Forms.Label();
			label5=new System.Windows.Forms.Label();
			timer1=new System.Windows.Forms.Timer(components);
			SuspendLayout();
			//label1
			label1.AutoSize=true;
			label1.Location=new Point(8,8);
			label1.Name="label1";
			label1.TabIndex=0;
			//label2
			label2.AutoSize=true;
			label2.Location=new Point(8,28);
			label2.Name="label2";
			label2.TabIndex=1;
			//label3
			label3.AutoSize=true;
			label3.Location=new Point(8,48);
			label3.Name="label3";
			label3.TabIndex=2;
			//label4
			label4.AutoSize=true;
			label4.Location=new Point(8,68);
			label4.Name="label4";
			label4.TabIndex=3;
			//label5
			label5.AutoSize=true;
			label5.Location=new Point(8,88);
			label5.Name="label5";
			label5.TabIndex=4;
			//timer1
			timer1.Enabled=true;
			timer1.Interval=100;
			timer1.Tick+=new EventHandler(timer1_Tick);
			//Formmp3
			AutoScaleDimensions=new SizeF(6F,13F);
			AutoScaleMode=AutoScaleMode.Font;
			BackColor=Color.Black;
			ClientSize=new Size(300,112);
			Controls.Add(label5);
			Controls.Add(label4);
			Controls.Add(label3);
			Controls.Add(label2);
			Controls.Add(label1);
			ForeColor=Color.White;
			Name="Formmp3";
			Text="MP3 info";
			FormClosing+=new FormClosingEventHandler(Formmp3_FormClosing);
			ResumeLayout(false);
			PerformLayout();
		}
		//Información del audio en reproducción cuando el reproductor la pide (mp3info 1)
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			Form1 reproductor=(Form1)Application.OpenForms["Form1"];
			// It does nothing until the player sets mp3info to 1, and resetting the flag to 0 at
			// once means each request refreshes the labels a single time.
			if(reproductor==null || reproductor.mp3info!=1)
				return;
			reproductor.mp3info=0;
			// The labels are cleared before the read, so a file TagLib cannot open leaves them
			// blank, because the catch below ignores the error.
			label1.Text="";
			label2.Text="";
			label3.Text="";
			label4.Text="";
			label5.Text="";
			try
			{
				TagLib.File f=TagLib.File.Create(reproductor.nombre);
				label1.Text="File: " + reproductor.nombre.Substring(reproductor.nombre.LastIndexOfAny(new char[]{'\\','/'})+1);
				label2.Text="Title: " + f.Tag.Title;
				label3.Text="Artist: " + f.Tag.FirstPerformer;
				label4.Text="Album: " + f.Tag.Album;
				// Whole minutes, then seconds padded to two digits: a 61.4-second file shows 1:01.
				label5.Text="Length: " + (int)f.Properties.Duration.TotalMinutes + ":" + f.Properties.Duration.Seconds.ToString("00");
				f.Dispose();
			}catch{}
		}
		//Al cerrar solo se oculta, así el botón MP3 enconder la vuelve a abrir
		private void Formmp3_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if(e.CloseReason==CloseReason.UserClosing)
			{
				e.Cancel=true;
				Visible=false;
			}
		}
	}
}
