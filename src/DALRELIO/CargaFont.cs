/*
 * Lists the fonts stored on the device for the current MainWindow.marcadores entry over the serial
 * port, and lets the user preview an installed TrueType font and send it there or write it to a
 * .fnt file. ShowDialog loads the localized texts, fills the local font list, checks device
 * status, reads the device's font list and free space, shows the form and then closes the port. A
 * send builds one byte buffer in Lee_Fuente, checks free space with Cabe, and streams the buffer
 * in 200 blocks from a BackgroundWorker while the click handler pumps messages. Clearing the
 * device's fonts with <YD> re-arms timer1, whose tick reads the list again. The handlers share
 * nombreF, namefont, buffer, pb and numf, so nombreF and namefont must be set before Lee_Fuente
 * runs.
 */
using System;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.ComponentModel;
using System.Drawing.Text;
using System.IO;
using System.Collections.Generic;

namespace DALRELIO
{
	public class CargaFont : System.Windows.Forms.Form
	{
		public CargaFont()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// Filled by Lee_Mensajes, which ShowDialog calls before any of these messages can be
		/// shown.
		/// </summary>
		string msgerror, msgnocabe, msgtarda, msgocupa, msgmax, msgconf, msgclear;
		/// <summary>
		/// Parallel arrays of the device's font names and file names (with ".ttf" added), both
		/// sized maxfonts and rebuilt by LeeFontsCargadas.
		/// </summary>
		string[] nombre, nombref;
		string replacemsg, namefont, snamefont;
		/// <summary>
		/// Number of fonts on the device; when it equals maxfonts, a send first offers to clear the
		/// device.
		/// </summary>
		byte numf;
		public static int maxfonts = 12;
		/// <summary>
		/// Lee_Fuente fills buffer, and pb ends equal to its length, so pb is the byte count that
		/// is sent or saved.
		/// </summary>
		byte[] buffer;
		int pb;
		long sizeF;
		string nombreF;
		string deletestring, yaexiste;
		/// <summary>
		/// Set true just before a background send; cleared when the send completes or fails, which
		/// tells RunWorkerCompleted to restore the controls.
		/// </summary>
		bool antesdeenviar = false;
		BackgroundWorker backgroundWorker1;
		/// <summary>
		/// Free bytes on the device, taken from the reply to &lt;Y?&gt;.
		/// </summary>
		long libre;
		
		IContainer components;
		Button button1;
		Button button3;
		ProgressBar progressBar1;
		Button button2;
		PictureBox pictureBox1;
		TextBox textBox10;
		ListBox lBfont;
		Button bAdd;
		ImageList imageList1;
		ListBox listBox1;
		TextBox textBox1;
		System.Windows.Forms.Timer timer1;
		Label label1;
		RichTextBox disctb;
		Label label2;
		Label label3;
		CheckBox checkBox1;
		Button bRemove;
		
		void Lee_Mensajes()
		{
			ResourceManager rm =  new ResourceManager(MainWindow.idiomaRM(), typeof(MainWindow).Assembly);
			
			msgerror = rm.GetString ("Stat4");
			textBox10.Text = rm.GetString("SOpc13");
			replacemsg = rm.GetString("Font13");
			button2.Text = rm.GetString("Pg26");
			button3.Text = rm.GetString("Exit");
			button1.Text = rm.GetString("Help0");
			deletestring = rm.GetString("Delete");
			yaexiste = rm.GetString("Font15");
			textBox1.Text = rm.GetString("Font16");
			disctb.Text = rm.GetString("Disclaimer");
			
			msgnocabe = rm.GetString("Font17");
			msgtarda = rm.GetString("Font18");
			msgocupa = rm.GetString("Font19");
			msgmax = rm.GetString("Font20");
			msgconf = rm.GetString("Font21");
			msgclear = rm.GetString("Font22");
		}
	
