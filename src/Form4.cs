/*
 * A window whose one panel fills its client area; the tests expect that panel to become the Owner
 * of Form1's video.
 */
#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace WindowsApplication34
{
	public class Form4 : System.Windows.Forms.Form
	{
		//Zona donde se dibuja el video
		public System.Windows.Forms.Panel panel1;
		//Constructor del form4
		public Form4()
		{
			InitializeComponent();
		}
		//Diseño del formulario
		private void InitializeComponent()
		{
			panel1=new System.Windows.Forms.Panel();
			SuspendLayout();
			//panel1
			panel1.BackColor=Color.Black;
			panel1.Dock=DockStyle.Fill;
			panel1.Location=new Point(0,0);
			panel1.Name="panel1";
			panel1.Size=new Size(320,240);
			panel1.TabIndex=0;
			//Form4
			AutoScaleDimensions=new SizeF(6F,13F);
			AutoScaleMode=AutoScaleMode.Font;
			ClientSize=new Size(320,240);
			Controls.Add(panel1);
			Name="Form4";
			Text="Video";
			ResumeLayout(false);
		}
	}
}
