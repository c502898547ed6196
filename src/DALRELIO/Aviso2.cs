using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DALRELIO
{
    /// <summary>
    /// Confirmation box: the caller puts the question into mensaje; button1 answers OK and
    /// button2 Cancel. The same instance may be shown again and again.
    /// </summary>
    public class Aviso2 : Form
    {
        private IContainer components = null;
        internal Label mensaje;
        internal Button button1;
        internal Button button2;

        public Aviso2()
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
            this.mensaje = new Label();
            this.button1 = new Button();
            this.button2 = new Button();
            this.SuspendLayout();
            // 
            // mensaje
            // 
            this.mensaje.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.mensaje.Location = new Point(16, 16);
            this.mensaje.Name = "mensaje";
            this.mensaje.Size = new Size(360, 72);
            this.mensaje.TabIndex = 2;
            this.mensaje.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // button1
            // 
            this.button1.DialogResult = DialogResult.OK;
            this.button1.Location = new Point(96, 100);
            this.button1.Name = "button1";
            this.button1.Size = new Size(90, 28);
            this.button1.TabIndex = 0;
            this.button1.Text = "OK";
            // 
            // button2
            // 
            this.button2.DialogResult = DialogResult.Cancel;
            this.button2.Location = new Point(206, 100);
            this.button2.Name = "button2";
            this.button2.Size = new Size(90, 28);
            this.button2.TabIndex = 1;
            this.button2.Text = "Cancel";
            // 
            // Aviso2
            // 
            this.AcceptButton = this.button1;
            this.CancelButton = this.button2;
            this.AutoScaleBaseSize = new Size(5, 13);
            this.ClientSize = new Size(392, 140);
            this.Controls.Add(this.mensaje);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Aviso2";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "JDS7";
            this.ResumeLayout(false);
        }
    }
}