		/// <summary>
		/// Returns -1 when the port cannot be opened (with a message) or the status stat is -1, the
		/// device error code when it is nonzero, and 0 otherwise, with the port left open.
		/// </summary>
		int Lee_Status()
		{
			if (!MainWindow.AbrePuerto())
			{
				MainWindow.ShowMessage(msgerror + ' ' + MainWindow.marcadores[MainWindow.currentMarkerIndex].sconexion);
				return -1;
			}
			
			MainWindow.Envia("C00");
			Thread.Sleep(1200); // 1200
			
			MainWindow.rec_status recibe = MainWindow.Status();
			if (recibe.error != 0)
				return recibe.error;
			
			if (recibe.stat == -1)
			{
				return -1;
			}
			
			return 0;		
		}
		
		/// <summary>
		/// Sends &lt;YL&gt; and expects a reply such as "&lt;2,Arial,arial,Verdana,verdana&gt;":
		/// one skipped leading char, a count, then name/file pairs. That one gives nombre
		/// {"Arial","Verdana"}, nombref {"arial.ttf","verdana.ttf"} and returns 2. A reply without
		/// a comma returns 0; a count that is not a number makes byte.Parse throw.
		/// </summary>
		byte LeeFontsCargadas()
		{
			// The read timeout is raised only while waiting for the list, then set back to 1000
			// below.
			MainWindow.SerialPort1.ReadTimeout = 10000;
			MainWindow.Envia("<YL>");
			
			Cursor = Cursors.WaitCursor;
			string rx = MainWindow.LeeLinea(1500, 3000);
			Cursor = Cursors.Default;
			
			Thread.Sleep(500);
			MainWindow.SerialPort1.ReadTimeout = 1000;

			MainWindow.Envia("<Y?>");
			libre = MainWindow.ExtraeValor(MainWindow.LeeLinea(100, 1000), 1);
			label3.Text = msgocupa + " " + libre.ToString("#,#");
			
			// Reallocated on every call, so entries from an earlier, longer list do not survive.
			nombre = new string[maxfonts];
			nombref = new string[maxfonts];
			for (int i = 0; i < maxfonts; i++)
			{
				nombre[i] = "";
				nombref[i] = "";
			}
			
			byte numfonts = 0;
			
			int li1 = rx.IndexOf(",");
			if (li1 == -1)	return 0;
			
			int li2 = 0;
			
			numfonts = byte.Parse(rx.Substring(1, li1 - 1));
			
			if (numfonts == 0)
			{
				return 0;
			}
			
			byte jj = 0;
			
			do
			{	
				rx = rx.Substring(li1 + 1);
				
				li1 = rx.IndexOf(",");
				if (li1 != -1)
				{
					nombre[jj] = rx.Substring(0, li1);
					rx = rx.Substring(li1 + 1);
					
					li2 = rx.IndexOf(",");
					if (li2 == -1)
						li2 = rx.IndexOf(">");
					if (li2 != -1)
					{
						nombref[jj] = rx.Substring(0, li2) + ".ttf";
						jj++;
						
						// Stops at maxfonts even if the reported count is larger, so the arrays
						// are never overrun.
						if (jj == maxfonts)
						{
							return jj;
						}
						// The next pass cuts at li1 + 1, which skips the comma that follows this
						// file name.
						li1 = li2;
					}
					else
					{
						return 0;
					}
				}
				else
				{
					return 0;
				}
			}
			while (jj < numfonts);
			
			return jj;
		}
		
		/// <summary>
		/// Returns 0 after the dialog closes, the Lee_Status code if the status check fails, or 4
		/// if reading the list throws; the port is closed on each path.
		/// </summary>
		public int ShowDialog()
		{
			Lee_Mensajes();
			
			textBox10.Text = textBox10.Text + " " + MainWindow.marcadores[MainWindow.currentMarkerIndex].nombre + " (" + MainWindow.Modelo(MainWindow.marcadores[MainWindow.currentMarkerIndex].tipomaq) + ")";
			
			for (int i = 0; i < MainWindow.fontCount; i++)
			{
				lBfont.Items.Add(MainWindow.nameTTF[i]);
			}
			
			int result = Lee_Status();		
			if (result != 0)
			{
				MainWindow.CierraPuerto();
				return result;
			}
			
			try
			{
				numf = LeeFontsCargadas();
				listBox1.Items.Clear();
				for (int i = 0; i < numf; i++)
					listBox1.Items.Add(nombre[i]);
				
				label3.Text = msgocupa + " " + libre.ToString("#,#");
				
				base.ShowDialog();
				
				MainWindow.CierraPuerto();
				
				return 0;
			}
			catch
			{
				MainWindow.CierraPuerto();
				return 4;
			}
		}
		
