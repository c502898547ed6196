/*
 * Sets up a modal dialog that edits one text element: a fixed line or paragraph, a variable field,
 * a counter, a shift code, a date or a time, each shown with a shared appearance page.
 * ShowDialog(int) loads the localized captions, reads the element records from MainWindow's static
 * fields, picks the matching appearance header, and then rebuilds the tab pages from tobj.clase.
 * Each Setup_ method adds its pages and calls a Prepara_ method that copies the record's values
 * into the controls. Date and time formats are replayed through the button click handlers. Day and
 * month names move between MainWindow.tablas[nt] and the table page by each text box's Tag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace DALRELIO
{
    public partial class Textos : Form
    {
        /// <summary>
        /// The five records are taken from MainWindow's static fields in ShowDialog(int) and read
        /// by the Prepara_ methods.
        /// </summary>
        MainWindow.rec_texto tobj;
        MainWindow.rec_parrafo pobj;
        MainWindow.rec_shift sobj;
        MainWindow.rec_fecha fobj;
        MainWindow.rec_hora hobj;
        /// <summary>
        /// The appearance header chosen in ShowDialog(int) from whichever record matches
        /// clasetexto; it fills the font, size, direction and flag controls.
        /// </summary>
        MainWindow.cabecera_texto HeaderInfo;
        int bfinal = 4;
        int dia = 0xff;
        int binicial;
        MainWindow.rec_shift sobjaux;
        MainWindow.rec_shift sobjcopia;
        byte[] solouno;
        /// <summary>
        /// Count of format entries replayed so far. Prepara_Fecha and Prepara_Hora reset it to 0
        /// before replaying a stored format.
        /// </summary>
        byte ncampos;
        /// <summary>
        /// Button captions in field-code order, captured after Lee_Mensajes has localized them:
        /// index i holds the caption of the button for code i.
        /// </summary>
        string[] displayfecha;
        string[] displayhora;
        string muestra;
        /// <summary>
        /// Static, so other classes can read it as Textos.nombreampm; Lee_Mensajes sets it to the
        /// ampm button's caption, so it follows the language last loaded.
        /// </summary>
        public static string nombreampm;
        /// <summary>
        /// True when an existing fixed line or paragraph is opened; Setup_Fijo and Setup_Parrafo
        /// then disable the other of the two radios.
        /// </summary>
        bool editando;
        /// <summary>
        /// Cleared by Prepara_ShiftCode while it resets the time spinners, and set back to true
        /// once they are reset.
        /// </summary>
        bool inicializa = true;
        /// <summary>
        /// Zero-based index into MainWindow.tablas used by Display_Tabla and Recupera_datostabla.
        /// </summary>
        ushort nt;
        /// <summary>
        /// Localized messages read in Lee_Mensajes from the "Margin" and "ErrorDatos" keys.
        /// </summary>
        string errorMsg;
        string errorDatos;
        /// <summary>
        /// Static and shared by every instance and by other classes. Slots 0 and 1 are fixed, while
        /// Lee_Mensajes overwrites slots 2 to 5 on each load, so their text depends on the language
        /// last loaded.
        /// </summary>
        public static string[] separa = { "", " ", "/", "-", ".", ":" };
        System.ComponentModel.IContainer components;
        TabPage tFijo;
        TabPage tAspecto;
        Button button1;
        Button button2;
        ComboBox cBAltura;
        ListBox lBTipo;
        Label staltura;
        ListBox lBDir;
        ComboBox cBAnchura;
        Label stanchura;
        CheckBox cBReverse;
        PictureBox pictureBox1;
        TabPage tVariable;
        RadioButton SingleLineRadio;
        RadioButton ParagraphRadio;
        ImageList imageList1;
        ListBox listBox1;
        RadioButton VariableTrsRadio;
        RadioButton VariableMultipleRadio;
        RadioButton VariableCharRadio;
        TextBox tBncamp;
        Label stncamp;
        TextBox tBposRS;
        Label stpos;
        Label stlon;
        TextBox tBlonRS;
        CheckBox imptit;
        TextBox tBtit;
        Label stTit;
        TextBox tBdec;
        TextBox tBlong;
        Label stdec;
        Label stlong;
        CheckBox numerico;
        TabPage tContadores;
        TabPage tShiftCode;
        TextBox tBlongc;
        TextBox tBfrec;
        Label stlongc;
        Label stfrec;
        CheckBox imptitc;
        TextBox tBtitc;
        Label stTitc;
        TextBox tBsalto;
        Label stsalto;
        TextBox tBncont;
        Label stncont;
        NumericUpDown ndiv;
        public TabControl tabControl1;
        Label stH1;
        Label stintervalo;
        Label stinicio1;
        Label stndiv;
        Label stH2;
        Label stM2;
        Label stM1;
        Button bAplicar;
        Label stinicio2;
        Label stfinal;
        ListBox lBdias;
        TextBox tBlinaudit;
        Label stnlinaudit;
        RadioButton VariableAuditRadio;
        VScrollBar vSB1;
        Label stimprimir;
        TextBox tBimp1;
        Panel panel1;
        TextBox tBimp4;
        TextBox tBimp3;
        TextBox tBimp2;
        DomainUpDown hini;
        DomainUpDown mini;
        DomainUpDown hinter;
        DomainUpDown minter;
        DomainUpDown StartHour1;
        DomainUpDown EndHour4;
        DomainUpDown EndHour3;
        DomainUpDown EndHour2;
        DomainUpDown EndHour1;
        DomainUpDown StartHour4;
        DomainUpDown StartHour3;
        DomainUpDown StartHour2;
        DomainUpDown StartMinute3;
        DomainUpDown StartMinute2;
        DomainUpDown StartMinute1;
        DomainUpDown StartMinute4;
        DomainUpDown EndMinute4;
        DomainUpDown EndMinute3;
        DomainUpDown EndMinute2;
        DomainUpDown EndMinute1;
        TextBox tBnshift;
        Label stnshift;
        CheckBox cBVisible;
        TabPage tFecha;
        TabPage tHora;
        Button d2;
        Button d1;
        Button ds4;
        Button ds3;
        Button ds2;
        Button ds1;
        Button s2;
        Button s1;
        Button j2;
        Button j1;
        Button y4;
        Button y3;
        Button y2;
        Button y1;
        Button m4;
        Button m3;
        Button m2;
        Button m1;
        Label label1;
        Button button3;
        ComboBox cBseparador;
        Label stay;
        Label stam;
        TextBox tBay;
        TextBox tBam;
        TextBox tBad;
        Label stad;
        CheckBox cBimptit;
        TextBox tBtitulo;
        Label sttitulo;
        CheckBox cBvar;
        CheckBox cBvhor;
        CheckBox cBsem;
        TextBox tBntabla;
        CheckBox cBotra;
        CheckBox cBmin;
        CheckBox cBmay;
        TextBox tBnfecha;
        Label stnfecha;
        Button _ampm;
        Button ampm;
        Button min2;
        Button min1;
        Button h212;
        Button h112;
        Button h224;
        Button h124;
        TextBox tBnhora;
        Label stnhora;
        ComboBox cBhseparador;
        Button button12;
        Label label3;
        RadioButton VariableGeneralDataRadio;
        TextBox tBdgen;
        Label stndgen;
        TextBox tBinterlin;
        Label stinterlin;
        TextBox tBparrafo;
        Label stmm;
        TextBox tBncamp2;
        Label stncamp2;
        TextBox tBmes11;
        TextBox tBmes10;
        TextBox tBmes9;
        TextBox tBmes8;
        TextBox tBmes7;
        TextBox tBmes6;
        TextBox tBmes5;
        TextBox tBmes4;
        TextBox tBmes3;
        TextBox tBmes2;
        TextBox tBmes1;
        TextBox tBmes0;
        TextBox tBdia6;
        TextBox tBdia5;
        TextBox tBdia4;
        TextBox tBdia3;
        TextBox tBdia2;
        TextBox tBdia1;
        TextBox tBdia0;
        TabPage tTabla;
        Panel panel3;
        TextBox tmes11;
        TextBox tmes10;
        TextBox tmes9;
        TextBox tmes8;
        TextBox tmes7;
        TextBox tmes6;
        TextBox tmes5;
        TextBox tmes4;
        TextBox tmes3;
        TextBox tmes2;
        TextBox tmes1;
        TextBox tmes0;
        Label label2;
        Button button4;
        Label label4;
        Panel panel2;
        TextBox tdia6;
        TextBox tdia5;
        TextBox tdia4;
        TextBox tdia3;
        TextBox tdia2;
        TextBox tdia1;
        TextBox tdia0;
        NumericUpDown ntabla;
        Label label5;
        Button button5;
        Button bSave;
        TextBox textBox1;
        ErrorProvider errorProvider1;
        CheckBox creciente;
        ListBox lBtrue;
        RadioButton rBtrue;
        RadioButton rBresi;
        Button button6;
        RichTextBox tBTexto;
        CheckBox cBgrafico;
        TableLayoutPanel tableLayoutPanel2;
        TableLayoutPanel tableLayoutPanel1;
        RadioButton rBspaces;
        RadioButton rBzeros;
        RadioButton rBcut;
        Button seg2;
        Button seg1;
        /// <summary>
        /// The controls are built here, but their captions stay unset until ShowDialog(int) calls
        /// Lee_Mensajes.
        /// </summary>
        public Textos()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Fills every caption and list from the resource set that MainWindow.idiomaRM() names in
        /// MainWindow's assembly. List items are added in a fixed order because other methods
        /// select them by index.
        /// </summary>
        void Lee_Mensajes()
        {
            System.Resources.ResourceManager rm = new System.Resources.ResourceManager(MainWindow.idiomaRM(), typeof(MainWindow).Assembly);

            // Tab page captions are set here even for pages the current element type never shows,
            // since Setup_ methods choose the pages later.
            tFijo.Text = rm.GetString("OpcText0");
            tContadores.Text = rm.GetString("OpcText5");
            tShiftCode.Text = rm.GetString("OpcText8");

            tFecha.Text = rm.GetString("Tools6");
            tHora.Text = rm.GetString("Tools7");
            tTabla.Text = rm.GetString("Tablas0");


            SingleLineRadio.Text = rm.GetString("Ttit0");
            ParagraphRadio.Text = rm.GetString("Ttit1");
            VariableCharRadio.Text = rm.GetString("Ttit2");
            VariableMultipleRadio.Text = rm.GetString("OpcText3");
            VariableTrsRadio.Text = rm.GetString("OpcText4");
            VariableAuditRadio.Text = rm.GetString("OpcText6");
            VariableGeneralDataRadio.Text = rm.GetString("OpcText7");

            stTit.Text = stTitc.Text = rm.GetString("Ttit4");
            imptit.Text = imptitc.Text = rm.GetString("Ttit5");
            numerico.Text = rm.GetString("Ttit7");
            stlong.Text = stlongc.Text = rm.GetString("Ttit8");
            stdec.Text = rm.GetString("Ttit9");
            stncamp.Text = rm.GetString("Ttit11");
            stncamp2.Text = rm.GetString("Ttit11");
            stpos.Text = rm.GetString("Ttit12");
            stlon.Text = rm.GetString("Ttit13");
            stsalto.Text = rm.GetString("Ttit14");
            stfrec.Text = rm.GetString("Ttit15");
            stncont.Text = rm.GetString("Ttit16");
            creciente.Text = rm.GetString("Ttit17");
            rBspaces.Text = rm.GetString("Ttit18");
            rBzeros.Text = rm.GetString("Ttit19");
            rBcut.Text = rm.GetString("Ttit20");



            tAspecto.Text = rm.GetString("Font0");
            rBresi.Text = rm.GetString("Font1");
            rBtrue.Text = rm.GetString("Font12");
            staltura.Text = rm.GetString("Font2");
            stanchura.Text = rm.GetString("Font3");
            cBReverse.Text = rm.GetString("Font4");
            cBVisible.Text = rm.GetString("Font5");
            cBgrafico.Text = rm.GetString("Font6");

            stndiv.Text = rm.GetString("Shift0");
            stinicio1.Text = stinicio2.Text = rm.GetString("Shift1");
            stintervalo.Text = rm.GetString("Shift2");
            stH1.Text = stH2.Text = rm.GetString("Shift3");
            stM1.Text = stM2.Text = rm.GetString("Shift4");
            bAplicar.Text = rm.GetString("Shift5");
            stfinal.Text = rm.GetString("Shift7");
            stimprimir.Text = rm.GetString("Shift8");
            stnshift.Text = rm.GetString("Shift9");
            // The list is cleared first so that a repeated call does not stack items. The seven
            // entries go in key order Dia0 to Dia6, so a selected index is a day position.
            lBdias.Items.Clear();
            lBdias.Items.Add(rm.GetString("Dia0"));
            lBdias.Items.Add(rm.GetString("Dia1"));
            lBdias.Items.Add(rm.GetString("Dia2"));
            lBdias.Items.Add(rm.GetString("Dia3"));
            lBdias.Items.Add(rm.GetString("Dia4"));
            lBdias.Items.Add(rm.GetString("Dia5"));
            lBdias.Items.Add(rm.GetString("Dia6"));

            label2.Text = rm.GetString("Tablas0");
            bSave.Text = rm.GetString("Tablas1");
            label4.Text = rm.GetString("Tablas2");
            label5.Text = rm.GetString("Tablas3");
            button4.Text = button5.Text = rm.GetString("Tablas4");
            textBox1.Text = rm.GetString("Tablas5");
            errorMsg = rm.GetString("Margin");
            errorDatos = rm.GetString("ErrorDatos");


            d1.Text = rm.GetString("Fecha1");
            d2.Text = rm.GetString("Fecha2");
            ds1.Text = rm.GetString("Fecha3");
            ds2.Text = rm.GetString("Fecha4");
            ds3.Text = rm.GetString("Fecha5");
            ds4.Text = rm.GetString("Fecha6");
            m1.Text = rm.GetString("Fecha7");
            m2.Text = rm.GetString("Fecha8");
            m3.Text = rm.GetString("Fecha9");
            m4.Text = rm.GetString("Fecha10");
            y1.Text = rm.GetString("Fecha11");
            y2.Text = rm.GetString("Fecha12");
            y3.Text = rm.GetString("Fecha13");
            y4.Text = rm.GetString("Fecha14");
            j1.Text = rm.GetString("Fecha15");
            j2.Text = rm.GetString("Fecha16");
            s1.Text = rm.GetString("Fecha17");
            s2.Text = rm.GetString("Fecha18");
            // Both separator combos are cleared and refilled with the same six keys, so an index
            // means the same separator in each. fobj.separador and hobj.separador are used
            // directly as indexes.
            cBseparador.Items.Clear();
            cBhseparador.Items.Clear();

            cBseparador.Items.Add(rm.GetString("Fecha19"));
            cBseparador.Items.Add(rm.GetString("Fecha20"));
            cBseparador.Items.Add(rm.GetString("Fecha21"));
            cBseparador.Items.Add(rm.GetString("Fecha22"));
            cBseparador.Items.Add(rm.GetString("Fecha23"));
            cBseparador.Items.Add(rm.GetString("Fecha24"));
            cBhseparador.Items.Add(rm.GetString("Fecha19"));
            cBhseparador.Items.Add(rm.GetString("Fecha20"));
            cBhseparador.Items.Add(rm.GetString("Fecha21"));
            cBhseparador.Items.Add(rm.GetString("Fecha22"));
            cBhseparador.Items.Add(rm.GetString("Fecha23"));
            cBhseparador.Items.Add(rm.GetString("Fecha24"));
            // Only slots 2 to 5 of the shared separator array take localized captions; slots 0 and
            // 1 keep their initial "" and " ". This needs at least six combo items, which the six
            // adds above supply.
            for (int k = 2; k < 6; k++)
            {
                separa[k] = cBseparador.Items[k].ToString();

            }
            cBsem.Text = rm.GetString("Fecha25");
            cBvhor.Text = rm.GetString("Fecha26");
            cBvar.Text = rm.GetString("Fecha27");

            sttitulo.Text = rm.GetString("Ttit4");
            cBimptit.Text = rm.GetString("Ttit5");

            stad.Text = rm.GetString("Fecha28");
            stam.Text = rm.GetString("Fecha29");
            stay.Text = rm.GetString("Fecha30");
            stnfecha.Text = rm.GetString("Fecha31");
            cBmay.Text = rm.GetString("Fecha32");
            cBmin.Text = rm.GetString("Fecha33");
            cBotra.Text = rm.GetString("Fecha34");

            h124.Text = rm.GetString("Hora1");
            h224.Text = rm.GetString("Hora2");
            h112.Text = rm.GetString("Hora3");
            h212.Text = rm.GetString("Hora4");
            min1.Text = rm.GetString("Hora5");
            min2.Text = rm.GetString("Hora6");
            ampm.Text = rm.GetString("Hora7");
            _ampm.Text = rm.GetString("Hora8");
            seg1.Text = rm.GetString("Hora10");
            seg2.Text = rm.GetString("Hora11");
            // The ampm caption is copied to the static field right after it is localized, so the
            // two always match.
            nombreampm = ampm.Text;
            stnhora.Text = rm.GetString("Hora9");
            stndgen.Text = rm.GetString("OpcText10");
            stinterlin.Text = rm.GetString("OpcText11");
            button6.Text = rm.GetString("Help0");
            // Three alignment entries. Setup_Parrafo selects pobj.alineado - 1, so alineado 1 maps
            // to index 0 and 3 maps to index 2.
            listBox1.Items.Clear();
            listBox1.Items.Add(rm.GetString("Ali1"));
            listBox1.Items.Add(rm.GetString("Ali2"));
            listBox1.Items.Add(rm.GetString("Ali3"));
        }

        /// <summary>
        /// Copies the names of table nt into the table page. Each index is matched to the text box
        /// whose Tag parses to it: tags 0 to 6 in panel2 are days, and tags 7 to 18 in panel3 are
        /// months.
        /// </summary>
        void Display_Tabla()
        {
            // The spinner counts from 1 and nt counts from 0.
            ntabla.Value = nt + 1;

            for (int j = 0; j < 7; j++)
            {
                foreach (Control i in panel2.Controls)
                {
                    // The type test runs first, so only text boxes have their Tag parsed. Any text
                    // box whose Tag is not an integer string makes int.Parse throw.
                    if ((i is TextBox) && (int.Parse(i.Tag.ToString()) == j))
                    {
                        ((TextBox)i).Text = MainWindow.tablas[nt].dias[j];
                    }
                }
            }

            // A month box's tag is offset by 7: for example, tag 9 maps to meses[2].
            for (int j = 7; j < 19; j++)
            {
                foreach (Control i in panel3.Controls)
                {
                    if ((i is TextBox) && (int.Parse(i.Tag.ToString()) == j))
                    {
                        ((TextBox)i).Text = MainWindow.tablas[nt].meses[j - 7];
                    }
                }
            }

        }

        /// <summary>
        /// Writes the edited names back into the shared table at nt using the same tag
        /// mapping as Display_Tabla.
        /// </summary>
        void Recupera_datostabla()
        {

            // Each index scans the whole panel again, giving 7 passes over panel2 and 12 over
            // panel3. A box with a tag outside the range is never written back.
            for (int j = 0; j < 7; j++)
            {
                foreach (Control i in panel2.Controls)
                {
                    if ((i is TextBox) && (int.Parse(i.Tag.ToString()) == j))
                    {
                        MainWindow.tablas[nt].dias[j] = ((TextBox)i).Text;
                    }
                }
            }

            // The same offset as in Display_Tabla: a box tagged 18 writes meses[11].
            for (int j = 7; j < 19; j++)
            {
                foreach (Control i in panel3.Controls)
                {
                    if ((i is TextBox) && (int.Parse(i.Tag.ToString()) == j))
                    {
                        MainWindow.tablas[nt].meses[j - 7] = ((TextBox)i).Text;
                    }
                }
            }
        }

        /// <summary>
        /// Adds an overload that takes the element type and then shows the form modally. The header
        /// is chosen by clasetexto, but the pages are chosen by tobj.clase.
        /// </summary>
        public System.Windows.Forms.DialogResult ShowDialog(int clasetexto)
        {
            Lee_Mensajes();

            // TrueType names are added in nameTTF order, so an index in lBtrue is also an index
            // into MainWindow.nameTTF.
            for(int i=0;i<MainWindow.fontCount;i++) {
		        lBtrue.Items.Add(MainWindow.nameTTF[i]);
            }
            
            tobj = MainWindow.texto_obj;
            pobj = MainWindow.parrafo_obj;
            sobj = MainWindow.shift_obj;
            fobj = MainWindow.fecha_obj;
            hobj = MainWindow.hora_obj;
            // Values below 8, including -1, take the header of the text record. 8 and 9 take the
            // shift record, 11 the date record, 12 the time record and 13 the paragraph record.
            if(clasetexto < 8) {
                HeaderInfo = tobj.cab; 
	        }
            else if (clasetexto < 10) 
            {
                HeaderInfo = sobj.cab;
            }
	        else if(clasetexto == 11) {
                HeaderInfo = fobj.cab;
            }
	        else if(clasetexto == 12) {
                HeaderInfo = hobj.cab;
            }
	        else if(clasetexto == 13) {
                HeaderInfo = pobj.cab;
                // The switch below reads tobj.clase, so the paragraph case writes 13 into it here
                // so that the switch reaches Setup_Parrafo.
                tobj.clase = 13;
            }
            
            // The checkbox is made visible only for a new or existing fixed line and for a
            // paragraph.
            if(clasetexto == -1 || clasetexto == 0 || clasetexto == 13) {
                cBgrafico.Visible = true;
            }

            // Both font radios are cleared before one is set from the header.
            rBresi.Checked = rBtrue.Checked = false;

            // A font value below 255 is a resident font index into lBTipo. 255 means a TrueType
            // font, found by its name.
            if(HeaderInfo.font < 255) {
                rBresi.Checked = true;
		        lBTipo.SelectedIndex = HeaderInfo.font;
            }
            else
            {
                rBtrue.Checked = true;
                // The loop does not stop at the first hit, so with duplicate names the last match
                // is selected. If no name matches, no selection is made here.
                for (int i = 0; i < MainWindow.fontCount; i++)
                {
                    if (HeaderInfo.namefont == MainWindow.nameTTF[i])
                    {
                        lBtrue.SelectedIndex = i;  
                    }
                } 
            }

            cBAltura.Text = HeaderInfo.altura.ToString();
            cBAnchura.Text = HeaderInfo.anchura.ToString();
            // The stored direction counts from 1: dir 1 selects the first entry, index 0.
            lBDir.SelectedIndex = HeaderInfo.dir - 1;

            // Any nonzero flag byte counts as checked.
            cBReverse.Checked = (HeaderInfo.rev == 0) ? false : true;
            cBVisible.Checked = (HeaderInfo.visible == 0) ? false : true;
            cBgrafico.Checked = (HeaderInfo.gfont == 0) ? false : true;
            listBox1.SelectedIndex = 0;

            tabControl1.TabIndex = 0;
            switch (tobj.clase) 
            {
		        // -1 means a new fixed line: it is stored as type 0 and opened with both radios
		        // enabled. Type 0 opens an existing line, with the paragraph option locked.
		        case -1: editando = false; tobj.clase = 0; Setup_Fijo();
                    break;
		        case 0: editando = true; Setup_Fijo();
                    break;
		        // Variable field types share one page; Setup_Variable picks the loader per type.
		        case 1: case 2: case 3: case 4: case 6: case 7: Setup_Variable();
                    break;
		        case 5: Setup_Contadores();
                    break; 
		        case 8: Setup_ShiftCode();
                    break;
		        case 9: Setup_ShiftCodeS();
                    break;
		        case 11: Setup_Fecha(); 
                    break;
		        case 12: Setup_Hora();
                    break;
                case 13: editando = true; Setup_Parrafo();
                    break;
	        }
            // The base ShowDialog() shows the form modally once the pages are filled.
            return base.ShowDialog();
        }

        /// <summary>
        /// Replaces all tab pages with the fixed-text and appearance pages and loads the stored
        /// text.
        /// </summary>
        void Setup_Fijo()
        {
            tabControl1.TabPages.Clear();
            tabControl1.TabPages.Add(tFijo);
            tabControl1.TabPages.Add(tAspecto);
            SingleLineRadio.Checked = true;
            ParagraphRadio.Checked = false;
            // When an existing line is edited, it cannot be switched to a paragraph from here.
            if (editando) ParagraphRadio.Enabled = false;
            tBTexto.Text = tobj.textofijo;
            tBTexto.Focus();
        }

        void Setup_Variable()
        {
            tabControl1.TabPages.Clear();
            tabControl1.TabPages.Add(tVariable);
            tabControl1.TabPages.Add(tAspecto);

            // Types 1 and 2 share one loader. Each other type enables and fills only its own radio
            // and boxes.
            switch (tobj.clase)
            {
                case 1: case 2: Prepara_CVariable();
                    break;
                case 3: Prepara_CMultiple();
                    break;
                case 4: Prepara_TRS();
                    break;
                case 6: Prepara_Audit();
                    break;
                case 7: Prepara_DGen();
                    break;
            }
        }

        /// <summary>
        /// Splits pobj.textofijo at each '\n' into the paragraph box. "ab\ncd" gives "ab" and "cd",
        /// and "ab\n" gives only "ab", since a final empty line is dropped. Inner empty lines are
        /// kept, and an empty text gives no lines.
        /// </summary>
        void Setup_Parrafo()
        {
            tabControl1.TabPages.Clear();
            tabControl1.TabPages.Add(tFijo);
            tabControl1.TabPages.Add(tAspecto);
            SingleLineRadio.Checked = false;
            ParagraphRadio.Checked = true;
            if (editando) SingleLineRadio.Enabled = false;
            int nlineas = 0;
            int posSalto = 0;
            bool final = false;
            string aux = pobj.textofijo;
            // Room is kept for MainWindow.lmax lines, so the stored text is expected to hold no
            // more than that.
            string[] lineas = new string[MainWindow.lmax];
            while (!final)
            {
                posSalto = aux.IndexOf('\n');
                // A last line without '\n' runs to the end of the text.
                if (posSalto < 0)
                {
                    posSalto = aux.Length;
                    aux += '\n';
                }
                
                // The loop ends when nothing but the added '\n' is left: posSalto is 0 and aux has
                // one character. For "cd" the second pass has aux "cd\n", posSalto 2, and takes
                // "cd".
                if (posSalto < 1 && aux.Length < 2)
                    final = true;
                else
                {
                    lineas[nlineas] = aux.Substring(0, posSalto);
                    aux = aux.Substring(posSalto + 1);

                    nlineas++;
                }
            }
            // Only the lines found go into the box; the unused slots are null.
            System.Array.Resize(ref lineas, nlineas);
            tBparrafo.Lines = lineas;
            tBparrafo.Focus();
            // The line spacing and the 1-based alignment are loaded after the text; alignment 2
            // selects listBox1 entry 1.
            tBinterlin.Text = pobj.interlin.ToString();
            listBox1.SelectedIndex = pobj.alineado - 1;
        }

        /// <summary>
        /// Selects the audit radio, colors it red, enables its box and shows atri1.
        /// </summary>
        void Prepara_Audit()
        {
            VariableAuditRadio.Checked = true;
            VariableAuditRadio.Enabled = true;
            VariableAuditRadio.ForeColor = Color.Red;
            stnlinaudit.Enabled = true;
            tBlinaudit.Enabled = true;
            tBlinaudit.Text = tobj.atri1.ToString();
        }

        /// <summary>
        /// Same pattern as Prepara_Audit for the general-data type: atri1 goes to tBdgen.
        /// </summary>
        void Prepara_DGen()
        {
            VariableGeneralDataRadio.Checked = true;
            VariableGeneralDataRadio.Enabled = true;
            VariableGeneralDataRadio.ForeColor = Color.Red;
            stndgen.Enabled = true;
            tBdgen.Enabled = true;
            tBdgen.Text = tobj.atri1.ToString();
        }


        /// <summary>
        /// Enables every control of this type, then loads the record. The atri fields mean
        /// different things per type: here atri3 is the value in tBlong, while Prepara_Contadores
        /// puts atri3 in tBsalto.
        /// </summary>
        void Prepara_CVariable()
        {
            stncamp2.Enabled = true;
            tBncamp2.Enabled = true;
            VariableCharRadio.Checked = true;
            VariableCharRadio.Enabled = true;
            VariableCharRadio.ForeColor = Color.Red;
            stTit.Enabled = true;
            tBtit.Enabled = true;
            imptit.Enabled = true;
            numerico.Enabled = true;
            stlong.Enabled = true;
            stdec.Enabled = true;
            tBlong.Enabled = true;
            tBdec.Enabled = true;

            tBtit.Text = tobj.textofijo;
            imptit.Checked = (tobj.atri2 != 0);
            tBncamp2.Text = tobj.atri5.ToString();
            numerico.Checked = (tobj.atri6 != 0);
            tBlong.Text = tobj.atri3.ToString();
            // atri4 is shown only when atri6 marks the field as numeric; otherwise tBdec keeps
            // whatever text it already had.
            if (numerico.Checked)
                tBdec.Text = tobj.atri4.ToString();
        }

        /// <summary>
        /// Same pattern for the multiple-field type, with atri1 in tBncamp.
        /// </summary>
        void Prepara_CMultiple()
        {
            VariableMultipleRadio.Checked = true;
            VariableMultipleRadio.Enabled = true;
            VariableMultipleRadio.ForeColor = Color.Red;
            stncamp.Enabled = true;
            tBncamp.Enabled = true;
            tBncamp.Text = tobj.atri1.ToString();
        }

        /// <summary>
        /// atri1 goes to tBposRS and atri2 to tBlonRS.
        /// </summary>
        void Prepara_TRS()
        {
            VariableTrsRadio.Checked = true;
            VariableTrsRadio.Enabled = true;
            VariableTrsRadio.ForeColor = Color.Red;
            stpos.Enabled = true;
            stlon.Enabled = true;
            tBposRS.Enabled = true;
            tBlonRS.Enabled = true;
            tBposRS.Text = tobj.atri1.ToString();
            tBlonRS.Text = tobj.atri2.ToString();
        }

        /// <summary>
        /// Copies the counter record: atri1 and atri2 are flags, and atri5, atri3 and atri4 are
        /// numbers for the three boxes.
        /// </summary>
        void Prepara_Contadores()
        {
            tBtitc.Text = tobj.textofijo;
            creciente.Checked = (tobj.atri1 != 0);
            imptitc.Checked = (tobj.atri2 != 0);
            tBlongc.Text = tobj.atri5.ToString();
            tBsalto.Text = tobj.atri3.ToString();
            tBfrec.Text = tobj.atri4.ToString();
            // A zero atri6 is replaced by 1 in tobj itself before display, so the box never shows
            // 0.
            if (tobj.atri6 == 0)
                tobj.atri6 = 1;
            tBncont.Text = tobj.atri6.ToString();
            // atri7 0 checks spaces, 1 checks cut and 2 checks zeros. Any other value leaves all
            // three radios unchecked.
            rBspaces.Checked = tobj.atri7 == 0;
            rBzeros.Checked = tobj.atri7 == 2;
            rBcut.Checked = tobj.atri7 == 1;

        }

        void Setup_Contadores()
        {
            tabControl1.TabPages.Clear();
            tabControl1.TabPages.Add(tContadores);
            tabControl1.TabPages.Add(tAspecto);
            Prepara_Contadores();
        }

        /// <summary>
        /// The daily and weekly shift codes use the same pages and differ only in their loader.
        /// </summary>
        void Setup_ShiftCode()
        {
            tabControl1.TabPages.Clear();
            tabControl1.TabPages.Add(tShiftCode);
            tabControl1.TabPages.Add(tAspecto);
            Prepara_ShiftCode();
        }

        void Setup_ShiftCodeS()
        {
            tabControl1.TabPages.Clear();
            tabControl1.TabPages.Add(tShiftCode);
            tabControl1.TabPages.Add(tAspecto);
            Prepara_ShiftCodeS();
        }

        void Setup_Fecha()
        {
            tabControl1.TabPages.Clear();
            tabControl1.TabPages.Add(tFecha);
            tabControl1.TabPages.Add(tAspecto);
            tabControl1.TabPages.Add(tTabla);
            Prepara_Fecha();
        }

        void Setup_Hora()
        {
            tabControl1.TabPages.Clear();
            tabControl1.TabPages.Add(tHora);
            tabControl1.TabPages.Add(tAspecto);
            Prepara_Hora();
        }

        /// <summary>
        /// Loads the shift record into the four visible rows, the division count and the scroll
        /// bar.
        /// </summary>
        void Prepara_ShiftCode()
        {
            // Writes are suppressed while the rows are reset, or the reset would store 00:00 in
            // the first four shifts.
            inicializa = false;
            // The table's arrays are worked on as copies, so that Cancel leaves the record as it
            // was; the Ok handler writes them back with the record.
            sobj.dias = (int[])sobj.dias.Clone();
            sobj.datos = (string[])sobj.datos.Clone();
            sobj.inicios = (ushort[])sobj.inicios.Clone();
            sobj.finales = (ushort[])sobj.finales.Clone();
            // Every spinner is reset before the stored shifts are shown, so rows beyond the stored
            // count keep the reset value.
            hini.SelectedIndex = 23;
            hinter.SelectedIndex = 23;
            mini.SelectedIndex = 59;
            minter.SelectedIndex = 59;
            StartHour1.SelectedIndex = StartHour2.SelectedIndex = StartHour3.SelectedIndex = StartHour4.SelectedIndex = 23;
            EndHour1.SelectedIndex = EndHour2.SelectedIndex = EndHour3.SelectedIndex = EndHour4.SelectedIndex = 23;
            StartMinute1.SelectedIndex = StartMinute2.SelectedIndex = StartMinute3.SelectedIndex = StartMinute4.SelectedIndex = 59;
            EndMinute1.SelectedIndex = EndMinute2.SelectedIndex = EndMinute3.SelectedIndex = EndMinute4.SelectedIndex = 59;
            inicializa = true;
            lBdias.Enabled = false;
            // End times are read until the first 0, so the array must hold a 0 after the last
            // shift in use. A record whose first end time is 0 shows no rows and leaves ndiv
            // unchanged.
            if (sobj.finales[0] != 0)
            {
                int j = 0;
                while (sobj.finales[j] != 0)
                {
                    // Only the first four shifts fit in the rows, but j keeps counting. With six
                    // stored shifts, rows 0 to 3 are filled and ndiv becomes 6.
                    if (j < 4)
                        Display_S(j, j, sobj.inicios[j], sobj.finales[j], sobj.datos[j]);
                    j++;
                }
                ndiv.Value = j;
            }
            // The scroll range covers the shifts beyond four: six shifts give Maximum 2.
            if (ndiv.Value > 4)
            {
                vSB1.Enabled = true;
                vSB1.Maximum = (int)ndiv.Value - 4;
            }
            tBnshift.Text = sobj.nshift.ToString();
        }

        /// <summary>
        /// The weekly shift code: the table is loaded as for a daily one, then the day list is
        /// enabled and Sunday is selected, which shows that day's shifts.
        /// </summary>
        void Prepara_ShiftCodeS()
        {
            Prepara_ShiftCode();
            lBdias.Enabled = true;
            lBdias.SelectedIndex = 0;
        }

        /// <summary>
        /// Loads the date record. The stored format is replayed through b_Click, which disables
        /// the groups already used and builds the preview from the button captions.
        /// </summary>
        void Prepara_Fecha()
        {
            // Copies the date record's number, its day, month and year additions, and the title
            // into the boxes.
            tBnfecha.Text = fobj.nfecha.ToString();
            tBad.Text = fobj.addD.ToString();
            tBam.Text = fobj.addM.ToString();
            tBay.Text = fobj.addY.ToString();
            tBtitulo.Text = fobj.titulo;
            cBimptit.Checked = fobj.imptit;
            // The title box and its print flag are enabled only when the date is marked variable.
            tBtitulo.Enabled = cBimptit.Enabled = fobj.variable;
            cBvar.Checked = fobj.variable;
            cBsem.Checked = fobj.seven;
            cBvhor.Checked = fobj.vhoraria;
            // tablai 0 checks cBmay and 255 checks cBmin. Any other value is a table number, shown
            // in the enabled tBntabla.
            if (fobj.tablai == 0)
                cBmay.Checked = true;
            else if (fobj.tablai == 255)
                cBmin.Checked = true;
            else
            {
                cBotra.Checked = true;
                tBntabla.Enabled = true;
                tBntabla.Text = fobj.tablai.ToString();
            }
            // Button order is the field code, as in the buttons' Tags.
            Button[] bf = { d1, d2, ds1, ds2, ds3, ds4, m1, m2, m3, m4, y1, y2, y3, y4, j1, j2, s1, s2 };
            displayfecha = new string[bf.Length];
            for (int i = 0; i < bf.Length; i++)
                displayfecha[i] = bf[i].Text;
            // A fresh zero-filled array for this load, so nothing from an earlier load carries
            // over.
            solouno = new byte[7];
            // Worked on as a copy, so that Cancel leaves the record as it was.
            fobj.contenido = (byte[])fobj.contenido.Clone();
            ncampos = 0;
            cBseparador.SelectedIndex = fobj.separador;
            // Each stored entry is a code that indexes bf, and 255 ends the list, with at most 20
            // entries read. This loop never changes ncampos itself, so it advances only through
            // b_Click. Codes {0, 6, 10, 255} replay d1, m1, then y1.
            while (ncampos < 20 && fobj.contenido[ncampos] != 255)
                b_Click(bf[fobj.contenido[ncampos]], EventArgs.Empty);
        }

        /// <summary>
        /// Loads the time record in the same way as Prepara_Fecha, through h_Click.
        /// </summary>
        void Prepara_Hora()
        {
            tBnhora.Text = hobj.nhora.ToString();
            // Order is the time field code, the same as for bf in Prepara_Fecha: code 0 is h124
            // and code 9 is _ampm.
            Button[] bh = { h124, h224, h112, h212, min1, min2, seg1, seg2, ampm, _ampm };
            displayhora = new string[bh.Length];
            for (int i = 0; i < bh.Length; i++)
                displayhora[i] = bh[i].Text;
            solouno = new byte[5];
            // Cloned as the date format is, so the replay below works on its own array.
            hobj.contenido = (byte[])hobj.contenido.Clone();
            ncampos = 0;
            cBhseparador.SelectedIndex = hobj.separador;
            // At most 10 entries are replayed, and 255 ends the list early. Codes {0, 4, 255}
            // replay h124, then min1.
            while (ncampos < 10 && hobj.contenido[ncampos] != 255)
                h_Click(bh[hobj.contenido[ncampos]], EventArgs.Empty);
        }
    }
}
