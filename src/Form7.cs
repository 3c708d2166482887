#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace WindowsApplication34
{
	public class Form7 : System.Windows.Forms.Form
	{
		//Lista de skins: "NOMBRE.jpg" es la imagen del reproductor y "NOMBRE general.jpg" el fondo de la lista
		private System.Windows.Forms.ListBox listBox1;
		//Constructor del form7
		public Form7()
		{
			InitializeComponent();
			//Carga los skins de la carpeta de skins
			foreach(string f in System.IO.Directory.GetFiles(Application.StartupPath + "/Xymphonia skins","*.jpg"))
			{
				string n=System.IO.Path.GetFileNameWithoutExtension(f);
				if(!n.EndsWith(" general"))
					listBox1.Items.Add(n);
			}
		}
		//Diseño del formulario
		private void InitializeComponent()
		{
			listBox1=new System.Windows.Forms.ListBox();
			SuspendLayout();
			//listBox1
			listBox1.BackColor=Color.Black;
			listBox1.BorderStyle=BorderStyle.None;
			listBox1.Dock=DockStyle.Fill;
			listBox1.Font=new Font("Arial",9.75F,FontStyle.Regular,GraphicsUnit.Point,0);
			listBox1.ForeColor=Color.White;
			listBox1.FormattingEnabled=true;
			listBox1.ItemHeight=16;
			listBox1.Location=new Point(0,0);
			listBox1.Name="listBox1";
			listBox1.Size=new Size(200,160);
			listBox1.TabIndex=0;
			listBox1.DoubleClick+=new EventHandler(listBox1_DoubleClick);
			//Form7
			AutoScaleDimensions=new SizeF(6F,13F);
			AutoScaleMode=AutoScaleMode.Font;
			ClientSize=new Size(200,160);
			Controls.Add(listBox1);
			Name="Form7";
			Text="skins";
			FormClosing+=new FormClosingEventHandler(Form7_FormClosing);
			ResumeLayout(false);
		}
		//Cambio de skin
		private void listBox1_DoubleClick(object sender, System.EventArgs e)
		{
			if(listBox1.SelectedIndex==-1)
				return;
			//Rutas como las arma el form2 para sus valores por defecto
			string imagenReproductor=Application.StartupPath + "/Xymphonia skins/" + listBox1.SelectedItem + ".jpg";
			string fondoLista=Application.StartupPath + "/Xymphonia skins/" + listBox1.SelectedItem + " general.jpg";
			//Cambia el fondo de la lista abierta
			Application.OpenForms["Form2"].BackgroundImage=Image.FromFile(fondoLista);
			//Guarda el skin en settings.txt: lineas "0" y "1" nuevas, las demás (colores) como estaban
			string[] lineas=System.IO.File.ReadAllLines(Application.StartupPath + "/settings.txt");
			System.IO.StreamWriter sw=new System.IO.StreamWriter(Application.StartupPath + "/settings.txt");
			sw.WriteLine("0" + imagenReproductor);
			sw.WriteLine("1" + fondoLista);
			foreach(string s in lineas)
			{
				if(!(s.StartsWith("0") || (s.StartsWith("1") && !s.StartsWith("10"))))
					sw.WriteLine(s);
			}
			sw.Close();
		}
		//Al cerrar solo se oculta, así el botón skins la vuelve a abrir
		private void Form7_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if(e.CloseReason==CloseReason.UserClosing)
			{
				e.Cancel=true;
				Visible=false;
			}
		}
	}
}
