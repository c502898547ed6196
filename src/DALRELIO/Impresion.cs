using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

namespace DALRELIO
{
    /// <summary>
    /// Envía la etiqueta actual a una de las impresoras configuradas.
    /// </summary>
    public class Impresion : Form
    {
        private IContainer components = null;
        private Label label1;
        private ListBox listBox1;
        private TextBox textBox1;
        private Button button1;
        private Button button2;
        private Button button3;

        private string serror = null;
        private string msgerror = null;
        private string msgnoresponde = null;
        private string msgerrorimp = null;
        private string msgenviada = null;

        public Impresion()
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
            this.label1 = new Label();
            this.listBox1 = new ListBox();
            this.textBox1 = new TextBox();
            this.button1 = new Button();
            this.button2 = new Button();
            this.button3 = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.Navy;
            this.label1.Location = new Point(24, 20);
            this.label1.Name = "label1";
            this.label1.Size = new Size(72, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Marcador";
            // 
            // listBox1
            // 
            this.listBox1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.listBox1.ForeColor = Color.Navy;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 16;
            this.listBox1.Location = new Point(27, 45);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new Size(250, 132);
            this.listBox1.TabIndex = 1;
            // 
            // textBox1
            // 
            this.textBox1.BackColor = SystemColors.Control;
            this.textBox1.BorderStyle = BorderStyle.None;
            this.textBox1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.textBox1.ForeColor = Color.DarkRed;
            this.textBox1.Location = new Point(27, 192);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new Size(250, 50);
            this.textBox1.TabIndex = 2;
            // 
            // button1
            // 
            this.button1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button1.ForeColor = Color.RoyalBlue;
            this.button1.Location = new Point(300, 45);
            this.button1.Name = "button1";
            this.button1.Size = new Size(101, 40);
            this.button1.TabIndex = 3;
            this.button1.Text = "Imprimir";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button2.ForeColor = Color.Teal;
            this.button2.Location = new Point(300, 95);
            this.button2.Name = "button2";
            this.button2.Size = new Size(101, 33);
            this.button2.TabIndex = 4;
            this.button2.Text = "Ayuda";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.DialogResult = DialogResult.OK;
            this.button3.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button3.ForeColor = Color.Navy;
            this.button3.Location = new Point(300, 202);
            this.button3.Name = "button3";
            this.button3.Size = new Size(101, 40);
            this.button3.TabIndex = 5;
            this.button3.Text = "Salir";
            this.button3.UseVisualStyleBackColor = true;
            // 
            // Impresion
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(425, 262);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Impresion";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Imprimir";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void Lee_Mensajes()
        {
            ResourceManager rm = new ResourceManager(MainWindow.idiomaRM(),
                  typeof(MainWindow).Assembly);
            this.Text = rm.GetString("File6");
            button1.Text = rm.GetString("File6");
            button2.Text = rm.GetString("Help0");
            button3.Text = rm.GetString("Exit");
            label1.Text = rm.GetString("Stat0");
            msgnoresponde = rm.GetString("Stat1");
            msgerrorimp = rm.GetString("Stat2");
            msgenviada = rm.GetString("Stat3");
            msgerror = rm.GetString("Stat4");
            serror = rm.GetString("GoSetup");
        }

        /// <summary>
        /// Hides Form.ShowDialog. With no printer configured it says so and opens Setup, and
        /// returns -1; otherwise it offers the printers, the default one selected, and returns 0
        /// after the dialog closes.
        /// </summary>
        public new int ShowDialog()
        {
            Lee_Mensajes();
            listBox1.Items.Clear();
            for (int i = 0; i < MainWindow.nmarcadores; i++)
            {
                listBox1.Items.Add(MainWindow.marcadores[i].nombre);
                if (MainWindow.marcadores[i].predet == true)
                    listBox1.SelectedIndex = i;
            }

            if (MainWindow.nmarcadores == 0)
            {
                Aviso a = new Aviso();
                a.textBox1.Text = serror;
                a.ShowDialog();
                Setup st = new Setup();
                st.ShowDialog();
                return -1;
            }
            if (listBox1.SelectedIndex == -1)
                listBox1.SelectedIndex = 0;
            base.ShowDialog();
            return (0);
        }

        /// <summary>
        /// Sends the label to the chosen printer: the lists of the label, the port, the printer's
        /// status, then every shape (parametros first), and says how it went.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            MainWindow.currentMarkerIndex = listBox1.SelectedIndex;
            MainWindow.RellenaListasCCF();

            if (!MainWindow.AbrePuerto())
            {
                MainWindow.CierraPuerto();
                textBox1.Text = msgerror + ' ' + MainWindow.marcadores[MainWindow.currentMarkerIndex].sconexion;
                MainWindow.ShowMessage(textBox1.Text);
                return;
            }

            Cursor = Cursors.WaitCursor;
            try
            {
                MainWindow.Envia("C00");
                MainWindow.rec_status recibe = MainWindow.Status();
                if (recibe.stat == -1)
                {
                    textBox1.Text = msgnoresponde;
                }
                else if (recibe.error != 0)
                {
                    textBox1.Text = msgerrorimp + " " + recibe.error.ToString();
                }
                else
                {
                    foreach (MainWindow.IShape s in MainWindow.shapes)
                    {
                        s.SeEnvia();
                    }
                    textBox1.Text = msgenviada + " " + MainWindow.marcadores[MainWindow.currentMarkerIndex].nombre;
                }
            }
            catch (Exception ex)
            {
                textBox1.Text = msgerror + ' ' + MainWindow.marcadores[MainWindow.currentMarkerIndex].sconexion + " " + ex.Message;
            }
            MainWindow.CierraPuerto();
            Cursor = Cursors.Default;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, MainWindow.helpProvider1.HelpNamespace, HelpNavigator.TopicId, MainWindow.help_impresion);
        }
    }
}
