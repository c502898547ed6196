/*
 * Declares the controls and fields of the Barras barcode dialog: a list of sixteen symbologies,
 * nine content radio buttons whose Tag strings "0" to "8" share one click handler, bar-width and
 * ratio combos, height and orientation inputs, and attribute and text fields that stay hidden
 * until a content kind needs them. InitializeComponent must run before any handler in Barras_m.cs
 * reads these fields.
 */
#pragma warning disable 1591

namespace DALRELIO
{
	partial class Barras
	{
		/// <summary>
		/// Variable del diseñador requerida.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Limpiar los recursos que se estén utilizando.
		/// </summary>
		/// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
		protected override void Dispose(bool disposing)
		{
			// Only an explicit Dispose call frees components, which owns errorProvider1; finalizer
			// runs skip it.
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Código generado por el Diseñador de Windows Forms

		/// <summary>
		/// Método necesario para admitir el Diseñador. No se puede modificar
		/// el contenido de este método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Barras));
			this.lBtipo = new System.Windows.Forms.ListBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.rbb9 = new System.Windows.Forms.RadioButton();
			this.rbb8 = new System.Windows.Forms.RadioButton();
			this.rbb7 = new System.Windows.Forms.RadioButton();
			this.rbb6 = new System.Windows.Forms.RadioButton();
			this.rbb5 = new System.Windows.Forms.RadioButton();
			this.rbb4 = new System.Windows.Forms.RadioButton();
			this.rbb3 = new System.Windows.Forms.RadioButton();
			this.rbb2 = new System.Windows.Forms.RadioButton();
			this.rbb1 = new System.Windows.Forms.RadioButton();
			this.button2 = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.sttipo = new System.Windows.Forms.Label();
			this.stconte = new System.Windows.Forms.Label();
			this.stbfina = new System.Windows.Forms.Label();
			this.cBbfina = new System.Windows.Forms.ComboBox();
			this.stratio = new System.Windows.Forms.Label();
			this.cBratio = new System.Windows.Forms.ComboBox();
			this.staltura = new System.Windows.Forms.Label();
			this.tBaltura = new System.Windows.Forms.TextBox();
			this.cBtbajo = new System.Windows.Forms.CheckBox();
			this.cBrev = new System.Windows.Forms.CheckBox();
			this.tBatri1 = new System.Windows.Forms.TextBox();
			this.statri1 = new System.Windows.Forms.Label();
			this.statri2 = new System.Windows.Forms.Label();
			this.tBatri2 = new System.Windows.Forms.TextBox();
			this.sttexto = new System.Windows.Forms.Label();
			this.stcomp = new System.Windows.Forms.Label();
			this.tBcomp = new System.Windows.Forms.TextBox();
			this.tBtexto = new System.Windows.Forms.TextBox();
			this.lBDir = new System.Windows.Forms.ListBox();
			this.stpuntos = new System.Windows.Forms.Label();
			this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
			this.button3 = new System.Windows.Forms.Button();
			this.rBuno = new System.Windows.Forms.RadioButton();
			this.rBtodos = new System.Windows.Forms.RadioButton();
			this.nUD = new System.Windows.Forms.NumericUpDown();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nUD)).BeginInit();
			this.SuspendLayout();
			// 
			// lBtipo
			// 
			this.lBtipo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lBtipo.ForeColor = System.Drawing.Color.Brown;
			this.lBtipo.FormattingEnabled = true;
			this.lBtipo.ItemHeight = 16;
			this.lBtipo.Items.AddRange(new object[] {
            "2/5 Inter",
            "Cod.93",
            "UPC",
            "Ean 8",
            "Ean 13",
            "Cod. 39",
            "Dun 14",
            "Cod.128",
            "Ean 128",
            "Databar",
            "Databar Truncated",
            "Databar Limited",
            "Databar Stacked",
            "Databar St.Omnig.",
            "Datamatrix",
            "FNC1+Datamatrix"});
			this.lBtipo.Location = new System.Drawing.Point(23, 63);
			this.lBtipo.Name = "lBtipo";
			this.lBtipo.Size = new System.Drawing.Size(143, 276);
			this.lBtipo.TabIndex = 0;
			this.lBtipo.SelectedIndexChanged += new System.EventHandler(this.lBtipo_SelectedIndexChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.rbb9);
			this.groupBox1.Controls.Add(this.rbb8);
			this.groupBox1.Controls.Add(this.rbb7);
			this.groupBox1.Controls.Add(this.rbb6);
			this.groupBox1.Controls.Add(this.rbb5);
			this.groupBox1.Controls.Add(this.rbb4);
			this.groupBox1.Controls.Add(this.rbb3);
			this.groupBox1.Controls.Add(this.rbb2);
			this.groupBox1.Controls.Add(this.rbb1);
			this.groupBox1.ForeColor = System.Drawing.Color.Navy;
			this.groupBox1.Location = new System.Drawing.Point(172, 57);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(169, 245);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			// 
			// rbb9
			// 
			this.rbb9.AutoSize = true;
			this.rbb9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rbb9.Location = new System.Drawing.Point(6, 203);
			this.rbb9.Name = "rbb9";
			this.rbb9.Size = new System.Drawing.Size(101, 20);
			this.rbb9.TabIndex = 8;
			this.rbb9.TabStop = true;
			this.rbb9.Tag = "8";
			this.rbb9.Text = "radioButton9";
			this.rbb9.UseVisualStyleBackColor = true;
			this.rbb9.Click += new System.EventHandler(this.rbb1_Click);
			// 
			// rbb8
			// 
			this.rbb8.AutoSize = true;
			this.rbb8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rbb8.Location = new System.Drawing.Point(6, 180);
			this.rbb8.Name = "rbb8";
			this.rbb8.Size = new System.Drawing.Size(101, 20);
			this.rbb8.TabIndex = 7;
			this.rbb8.TabStop = true;
			this.rbb8.Tag = "7";
			this.rbb8.Text = "radioButton8";
			this.rbb8.UseVisualStyleBackColor = true;
			this.rbb8.Click += new System.EventHandler(this.rbb1_Click);
			// 
			// rbb7
			// 
			this.rbb7.AutoSize = true;
			this.rbb7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rbb7.Location = new System.Drawing.Point(6, 157);
			this.rbb7.Name = "rbb7";
			this.rbb7.Size = new System.Drawing.Size(101, 20);
			this.rbb7.TabIndex = 6;
			this.rbb7.TabStop = true;
			this.rbb7.Tag = "6";
			this.rbb7.Text = "radioButton7";
			this.rbb7.UseVisualStyleBackColor = true;
			this.rbb7.Click += new System.EventHandler(this.rbb1_Click);
			// 
			// rbb6
			// 
			this.rbb6.AutoSize = true;
			this.rbb6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rbb6.Location = new System.Drawing.Point(6, 134);
			this.rbb6.Name = "rbb6";
			this.rbb6.Size = new System.Drawing.Size(101, 20);
			this.rbb6.TabIndex = 5;
			this.rbb6.TabStop = true;
			this.rbb6.Tag = "5";
			this.rbb6.Text = "radioButton6";
			this.rbb6.UseVisualStyleBackColor = true;
			this.rbb6.Click += new System.EventHandler(this.rbb1_Click);
			// 
			// rbb5
			// 
			this.rbb5.AutoSize = true;
			this.rbb5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rbb5.Location = new System.Drawing.Point(6, 111);
			this.rbb5.Name = "rbb5";
			this.rbb5.Size = new System.Drawing.Size(101, 20);
			this.rbb5.TabIndex = 4;
			this.rbb5.TabStop = true;
			this.rbb5.Tag = "4";
			this.rbb5.Text = "radioButton5";
			this.rbb5.UseVisualStyleBackColor = true;
			this.rbb5.Click += new System.EventHandler(this.rbb1_Click);
			// 
			// rbb4
			// 
			this.rbb4.AutoSize = true;
			this.rbb4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rbb4.Location = new System.Drawing.Point(6, 88);
			this.rbb4.Name = "rbb4";
			this.rbb4.Size = new System.Drawing.Size(101, 20);
			this.rbb4.TabIndex = 3;
			this.rbb4.TabStop = true;
			this.rbb4.Tag = "3";
			this.rbb4.Text = "radioButton4";
			this.rbb4.UseVisualStyleBackColor = true;
			this.rbb4.Click += new System.EventHandler(this.rbb1_Click);
			// 
			// rbb3
			// 
			this.rbb3.AutoSize = true;
			this.rbb3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rbb3.Location = new System.Drawing.Point(6, 65);
			this.rbb3.Name = "rbb3";
			this.rbb3.Size = new System.Drawing.Size(101, 20);
			this.rbb3.TabIndex = 2;
			this.rbb3.TabStop = true;
			this.rbb3.Tag = "2";
			this.rbb3.Text = "radioButton3";
			this.rbb3.UseVisualStyleBackColor = true;
			this.rbb3.Click += new System.EventHandler(this.rbb1_Click);
			// 
			// rbb2
			// 
			this.rbb2.AutoSize = true;
			this.rbb2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rbb2.Location = new System.Drawing.Point(6, 42);
			this.rbb2.Name = "rbb2";
			this.rbb2.Size = new System.Drawing.Size(101, 20);
			this.rbb2.TabIndex = 1;
			this.rbb2.TabStop = true;
			this.rbb2.Tag = "1";
			this.rbb2.Text = "radioButton2";
			this.rbb2.UseVisualStyleBackColor = true;
			this.rbb2.Click += new System.EventHandler(this.rbb1_Click);
			// 
			// rbb1
			// 
			this.rbb1.AutoSize = true;
            this.rbb1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rbb1.Location = new System.Drawing.Point(6, 19);
			this.rbb1.Name = "rbb1";
			this.rbb1.Size = new System.Drawing.Size(101, 20);
			this.rbb1.TabIndex = 0;
			this.rbb1.TabStop = true;
			this.rbb1.Tag = "0";
			this.rbb1.Text = "radioButton1";
			this.rbb1.UseVisualStyleBackColor = true;
			this.rbb1.Click += new System.EventHandler(this.rbb1_Click);
			// 
			// button2
			// 
			this.button2.BackColor = System.Drawing.SystemColors.Control;
			this.button2.CausesValidation = false;
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.button2.ForeColor = System.Drawing.Color.Red;
			this.button2.Image = ((System.Drawing.Image)(resources.GetObject("button2.Image")));
			this.button2.Location = new System.Drawing.Point(431, 362);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(100, 33);
			this.button2.TabIndex = 4;
			this.button2.Text = "Cancel";
			this.button2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.button2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.button2.UseVisualStyleBackColor = false;
			// 
			// button1
			// 
			this.button1.BackColor = System.Drawing.SystemColors.Control;
			this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.button1.ForeColor = System.Drawing.Color.Green;
			this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
			this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button1.Location = new System.Drawing.Point(339, 362);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(64, 33);
			this.button1.TabIndex = 3;
			this.button1.Text = "Ok";
			this.button1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.button1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.button1.UseVisualStyleBackColor = false;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// sttipo
			// 
			this.sttipo.AutoSize = true;
			this.sttipo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.sttipo.Location = new System.Drawing.Point(40, 39);
			this.sttipo.Name = "sttipo";
			this.sttipo.Size = new System.Drawing.Size(36, 16);
			this.sttipo.TabIndex = 5;
			this.sttipo.Text = "Tipo";
			// 
			// stconte
			// 
			this.stconte.AutoSize = true;
			this.stconte.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.stconte.Location = new System.Drawing.Point(201, 39);
			this.stconte.Name = "stconte";
			this.stconte.Size = new System.Drawing.Size(69, 16);
			this.stconte.TabIndex = 6;
			this.stconte.Text = "Contenido";
			// 
			// stbfina
			// 
			this.stbfina.AutoSize = true;
			this.stbfina.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.stbfina.Location = new System.Drawing.Point(356, 60);
			this.stbfina.Name = "stbfina";
			this.stbfina.Size = new System.Drawing.Size(68, 16);
			this.stbfina.TabIndex = 7;
			this.stbfina.Text = "Barra fina ";
			// 
			// cBbfina
			// 
			this.cBbfina.FormattingEnabled = true;
			this.cBbfina.Location = new System.Drawing.Point(449, 58);
			this.cBbfina.Name = "cBbfina";
			this.cBbfina.Size = new System.Drawing.Size(51, 21);
			this.cBbfina.TabIndex = 8;
			this.cBbfina.SelectedIndexChanged += new System.EventHandler(this.cBbfina_SelectedIndexChanged);
			// 
			// stratio
			// 
			this.stratio.AutoSize = true;
			this.stratio.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.stratio.Location = new System.Drawing.Point(524, 59);
			this.stratio.Name = "stratio";
			this.stratio.Size = new System.Drawing.Size(40, 16);
			this.stratio.TabIndex = 9;
			this.stratio.Text = "Ratio";
			// 
			// cBratio
			// 
			this.cBratio.FormattingEnabled = true;
			this.cBratio.Items.AddRange(new object[] {
            "2.0",
            "2.1",
            "2.2",
            "2.3",
            "2.4",
            "2.5",
            "2.6",
            "2.7",
            "2.8",
            "2.9",
            "3.0"});
			this.cBratio.Location = new System.Drawing.Point(576, 58);
			this.cBratio.Name = "cBratio";
			this.cBratio.Size = new System.Drawing.Size(51, 21);
			this.cBratio.TabIndex = 10;
			this.cBratio.SelectedIndexChanged += new System.EventHandler(this.cBratio_SelectedIndexChanged);
			// 
			// staltura
			// 
			this.staltura.AutoSize = true;
			this.staltura.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.staltura.Location = new System.Drawing.Point(356, 110);
			this.staltura.Name = "staltura";
			this.staltura.Size = new System.Drawing.Size(42, 16);
			this.staltura.TabIndex = 11;
			this.staltura.Text = "Altura";
			// 
			// tBaltura
			// 
			this.tBaltura.Location = new System.Drawing.Point(446, 105);
			this.tBaltura.Name = "tBaltura";
			this.tBaltura.Size = new System.Drawing.Size(53, 20);
			this.tBaltura.TabIndex = 12;
			this.tBaltura.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tBaltura_KeyPress);
			// 
			// cBtbajo
			// 
			this.cBtbajo.AutoSize = true;
			this.cBtbajo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cBtbajo.Location = new System.Drawing.Point(367, 142);
			this.cBtbajo.Name = "cBtbajo";
			this.cBtbajo.Size = new System.Drawing.Size(133, 20);
			this.cBtbajo.TabIndex = 13;
			this.cBtbajo.Text = "Texto bajo barras";
			this.cBtbajo.UseVisualStyleBackColor = true;
			// 
			// cBrev
			// 
			this.cBrev.AutoSize = true;
			this.cBrev.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cBrev.Location = new System.Drawing.Point(367, 169);
			this.cBrev.Name = "cBrev";
			this.cBrev.Size = new System.Drawing.Size(79, 20);
			this.cBrev.TabIndex = 14;
			this.cBrev.Text = "Reverse";
			this.cBrev.UseVisualStyleBackColor = true;
			// 
			// tBatri1
			// 
			this.tBatri1.Location = new System.Drawing.Point(509, 296);
			this.tBatri1.Name = "tBatri1";
			this.tBatri1.Size = new System.Drawing.Size(38, 20);
			this.tBatri1.TabIndex = 15;
			this.tBatri1.Visible = false;
			this.tBatri1.Validating += new System.ComponentModel.CancelEventHandler(this.tBatri1_Validating);
			this.tBatri1.Validated += new System.EventHandler(this.tBatri1_Validated);
			// 
			// statri1
			// 
			this.statri1.AutoSize = true;
			this.statri1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.statri1.Location = new System.Drawing.Point(356, 300);
			this.statri1.Name = "statri1";
			this.statri1.Size = new System.Drawing.Size(54, 16);
			this.statri1.TabIndex = 16;
			this.statri1.Text = "N.Linea";
			this.statri1.Visible = false;
			// 
			// statri2
			// 
			this.statri2.AutoSize = true;
			this.statri2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.statri2.Location = new System.Drawing.Point(356, 323);
			this.statri2.Name = "statri2";
			this.statri2.Size = new System.Drawing.Size(45, 16);
			this.statri2.TabIndex = 17;
			this.statri2.Text = "label7";
			this.statri2.Visible = false;
			// 
			// tBatri2
			// 
			this.tBatri2.Location = new System.Drawing.Point(509, 322);
			this.tBatri2.Name = "tBatri2";
			this.tBatri2.Size = new System.Drawing.Size(38, 20);
			this.tBatri2.TabIndex = 18;
			this.tBatri2.Visible = false;
			this.tBatri2.Validating += new System.ComponentModel.CancelEventHandler(this.tBatri1_Validating);
			this.tBatri2.Validated += new System.EventHandler(this.tBatri1_Validated);
			// 
			// sttexto
			// 
			this.sttexto.AutoSize = true;
			this.sttexto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.sttexto.Location = new System.Drawing.Point(356, 212);
			this.sttexto.Name = "sttexto";
			this.sttexto.Size = new System.Drawing.Size(42, 16);
			this.sttexto.TabIndex = 19;
			this.sttexto.Text = "Texto";
			this.sttexto.Visible = false;
			// 
			// stcomp
			// 
			this.stcomp.AutoSize = true;
			this.stcomp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.stcomp.Location = new System.Drawing.Point(356, 250);
			this.stcomp.Name = "stcomp";
			this.stcomp.Size = new System.Drawing.Size(47, 16);
			this.stcomp.TabIndex = 20;
			this.stcomp.Text = "Comp.";
			this.stcomp.Visible = false;
			// 
			// tBcomp
			// 
			this.tBcomp.Location = new System.Drawing.Point(447, 246);
			this.tBcomp.Name = "tBcomp";
			this.tBcomp.Size = new System.Drawing.Size(100, 20);
			this.tBcomp.TabIndex = 21;
			this.tBcomp.Visible = false;
			// 
			// tBtexto
			// 
			this.tBtexto.Location = new System.Drawing.Point(447, 212);
			this.tBtexto.Name = "tBtexto";
			this.tBtexto.Size = new System.Drawing.Size(180, 20);
			this.tBtexto.TabIndex = 22;
			this.tBtexto.Visible = false;
			this.tBtexto.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tBtexto_KeyPress);
			// 
			// lBDir
			// 
            this.lBDir.BackColor = System.Drawing.SystemColors.Control; 
            this.lBDir.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lBDir.FormattingEnabled = true;
			this.lBDir.ItemHeight = 20;
			this.lBDir.Items.AddRange(new object[] {
            "0°",
            "90°",
            "180°",
            "270°"});
			this.lBDir.Location = new System.Drawing.Point(550, 105);
			this.lBDir.Name = "lBDir";
			this.lBDir.Size = new System.Drawing.Size(77, 84);
			this.lBDir.TabIndex = 23;
			// 
			// stpuntos
			// 
			this.stpuntos.AutoSize = true;
			this.stpuntos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.stpuntos.Location = new System.Drawing.Point(358, 77);
			this.stpuntos.Name = "stpuntos";
			this.stpuntos.Size = new System.Drawing.Size(48, 16);
			this.stpuntos.TabIndex = 24;
			this.stpuntos.Text = "puntos";
			// 
			// errorProvider1
			// 
			this.errorProvider1.ContainerControl = this;
			// 
			// button3
			// 
            this.button3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button3.ForeColor = System.Drawing.Color.Teal; 
			this.button3.Image = ((System.Drawing.Image)(resources.GetObject("button3.Image")));
			this.button3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button3.Location = new System.Drawing.Point(558, 362);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(82, 33);
			this.button3.TabIndex = 25;
			this.button3.Text = "Ayuda"; 
			this.button3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.button3.UseVisualStyleBackColor = false; 
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// rBuno
			// 
			this.rBuno.AutoSize = true;
			this.rBuno.Location = new System.Drawing.Point(211, 188);
			this.rBuno.Name = "rBuno";
			this.rBuno.Size = new System.Drawing.Size(76, 17);
			this.rBuno.TabIndex = 1;
			this.rBuno.TabStop = true;
			this.rBuno.Text = "Cabezal nº";
			this.rBuno.UseVisualStyleBackColor = true;
			// 
			// rBtodos
			// 
			this.rBtodos.AutoSize = true;
			this.rBtodos.Location = new System.Drawing.Point(211, 112);
			this.rBtodos.Name = "rBtodos";
			this.rBtodos.Size = new System.Drawing.Size(143, 17);
			this.rBtodos.TabIndex = 0;
			this.rBtodos.TabStop = true;
			this.rBtodos.Text = "Para todos los cabezales";
			this.rBtodos.UseVisualStyleBackColor = true;
			// 
			// nUD
			// 
			this.nUD.Location = new System.Drawing.Point(344, 186);
			this.nUD.Maximum = new decimal(new int[] {
            14,
            0,
            0,
            0});
			this.nUD.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nUD.Name = "nUD";
			this.nUD.Size = new System.Drawing.Size(46, 20);
			this.nUD.TabIndex = 2;
			this.nUD.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// Barras
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(656, 415);
			this.Controls.Add(this.button3);
			this.Controls.Add(this.stpuntos);
			this.Controls.Add(this.lBDir);
			this.Controls.Add(this.tBtexto);
			this.Controls.Add(this.tBcomp);
			this.Controls.Add(this.stcomp);
			this.Controls.Add(this.sttexto);
			this.Controls.Add(this.tBatri2);
			this.Controls.Add(this.statri2);
			this.Controls.Add(this.statri1);
			this.Controls.Add(this.tBatri1);
			this.Controls.Add(this.cBrev);
			this.Controls.Add(this.cBtbajo);
			this.Controls.Add(this.tBaltura);
			this.Controls.Add(this.staltura);
			this.Controls.Add(this.cBratio);
			this.Controls.Add(this.stratio);
			this.Controls.Add(this.cBbfina);
			this.Controls.Add(this.stbfina);
			this.Controls.Add(this.stconte);
			this.Controls.Add(this.sttipo);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.lBtipo);
			this.Name = "Barras";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nUD)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		private System.Windows.Forms.ListBox lBtipo;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton rbb3;
		private System.Windows.Forms.RadioButton rbb2;
		private System.Windows.Forms.RadioButton rbb1;
		/// <summary>
		/// Because button2 does not cause validation, Cancel can close the dialog while an
		/// attribute box still holds an out-of-range value.
		/// </summary>
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.RadioButton rbb9;
		private System.Windows.Forms.RadioButton rbb8;
		private System.Windows.Forms.RadioButton rbb7;
		private System.Windows.Forms.RadioButton rbb6;
		private System.Windows.Forms.RadioButton rbb5;
		private System.Windows.Forms.RadioButton rbb4;
		private System.Windows.Forms.Label sttipo;
		private System.Windows.Forms.Label stconte;
		private System.Windows.Forms.Label stbfina;
		private System.Windows.Forms.ComboBox cBbfina;
		private System.Windows.Forms.Label stratio;
		private System.Windows.Forms.ComboBox cBratio;
		private System.Windows.Forms.Label staltura;
		private System.Windows.Forms.TextBox tBaltura;
		private System.Windows.Forms.CheckBox cBtbajo;
		private System.Windows.Forms.CheckBox cBrev;
		private System.Windows.Forms.TextBox tBatri1;
		private System.Windows.Forms.Label statri1;
		private System.Windows.Forms.Label statri2;
		private System.Windows.Forms.TextBox tBatri2;
		private System.Windows.Forms.Label sttexto;
		private System.Windows.Forms.Label stcomp;
		private System.Windows.Forms.TextBox tBcomp;
		private System.Windows.Forms.TextBox tBtexto;
		private System.Windows.Forms.ListBox lBDir;
		private System.Windows.Forms.Label stpuntos;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.Button button3;
        /// <summary>
        /// bobj is filled from MainWindow.barras_obj in ShowDialog, and every event handler reads
        /// and writes it, so handlers must not fire before ShowDialog assigns it.
        /// </summary>
        private MainWindow.rec_barras bobj; 
        /// <summary>
        /// Static, so it is shared by every Barras instance; button1_Click replaces it on each
        /// fixed-content accept.
        /// </summary>
        private static AbcnetDualLib.AbcnetDual abcnet2; 
        private string errorMsg, errorDatos; 
        private System.Windows.Forms.RadioButton rBuno;
        private System.Windows.Forms.RadioButton rBtodos;
        private System.Windows.Forms.NumericUpDown nUD;
        /// <summary>
        /// Eleven slots; Lee_Mensajes fills slots 0 to 9, and the Prepara methods copy them into
        /// the attribute labels.
        /// </summary>
        private string[] msg = new string[] { "", "", "", "", "", "", "", "", "", "", "" };
    }
}
#pragma warning restore 1591
