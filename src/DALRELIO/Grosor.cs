using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

namespace DALRELIO
{
	/// <summary>
	/// Line thickness of a line or frame, in tenths of a mm. It shows and, on OK, writes
	/// MainWindow.linrec_obj.grosor; Cancel leaves it as it was.
	/// </summary>
	public class Grosor : Form
	{
		private IContainer components = null;
		private Label label1;
		private NumericUpDown nGrosor;
		private Button button1;
		private Button button2;

		public Grosor()
		{
			InitializeComponent();
			ResourceManager rm = new ResourceManager(MainWindow.idiomaRM(), typeof(MainWindow).Assembly);
			this.Text = rm.GetString("Grosor0");
			label1.Text = rm.GetString("Grosor1");
			button1.Text = rm.GetString("OK");
			button2.Text = rm.GetString("Cancel");
			nGrosor.Value = Math.Max(MainWindow.linrec_obj.grosor, (byte)1);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.label1 = new Label();
			this.nGrosor = new NumericUpDown();
			this.button1 = new Button();
			this.button2 = new Button();
			this.nGrosor.BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new Point(16, 20);
			this.label1.Name = "label1";
			this.label1.Size = new Size(190, 20);
			this.label1.TabIndex = 3;
			this.label1.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// nGrosor
			// 
			this.nGrosor.Location = new Point(212, 20);
			this.nGrosor.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			this.nGrosor.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.nGrosor.Name = "nGrosor";
			this.nGrosor.Size = new Size(60, 20);
			this.nGrosor.TabIndex = 0;
			this.nGrosor.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// button1
			// 
			this.button1.DialogResult = DialogResult.OK;
			this.button1.Location = new Point(50, 60);
			this.button1.Name = "button1";
			this.button1.Size = new Size(90, 28);
			this.button1.TabIndex = 1;
			this.button1.Text = "OK";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// button2
			// 
			this.button2.DialogResult = DialogResult.Cancel;
			this.button2.Location = new Point(150, 60);
			this.button2.Name = "button2";
			this.button2.Size = new Size(90, 28);
			this.button2.TabIndex = 2;
			this.button2.Text = "Cancel";
			// 
			// Grosor
			// 
			this.AcceptButton = this.button1;
			this.CancelButton = this.button2;
			this.AutoScaleBaseSize = new Size(5, 13);
			this.ClientSize = new Size(290, 104);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.nGrosor);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.button2);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Grosor";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "JDS7";
			this.nGrosor.EndInit();
			this.ResumeLayout(false);
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			MainWindow.linrec_obj.grosor = (byte)nGrosor.Value;
		}
	}
}