		/// <summary>
		/// If no fileTTF entry matches the name, the path becomes "\fonts\.ttf" and FileInfo.Length
		/// throws FileNotFoundException.
		/// </summary>
		void lBfont_SelectedIndexChanged(object sender, EventArgs e)
		{
			namefont = lBfont.Text;
			snamefont = namefont;

			pictureBox1.Invalidate();
			
			nombreF = System.Environment.GetEnvironmentVariable("SystemRoot");
			nombreF += "\\fonts\\";
			
			for (int i = 0; i < MainWindow.fontCount; i++)
			{
				if (MainWindow.nameTTF[i] == namefont)
				{
					nombreF += MainWindow.fileTTF[i];
					break;
				}
			}
			
			nombreF += ".ttf";
			
			label1.Text = nombreF;
			
			FileInfo fi = new FileInfo(nombreF);
			label2.Text = fi.Length.ToString("#,#") + " bytes";
		}
		
		/// <summary>
		/// Uses the first style the font family supports, in the order Regular, Bold, Italic,
		/// Strikeout, Underline; otherwise Bold|Italic, falling back to the first family of
		/// MainWindow.PrivateFonts if that throws. The sample is drawn onto a bitmap sized by
		/// MeasureText and then copied to the control.
		/// </summary>
		void pictureBox1_Paint(object sender, PaintEventArgs e)
		{
			if (namefont == null)
				return;
			
			SolidBrush drawBrush;
			Font fontdibuja;
			
			PrivateFontCollection pfc = new PrivateFontCollection();
			
			pfc.AddFontFile(MainWindow.NombreTTF(namefont));

			bool fr = pfc.Families[0].IsStyleAvailable(FontStyle.Regular);
			bool fb = pfc.Families[0].IsStyleAvailable(FontStyle.Bold);
			bool fi = pfc.Families[0].IsStyleAvailable(FontStyle.Italic);
			bool fs = pfc.Families[0].IsStyleAvailable(FontStyle.Strikeout);
			bool fu = pfc.Families[0].IsStyleAvailable(FontStyle.Underline);
			
			if (fr)
			{
				fontdibuja = new Font(pfc.Families[0], (float)20.0, FontStyle.Regular);
			}
			else if (fb)
			{
				fontdibuja = new Font(pfc.Families[0], (float)20.0, FontStyle.Bold);
			}
			else if (fi)
			{
				fontdibuja = new Font(pfc.Families[0], (float)20.0, FontStyle.Italic);
			}
			else if (fs)
			{
				fontdibuja = new Font(pfc.Families[0], (float)20.0, FontStyle.Strikeout);
			}
			else if (fu)
			{
				fontdibuja = new Font(pfc.Families[0], (float)20.0, FontStyle.Underline);
			}
			else
			{
				try
				{
					fontdibuja = new Font(pfc.Families[0], (float)20.0, FontStyle.Bold | FontStyle.Italic);
				}
				catch
				{
					fontdibuja = new Font(MainWindow.PrivateFonts.Families[0], (float)20.0, FontStyle.Bold | FontStyle.Italic);
				}
				
			}
			
			string testString1="ABCDEabcde012345";
			
			Size testSize1 = TextRenderer.MeasureText(testString1, fontdibuja);
			
			Image image1 = new Bitmap(testSize1.Width, testSize1.Height);
			Graphics g1 = Graphics.FromImage(image1);
			
			drawBrush = new SolidBrush(Color.DarkRed);
			
			// Uses the active form's background, or this form's when no form is active.
			e.Graphics.Clear((Form.ActiveForm ?? this).BackColor);
			
			g1.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;			
			
			g1.DrawString(testString1, fontdibuja, drawBrush, new Point(0, 0));
			
			
			e.Graphics.DrawImage(image1, new Rectangle(0, 0, testSize1.Width, testSize1.Height));
			g1.Dispose();
			image1.Dispose();
			drawBrush.Dispose();
			fontdibuja.Dispose();
			pfc.Dispose();
		}
				
