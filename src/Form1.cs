#region Using directives

using Microsoft.DirectX.AudioVideoPlayback;
using System;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace WindowsApplication34
{
	public class Form1 : System.Windows.Forms.Form
	{
		//Contenedor de componentes del diseñador
		private System.ComponentModel.IContainer components = null;
		//Archivo de audio en reproducción
		public Audio audio;
		//Archivo de video en reproducción
		public Video video;
		//Ventana de video
		public Form4 ventanaVideo=new Form4();
		//Dirección del archivo en reproducción
		public string nombre;
		//Dirección de la canción seleccionada en la lista
		public string nombrex;
		//Orden de cambio de canción para la lista: "mas" siguiente, "menos" anterior, "nada"
		public string lista="nada";
		//Duración en segundos del archivo en reproducción, para la barrita de tiempo
		public int duracion;
		//Estado del reproductor: 0 (Nada abierto), 1 (audio), 2 (video)
		public int estado=0;
		//mp3 info status
		public int mp3info=0;
		//Estado de playing: 1 reproduciendo, 0 en pausa
		public int playing=0;
		//Registro de ubicación de la lista de reproducción
		public int docking=0;
		//Aviso a la lista de que el usuario movió la barrita de tiempo
		public int repcont=0;
		//Barrita de tiempo
		public System.Windows.Forms.TrackBar trackBar1;
		//Nombre del archivo en reproducción
		private System.Windows.Forms.Label label1;
		//Botón anterior
		private System.Windows.Forms.Button button1;
		//Botón play/pausa
		private System.Windows.Forms.Button button2;
		//Botón siguiente
		private System.Windows.Forms.Button button3;
		//Timer de información y docking
		private System.Windows.Forms.Timer timer1;
		//Constructor del form1
		public Form1()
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
			trackBar1=new System.Windows.Forms.TrackBar();
			label1=new System.Windows.Forms.Label();
			button1=new System.Windows.Forms.Button();
			button2=new System.Windows.Forms.Button();
			button3=new System.Windows.Forms.Button();
			timer1=new System.Windows.Forms.Timer(components);
			SuspendLayout();
			//label1
			label1.AutoSize=true;
			label1.Font=new Font("Arial",9.75F,FontStyle.Regular,GraphicsUnit.Point,0);
			label1.ForeColor=Color.White;
			label1.Location=new Point(8,8);
			label1.Name="label1";
			label1.Size=new Size(0,16);
			label1.TabIndex=0;
			//trackBar1
			trackBar1.Location=new Point(8,30);
			trackBar1.Maximum=0;
			trackBar1.Name="trackBar1";
			trackBar1.Size=new Size(359,45);
			trackBar1.TabIndex=1;
			trackBar1.TickStyle=TickStyle.None;
			trackBar1.Scroll+=new EventHandler(trackBar1_Scroll);
			//button1
			button1.BackColor=Color.Black;
			button1.FlatStyle=FlatStyle.Popup;
			button1.Font=new Font("Arial",8.25F,FontStyle.Bold,GraphicsUnit.Point,0);
			button1.ForeColor=Color.WhiteSmoke;
			button1.Location=new Point(130,66);
			button1.Name="button1";
			button1.Size=new Size(36,20);
			button1.TabIndex=2;
			button1.Text="|<<";
			button1.UseVisualStyleBackColor=false;
			button1.Click+=new EventHandler(button1_Click);
			//button2
			button2.BackColor=Color.Black;
			button2.FlatStyle=FlatStyle.Popup;
			button2.Font=new Font("Arial",8.25F,FontStyle.Bold,GraphicsUnit.Point,0);
			button2.ForeColor=Color.WhiteSmoke;
			button2.Location=new Point(170,66);
			button2.Name="button2";
			button2.Size=new Size(36,20);
			button2.TabIndex=3;
			button2.Text=">||";
			button2.UseVisualStyleBackColor=false;
			button2.Click+=new EventHandler(button2_Click);
			//button3
			button3.BackColor=Color.Black;
			button3.FlatStyle=FlatStyle.Popup;
			button3.Font=new Font("Arial",8.25F,FontStyle.Bold,GraphicsUnit.Point,0);
			button3.ForeColor=Color.WhiteSmoke;
			button3.Location=new Point(210,66);
			button3.Name="button3";
			button3.Size=new Size(36,20);
			button3.TabIndex=4;
			button3.Text=">>|";
			button3.UseVisualStyleBackColor=false;
			button3.Click+=new EventHandler(button3_Click);
			//timer1
			timer1.Enabled=true;
			timer1.Interval=100;
			timer1.Tick+=new EventHandler(timer1_Tick);
			//Form1
			AutoScaleDimensions=new SizeF(6F,13F);
			AutoScaleMode=AutoScaleMode.Font;
			BackColor=Color.Black;
			ClientSize=new Size(375,94);
			Controls.Add(button3);
			Controls.Add(button2);
			Controls.Add(button1);
			Controls.Add(trackBar1);
			Controls.Add(label1);
			FormBorderStyle=FormBorderStyle.FixedSingle;
			MaximizeBox=false;
			Name="Form1";
			Text="Player";
			ResumeLayout(false);
			PerformLayout();
		}
		//Canción anterior
		private void button1_Click(object sender, System.EventArgs e)
		{
			lista="menos";
		}
		//Play y pausa
		private void button2_Click(object sender, System.EventArgs e)
		{
			if(playing==1)
			{
				if(estado==1){audio.Pause();}
				if(estado==2){video.Pause();}
				playing=0;
			}
			else
			{
				if(estado==1){audio.Play();}
				if(estado==2){video.Play();}
				playing=1;
			}
		}
		//Canción siguiente
		private void button3_Click(object sender, System.EventArgs e)
		{
			lista="mas";
		}
		//El usuario movió la barrita: la lista repite el audio desde ahí (timer4 del form2)
		private void trackBar1_Scroll(object sender, System.EventArgs e)
		{
			if(estado==1)
				repcont=1;
		}
		//Nombre, barrita de tiempo y docking con la lista
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			if(nombre!=null)
				label1.Text=nombre.Substring(nombre.LastIndexOfAny(new char[]{'\\','/'})+1);
			trackBar1.Maximum=duracion;
			//Mientras la lista no atiende el cambio del usuario la barrita no se mueve
			if(repcont==0)
			{
				if(estado==1)
					trackBar1.Value=Math.Min((int)audio.CurrentPosition,trackBar1.Maximum);
				if(estado==2)
					trackBar1.Value=Math.Min((int)video.CurrentPosition,trackBar1.Maximum);
			}
			//Mientras docking es 1 el reproductor sigue a la lista y queda justo encima de ella
			Form f2=Application.OpenForms["Form2"];
			if(docking==1 && f2!=null)
			{
				Left=f2.Left;
				Top=f2.Top-Height;
			}
		}
	}
}
