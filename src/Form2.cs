#region Using directives

using Microsoft.DirectX.AudioVideoPlayback;
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

#endregion

namespace WindowsApplication34
{
	public class Form2 : System.Windows.Forms.Form
	{  
	    private const int WM_NCHITTEST = 0x84;
	    private const int HTCLIENT = 0x1;
	    private const int HTCAPTION = 0x2;
		//Contenedor de componentes del diseñador
		private System.ComponentModel.IContainer components = null;
		//Registros de otras clases
		//Registro de texto de settings.txt
		System.IO.StreamReader sr=new System.IO.StreamReader(Application.StartupPath + "/settings.txt");
		//Registro de la clase del reproductor
		private Form1 reproductor=new Form1();
		//Dirección del archivo abierto
		public string archivo="";
		//Estado del reproductor: 0 (Nada abierto), 1(Reproduciendo mp3 o abierto), 2(Reproduciendo video o archivo)
		private int estado=0;
		//Contenido de la lista de canciones
 	    public string[] nombres=new string[10000];
		//Número de canciones en la lista
		public int contador;
		//Extensión del archivo seleccionado
		public string tipo;
		//Orden de cambio de canción enviada por el reproductor
		public string lista;
		//Edición de cuadro de búsqueda
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button button1;
		//Timer de información
		private System.Windows.Forms.Timer timer1;
		//Minutos de video o tiempo escuchado
		private System.Windows.Forms.Label label3;
		//Lista múltiple de nombres de canciones
		public System.Windows.Forms.ListBox listBox1;
		//Registro de ubicación del reproductor
		public int docking=0;
		//Registro de ubicación de este formulario
		public int active=0;
		//Registro de ventana de mp3 info
		public Formmp3 fmp3=new Formmp3();
		//Registro de cursor de canción seleccionada
		public string posicion;
		//Prueba de cambio repentino de canción
		private System.Windows.Forms.Timer timer2;
		//Botón dock y undock
		private System.Windows.Forms.Button button6;
		//Prueba de desconexión del reproductor
		private System.Windows.Forms.Timer timer3;
		//Registro de ventana de skins
		public Form7 f7=new Form7();
		//Guardado de nombres de canciones a .txt
		private System.Windows.Forms.Button button2;
		//Cargado de lista de reproducción desde .txt
		private System.Windows.Forms.Button button3;
		//Guardado de lista de reproducción
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		//Cargado de lista de reproducción
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		//Entrada de ventana de mp3 info
		private System.Windows.Forms.Button button4;
		//Entrada de ventana de skins
		private System.Windows.Forms.Button button5;
		//Cuadro de inserción de busquedas
		private System.Windows.Forms.TextBox textBox1;
		//Programación de búsqueda
		public int buskedamp3=0;
		//Programación de búsqueda
		private System.Windows.Forms.Label label4;
		//Eliminación de archivo
		private System.Windows.Forms.Button button7;
		//Programación de envío de datos de mp3
		private System.Windows.Forms.Timer timer4;
		//Botón de +folder
		private System.Windows.Forms.Button button8;
		//Carpeta >> mp3
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		//Programación de autosave de playlist
		private System.Windows.Forms.Timer timer5;
		//mp3 info status
		public int mp3info=0;
		//Botón de repeat mode
		private System.Windows.Forms.Button button9;
		//Botón de random mode
		private System.Windows.Forms.Button button10;
		//Modo de repetición
		public int modo=1;
		//Constructor del form2
		public Form2()
		{
			InitializeComponent();
			//Anti flickering
    		this.SetStyle(ControlStyles.UserPaint
                        | ControlStyles.AllPaintingInWmPaint
                        | ControlStyles.OptimizedDoubleBuffer ,
                        true /* value */);
			// The reader opened with the field is closed at once; Form2_Load opens settings.txt
			// again itself.
			sr.Close();
			reproductor.Show();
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
			System.ComponentModel.ComponentResourceManager resources=new System.ComponentModel.ComponentResourceManager(typeof(Form2));
			listBox1=new System.Windows.Forms.ListBox();
			label2=new System.Windows.Forms.Label();
			label1=new System.Windows.Forms.Label();
			button1=new System.Windows.Forms.Button();
			timer1=new System.Windows.Forms.Timer(components);
			label3=new System.Windows.Forms.Label();
			timer2=new System.Windows.Forms.Timer(components);
			button6=new System.Windows.Forms.Button();
			timer3=new System.Windows.Forms.Timer(components);
			button2=new System.Windows.Forms.Button();
			button3=new System.Windows.Forms.Button();
			saveFileDialog1=new System.Windows.Forms.SaveFileDialog();
			openFileDialog1=new System.Windows.Forms.OpenFileDialog();
			button4=new System.Windows.Forms.Button();
			button5=new System.Windows.Forms.Button();
			textBox1=new System.Windows.Forms.TextBox();
			label4=new System.Windows.Forms.Label();
			button7=new System.Windows.Forms.Button();
			timer4=new System.Windows.Forms.Timer(components);
			button8=new System.Windows.Forms.Button();
			folderBrowserDialog1=new System.Windows.Forms.FolderBrowserDialog();
			timer5=new System.Windows.Forms.Timer(components);
			button9=new System.Windows.Forms.Button();
			button10=new System.Windows.Forms.Button();
			SuspendLayout();
			//listBox1
			listBox1.AllowDrop=true;
			listBox1.BackColor=Color.Black;
			listBox1.BorderStyle=BorderStyle.None;
			listBox1.Font=new Font("Arial",9.75F,FontStyle.Regular,GraphicsUnit.Point,0);
			listBox1.ForeColor=Color.White;
			listBox1.FormattingEnabled=true;
			listBox1.HorizontalScrollbar=true;
			listBox1.ItemHeight=16;
			listBox1.Location=new Point(28,43);
			listBox1.Name="listBox1";
			listBox1.Size=new Size(323,112);
			listBox1.TabIndex=0;
			listBox1.DragEnter+=new DragEventHandler(listBox1_DragEnter);
			listBox1.DragDrop+=new DragEventHandler(listBox1_DragDrop);
			listBox1.DoubleClick+=new EventHandler(listBox1_DoubleClick);
			listBox1.SelectedIndexChanged+=new EventHandler(listBox1_SelectedIndexChanged);
			listBox1.KeyDown+=new KeyEventHandler(listBox1_KeyDown);
			//label2
			label2.AutoSize=true;
			label2.BackColor=Color.Transparent;
			label2.Font=new Font("Microsoft Sans Serif",3.75F,FontStyle.Regular,GraphicsUnit.Point,0);
			label2.ForeColor=Color.Black;
			label2.Location=new Point(190,12);
			label2.Name="label2";
			label2.Size=new Size(0,6);
			label2.TabIndex=5;
			//label1
			label1.AutoSize=true;
			label1.BackColor=Color.Transparent;
			label1.Font=new Font("Microsoft Sans Serif",3.75F,FontStyle.Regular,GraphicsUnit.Point,0);
			label1.ForeColor=Color.Black;
			label1.Location=new Point(120,12);
			label1.Name="label1";
			label1.Size=new Size(0,6);
			label1.TabIndex=4;
			//button1
			button1.BackColor=Color.Black;
			button1.BackgroundImageLayout=ImageLayout.Stretch;
			button1.FlatStyle=FlatStyle.Popup;
			button1.Font=new Font("Arial",8.25F,FontStyle.Bold,GraphicsUnit.Point,0);
			button1.ForeColor=Color.WhiteSmoke;
			button1.Location=new Point(8,43);
			button1.Name="button1";
			button1.Size=new Size(20,20);
			button1.TabIndex=6;
			button1.Text="+";
			button1.TextAlign=ContentAlignment.TopCenter;
			button1.UseVisualStyleBackColor=false;
			button1.Click+=new EventHandler(button1_Click);
			//timer1
			timer1.Enabled=true;
			timer1.Interval=1;
			timer1.Tick+=new EventHandler(timer1_Tick);
			//label3
			label3.AutoSize=true;
			label3.Font=new Font("Microsoft Sans Serif",36F,FontStyle.Regular,GraphicsUnit.Point,0);
			label3.ForeColor=SystemColors.Desktop;
			label3.Location=new Point(18,25);
			label3.Name="label3";
			label3.Size=new Size(0,55);
			label3.TabIndex=7;
			//timer2
			timer2.Enabled=true;
			timer2.Interval=10;
			timer2.Tick+=new EventHandler(timer2_Tick);
			//button6
			button6.BackColor=Color.FromArgb(64,64,64);
			button6.BackgroundImageLayout=ImageLayout.Stretch;
			button6.FlatAppearance.BorderColor=Color.Black;
			button6.FlatStyle=FlatStyle.Flat;
			button6.Font=new Font("Arial",3.75F,FontStyle.Regular,GraphicsUnit.Point,0);
			button6.ForeColor=Color.WhiteSmoke;
			button6.Location=new Point(350,1);
			button6.Name="button6";
			button6.Size=new Size(26,16);
			button6.TabIndex=12;
			button6.Text="Dock";
			button6.TextAlign=ContentAlignment.TopCenter;
			button6.UseVisualStyleBackColor=false;
			button6.Click+=new EventHandler(button6_Click);
			//timer3
			timer3.Enabled=true;
			timer3.Tick+=new EventHandler(timer3_Tick);
			//button2
			button2.BackColor=Color.Black;
			button2.BackgroundImageLayout=ImageLayout.Stretch;
			button2.FlatStyle=FlatStyle.Popup;
			button2.Font=new Font("Arial",6F,FontStyle.Bold,GraphicsUnit.Point,0);
			button2.ForeColor=Color.WhiteSmoke;
			button2.Location=new Point(106,164);
			button2.Name="button2";
			button2.Size=new Size(51,20);
			button2.TabIndex=13;
			button2.Text="Save list";
			button2.TextAlign=ContentAlignment.TopCenter;
			button2.UseVisualStyleBackColor=false;
			button2.Click+=new EventHandler(button2_Click_1);
			//button3
			button3.BackColor=Color.Black;
			button3.BackgroundImageLayout=ImageLayout.Stretch;
			button3.FlatStyle=FlatStyle.Popup;
			button3.Font=new Font("Arial",6F,FontStyle.Bold,GraphicsUnit.Point,0);
			button3.ForeColor=Color.WhiteSmoke;
			button3.Location=new Point(157,164);
			button3.Name="button3";
			button3.Size=new Size(50,20);
			button3.TabIndex=14;
			button3.Text="Load list";
			button3.TextAlign=ContentAlignment.TopCenter;
			button3.UseVisualStyleBackColor=false;
			button3.Click+=new EventHandler(button3_Click);
			//saveFileDialog1
			saveFileDialog1.FileOk+=new CancelEventHandler(saveFileDialog1_FileOk);
			//openFileDialog1
			openFileDialog1.FileName="openFileDialog1";
			//button4
			button4.BackColor=Color.Black;
			button4.BackgroundImageLayout=ImageLayout.Stretch;
			button4.FlatStyle=FlatStyle.Popup;
			button4.Font=new Font("Arial",6F,FontStyle.Bold,GraphicsUnit.Point,0);
			button4.ForeColor=Color.WhiteSmoke;
			button4.Location=new Point(205,164);
			button4.Name="button4";
			button4.Size=new Size(66,20);
			button4.TabIndex=15;
			button4.Text="MP3 enconder";
			button4.TextAlign=ContentAlignment.TopCenter;
			button4.UseVisualStyleBackColor=false;
			button4.Click+=new EventHandler(button4_Click_1);
			//button5
			button5.BackColor=Color.Black;
			button5.BackgroundImageLayout=ImageLayout.Stretch;
			button5.FlatStyle=FlatStyle.Popup;
			button5.Font=new Font("Arial",6F,FontStyle.Bold,GraphicsUnit.Point,0);
			button5.ForeColor=Color.WhiteSmoke;
			button5.Location=new Point(271,164);
			button5.Name="button5";
			button5.Size=new Size(53,20);
			button5.TabIndex=16;
			button5.Text="skins";
			button5.TextAlign=ContentAlignment.TopCenter;
			button5.UseVisualStyleBackColor=false;
			button5.Click+=new EventHandler(button5_Click);
			//textBox1
			textBox1.BackColor=SystemColors.MenuText;
			textBox1.BorderStyle=BorderStyle.FixedSingle;
			textBox1.Font=new Font("Arial",8.25F,FontStyle.Regular,GraphicsUnit.Point,0);
			textBox1.ForeColor=SystemColors.Menu;
			textBox1.Location=new Point(28,23);
			textBox1.Name="textBox1";
			textBox1.Size=new Size(323,20);
			textBox1.TabIndex=17;
			textBox1.KeyDown+=new KeyEventHandler(textBox1_KeyDown);
			//label4
			label4.AutoSize=true;
			label4.BackColor=Color.Black;
			label4.Font=new Font("Arial",6F,FontStyle.Regular,GraphicsUnit.Point,0);
			label4.ForeColor=Color.White;
			label4.Location=new Point(28,13);
			label4.Name="label4";
			label4.Size=new Size(28,10);
			label4.TabIndex=18;
			label4.Text="search";
			//button7
			button7.BackColor=Color.Black;
			button7.BackgroundImageLayout=ImageLayout.Stretch;
			button7.FlatStyle=FlatStyle.Popup;
			button7.Font=new Font("Arial",8.25F,FontStyle.Bold,GraphicsUnit.Point,0);
			button7.ForeColor=Color.WhiteSmoke;
			button7.Location=new Point(8,62);
			button7.Name="button7";
			button7.Size=new Size(20,20);
			button7.TabIndex=19;
			button7.Text="-";
			button7.TextAlign=ContentAlignment.TopCenter;
			button7.UseVisualStyleBackColor=false;
			button7.Click+=new EventHandler(button7_Click_1);
			//timer4
			timer4.Enabled=true;
			timer4.Interval=1;
			timer4.Tick+=new EventHandler(timer4_Tick);
			//button8
			button8.BackColor=Color.Black;
			button8.BackgroundImageLayout=ImageLayout.Stretch;
			button8.FlatStyle=FlatStyle.Popup;
			button8.Font=new Font("Arial",6F,FontStyle.Bold,GraphicsUnit.Point,0);
			button8.ForeColor=Color.WhiteSmoke;
			button8.Location=new Point(59,164);
			button8.Name="button8";
			button8.Size=new Size(46,20);
			button8.TabIndex=20;
			button8.Text="+ folder";
			button8.TextAlign=ContentAlignment.BottomCenter;
			button8.UseVisualStyleBackColor=false;
			button8.Click+=new EventHandler(button8_Click);
			//timer5
			timer5.Enabled=true;
			timer5.Interval=5000;
			timer5.Tick+=new EventHandler(timer5_Tick);
			//button9
			button9.BackColor=Color.Black;
			button9.BackgroundImageLayout=ImageLayout.Stretch;
			button9.FlatStyle=FlatStyle.Popup;
			button9.Font=new Font("Arial",6F,FontStyle.Bold,GraphicsUnit.Point,0);
			button9.ForeColor=Color.WhiteSmoke;
			button9.Location=new Point(79,3);
			button9.Name="button9";
			button9.Size=new Size(53,20);
			button9.TabIndex=21;
			button9.Text="cyclic";
			button9.TextAlign=ContentAlignment.TopCenter;
			button9.UseVisualStyleBackColor=false;
			button9.Click+=new EventHandler(button9_Click);
			//button10
			button10.BackColor=Color.Black;
			button10.BackgroundImageLayout=ImageLayout.Stretch;
			button10.FlatStyle=FlatStyle.Popup;
			button10.Font=new Font("Arial",6F,FontStyle.Bold,GraphicsUnit.Point,0);
			button10.ForeColor=Color.WhiteSmoke;
			button10.Location=new Point(132,4);
			button10.Name="button10";
			button10.Size=new Size(53,20);
			button10.TabIndex=22;
			button10.Text="random";
			button10.TextAlign=ContentAlignment.TopCenter;
			button10.UseVisualStyleBackColor=false;
			button10.Click+=new EventHandler(button10_Click);
			//Form2
			AutoScaleDimensions=new SizeF(6F,13F);
			AutoScaleMode=AutoScaleMode.Font;
			BackColor=Color.Black;
			BackgroundImage=(Image)resources.GetObject("$this.BackgroundImage");
			BackgroundImageLayout=ImageLayout.Stretch;
			ClientSize=new Size(375,194);
			Controls.Add(button10);
			Controls.Add(button9);
			Controls.Add(button8);
			Controls.Add(button7);
			Controls.Add(label4);
			Controls.Add(textBox1);
			Controls.Add(button5);
			Controls.Add(button4);
			Controls.Add(button3);
			Controls.Add(button2);
			Controls.Add(button6);
			Controls.Add(label3);
			Controls.Add(button1);
			Controls.Add(label2);
			Controls.Add(label1);
			Controls.Add(listBox1);
			DoubleBuffered=true;
			FormBorderStyle=FormBorderStyle.None;
			Icon=(Icon)resources.GetObject("$this.Icon");
			Location=new Point(220,165);
			Name="Form2";
			StartPosition=FormStartPosition.Manual;
			Text="Xymphonia 2";
			Deactivate+=new EventHandler(Form2_Deactivate);
			MouseClick+=new MouseEventHandler(Form2_MouseClick);
			Activated+=new EventHandler(Form2_Activated);
			Click+=new EventHandler(Form2_Click);
			KeyDown+=new KeyEventHandler(Form2_KeyDown);
			MouseDown+=new MouseEventHandler(Form2_MouseDown);
			Load+=new EventHandler(Form2_Load);
			ResumeLayout(false);
			PerformLayout();
		}
		//Arrastre de la ventana desde cualquier punto y activación del reproductor
		protected override void WndProc(ref Message m)
		{
			// Base handling runs first so m.Result holds the real hit-test answer; a hit on the
			// client area is then reported as the caption, so the borderless window can be dragged
			// from any empty point. The player window is activated as well while this window is not
			// the active one, so the keyboard focus stays here once it is.
			if(m.Msg==WM_NCHITTEST)
			{
				base.WndProc(ref m);
				if(ActiveForm!=this)
					reproductor.Activate();
				// Only HTCLIENT is replaced; other answers, such as those for child controls, pass
				// through unchanged.
				if(m.Result.ToInt32()==HTCLIENT)
					m.Result=new IntPtr(HTCAPTION);
				return;
			}
			base.WndProc(ref m);
		}
		//Obtención de id de canción
		private void listBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(listBox1.SelectedIndex!=-1)
			reproductor.nombrex=nombres[listBox1.SelectedIndex];
		}
		//Envíar canción
		private void listBox1_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// Se ejecuta cuando los ejectuables son introducidos en el formulario y se pasan a la lista
			//Guarda las rutas de los archivos draggeados en un string
			string[] s = (string[])e.Data.GetData(DataFormats.FileDrop);
			//Agrega los archivos draggeados al listbox. Tambien el nombre del archivo le agregara el nombre a la lista de ejecucion
			foreach (string file in s)
			{
				listBox1.Items.Add(file.Substring(file.LastIndexOf('\\')+1));
				// nombres holds full paths and listBox1 the file names, at the same indexes;
				// contador is the next free slot. The array has 10000 slots, so index 10000
				// throws.
				nombres[contador]=file;
				contador++;
			}
		}
		//Dragdrop de canciones
		private void listBox1_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// Esto funciona solo cuando los ejecutables estan siendo bajados(draggeados) al formulario
			if (e.Data.GetDataPresent(DataFormats.FileDrop, false) == true)
				// Si no esto se ejecuta.
				// Lo que le hago es que me cargue el ejecutable que bajo a la listbox(archivo de ejecucion de mp3)
				// Y me aumente el numero de archivo de ejecucion
				e.Effect = DragDropEffects.All;
		}
		//Carga de formulario
		private void Form2_Load(object sender, System.EventArgs e)
		{
			// Showing and then hiding creates the skins window once so later clicks only toggle
			// Visible.
			f7.Show();
			f7.Visible=false;
			int m=0;
			string imagenReproductor=Application.StartupPath + "/Xymphonia skins/xymphonia silver.jpg";
			string fondoLista=Application.StartupPath + "/Xymphonia skins/xymphonia silver general.jpg";
			string q1="1",q2="1",q3="1",q4="255",q5="255",q6="255",q7="1",q8="1",q9="1",q10="1";
			string s;
			try
			{
			sr=new System.IO.StreamReader(Application.StartupPath + "/settings.txt");
				do
				{
					// At end of file ReadLine returns null, the Substring call throws and the
					// empty catch ends the loop; an empty line ends it normally.
					s=sr.ReadLine();
					// Each settings line is a one- or two-character key followed by its value.
					// "10" is tested before the single digits so its value is not taken as a "1"
					// line; a "1" line only counts when it holds a backslash, that is, a
					// background image path.
					if(s!="" && s.Substring(0,2)=="10")
					{
						q10=s.Substring(2,s.Length-2);
						m++;
					}
					if(s!="" && s.Substring(0,1)=="9")
					{
						q9=s.Substring(1,s.Length-1);
						m++;
					}
					if(s!="" && s.Substring(0,1)=="8")
					{
						q8=s.Substring(1,s.Length-1);
						m++;
					}
					if(s!="" && s.Substring(0,1)=="7")
					{
						q7=s.Substring(1,s.Length-1);
						m++;
					}
					if(s!="" && s.Substring(0,1)=="6")
					{
						q6=s.Substring(1,s.Length-1);
						m++;
					}
					if(s!="" && s.Substring(0,1)=="5")
					{
						q5=s.Substring(1,s.Length-1);
						m++;
					}
					if(s!="" && s.Substring(0,1)=="4")
					{
						q4=s.Substring(1,s.Length-1);
						m++;
					}
					if(s!="" && s.Substring(0,1)=="3")
					{
						q3=s.Substring(1,s.Length-1);
						m++;
					}
					if(s!="" && s.Substring(0,1)=="2")
					{
						q2=s.Substring(1,s.Length-1);
						m++;
					}
					if(s!="" && s.Substring(0,1)=="1" & s.Contains("\\"))
					{
						fondoLista=s.Substring(1,s.Length-1);
						m++;
					}
					if(s!="" && s.Substring(0,1)=="0")
					{
						imagenReproductor=s.Substring(1,s.Length-1);
						m++;
					}
					// Background and colours are reapplied after every line, so the values in
					// force after the last line read are the ones kept. q1-q3 give the button back
					// colour and q4-q6 the fore colour, each as a 0-255 channel.
					BackgroundImage=Image.FromFile(fondoLista);
					button1.ForeColor=Color.FromArgb(int.Parse(q4),int.Parse(q5),int.Parse(q6));
					button2.ForeColor=Color.FromArgb(int.Parse(q4),int.Parse(q5),int.Parse(q6));
					button3.ForeColor=Color.FromArgb(int.Parse(q4),int.Parse(q5),int.Parse(q6));
					button4.ForeColor=Color.FromArgb(int.Parse(q4),int.Parse(q5),int.Parse(q6));
					button6.ForeColor=Color.FromArgb(int.Parse(q4),int.Parse(q5),int.Parse(q6));
					button5.ForeColor=Color.FromArgb(int.Parse(q4),int.Parse(q5),int.Parse(q6));
					button7.ForeColor=Color.FromArgb(int.Parse(q4),int.Parse(q5),int.Parse(q6));
					button8.ForeColor=Color.FromArgb(int.Parse(q4),int.Parse(q5),int.Parse(q6));
					button1.BackColor=Color.FromArgb(int.Parse(q1),int.Parse(q2),int.Parse(q3));
					button2.BackColor=Color.FromArgb(int.Parse(q1),int.Parse(q2),int.Parse(q3));
					button3.BackColor=Color.FromArgb(int.Parse(q1),int.Parse(q2),int.Parse(q3));
					button4.BackColor=Color.FromArgb(int.Parse(q1),int.Parse(q2),int.Parse(q3));
					button6.BackColor=Color.FromArgb(int.Parse(q1),int.Parse(q2),int.Parse(q3));
					button5.BackColor=Color.FromArgb(int.Parse(q1),int.Parse(q2),int.Parse(q3));
					button7.BackColor=Color.FromArgb(int.Parse(q1),int.Parse(q2),int.Parse(q3));
					button8.BackColor=Color.FromArgb(int.Parse(q1),int.Parse(q2),int.Parse(q3));
					listBox1.ForeColor=Color.FromArgb(int.Parse(q4),int.Parse(q5),int.Parse(q6));
				}while(s!="");
			}catch
			{}
			sr.Close();
			fmp3.Show();
			fmp3.Visible=false;
			// A file opened at start replaces loading the autosaved list, and it is then played as
			// entry 0.
			if(archivo!="")
			{
				listBox1.Items.Add(archivo.Substring(archivo.LastIndexOf('\\')+1));
				nombres[contador]=archivo;
				contador++;
			}else
			{
			//Sistema de Loading de playlist
			try
			{
			// Autosaved list. Reading stops at the first empty line, and null entries in nombres
			// are written as empty lines, so only the filled slots come back.
			sr=new System.IO.StreamReader(Application.StartupPath + "\\templist.txt");
			do
			{
				s=sr.ReadLine();
				if(s!="")
				{
					listBox1.Items.Add(s.Substring(s.LastIndexOf('\\')+1));
					nombres[contador]=s;
					contador++;
				}
			}while(s!="");
			sr.Close();
			}catch{}
			}
			if(archivo!="")
			{
				listBox1.SelectedIndex=0;
				listBox1_DoubleClick(sender,e);
			}
			// Docking is set last, so timer2 only starts snapping this window under the player
			// once loading is done.
			docking=1;
		}
		//'Clickeador' y docking con el reproductor
		private void timer2_Tick(object sender, System.EventArgs e)
		{
			// The player asks for a track change by setting lista to "mas" (next) or "menos"
			// (previous). This 10 ms poll handles it and resets both copies to "nada" so it runs
			// once. Going past the end throws, and the catch still clears the request.
			lista=reproductor.lista;
			//Escucha if de listasys
			if(lista=="mas")
			{
				try
				{
					listBox1.SelectedIndex=listBox1.SelectedIndex+1;
					listBox1_DoubleClick(sender,e);
					lista="nada";
					reproductor.lista="nada";
				}
				catch
				{
					lista="nada";
					reproductor.lista="nada";
				}
			}
			//Escucha if de listasys
			if(lista=="menos")
			{
				try
				{
					// At index 0 nothing changes, and the request is cleared all the same.
					if(listBox1.SelectedIndex-1!=-1)
					{
						listBox1.SelectedIndex=listBox1.SelectedIndex-1;
						listBox1_DoubleClick(sender,e);
					}
					lista="nada";
					reproductor.lista="nada";
				}
				catch
				{
					lista="nada";
					reproductor.lista="nada";
				}
			}
			//afecta docking mode
			if(docking==1)
			{
				// While docked the window follows the player's left edge and sits directly below
				// it.
				Left=reproductor.Left;
				Top=reproductor.Top+reproductor.Height;
			}
		}
		private void button2_Click(object sender, System.EventArgs e)
		{
			
		}
		//Dock y undock con el reproductor
		private void button6_Click(object sender, System.EventArgs e)
		{
			//Switchea las beviaciones de docking
			if(docking==0)
			{
				// The two docking flags are always set opposite, so only one of the windows
				// follows the other.
				docking=1;
				reproductor.docking=0;
			}
			else
			{
				docking=0;
				reproductor.docking=1;
			}
		}

		private void Form2_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			
		}
		//Al cerrar el reproductor esto se cierra tambien
		private void timer3_Tick(object sender, System.EventArgs e)
		{
			//Compruba si se cerró el reproductor
			if(reproductor.IsDisposed==true)
			{
				Application.Exit();
			}
			//Compruba si se cerró el programa
			if(IsDisposed==true)
			{
				Application.Exit();
			}
		}
		//Guardado de la lista en un txt
		private void button2_Click_1(object sender, System.EventArgs e)
		{
	
			saveFileDialog1.Filter="Xymphonia list (*.txt)|*.txt";
			saveFileDialog1.DefaultExt=".txt";
			if(saveFileDialog1.ShowDialog()!=DialogResult.OK)
				return;
			try
			{
			// The list is written in the same one-path-per-line form that Load list and the
			// autosave read back.
			System.IO.StreamWriter sw=new System.IO.StreamWriter(saveFileDialog1.FileName);
				sw.AutoFlush=true;
				foreach(string ss in nombres)
				{
					sw.Write(ss);
					sw.WriteLine();
				}
				sw.Close();
				MessageBox.Show("Xymphonia list saved");
			}catch
			{}
		}
		
		private void saveFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{
			
		}
		//Cargado de lista de reproducción
		private void button3_Click(object sender, System.EventArgs e)
		{
			
				openFileDialog1.Filter="Xymphonia list (*.txt)|*.txt";
				openFileDialog1.DefaultExt=".txt";
				if(openFileDialog1.ShowDialog()!=DialogResult.OK)
					return;
				try
				{
				sr=new System.IO.StreamReader(openFileDialog1.FileName);
				// The list is replaced only once the chosen file is open, so a cancelled or failed
				// load leaves it as it was.
				listBox1.Items.Clear();
				contador=0;
				nombres=new string[10000];
				string s;
				do
				{
					// The list ends at an empty line or at the end of the file.
					s=sr.ReadLine();
					if(s!=null && s!="")
					{
						listBox1.Items.Add(s.Substring(s.LastIndexOf('\\')+1));
						nombres[contador]=s;
						contador++;
					}
				}while(s!=null && s!="");
				sr.Close();
				}catch{}
		}

		private void Form2_Activated(object sender, System.EventArgs e)
		{
			
		}
		//Ventana inferior de información del mp3
		private void button4_Click(object sender, System.EventArgs e)
		{
			
		}
		private void button4_Click_1(object sender, System.EventArgs e)
		{
			fmp3.Visible=true;
		}
		//Ventana de skins
		private void button5_Click(object sender, System.EventArgs e)
		{
			f7.Visible=true;
		}

		private void button7_Click(object sender, System.EventArgs e)
		{
			
		}

		private void button7_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			
		}

		private void pictureBox1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			
		}
		//Sistema de búsqueda
		private void textBox1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			//Si se presiono enter esto se activara
			if(e.KeyCode==System.Windows.Forms.Keys.Return)
			{
				//Guarda el limite de busqueda
				int limite=buskedamp3;
				//Busca todas las canciones que tengan la frase o parte de la frase que se le programo
				for(int t=buskedamp3;t<listBox1.Items.Count;t++)
				{
					//Cuando encuentre una se acabara la busqueda y lo programa
					if(listBox1.Items[t].ToString().Contains(textBox1.Text))
					{
						listBox1.SelectedIndex=t;
						buskedamp3=t+1;
						// Setting t past the count ends the loop at the first match.
						t=listBox1.Items.Count+1;
					}
				}
				//Si llega al limite lo regresa a cero
				if(buskedamp3==limite){buskedamp3=0;}
			}
		}
		//Evento de playlist
		private void listBox1_DoubleClick(object sender, System.EventArgs e)
		{
			//Suspende el form1 si es que esta activada
			if(label1.Text=="Running")
			{
				try
				{
				reproductor.audio.Stop();
				}catch{}
			}
			if(label2.Text=="Running")
			{
				reproductor.video.Stop();
				// The label follows the stop, so the video disposed here is not stopped again.
				label2.Text=reproductor.video.State.ToString();
				reproductor.video.Dispose();
			}
			try
			{
			// The type is taken from the last three characters of the shown name, for example
			// "song.mp3" gives "mp3" and "clip.mpeg" gives "epg". With no entry selected it is
			// cleared, so the previous type plays nothing.
			tipo=listBox1.SelectedItem.ToString().Substring(listBox1.SelectedItem.ToString().Length-3);
			}catch{tipo="";}
			//Si estas registrado los ejecutables de audio efectuaran
			if((tipo=="wav")||(tipo=="mp3")||(tipo=="wma")||(tipo=="ogg"))
			{
					//Da ejecucion al archivo de audio
					if(reproductor.audio==null)
					   reproductor.audio=new Audio(nombres[listBox1.SelectedIndex]);
					else
					{
						// The previous Audio is disposed before a new one is built for the chosen
						// path.
						reproductor.audio.Dispose();
						reproductor.audio=new Audio(nombres[listBox1.SelectedIndex]);
					}
					//Desanda el archivo para utilizar funciones del form1
					//Cambia el nombre de la cancion
					reproductor.nombre=nombres[listBox1.SelectedIndex];
				    //Ejecuta el archivo
					reproductor.audio.Play();
					//Desconecta la zona de vídeo
					reproductor.ventanaVideo.Dispose();
					//Cambia el valor de la barrita de tiempo
					reproductor.duracion=Convert.ToInt32(reproductor.audio.Duration);
					//Le cambia el estado
					reproductor.estado=1;
					//Correccion de mp3 info
					reproductor.mp3info=1;
					//Estado de playing
					reproductor.playing=1;
					// label1 and label2 keep the playback state text; the "Running" checks above
					// use them to stop whatever played before.
					label1.Text=reproductor.audio.State.ToString();
				
			}
			//Ejecutable de video o si el usuario lo registra
			if((tipo=="avi")||(tipo=="mpg")||(tipo=="epg")||(tipo=="wmv"))
			{
					//Desanda el audio
					if(reproductor.ventanaVideo!=null){reproductor.ventanaVideo.Dispose();}
				    //Da ejecucion Da ejecucion
					if(reproductor.video==null)
					   reproductor.video=new Video(nombres[listBox1.SelectedIndex]);
					else
					{
						reproductor.video.Dispose();
						reproductor.video=new Video(nombres[listBox1.SelectedIndex]);
					}
					//Desanda el archivo para utilizar funcioes en form1
					//Cambia el key ejecutador
					reproductor.nombre=nombres[listBox1.SelectedIndex];
					//Cambia el form del video, le pasa el estado a playing y da ejecucion
					reproductor.ventanaVideo=new Form4();
					// The video is bound to the panel of a new Form4 before playing, so it draws
					// inside that window.
					reproductor.video.Owner=reproductor.ventanaVideo.panel1;
					reproductor.ventanaVideo.Show();
					reproductor.video.Play();
					//Cambia el scroll del scrolldemp3
					reproductor.duracion=Convert.ToInt32(reproductor.video.Duration);
					//Cambia el estado del reproductor
					reproductor.estado=2;
					reproductor.playing=1;
					label2.Text=reproductor.video.State.ToString();

			}
		}
		//Añadidor de archivos
		private void button1_Click(object sender, System.EventArgs e)
		{
			
			//Añade el archivo las propiedades del archivo
			System.Windows.Forms.OpenFileDialog open1=new System.Windows.Forms.OpenFileDialog();
			open1.Multiselect=true;
			open1.ShowDialog();
			// A cancelled dialog returns no names, so nothing is added.
			for(int f=0;f<open1.FileNames.Length;f++)
			{
				listBox1.Items.Add(open1.FileNames[f].Substring(open1.FileNames[f].LastIndexOf('\\')+1));
				nombres[contador]=open1.FileNames[f];
				contador++;
			}
		}
		//Tiempo escuchado
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			//Cambia el label3 por el contador de archivo de audio
			if(estado==1)
			{
				label3.Text=reproductor.audio.CurrentPosition.ToString();
			}
			//Cambia el label3 por el cotador de archivo de video
			if(estado==2)
				label3.Text=reproductor.video.CurrentPosition.ToString();
			//Modo de repetición de playlist
			Random randoms;
			//Comprueba si se esta reproduciendo un mp3
			if(reproductor.estado==1)
			{
				//Modo normal
				if(modo==1)
				{
					//Comprueba si se acabo de ejecutar el mp3
					if(reproductor.audio.CurrentPosition==reproductor.audio.Duration)
					{
						//Desanda la canción
						reproductor.audio.Stop();
						//Si no se ejecuto el ultimo mp3 lo que hara el algoritmo es pasar al siguiente mp3
						if(listBox1.SelectedIndex<listBox1.Items.Count-1)
						{
							listBox1.SelectedIndex+=1;
							listBox1_DoubleClick(sender,e);
						}
						//Si estaba seleccionado el ultimo mp3 este algoritmo lo regresara al primero sin salir del while
						else if(listBox1.SelectedIndex==listBox1.Items.Count-1)
						{
							listBox1.SelectedIndex=0;
							listBox1_DoubleClick(sender,e);
						}
					}
				}
				//Modo random
				if(modo==2)
				{
					randoms=new Random();
					//Comprueba si se acabo de ejecutar el mp3
					if(reproductor.audio.CurrentPosition==reproductor.audio.Duration)
					{
						//Desanda la canción
						reproductor.audio.Stop();
						// Next(0, Count) can return any index, including the track that just
						// ended.
						listBox1.SelectedIndex=randoms.Next(0,listBox1.Items.Count);
						listBox1_DoubleClick(sender,e);
					}
				}
			}
			//Comprueba si se esta reproduciendo un video
			if(reproductor.estado==2)
			{
				//Comprueba si se termino de rpoducir el video en modo normal
				if(modo==1 && reproductor.video.CurrentPosition==reproductor.video.Duration)
				{
					//Desanda el video
					reproductor.video.Stop();
					//Si no se ejecuto el ultimo video lo que hara el algoritmo es pasar al siguiente mp3
					if(listBox1.SelectedIndex<listBox1.Items.Count-1)
					{
						listBox1.SelectedIndex+=1;
						listBox1_DoubleClick(sender,e);
					}
					//Si estaba seleccionado el ultimo video este algoritmo lo regresara al primero sin salir del while
					else if(listBox1.SelectedIndex==listBox1.Items.Count-1)
					{
						listBox1.SelectedIndex=0;
						listBox1_DoubleClick(sender,e);
					}
				}
				//Modo random
				if(modo==2)
				{
					randoms=new Random();
					//Comprueba si se acabo de ejecutar el mp3
					if(reproductor.video.CurrentPosition==reproductor.video.Duration)
					{
						//Desanda la canción
						reproductor.video.Stop();
						listBox1.SelectedIndex=randoms.Next(0,listBox1.Items.Count);
						listBox1_DoubleClick(sender,e);
					}
				}
			}
		}
		//Eventos del teclado, enter = ejecución de canción, delete = eliminación de canción
		private void listBox1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			//Listener de tecla enter
			if (e.KeyCode == Keys.Return)
			{
				listBox1_DoubleClick(sender,e);
			}
			//Listener de tecla delete
			if (e.KeyCode == Keys.Delete)
			{
				button7_Click_1(sender,e);
			}
		}
		//Listeners de teclado o mouse que no sirven
		private void Form2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}

		private void Form2_Deactivate(object sender, System.EventArgs e)
		{
			
		}

		private void Form2_Click(object sender, System.EventArgs e)
		{
			
		}
		//Listener de mouse
		private void Form2_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}
		//Eliminación de canción
		private void button7_Click_1(object sender, System.EventArgs e)
		{
			try
			{
				int s=0;
				//Comprueba si en la playlist hay canciones o una canción selecionada
				if(listBox1.SelectedIndex!=-1)
				{
					//Comprueba si la canción a eliminar esta siendo ejecutada
					if(nombres[listBox1.SelectedIndex]==reproductor.nombre)
					{s=1;}
					//Realiza el algoritmo de eliminación de canción
					int g=0;
					int limite=listBox1.Items.Count;
					// Entries are copied into a new array, skipping the selected index, so the
					// order of the rest is kept; g becomes the new count.
					string[] holder=new string[10000];
					//Realiza el algoritmo que inicia la lista desde el principio hasta el final, si coencide con lo seleccionado, omite y siga las demás igual
					for(int f=0;f<listBox1.Items.Count;f++)
					{
						if(f!=listBox1.SelectedIndex)
						{
							holder[g]=nombres[f];
							g++;
						}
					}
					//Realiza el guardado de la playlist
					nombres=holder;
					contador=g;
					listBox1.Items.Clear();
					//Guarda los nombres de las canciones
					for(int f=0;f<limite-1;f++)
					{
						listBox1.Items.Add(nombres[f].Substring(nombres[f].LastIndexOf("\\")+1));
					}
					//Si estaba la canción seleccionada en ejecución este algoritmo la ejecuta en su lugar
					if(s==1)
					{
						listBox1.SelectedIndex=0;
						listBox1_DoubleClick(sender,e);
					}
				}
			//Programa si no se encuentra la lista druante el procedimiento
			}catch
			{}
		}
		//Telephone salado
		private void timer4_Tick(object sender, System.EventArgs e)
		{
			//Envia los datos desde el mp3 info
			if(reproductor.repcont==1)
			{
				// repcont is a one-shot handshake from the player: it is cleared first, the track
				// is replayed, then playback seeks to the trackbar value in seconds.
				reproductor.repcont=0;
				mp3info=reproductor.trackBar1.Value;
				listBox1_DoubleClick(sender,e);
				reproductor.audio.CurrentPosition=mp3info;
			}
		}
		//Sistema de +folder
		private void button8_Click(object sender, System.EventArgs e)
		{
			//Carga una dirección de una carpeta 
			folderBrowserDialog1.ShowDialog();
			//Si se selecciono una carpeta el algoritmo detectara la lista de archivos que contenga y los agregará
			if(folderBrowserDialog1.SelectedPath!="")
			{
				//El algoritmo agrega todos los mp3 que pueda detectar
				System.IO.DirectoryInfo dir=new System.IO.DirectoryInfo(folderBrowserDialog1.SelectedPath);
				// Files are added grouped by extension in this order, not sorted across types;
				// each path is the chosen folder plus the file name.
				System.IO.FileInfo[] mp3=dir.GetFiles("*.mp3");
				foreach(System.IO.FileInfo file in mp3)
				{
					listBox1.Items.Add(file.Name);
					nombres[contador]=folderBrowserDialog1.SelectedPath + "\\" + file.Name;
					contador++;
				}
				mp3=dir.GetFiles("*.wav");
				foreach(System.IO.FileInfo file in mp3)
				{
					listBox1.Items.Add(file.Name);
					nombres[contador]=folderBrowserDialog1.SelectedPath + "\\" + file.Name;
					contador++;
				}
				mp3=dir.GetFiles("*.ogg");
				foreach(System.IO.FileInfo file in mp3)
				{
					listBox1.Items.Add(file.Name);
					nombres[contador]=folderBrowserDialog1.SelectedPath + "\\" + file.Name;
					contador++;
				}
				mp3=dir.GetFiles("*.wma");
				foreach(System.IO.FileInfo file in mp3)
				{
					listBox1.Items.Add(file.Name);
					nombres[contador]=folderBrowserDialog1.SelectedPath + "\\" + file.Name;
					contador++;
				}
				mp3=dir.GetFiles("*.wmv");
				foreach(System.IO.FileInfo file in mp3)
				{
					listBox1.Items.Add(file.Name);
					nombres[contador]=folderBrowserDialog1.SelectedPath + "\\" + file.Name;
					contador++;
				}
				mp3=dir.GetFiles("*.avi");
				foreach(System.IO.FileInfo file in mp3)
				{
					listBox1.Items.Add(file.Name);
					nombres[contador]=folderBrowserDialog1.SelectedPath + "\\" + file.Name;
					contador++;
				}
				mp3=dir.GetFiles("*.mpg");
				foreach(System.IO.FileInfo file in mp3)
				{
					listBox1.Items.Add(file.Name);
					nombres[contador]=folderBrowserDialog1.SelectedPath + "\\" + file.Name;
					contador++;
				}

			}
		}

		private void folderBrowserDialog1_HelpRequest(object sender, System.EventArgs e)
		{
			
		}

		private void timer5_Tick(object sender, System.EventArgs e)
		{
			//Algoritmo que actualmente realiza el guardado de la playlist
			try
			{
			// Every 5 seconds the whole array is written, empty slots included, as one line per
			// slot; load stops at the first empty one.
			System.IO.StreamWriter sw=new System.IO.StreamWriter(Application.StartupPath + "\\templist.txt");
				sw.AutoFlush=true;
				foreach(string ss in nombres)
				{
					sw.Write(ss);
					sw.WriteLine();
				}
				sw.Close();
			}catch
			{}
		}
		//Modo de repetición de playlist
		private void button9_Click(object sender, System.EventArgs e)
		{
			// modo 1 plays in order and wraps; modo 2 picks at random when a track ends.
			modo=1;
		}

		private void button10_Click(object sender, System.EventArgs e)
		{
			modo=2;
		}
	}
}