		/// <summary>
		/// Buffer layout: name (cut to 36 chars) "," file name without extension (cut to 22) ","
		/// decimal size "," raw file bytes. For "Arial", "arial" and 1000 bytes the header
		/// "Arial,arial,1000," is 17 bytes, so pb ends at 1017. Each char keeps only its low byte.
		/// </summary>
		void Lee_Fuente()
		{
			FileStream F = new FileStream(nombreF, FileMode.Open, FileAccess.Read);
			sizeF = F.Length;
			string sF = sizeF.ToString();

			string nfont = namefont;
			if (nfont.Length > 36)
				nfont = nfont.Substring(0, 36);
			string nf = System.IO.Path.GetFileNameWithoutExtension(nombreF);
			if (nf.Length > 22)
				nf = nf.Substring(0, 22);
			
			buffer = new Byte[sizeF + nfont.Length + nf.Length + sF.Length + 3];
			pb = 0;
			for (int i=0; i<nfont.Length; i++)
			{
				buffer[pb] = (byte)nfont[i];
				pb++;
			}
			buffer[pb] = (byte)',';
			pb++;

			for (int i=0; i<nf.Length; i++)
			{
				buffer[pb] = (byte)nf[i];
				pb++;
			}
			buffer[pb] = (byte)',';
			pb++;
			
			for (int i=0; i<sF.Length; i++)
			{
				buffer[pb] = (byte)sF[i];
				pb++;
			}
			buffer[pb] = (byte)',';
			pb++;

			for (int i=0; i<sizeF; i++)
			{
				buffer[pb] = (byte)F.ReadByte();
				pb++;
			}
			F.Close();
		}
		
		/// <summary>
		/// Asks the device again for its free space; the local libre hides the field. The check
		/// passes only when the size is strictly smaller.
		/// </summary>
		bool Cabe()
		{
			
			MainWindow.Envia("<Y?>");
			long libre = MainWindow.ExtraeValor(MainWindow.LeeLinea(100, 1000), 1);
			if (sizeF < libre)
				return true;
			
			return false;
		}

		byte [] MiStringToByteArray(string st)
        {
            byte[] ba = new byte[st.Length];
            for (int i = 0; i < st.Length; i++)
                ba[i] = (byte)st[i];
            return ba;
        }
		
		void GrabarFichero()
		{
			Cursor = Cursors.WaitCursor;
			
			nombreF = System.Environment.GetEnvironmentVariable("SystemRoot");
			nombreF += "\\fonts\\";
			
			for (int i = 0; i < MainWindow.fontCount; i++)
			{
				if (MainWindow.nameTTF[i] == namefont)
				{
					nombreF += MainWindow.fileTTF[i];
					break;
				}
			}
					
			nombreF += ".ttf";
					
			string xfichero = System.IO.Path.GetFileNameWithoutExtension(nombreF) + ".fnt";
			
			Lee_Fuente();
			
			FileStream F = new FileStream(xfichero, FileMode.Create);
			
			string comando = "<YI,";
			Byte[] InfoComando = MiStringToByteArray(comando);

			
			F.Write(InfoComando, 0, comando.Length);
			
			// 200 blocks of pb / 200 bytes, then the remainder. For pb = 1017 that is 200 blocks
			// of 5 and 17 bytes from offset 1000; if pb < 200, every byte goes in the remainder.
			byte nbloq = 200;
			int bloq = pb / nbloq;
			int resto = pb % nbloq;
			
			for (byte i = 0; i < nbloq; i++)
				F.Write(buffer, i*bloq, bloq);
			
			F.Write(buffer, bloq*nbloq, resto);
				
			comando = ">";
			InfoComando = MiStringToByteArray(comando);
			F.Write(InfoComando, 0, comando.Length);
				
			F.Close();
			
			Cursor = Cursors.Default;
		}
		
