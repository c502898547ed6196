using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DALRELIO
{
    /// <summary>
    /// Information box: the caller puts the message into textBox1 and shows it.
    /// </summary>
    public class Aviso : Form
    {
        private IContainer components = null;
        internal TextBox textBox1;
        internal Button button1;

        public Aviso()
        {
            InitializeComponent();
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
            this.textBox1 = new TextBox();
            this.button1 = new Button();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.BackColor = SystemColors.Control;
            this.textBox1.BorderStyle = BorderStyle.None;
            this.textBox1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBox1.Location = new Point(16, 16);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.ScrollBars = ScrollBars.Vertical;
            this.textBox1.Size = new Size(360, 88);
            this.textBox1.TabIndex = 1;
            this.textBox1.TabStop = false;
            // 
            // button1
            // 
            this.button1.DialogResult = DialogResult.OK;
            this.button1.Location = new Point(151, 116);
            this.button1.Name = "button1";
            this.button1.Size = new Size(90, 28);
            this.button1.TabIndex = 0;
            this.button1.Text = "OK";
            // 
            // Aviso
            // 
            this.AcceptButton = this.button1;
            this.AutoScaleBaseSize = new Size(5, 13);
            this.ClientSize = new Size(392, 156);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Aviso";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "JDS7";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
