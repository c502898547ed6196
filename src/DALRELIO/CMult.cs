/*
 * Lets the user build up to 20 field combinations, each a packed list of up to 20 slots, and keeps
 * them in a binary file under the common application data folder. ShowDialog loads the localized
 * labels and the file into cm. The list boxes and buttons then edit the slots of the combination
 * chosen with ncampo, and nsub tracks how many slots are filled. Ok writes all 20 combinations
 * back in the same layout AbreCMultiples reads. RellenaStCmult reloads the file and turns one
 * saved combination into a text template of bracketed markers, identifiers and fixed text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;
using System.Resources;

namespace DALRELIO {
	public class CMult : Form {
		/// <summary>
		/// Three parallel 20-slot arrays; slot i of clase, conte and tf describe the same entry,
		/// and a clase of 0 marks an empty slot.
		/// </summary>
		public struct cmst {  // estructura de campos 
			public byte[] clase;	// tipo de campo		(55)
			public UInt16[] conte;	// primer contenido		(7F)
			public string[] tf;	// texto de 40 (max 20)	(28)
		}

		/// <summary>
		/// Each element's arrays are null until AbreCMultiples allocates them.
		/// </summary>
		public cmst[] cm = new cmst[20];	// 20 combinaciones multiples de campos 
		/// <summary>
		/// Labels indexed by clase minus 1; only indices 0 to 10 are filled by Lee_Mensajes.
		/// </summary>
		private string[] sconte = new string[14];
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private Button button2;
		private Button button1;
		private ListBox lcampos;
		private ListBox lconte;
		private NumericUpDown ncampo;
		private Button bRemove;
		private Label label1;
		private Panel panel1;
		private TextBox tB;
		private TextBox lcampo;
		private Button bAdd;
		private Button bRAll;
		private Button button3;
		private TextBox tb2;
		private BinaryReader br;
		private BinaryWriter bw;
		private string fname;
		/// <summary>
		/// Zero-based index of the combination being edited, one less than ncampo's value.
		/// </summary>
		private int ncm;
		/// <summary>
		/// Count of filled slots in the current combination, which is also the next free slot
		/// because filled slots are kept packed at the front.
		/// </summary>
		private int nsub;

		public CMult() {  // constructor 
			// Required for Windows Form Designer support
			InitializeComponent();
		}

		protected override void Dispose(bool disposing) {  // limpia los recursos utilizados 
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			ComponentResourceManager resources = new ComponentResourceManager(typeof(CMult));
			this.button2 = new Button();
			this.button1 = new Button();
			this.lcampos = new ListBox();
			this.lconte = new ListBox();
			this.ncampo = new NumericUpDown();
			this.bRemove = new Button();
			this.label1 = new Label();
			this.panel1 = new Panel();
			this.tb2 = new TextBox();
			this.lcampo = new TextBox();
			this.tB = new TextBox();
			this.bAdd = new Button();
			this.bRAll = new Button();
			this.button3 = new Button();
			this.ncampo.BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// button2
			// 
			this.button2.BackColor = System.Drawing.SystemColors.Control;
			this.button2.DialogResult = DialogResult.Cancel;
			this.button2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold,
				System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.button2.ForeColor = System.Drawing.Color.Red;
			this.button2.Image = ((System.Drawing.Image)(resources.GetObject("button2.Image")));
			this.button2.Location = new System.Drawing.Point(393, 362);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(93, 33);
			this.button2.TabIndex = 6;
			this.button2.Text = "Cancel";
			this.button2.TextAlign = ContentAlignment.MiddleRight;
			this.button2.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.button2.UseVisualStyleBackColor = false;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// button1
			// 
			this.button1.BackColor = System.Drawing.SystemColors.Control;
			this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold,
				System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.button1.ForeColor = System.Drawing.Color.Green;
			this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
			this.button1.ImageAlign = ContentAlignment.MiddleLeft;
			this.button1.Location = new System.Drawing.Point(306, 362);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(57, 33);
			this.button1.TabIndex = 5;
			this.button1.Text = "Ok";
			this.button1.TextAlign = ContentAlignment.MiddleRight;
			this.button1.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.button1.UseVisualStyleBackColor = false;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// lcampos
			// 
			this.lcampos.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold,
				System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lcampos.ForeColor = System.Drawing.Color.Brown;
			this.lcampos.FormattingEnabled = true;
			this.lcampos.ItemHeight = 20;
			this.lcampos.Items.AddRange(new object[] {
            "Texto variable",
            "Contador",
            "Campo alfa",
            "Campo num",
            "Fecha",
            "Hora",
            "Shift code",
            "Fnc1",
            "Dato general",
            "Identificador",
            "Checksum",
            "Texto fijo"});
			this.lcampos.Location = new System.Drawing.Point(28, 106);
			this.lcampos.Name = "lcampos";
			this.lcampos.Size = new System.Drawing.Size(206, 244);
			this.lcampos.TabIndex = 7;
			this.lcampos.SelectedIndexChanged += new System.EventHandler(this.lcampos_SelectedIndexChanged);
			// 
			// lconte
			// 
			this.lconte.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold,
				System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lconte.ForeColor = System.Drawing.Color.Navy;
			this.lconte.FormattingEnabled = true;
			this.lconte.ItemHeight = 18;
			this.lconte.Location = new System.Drawing.Point(438, 56);
			this.lconte.Name = "lconte";
			this.lconte.Size = new System.Drawing.Size(214, 274);
			this.lconte.TabIndex = 8;
			// 
			// ncampo
			// 
			this.ncampo.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular,
				System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ncampo.Location = new System.Drawing.Point(73, 56);
			this.ncampo.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
			this.ncampo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.ncampo.Name = "ncampo";
			this.ncampo.ReadOnly = true;
			this.ncampo.Size = new System.Drawing.Size(62, 38);
			this.ncampo.TabIndex = 9;
			this.ncampo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.ncampo.ValueChanged += new System.EventHandler(this.ncampo_ValueChanged);
			// 
			// bRemove
			// 
			this.bRemove.BackColor = System.Drawing.SystemColors.ControlDark;
			this.bRemove.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular,
				System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.bRemove.Location = new System.Drawing.Point(272, 138);
			this.bRemove.Name = "bRemove";
			this.bRemove.Size = new System.Drawing.Size(120, 31);
			this.bRemove.TabIndex = 11;
			this.bRemove.Text = "Remove";
			this.bRemove.UseVisualStyleBackColor = false;
			this.bRemove.Click += new System.EventHandler(this.bRemove_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold,
				System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.Brown;
			this.label1.Location = new System.Drawing.Point(69, 25);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(65, 20);
			this.label1.TabIndex = 12;
			this.label1.Text = "Campo";
			this.label1.TextAlign = ContentAlignment.TopCenter;
			// 
			// panel1
			// 
			this.panel1.BorderStyle = BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.tb2);
			this.panel1.Controls.Add(this.lcampo);
			this.panel1.Controls.Add(this.tB);
			this.panel1.Location = new System.Drawing.Point(254, 236);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(161, 93);
			this.panel1.TabIndex = 13;
			// 
			// tb2
			// 
			this.tb2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular,
				System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tb2.Location = new System.Drawing.Point(3, 49);
			this.tb2.MaxLength = 40;
			this.tb2.Name = "tb2";
			this.tb2.Size = new System.Drawing.Size(151, 26);
			this.tb2.TabIndex = 4;
			this.tb2.Visible = false;
			// 
			// lcampo
			// 
			this.lcampo.BackColor = System.Drawing.SystemColors.Control;
			this.lcampo.BorderStyle = BorderStyle.None;
			this.lcampo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold,
				System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lcampo.ForeColor = System.Drawing.Color.Brown;
			this.lcampo.Location = new System.Drawing.Point(3, 14);
			this.lcampo.Name = "lcampo";
			this.lcampo.ReadOnly = true;
			this.lcampo.Size = new System.Drawing.Size(151, 14);
			this.lcampo.TabIndex = 2;
			this.lcampo.TextAlign = HorizontalAlignment.Center;
			this.lcampo.Visible = false;
			// 
			// tB
			// 
			this.tB.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold,
				System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tB.Location = new System.Drawing.Point(50, 49);
			this.tB.Name = "tB";
			this.tB.Size = new System.Drawing.Size(56, 26);
			this.tB.TabIndex = 1;
			this.tB.TextAlign = HorizontalAlignment.Right;
			this.tB.Visible = false;
			// 
			// bAdd
			// 
			this.bAdd.AccessibleRole = AccessibleRole.None;
			this.bAdd.BackColor = System.Drawing.SystemColors.ControlDark;
			this.bAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular,
				System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.bAdd.Location = new System.Drawing.Point(272, 92);
			this.bAdd.Name = "bAdd";
			this.bAdd.Size = new System.Drawing.Size(120, 31);
			this.bAdd.TabIndex = 10;
			this.bAdd.Text = "Add >>";
			this.bAdd.UseVisualStyleBackColor = false;
			this.bAdd.Click += new System.EventHandler(this.bAdd_Click);
			// 
			// bRAll
			// 
			this.bRAll.AccessibleRole = AccessibleRole.None;
			this.bRAll.BackColor = System.Drawing.SystemColors.ControlDark;
			this.bRAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular,
				System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.bRAll.Location = new System.Drawing.Point(272, 184);
			this.bRAll.Name = "bRAll";
			this.bRAll.Size = new System.Drawing.Size(120, 31);
			this.bRAll.TabIndex = 14;
			this.bRAll.Text = "Remove all";
			this.bRAll.UseVisualStyleBackColor = false;
			this.bRAll.Click += new System.EventHandler(this.bRAll_Click);
			// 
			// button3
			// 
			this.button3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold,
				System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.button3.ForeColor = System.Drawing.Color.Teal;
			this.button3.Image = ((System.Drawing.Image)(resources.GetObject("button3.Image")));
			this.button3.ImageAlign = ContentAlignment.MiddleLeft;
			this.button3.Location = new System.Drawing.Point(514, 362);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(82, 33);
			this.button3.TabIndex = 15;
			this.button3.Text = "Ayuda";
			this.button3.TextAlign = ContentAlignment.MiddleRight;
			this.button3.UseVisualStyleBackColor = false;
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// CMult
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(679, 407);
			this.Controls.Add(this.button3);
			this.Controls.Add(this.bRAll);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.bRemove);
			this.Controls.Add(this.bAdd);
			this.Controls.Add(this.ncampo);
			this.Controls.Add(this.lconte);
			this.Controls.Add(this.lcampos);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Name = "CMult";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "CMult";
			this.ncampo.EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Fills sconte in clase order so that DisplayCM, CambioSeleccion and bAdd_Click can turn a
		/// clase or list index into a label.
		/// </summary>
		private void Lee_Mensajes() {
			ResourceManager rm = new ResourceManager(MainWindow.idiomaRM(), typeof(MainWindow).Assembly);
			// campos 
			sconte[ 0] = rm.GetString("OpcText5");	//texto variable
			sconte[ 1] = rm.GetString("OpcText12");	//contador
			sconte[ 2] = rm.GetString("OpcText13");	//campo alfa
			sconte[ 3] = rm.GetString("Tools6");	//campo num
			sconte[ 4] = rm.GetString("Tools7");	//fecha
			sconte[ 5] = rm.GetString("OpcText8");	//hora
			sconte[ 6] = "Fnc1";
			sconte[ 7] = rm.GetString("OpcText7");	//dato gral
			sconte[ 8] = rm.GetString("Cmult1");	//identificador
			sconte[ 9] = rm.GetString("Cmult2");	//GS1 identifier.
			sconte[10] = rm.GetString("OpcText0");	//texto fijo
			bAdd.Text = rm.GetString("Cmult3");
			bRemove.Text = rm.GetString("Cmult4");
			bRAll.Text = rm.GetString("Cmult5");
			label1.Text = rm.GetString("Ttit11");
			button3.Text = rm.GetString("Help0");
			this.Text = rm.GetString("MField0");
		}

		private void DisplayCM() {  // presenta el combinado multiple 
			string s;
			int m;            // el subelemento que actualmente estamos viendo 
			lconte.Items.Clear();		// Limpia el contenido de las cajas.
			nsub = 0;
			for (int i = 0; i < 20; i++) {
				// Slots are read in order, so each lconte row index equals its slot index as long
				// as no empty slot lies between filled ones.
				m = cm[ncm].clase[i];
				if (m != 0) {
					s = sconte[m - 1];  // Muestra el campo.
					switch (m) {
						case 7:		// Fnc1 no muestra nada. 
							break;
						case 10:	// Checksum (tampoco muestra nada). 
							break;
						default:		// Cualquier otro caso muestra el contenido.
							s += " (" + (cm[ncm].conte[i]).ToString() + ")";
							break;
					}
					// Fixed text replaces the label and count entirely.
					if (m == 11)
						s = cm[ncm].tf[i];
					lconte.Items.Add(s);
					nsub++;
				}
			}
		}

		private void AbreCMultiples() {  // si existen carga. Si no, inicializa.
			int i, j;
			for (i = 0; i < 20; i++) {
				cm[i].clase = new byte[20];
				cm[i].conte = new UInt16[20];
				cm[i].tf = new string[20];
			}
			// Each combination is stored as 20 clase bytes followed by 20 interleaved pairs of a
			// UInt16 conte and a length-prefixed string, giving 20 such blocks.
			fname = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\jds7\\jds7.cm";
			if (File.Exists(fname)) {
				br = new BinaryReader(File.OpenRead(fname));
				for (i = 0; i < 20; i++) {
					// ReadBytes returns a new array, which replaces the one just allocated.
					cm[i].clase = br.ReadBytes(20);
					for (j = 0; j < 20; j++) {
						cm[i].conte[j] = br.ReadUInt16();
						cm[i].tf[j] = br.ReadString();
					}
				}
				br.Close();
				return;
			}
			// El fichero no existe por lo que inicializa todo el array a 0. 
			for (i = 0; i < 20; i++) {
				for (j = 0; j < 20; j++) {
					cm[i].clase[j] = 0;
					cm[i].conte[j] = 0;
					// Empty strings rather than nulls are needed because
					// BinaryWriter.Write(string) throws on null when Ok saves.
					cm[i].tf[j] = "";
				}
			}
		}

		/// <summary>
		/// Reads from the file rather than the form's state, so only saved combinations count; ncm
		/// is zero-based (0 to 19). Example: slots clase 1 conte 3, then clase 9 conte 1, then
		/// clase 10 give "[|C,3|](01)[|S|]".
		/// </summary>
		public string RellenaStCmult(int ncm) {		// construye la cadena asociada al combinado multiple elegido. 
			string s = "";
			// Indexed by clase to pick the marker letter, e.g. clase 1 gives 'C' and clase 4 gives
			// 'D'.
			char[] rconte = new char[12] { ' ', 'C', 'A', 'N', 'D', 'W', 'K', ' ', 'V', ' ', 'S', ' ' };
			AbreCMultiples();
			for (int i = 0; i < 20; i++) {	// recorre los 20 posibles subconjuntos 
				switch (cm[ncm].clase[i]) {
					case 0:		// campo vacio 
						break;
					case 1:		// campo variable 
						s += ("[|" + rconte[cm[ncm].clase[i]] + "," + (cm[ncm].conte[i]).ToString() + "|]");
						break;
					case 2:		// campo alfa variable 
					case 3:		// campo num variable 
						s += ("[|" + rconte[cm[ncm].clase[i]] + "," + (cm[ncm].conte[i]).ToString());
						// The conte value doubles as an index into MainWindow.camposvar; its
						// imptitulo flag picks ",1,1" or ",0,1".
						if (MainWindow.camposvar[cm[ncm].conte[i]].imptitulo)
							s += ",1,1|]";
						else
							s += ",0,1|]";
						break;
					case 4:		// FECHAS 
						// A date uses "H" if its seven flag is set, "F" with the imptitulo flag if
						// it is variable, and otherwise the plain 'D' marker.
						if (MainWindow.fechas[cm[ncm].conte[i]].seven)
							s += "[|H," + (cm[ncm].conte[i]).ToString();
						else
							if (MainWindow.fechas[cm[ncm].conte[i]].variable) {
							s += "[|F," + (cm[ncm].conte[i]).ToString();
							if (MainWindow.fechas[cm[ncm].conte[i]].imptitulo)
								s += ",1,1";
							else
								s += ",0,1";
						} else {
							s += ("[|" + rconte[cm[ncm].clase[i]] + "," + (cm[ncm].conte[i]).ToString());
						}
						s += "|]";
						break;
					case 5:		// HORA 
						s += ("[|" + rconte[cm[ncm].clase[i]] + "," + (cm[ncm].conte[i]).ToString() + "|]");
						break;
					case 6:		// SHIFTCODE 
						s += ("[|" + rconte[cm[ncm].clase[i]] + "," + (cm[ncm].conte[i]).ToString() + "|]");
						break;
					case 7:		// FNC1
						s = s + (char)134;
						break;
					case 8:     // Contador.
						s += ("[|" + rconte[cm[ncm].clase[i]] + "," + (cm[ncm].conte[i]).ToString() + "|]");
						break;
					case 9:		// Identificador.
						string as1 = (cm[ncm].conte[i]).ToString();
						// Pads to two digits, so 1 becomes "(01)" while 12 stays "(12)".
						if (as1.Length < 2)
							as1 = "0" + as1;
						s = s + "(" + as1 + ")";
						break;
					case 10:	// CHECKSUM 
						s += ("[|" + rconte[cm[ncm].clase[i]] + "|]");
						break;
					case 11:		// TEXTO FIJO 
						s += cm[ncm].tf[i];
						break;
					default:
						break;
				}
			}
			return s;
		}

		/// <summary>
		/// The order matters: the labels must be loaded before the list is rebuilt, and the file
		/// must be loaded before DisplayCM. ncm is set directly because setting ncampo to a value
		/// it already holds raises no ValueChanged.
		/// </summary>
		public DialogResult ShowDialog() {
			Lee_Mensajes();
			lcampos.Items.Clear();
			// Replaces the 12 designer items with the 11 localized labels.
			for (int i = 0; i < 11; i++)
				lcampos.Items.Add(sconte[i]);
			AbreCMultiples();
			ncampo.Value = 1;
			ncm = 0;
			DisplayCM();
			return base.ShowDialog();
		}

		private void button1_Click(object sender, EventArgs e) {
			// Writes every combination, not only the edited one, in the layout AbreCMultiples
			// expects.
			bw = new BinaryWriter(File.OpenWrite(fname));
			for (int i = 0; i < 20; i++) {
				bw.Write(cm[i].clase);
				for (int j = 0; j < 20; j++) {
					bw.Write(cm[i].conte[j]);
					bw.Write(cm[i].tf[j]);
				}
			}
			bw.Close();
			this.DialogResult = DialogResult.OK;
		}

		private void button2_Click(object sender, EventArgs e) {
			this.DialogResult = DialogResult.Cancel;
		}

		private void ncampo_ValueChanged(object sender, EventArgs e) {
			ncm = (int)ncampo.Value - 1;
			DisplayCM();
		}

		/// <summary>
		/// Every choice first gets the count box reset to "1". Choices 6 and 9 hide the label and
		/// count, while choice 10 also shows the fixed-text box.
		/// </summary>
		private void CambioSeleccion() {
			int j = lcampos.SelectedIndex;
			lcampo.Enabled = true; lcampo.Visible = true;
			tB.Enabled = true; tB.Visible = true;
			tB.Text = "1";
			tb2.Visible = false;
			switch (j) {
				case 0:				// campo variable 
				case 1:				// campo variable 
				case 2:				// campo alfa variable 
				case 3:				// campo num variable 
				case 4:				// FECHAS 
				case 5:				// HORA 
				case 7:				// DG DATO GENERAL 
				case 8:				// Contador.
					lcampo.Text = sconte[j];
					break;
				case 6:
				case 9:
					lcampo.Enabled = false; lcampo.Visible = false;
					tB.Enabled = false; tB.Visible = false;
					break;
				case 10:            // Texto fijo.
					tb2.Visible = true;
					lcampo.Text = sconte[j];
					break;
			}
		}

		/// <summary>
		/// Appends the chosen kind to the next free slot; if all 20 slots are filled, nothing
		/// happens.
		/// </summary>
		private void bAdd_Click(object sender, EventArgs e) {
			if (lcampos.SelectedIndex == -1)
				return;
			int n;              // el campo elegido 
			string s;           // el campo elegido, para la lista de la derecha 
			UInt16 ns;          // numero de caracteres del campo
			n = 0;
			s = "";
			if (nsub < 20) {
				n = (byte)lcampos.SelectedIndex;
				try {
					ns = UInt16.Parse(tB.Text);
				}
				catch {
					// Text that is not a number, or is out of the UInt16 range, becomes 0, and the
					// check below then rejects it for the counted kinds.
					ns = 0;
				}
				switch (n) {
					case 0:				// campo variable 
					case 1:				// campo variable - contador.
					case 2:				// campo alfa variable 
					case 3:				// campo num variable 
					case 4:				// FECHAS 
					case 5:				// HORA 
					case 7:             // DG DATO GENERAL
					case 8:             // Identificador.
						if (ns < 1)
							return;
						ns = UInt16.Parse(tB.Text);
						// Kinds 1 to 5 are capped at 100 and kind 7 at 5. An excess value rewrites
						// the box to the cap and returns without adding, so the user must click
						// again, e.g. entering 150 for kind 3 leaves "100" in the box.
						if (n > 0 && n < 6) {
							if (ns > 100) {
								tB.Text = "100";
								return;
							}
						}
						else
							if (n == 7 && ns > 5) {
								tB.Text = "5";
								return;
							}
						cm[ncm].conte[nsub] = ns;
						break;
				}
				// Stores list index plus 1, so the clase codes start at 1 and 0 stays free for
				// empty slots.
				cm[ncm].clase[nsub] = (byte)(lcampos.SelectedIndex + 1);
				s = sconte[lcampos.SelectedIndex];
				switch (n) {
					case 6:
						break;
					case 9:
						break;
					default:
						s += " (" + ns.ToString() + ")";
						break;
				}
				if (n == 10) { // Texto fijo.
					cm[ncm].tf[nsub] = tb2.Text;
					s = tb2.Text;
				}
				nsub++;
				lconte.Items.Add(s);
			}
		}

		private void lcampos_SelectedIndexChanged(object sender, EventArgs e) {
			CambioSeleccion();
		}

		private void bRemove_Click(object sender, EventArgs e) {
			int j;
			if (lconte.SelectedIndex != -1) {
				j = lconte.SelectedIndex;
				lconte.Items.RemoveAt(j);
				// Shifts later slots down one so that the slots stay packed and aligned with the
				// rows of lconte. For example, removing row 1 of [A,B,C] leaves [A,C,empty].
				for (int i = j; i < 19; i++) {
					cm[ncm].clase[i] = cm[ncm].clase[i + 1];
					cm[ncm].conte[i] = cm[ncm].conte[i + 1];
					cm[ncm].tf[i] = cm[ncm].tf[i + 1];
				}
				cm[ncm].clase[19] = 0;
				cm[ncm].conte[19] = 0;
				cm[ncm].tf[19] = "";
				nsub--;
			}
		}

		/// <summary>
		/// Clears only the combination currently selected; the others stay as they are until Ok
		/// saves.
		/// </summary>
		private void bRAll_Click(object sender, EventArgs e) {
			lconte.Items.Clear();
			for (int i = 0; i < 20; i++) {
				cm[ncm].clase[i] = 0;
				cm[ncm].conte[i] = 0;
				cm[ncm].tf[i] = "";
			}
			nsub = 0;
		}

		private void button3_Click(object sender, EventArgs e) {
			Help.ShowHelp(this, MainWindow.helpProvider1.HelpNamespace, HelpNavigator.TopicId, MainWindow.help_cmult);
		}
	}
}