		/// <summary>
		/// With checkBox1 ticked, only the file is written and the device is not touched.
		/// </summary>
		void button2_Click(object sender, EventArgs e)
		{
			if (checkBox1.Checked)
			{
				GrabarFichero();
				return;
			}			
			
			// Once the first prompt is accepted, numf is reset and the list is refreshed even if
			// the second prompt does not send <YD>. This click never sends the font.
			if (numf == maxfonts)
			{
				Aviso2 avi = new Aviso2();
				avi.mensaje.Text = msgmax + " " + msgconf;
				if (avi.ShowDialog() == DialogResult.Cancel)
					return;
				avi.mensaje.Text = msgtarda;
				if (avi.ShowDialog() == DialogResult.OK)
				{
					MainWindow.Envia("<YD>");
					Cursor = Cursors.WaitCursor;
					MainWindow.Espera_Y(240000);
				}
				numf = 0;
				Cursor = Cursors.Default;
				
				timer1.Enabled = true;
				
				return;
			}
			
			// Stops the refresh timer so its tick does not use the port during the send.
			timer1.Enabled = false;
			antesdeenviar = true;
			
			nombreF = System.Environment.GetEnvironmentVariable("SystemRoot");
			nombreF += "\\fonts\\";
			
			for (int i = 0; i < MainWindow.fontCount; i++)
			{
				if (MainWindow.nameTTF[i] == namefont)
				{
					nombreF += MainWindow.fileTTF[i];
					break;
				}
			}
			
			nombreF += ".ttf";
			
			bool yaestaba = false;
			// Matches the exact file name against the device list, so a font already there is
			// refused.
			for (int i = 0; i < maxfonts; i++)
			{
				if (System.IO.Path.GetFileName(nombreF) == nombref[i])
				{
					yaestaba = true;
				}
			}
			
			if (yaestaba)
			{
				Aviso avi = new Aviso();
				avi.textBox1.Text = yaexiste;
				avi.ShowDialog();
				return;
			}
			
			Lee_Fuente();
			
			if (!Cabe())
			{
				Aviso2 avi = new Aviso2();
				avi.mensaje.Text = msgnocabe + " " + msgconf;
				if (avi.ShowDialog() == DialogResult.Cancel)
					return;
				avi.mensaje.Text = msgtarda;
				if (avi.ShowDialog() == DialogResult.OK)
				{
					MainWindow.Envia("<YD>");
					Cursor = Cursors.WaitCursor;
					MainWindow.Espera_Y(240000);
					
				}
				numf = 0;
				Cursor = Cursors.Default;
				
				timer1.Enabled = true;
				
				return;
			}
			
			progressBar1.Value = 0;
			progressBar1.Visible = true;
			
			button1.Enabled = false;
			button2.Enabled = false;
			button3.Enabled = false;
			
			backgroundWorker1 = new BackgroundWorker();
			backgroundWorker1.WorkerReportsProgress = true;
			backgroundWorker1.DoWork += new DoWorkEventHandler(backgroundWorker1_DoWork);
			backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker1_RunWorkerCompleted);
            backgroundWorker1.ProgressChanged += new ProgressChangedEventHandler(backgroundWorker1_ProgressChanged);
			if (!backgroundWorker1.IsBusy)
				backgroundWorker1.RunWorkerAsync();

			// Holds the click handler until the worker finishes, while DoEvents lets progress and
			// completion events run on the UI thread.
			do
            {
                Application.DoEvents();
            } while (backgroundWorker1.IsBusy);
		}
		
