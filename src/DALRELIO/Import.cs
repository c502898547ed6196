/*
 * Shows a dialog that lists the .frm files of an input folder as checkable items and turns each
 * checked one into a same-named .jds file in an output folder through MainWindow.ImportaFRM53LT.
 * The int-returning ShowDialog must be used to open it: it loads the localized texts, fills
 * listBox2 with the names of MainWindow.marcadores, defaults the output folder to the current
 * file's directory, and returns -1 without showing the form when there are no markers. The two
 * folder buttons relist each side. After each successful conversion, button4 refreshes the .jds
 * list, selects the new file and unchecks its source.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using AbcnetDualLib;
using System.Resources;
using System.Reflection;

namespace DALRELIO
{
    public class Import : Form
    {
        private IContainer components = null;
        private CheckedListBox lBfrm;
        private Label label1;
        private Label label2;
        private Button button1;
        private TextBox textBox1;
        private TextBox textBox2;
        private CheckBox checkBox1;
        private Button button3;
        private ListBox listBox1;
        private Button button4;
        private Button button5;
        private PictureBox pictureBox1;
        private Label label3;
        private ListBox listBox2;

        /// <summary>
        /// Both paths start as a single backslash; button4_Click treats that value as a root and
        /// appends file names without adding another separator.
        /// </summary>
        private string pathentrada = "\\";
        private string pathsalida = "\\";
        /// <summary>
        /// Holds the localized "GoSetup" message that ShowDialog shows when there are no markers;
        /// it stays null until Lee_Mensajes runs.
        /// </summary>
        private string serror = null;
        public Import()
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Import));
            this.lBfrm = new CheckedListBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.button1 = new Button();
            this.textBox1 = new TextBox();
            this.textBox2 = new TextBox();
            this.checkBox1 = new CheckBox();
            this.button3 = new Button();
            this.listBox1 = new ListBox();
            this.button4 = new Button();
            this.button5 = new Button();
            this.pictureBox1 = new PictureBox();
            this.label3 = new Label();
            this.listBox2 = new ListBox();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lBfrm
            // 
            this.lBfrm.CheckOnClick = true;
            this.lBfrm.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lBfrm.ForeColor = Color.Navy;
            this.lBfrm.FormattingEnabled = true;
            this.lBfrm.Location = new Point(42, 233);
            this.lBfrm.MultiColumn = true;
            this.lBfrm.Name = "lBfrm";
            this.lBfrm.Size = new Size(214, 174);
            this.lBfrm.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.Navy;
            this.label1.Location = new Point(39, 165);
            this.label1.Name = "label1";
            this.label1.Size = new Size(226, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "Carpeta para leer etiquetas de JDS4";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = Color.Navy;
            this.label2.Location = new Point(353, 165);
            this.label2.Name = "label2";
            this.label2.Size = new Size(243, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "Carpeta para grabar etiquetas de JDS7";
            // 
            // button1
            // 
            this.button1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.button1.ForeColor = Color.Navy;
            this.button1.Location = new Point(262, 194);
            this.button1.Name = "button1";
            this.button1.Size = new Size(28, 23);
            this.button1.TabIndex = 3;
            this.button1.Text = "....";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // textBox1
            // 
            this.textBox1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBox1.ForeColor = Color.Navy;
            this.textBox1.Location = new Point(42, 195);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(214, 22);
            this.textBox1.TabIndex = 4;
            // 
            // textBox2
            // 
            this.textBox2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBox2.ForeColor = Color.Navy;
            this.textBox2.Location = new Point(356, 195);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new Size(224, 22);
            this.textBox2.TabIndex = 5;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.checkBox1.ForeColor = Color.Navy;
            this.checkBox1.Location = new Point(42, 442);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(99, 20);
            this.checkBox1.TabIndex = 6;
            this.checkBox1.Text = "Marcar todo";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new EventHandler(this.checkBox1_CheckedChanged);
            // 
            // button3
            // 
            this.button3.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.button3.ForeColor = Color.Navy;
            this.button3.Location = new Point(588, 194);
            this.button3.Name = "button3";
            this.button3.Size = new Size(28, 23);
            this.button3.TabIndex = 8;
            this.button3.Text = "....";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button3_Click);
            // 
            // listBox1
            // 
            this.listBox1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.listBox1.ForeColor = Color.Maroon;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 16;
            this.listBox1.Location = new Point(356, 233);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new Size(214, 164);
            this.listBox1.TabIndex = 9;
            // 
            // button4
            // 
            this.button4.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button4.ForeColor = Color.Maroon;
            this.button4.Location = new Point(272, 297);
            this.button4.Name = "button4";
            this.button4.Size = new Size(66, 23);
            this.button4.TabIndex = 10;
            this.button4.Text = ">>>>";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new EventHandler(this.button4_Click);
            // 
            // button5
            // 
            this.button5.DialogResult = DialogResult.OK;
            this.button5.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button5.ForeColor = Color.Navy;
            this.button5.Image = ((Image)(resources.GetObject("button5.Image")));
            this.button5.ImageAlign = ContentAlignment.TopCenter;
            this.button5.Location = new Point(522, 436);
            this.button5.Name = "button5";
            this.button5.Size = new Size(94, 46);
            this.button5.TabIndex = 30;
            this.button5.Text = "Salir";
            this.button5.TextAlign = ContentAlignment.BottomCenter;
            this.button5.UseVisualStyleBackColor = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new Point(189, 18);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(24, 32);
            this.pictureBox1.TabIndex = 31;
            this.pictureBox1.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = Color.Maroon;
            this.label3.Location = new Point(236, 18);
            this.label3.Name = "label3";
            this.label3.Size = new Size(168, 16);
            this.label3.TabIndex = 32;
            this.label3.Text = "Importar de JDS4 para:";
            // 
            // listBox2
            // 
            this.listBox2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.listBox2.ForeColor = Color.Navy;
            this.listBox2.FormattingEnabled = true;
            this.listBox2.ItemHeight = 16;
            this.listBox2.Location = new Point(189, 62);
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new Size(231, 84);
            this.listBox2.TabIndex = 34;
            // 
            // Import
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(645, 491);
            this.Controls.Add(this.listBox2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lBfrm);
            this.Name = "Import";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Import";
            this.Load += new EventHandler(this.Import_Load);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void Lee_Mensajes()
        {
            // The strings come from the resource set named by MainWindow.idiomaRM() in
            // MainWindow's assembly, so the texts follow the language chosen each time the dialog
            // opens.
            ResourceManager rm = new ResourceManager(MainWindow.idiomaRM(),
                  typeof(MainWindow).Assembly);
            label3.Text = rm.GetString("Import1");
            label1.Text = rm.GetString("Import2");
            label2.Text = rm.GetString("Import3");
            checkBox1.Text = rm.GetString("Import4");
            serror = rm.GetString("GoSetup");
            this.button5.Text = rm.GetString("Exit");


        }
        /// <summary>
        /// Hides Form.ShowDialog, so a call made through a plain Form reference skips all of this
        /// setup; it returns 0 once the modal dialog closes.
        /// </summary>
        public new int ShowDialog()
        {
            Lee_Mensajes();
            listBox2.Items.Clear();
            if (MainWindow.filename != null)
            {
                // Each showing replaces any output folder picked earlier with the current file's
                // directory; when filename is null the previous pathsalida is kept.
                pathsalida = Path.GetDirectoryName(MainWindow.filename);
            }
            for (int i = 0; i < MainWindow.nmarcadores; i++)
            {
                listBox2.Items.Add(MainWindow.marcadores[i].nombre);
                // Because the selection is set inside the loop, the last marker with predet set
                // stays selected when several have it.
                if ((MainWindow.marcadores[i].predet == true))
                    listBox2.SelectedIndex = i;

            }

            // The check runs after the list is filled; with zero markers the loop adds nothing and
            // only the warning dialog appears.
            if (MainWindow.nmarcadores == 0)
            {
                Aviso a = new Aviso();
                a.textBox1.Text = serror;
                a.ShowDialog();
                return -1;
            }
            textBox1.Text = pathentrada;
            textBox2.Text = pathsalida;
            lBfrm.Items.Clear();
            // On a first showing pathentrada is still "\\", so this lists the .frm files at the
            // root of the current drive.
            DirectoryInfo di = new DirectoryInfo(pathentrada);
            foreach (FileInfo fi in di.GetFiles("*.frm"))
            {
                lBfrm.Items.Add(Path.GetFileNameWithoutExtension(fi.Name));
            }
            ActualizaListbox();
            base.ShowDialog();
            return (0);
        }
        /// <summary>
        /// Picks the input folder and relists its .frm files by base name; cancelling leaves both
        /// the path and the list unchanged.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog ofd = new FolderBrowserDialog();
            ofd.Description = "Selección de archivos FRM";
            ofd.ShowNewFolderButton = false;
            ofd.ShowNewFolderButton = false;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                pathentrada = ofd.SelectedPath;
                textBox1.Text = pathentrada;

                lBfrm.Items.Clear();
                DirectoryInfo di = new DirectoryInfo(pathentrada);
                foreach (FileInfo fi in di.GetFiles("*.frm"))
                {
                    lBfrm.Items.Add(Path.GetFileNameWithoutExtension(fi.Name));
                }

            }
        }

        /// <summary>
        /// Picks the output folder and relists its existing .jds files by base name.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog ofd = new FolderBrowserDialog();
            ofd.Description = "Carpeta para grabar archivos JDS";
            ofd.ShowNewFolderButton = false;
            ofd.ShowNewFolderButton = true;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                pathsalida = ofd.SelectedPath;
                textBox2.Text = pathsalida;
                listBox1.Items.Clear();
                DirectoryInfo di = new DirectoryInfo(pathsalida);
                foreach (FileInfo fi in di.GetFiles("*.jds"))
                {
                    listBox1.Items.Add(Path.GetFileNameWithoutExtension(fi.Name));
                }

            }
        }
        /// <summary>
        /// Rebuilds listBox1 from pathsalida, the same listing button3_Click does, but without
        /// opening a dialog.
        /// </summary>
        private void ActualizaListbox()
        {
            listBox1.Items.Clear();
            DirectoryInfo di = new DirectoryInfo(pathsalida);
            foreach (FileInfo fi in di.GetFiles("*.jds"))
            {
                listBox1.Items.Add(Path.GetFileNameWithoutExtension(fi.Name));
            }
        }
        /// <summary>
        /// Selects the listBox1 entry equal to quefrm, the name just converted; listBox1 allows one
        /// selection, so the last match wins.
        /// </summary>
        private void SeleccionaJDS()
        {
            for (int i = 0; i < listBox1.Items.Count; i++)
            {
                if (listBox1.Items[i].ToString() == quefrm)
                {
                    listBox1.SelectedIndex = i;
                }
            }
        }
        /// <summary>
        /// Unchecks the source item so that a finished conversion is not repeated on a later run.
        /// </summary>
        private void DesmarcaFRM()
        {
            for (int i = 0; i < lBfrm.Items.Count; i++)
            {
                if (lBfrm.Items[i].ToString() == quefrm)
                {
                    lBfrm.SetItemChecked(i,false);
                }
            }
        }
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < lBfrm.Items.Count; i++)
            {
                lBfrm.SetItemChecked(i, checkBox1.Checked);
            }
        }
        /// <summary>
        /// Passes the base name of the file being converted from button4_Click to SeleccionaJDS and
        /// DesmarcaFRM, so it must be set before they run.
        /// </summary>
        string quefrm;
        /// <summary>
        /// Converts checked items in list order. For example, with pathentrada "C:\in", pathsalida
        /// "C:\out" and item "a", the input is "C:\in\a.frm" and the output is "C:\out\a.jds".
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            if (lBfrm.Items.Count == 0)
                return;
            // Only the emptiness of the box is checked; the paths used below come from pathsalida.
            if (textBox2.Text == "")
                return;
            int err;
            string pathentradafrm;
            string pathsalidajds;
            // Disabled while the loop runs, so the batch cannot be started twice.
            button4.Enabled = false;
            for (int i = 0; i < lBfrm.Items.Count; i++)
            {
                if (lBfrm.GetItemChecked(i))
                {
                    if (pathentrada != "\\")
                    {
                        pathentradafrm = pathentrada + "\\" + lBfrm.Items[i].ToString() + ".frm";
                    }
                    else
                    {
                        pathentradafrm = pathentrada + lBfrm.Items[i].ToString() + ".frm";
                    }
                    if (pathsalida != "\\")
                    {
                        pathsalidajds = pathsalida + "\\" + lBfrm.Items[i].ToString() + ".jds";
                    }
                    else
                    {
                        pathsalidajds = pathsalida + lBfrm.Items[i].ToString() + ".jds";
                    }
                    quefrm = lBfrm.Items[i].ToString();
                    err=MainWindow.ImportaFRM53LT(pathentradafrm, pathsalidajds);
                    // Only 0 counts as success; any other code leaves the item checked and both
                    // lists as they were.
                    if (err == 0)
                    {
                        ActualizaListbox();
                        SeleccionaJDS();
                        DesmarcaFRM();
                    }
                }
            }
            button4.Enabled = true;
        }

        private void Import_Load(object sender, EventArgs e)
        {

        }
        
    }
}