		void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The worker reports once per block, so 200 reports fill a bar whose Maximum is 200.
            progressBar1.Value += 1;
        }
		
		/// <summary>
		/// Reopens the port on the worker thread, then sends the framing built by Lee_Fuente and
		/// waits for the device through Espera_Y.
		/// </summary>
		void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
		{
			MainWindow.CierraPuerto();
			MainWindow.AbrePuerto();
			
			MainWindow.Envia("<YI,");
			
			byte nbloq = 200;
			int bloq = pb / nbloq;
			int resto = pb % nbloq;
			
			for (byte i = 0; i < nbloq; i++)
			{	
				MainWindow.Envia(buffer, i*bloq, bloq);
				backgroundWorker1.ReportProgress(0);
			}
			
			MainWindow.Envia(buffer, bloq*nbloq, resto);
				
			MainWindow.Envia(">");
			MainWindow.Espera_Y(240000);
            // This line is reached only when the whole send finished. Otherwise RunWorkerCompleted
            // gets the error, shows it and gives the buttons back.
            antesdeenviar = false;
		}
		
		/// <summary>
		/// After a finished or failed send, hides the font picker, enables the buttons again and
		/// starts timer1 so the device list is read again.
		/// </summary>
		void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
            if (e.Error != null)
            {
                MainWindow.ShowMessage(msgerror + ' ' + MainWindow.marcadores[MainWindow.currentMarkerIndex].sconexion);
                antesdeenviar = false;
            }
            if (!antesdeenviar)
            {
                progressBar1.Visible = false;
                lBfont.Visible = false;
                pictureBox1.Visible = false;
                label1.Visible = false;
                label2.Visible = false;
                button1.Enabled = true;
                button2.Enabled = true;
                button3.Enabled = true;

                timer1.Enabled = true;
            }
			backgroundWorker1.Dispose();
		}
		
		void button1_Click(object sender, EventArgs e)
		{
			Help.ShowHelp(this, MainWindow.helpProvider1.HelpNamespace, HelpNavigator.TopicId, MainWindow.help_cfuente);
		}
		
		/// <summary>
		/// lBfont is OwnerDrawFixed, so each item is drawn here in Arial 12 in dark red.
		/// </summary>
		void lBfont_DrawItem(object sender, DrawItemEventArgs e)
		{
			if (e.Index < 0)
				return;
			
			SolidBrush drawBrush;
			
			drawBrush = new SolidBrush(Color.DarkRed);
			
			e.DrawBackground();
            e.DrawFocusRectangle();
			
			Font dibujafont = new Font("Arial", 12, FontStyle.Regular );
			
			e.Graphics.DrawString(lBfont.Items[e.Index].ToString(), dibujafont, drawBrush, e.Bounds);
			dibujafont.Dispose();
			drawBrush.Dispose();
		}
		
		void bAdd_Click(object sender, EventArgs e)
		{
			lBfont.Visible = true;
			button2.Visible = true;
			label1.Visible = true;
			label2.Visible = true;
			pictureBox1.Visible = true;
		}
		
		/// <summary>
		/// Fires once, one second after being enabled, turns itself off and reads the device list
		/// again; a parse exception here is not caught.
		/// </summary>
		void timer1_Tick(object sender, EventArgs e)
		{
			timer1.Enabled = false;
			numf = LeeFontsCargadas();
			listBox1.Items.Clear();
			for (int i=0; i<numf; i++)
				listBox1.Items.Add(nombre[i]);

			pictureBox1.Visible = false;
			button3.Enabled = true;
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Arrow;
		}
		
		void button1_Click_1(object sender, EventArgs e)
		{
			Help.ShowHelp(this, MainWindow.helpProvider1.HelpNamespace, HelpNavigator.TopicId, MainWindow.help_cfuente);
		}
		
		/// <summary>
		/// Reads bytes one at a time until it gets a '&gt;'.
		/// </summary>
		void Espera_OK()
		{
			do
			{
				
			}
			while (MainWindow.LeeByte() != (byte)'>');
		}
		
		/// <summary>
		/// Does nothing when no fonts are listed. As in button2_Click, the count is reset and a
		/// refresh is scheduled once the first prompt is accepted.
		/// </summary>
		void bRemove_Click(object sender, EventArgs e)
		{
			if (numf == 0)
				return;
			
			Aviso2 avi = new Aviso2();
			avi.mensaje.Text = msgclear;

			if (avi.ShowDialog() == DialogResult.Cancel)
				return;
			
			avi.mensaje.Text = msgtarda;
			if (avi.ShowDialog() == DialogResult.OK)
			{
				MainWindow.Envia("<YD>");
				Cursor = Cursors.WaitCursor;
				MainWindow.Espera_Y(240000);
			}
			numf = 0;
			Cursor = Cursors.Default;
			
			timer1.Enabled = true;
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// listBox1's placeholder items "1" to "10" are replaced when ShowDialog reads the device
		/// list. button2, lBfont, pictureBox1 and the two path labels start hidden until bAdd shows
		/// them, and button3 closes the dialog through DialogResult.OK.
		/// </summary>
		void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(CargaFont));
			button1 = new Button();
			button3 = new Button();
			progressBar1 = new ProgressBar();
			button2 = new Button();
			pictureBox1 = new PictureBox();
			textBox10 = new TextBox();
			lBfont = new ListBox();
			bAdd = new Button();
			imageList1 = new ImageList(components);
			listBox1 = new ListBox();
			textBox1 = new TextBox();
			timer1 = new System.Windows.Forms.Timer(components);
			label1 = new Label();
			disctb = new RichTextBox();
			label2 = new Label();
			label3 = new Label();
			checkBox1 = new CheckBox();
			bRemove = new Button();
			((ISupportInitialize)pictureBox1).BeginInit();
			SuspendLayout();
			
			button1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
			button1.ForeColor = Color.Teal;
			button1.Image = (Image)resources.GetObject("button1.Image");
			button1.ImageAlign = ContentAlignment.MiddleLeft;
			button1.Location = new Point(641, 247);
			button1.Name = "button1";
			button1.Size = new Size(101, 33);
			button1.TabIndex = 37;
			button1.Text = "Ayuda";
			button1.TextAlign = ContentAlignment.MiddleRight;
			button1.UseVisualStyleBackColor = false;
			button1.Click += new EventHandler(button1_Click_1);
			
			button3.DialogResult = DialogResult.OK;
			button3.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
			button3.ForeColor = Color.Navy;
			button3.Image = (Image)resources.GetObject("button3.Image");
			button3.ImageAlign = ContentAlignment.TopCenter;
			button3.Location = new Point(641, 306);
			button3.Name = "button3";
			button3.Size = new Size(101, 46);
			button3.TabIndex = 36;
			button3.Text = "Salir";
			button3.TextAlign = ContentAlignment.BottomCenter;
			button3.UseVisualStyleBackColor = false;
			
			progressBar1.Enabled = false;
			progressBar1.Location = new Point(470, 330);
			progressBar1.Maximum = 200;
			progressBar1.Name = "progressBar1";
			progressBar1.Size = new Size(152, 23);
			progressBar1.Step = 1;
			progressBar1.TabIndex = 35;
			progressBar1.Visible = false;
			
			button2.BackColor = SystemColors.Control;
			button2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
			button2.ForeColor = Color.RoyalBlue;
			button2.Image = (Image)resources.GetObject("button2.Image");
			button2.ImageAlign = ContentAlignment.MiddleLeft;
			button2.Location = new Point(470, 247);
			button2.Name = "button2";
			button2.Size = new Size(117, 66);
			button2.TabIndex = 34;
			button2.Text = "Cargar en marcador";
			button2.TextImageRelation = TextImageRelation.ImageBeforeText;
			button2.UseVisualStyleBackColor = false;
			button2.Visible = false;
			button2.Click += new EventHandler(button2_Click);
			
			pictureBox1.Location = new Point(480, 115);
			pictureBox1.Name = "pictureBox1";
			pictureBox1.Size = new Size(219, 59);
			pictureBox1.TabIndex = 33;
			pictureBox1.TabStop = false;
			pictureBox1.Paint += new PaintEventHandler(pictureBox1_Paint);
			
			textBox10.BackColor = SystemColors.Control;
			textBox10.BorderStyle = BorderStyle.None;
			textBox10.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
			textBox10.ForeColor = Color.DarkRed;
			textBox10.Location = new Point(12, 24);
			textBox10.Multiline = true;
			textBox10.Name = "textBox10";
			textBox10.ReadOnly = true;
			textBox10.Size = new Size(245, 49);
			textBox10.TabIndex = 32;
			textBox10.Text = "Parámetros del marcador";
			textBox10.TextAlign = HorizontalAlignment.Center;
			
			lBfont.DrawMode = DrawMode.OwnerDrawFixed;
			lBfont.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			lBfont.FormattingEnabled = true;
			lBfont.ItemHeight = 18;
			lBfont.Location = new Point(275, 79);
			lBfont.Name = "lBfont";
			lBfont.Size = new Size(175, 292);
			lBfont.TabIndex = 31;
			lBfont.Visible = false;
			lBfont.DrawItem += new DrawItemEventHandler(lBfont_DrawItem);
			lBfont.SelectedIndexChanged += new EventHandler(lBfont_SelectedIndexChanged);
			
			bAdd.Image = (Image)resources.GetObject("bAdd.Image");
			bAdd.Location = new Point(74, 337);
			bAdd.Name = "bAdd";
			bAdd.Size = new Size(47, 41);
			bAdd.TabIndex = 4;
			bAdd.UseVisualStyleBackColor = true;
			bAdd.Click += new EventHandler(bAdd_Click);
			
			imageList1.ColorDepth = ColorDepth.Depth24Bit;
			imageList1.ImageSize = new Size(32, 32);
			imageList1.TransparentColor = Color.Transparent;
			
			listBox1.BackColor = SystemColors.Control;
			listBox1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
			listBox1.ForeColor = Color.Maroon;
			listBox1.FormattingEnabled = true;
			listBox1.HorizontalScrollbar = true;
			listBox1.ItemHeight = 20;
			listBox1.Items.AddRange(new object[] {
				"1",
				"2",
				"3",
				"4",
				"5",
				"6",
				"7",
				"8",
				"9",
				"10"});
			listBox1.Location = new Point(25, 119);
			listBox1.Name = "listBox1";
			listBox1.Size = new Size(232, 204);
			listBox1.TabIndex = 39;
			
			textBox1.BackColor = SystemColors.Control;
			textBox1.BorderStyle = BorderStyle.None;
			textBox1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
			textBox1.ForeColor = Color.Navy;
			textBox1.Location = new Point(25, 79);
			textBox1.Multiline = true;
			textBox1.Name = "textBox1";
			textBox1.ReadOnly = true;
			textBox1.Size = new Size(202, 33);
			textBox1.TabIndex = 40;
			textBox1.Text = "Fuentes cargadas";
			
			timer1.Interval = 1000;
			timer1.Tick += new EventHandler(timer1_Tick);
			
			label1.AutoSize = true;
			label1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			label1.ForeColor = Color.Maroon;
			label1.Location = new Point(476, 193);
			label1.Name = "label1";
			label1.Size = new Size(0, 13);
			label1.TabIndex = 41;
			label1.Visible = false;
			
			disctb.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			disctb.BackColor = Color.Gold;
			disctb.BorderStyle = BorderStyle.FixedSingle;
			disctb.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
			disctb.Location = new Point(12, 393);
			disctb.Name = "disctb";
			disctb.ReadOnly = true;
			disctb.Size = new Size(730, 70);
			disctb.TabIndex = 42;
			
			label2.AutoSize = true;
			label2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			label2.ForeColor = Color.Maroon;
			label2.Location = new Point(477, 216);
			label2.Name = "label2";
			label2.Size = new Size(0, 13);
			label2.TabIndex = 43;
			label2.Visible = false;
			
			label3.AutoSize = true;
			label3.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			label3.ForeColor = Color.DarkRed;
			label3.Location = new Point(22, 96);
			label3.Name = "label3";
			label3.Size = new Size(45, 16);
			label3.TabIndex = 44;
			label3.Text = "label3";
			
			checkBox1.AutoSize = true;
			checkBox1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			checkBox1.Location = new Point(287, 35);
			checkBox1.Name = "checkBox1";
			checkBox1.Size = new Size(152, 24);
			checkBox1.TabIndex = 45;
			checkBox1.Text = "Grabar en fichero";
			checkBox1.UseVisualStyleBackColor = true;
			checkBox1.Visible = false;
			
			bRemove.Image = (Image)resources.GetObject("bRemove.Image");
			bRemove.Location = new Point(163, 337);
			bRemove.Name = "bRemove";
			bRemove.Size = new Size(47, 41);
			bRemove.TabIndex = 46;
			bRemove.UseVisualStyleBackColor = true;
			bRemove.Click += new EventHandler(bRemove_Click);
			
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(754, 475);
			Controls.Add(bRemove);
			Controls.Add(checkBox1);
			Controls.Add(label3);
			Controls.Add(label2);
			Controls.Add(disctb);
			Controls.Add(label1);
			Controls.Add(textBox1);
			Controls.Add(listBox1);
			Controls.Add(button1);
			Controls.Add(button3);
			Controls.Add(bAdd);
			Controls.Add(progressBar1);
			Controls.Add(button2);
			Controls.Add(pictureBox1);
			Controls.Add(textBox10);
			Controls.Add(lBfont);
			Name = "CargaFont";
			StartPosition = FormStartPosition.CenterParent;
			((ISupportInitialize)pictureBox1).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
