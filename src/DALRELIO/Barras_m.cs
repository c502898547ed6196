/*
 * Edits the barcode settings held in MainWindow.barras_obj. ShowDialog loads the localized texts,
 * takes the shared settings into bobj and fills the controls; setting the type index runs
 * lBtipo_SelectedIndexChanged, which rebuilds the width list, resets the typing rules and calls
 * Prepara to show the fields for the content kind. The change and click handlers write into bobj
 * as the user edits, and the validating handlers hold the attribute boxes to per-content ranges.
 * The Ok handler copies the remaining control values, stores bobj back into MainWindow.barras_obj,
 * and for fixed content test-renders it with AbcnetDual before closing with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using AbcnetDualLib;

namespace DALRELIO
{
	/// <summary>
	/// Summary description for Barras.
	/// </summary>
	public partial class Barras : System.Windows.Forms.Form
	{
        public Barras()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Fills the control captions, the msg slots and the two error texts from the resource set
        /// chosen by MainWindow.idiomaRM(); it must run before Prepara copies msg entries into
        /// labels.
        /// </summary>
        private void Lee_Mensajes()
        {
            System.Resources.ResourceManager rm = new System.Resources.ResourceManager(MainWindow.idiomaRM(), typeof(MainWindow).Assembly);

            rbb1.Text = rm.GetString("OpcText0");
            rbb2.Text = rm.GetString("OpcText1");
            rbb3.Text = rm.GetString("OpcText3");
            rbb4.Text = rm.GetString("OpcText4");
            rbb5.Text = rm.GetString("OpcText5");
            rbb6.Text = rm.GetString("OpcText7");
            rbb7.Text = rm.GetString("OpcText8");
            rbb8.Text = rm.GetString("Tools6");
            rbb9.Text = rm.GetString("Tools7");
            cBrev.Text = rm.GetString("Font4");
            msg[0] = rm.GetString("OpcText0");  // Tipo de código si fijo
            msg[1] = rm.GetString("Fecha31");
            msg[2] = rm.GetString("Hora9");
            msg[3] = rm.GetString("Shift9");
            msg[4] = rm.GetString("Ttit10");
            msg[5] = rm.GetString("Ttit11");
            msg[6] = rm.GetString("Ttit12");
            msg[7] = rm.GetString("Ttit13");
            msg[8] = rm.GetString("Ttit16");
            msg[9] = rm.GetString("OpcText10");
            stcomp.Text = rm.GetString("OpcBar0");
            sttipo.Text = rm.GetString("OpcBar1");
            stconte.Text = rm.GetString("OpcBar2");
            stbfina.Text = rm.GetString("OpcBar3");
            stpuntos.Text = rm.GetString("OpcBar4");
            stratio.Text = rm.GetString("OpcBar5");
            staltura.Text = rm.GetString("OpcBar6");
            cBtbajo.Text = rm.GetString("OpcBar7");
            cBrev.Text = rm.GetString("Font4");

            errorMsg = rm.GetString("Margin");
            errorDatos = rm.GetString("ErrorDatos");
            button3.Text = rm.GetString("Help0");
        }

        /// <summary>
        /// Hides Form.ShowDialog with new, so the setup below runs only when the call is made
        /// through a Barras reference; a call through a Form reference skips it and leaves bobj
        /// unset.
        /// </summary>
        new public DialogResult ShowDialog()
        {
            Lee_Mensajes();
            bobj = MainWindow.barras_obj;
            // The height is loaded before the type index because changing the type selects a bar
            // width, and the width handler compares that width against this height text.
            tBaltura.Text = bobj.altura.ToString();
            // Changing the index runs lBtipo_SelectedIndexChanged, which overwrites numerico,
            // autocheck, ndigitos and align in bobj and calls Prepara.
            lBtipo.SelectedIndex = bobj.tipo;
            cBtbajo.Checked = bobj.tbajo;
            if (bobj.rev == 0)
                cBrev.Checked = false;
            else cBrev.Checked = true;

            // bobj.dir counts from 1 while the list counts from 0, so a dir of 1 selects "0°" and
            // a dir of 4 selects "270°"; button1_Click adds the 1 back.
            lBDir.SelectedIndex = bobj.dir - 1;
            Prepara();

            return base.ShowDialog();
        }


        /// <summary>
        /// Picks the field layout from bobj.contenido: 0 is fixed text, 3 uses two attribute boxes,
        /// and every other value uses one attribute box.
        /// </summary>
        public void Prepara()
        {

            if (bobj.contenido == 0)
                Prepara_Fijo();
            else if (bobj.contenido == 3)
                Prepara_TRS();
            else
                Prepara_Variable(bobj.contenido);
        }

        /// <summary>
        /// Hides every optional label and box so that each Prepara method starts from a blank
        /// layout.
        /// </summary>
        public void Invisibles()
        {
            sttexto.Visible = tBtexto.Visible = false;
            statri1.Visible = tBatri1.Visible = false;
            statri2.Visible = tBatri2.Visible = false;
            stcomp.Visible = tBcomp.Visible = false;
        }

        /// <summary>
        /// Checks rbb1 and shows the fixed text box with the saved text.
        /// </summary>
        public void Prepara_Fijo()
        {
            Invisibles();
            rbb1.Checked = true;
            sttexto.Visible = true;
            sttexto.Text = msg[0];
            tBtexto.Visible = true;
            tBtexto.Text = bobj.textofijo;
            // Types 9 to 13 are the five Databar entries in lBtipo, the only ones that also get a
            // composite-data box.
            if (bobj.tipo > 8 && bobj.tipo < 14)
            {
                stcomp.Visible = true;
                tBcomp.Visible = true;
                tBcomp.Text = bobj.composite;
            }
        }

        /// <summary>
        /// Shows one attribute box holding bobj.atri1, then sets its caption and the matching radio
        /// button from cual, the rbb Tag value.
        /// </summary>
        public void Prepara_Variable(UInt16 cual)
        {
            Invisibles();
            statri1.Visible = true;
            tBatri1.Visible = true;
            tBatri1.Text = bobj.atri1.ToString();

            // Each case uses the radio button whose Tag equals cual; for example 4 checks rbb5 and
            // takes its caption from msg[8].
            switch (cual)
            {
                case 1: //Secuencial
                    statri1.Text = msg[5];
                    rbb2.Checked = true;

                    break;
                case 2: //Buffer
                    statri1.Text = msg[5];
                    rbb3.Checked = true;
                    break;
                case 3: //Target  
                    break;
                case 4: //Contador
                    statri1.Text = msg[8];
                    rbb5.Checked = true;
                    break;
                case 5: //Contaprod
                    statri1.Text = msg[9];
                    rbb6.Checked = true;
                    break;
                case 6: //Shift
                    statri1.Text = msg[3];
                    rbb7.Checked = true;
                    break;
                case 7: //Fecha
                    statri1.Text = msg[1];
                    rbb8.Checked = true;
                    break;
                case 8: //TIME		
                    statri1.Text = msg[2];
                    rbb9.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Layout for content 3: checks rbb4 and shows both attribute boxes, captioned from msg[6]
        /// and msg[7] and loaded from atri1 and atri2.
        /// </summary>
        public void Prepara_TRS()
        {
            Invisibles();
            rbb4.Checked = true;
            tBatri1.Visible = true;
            statri1.Text = msg[6];
            statri1.Visible = true;
            tBatri1.Text = bobj.atri1.ToString();
            tBatri2.Visible = true;
            statri2.Text = msg[7];
            statri2.Visible = true;
            tBatri2.Text = bobj.atri2.ToString();
        }


        /// <summary>
        /// On success, writes the control values into bobj and MainWindow.barras_obj; on bad height
        /// or a failed fixed-content render it shows errorDatos and leaves the dialog open.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            // Empty or over-65535 height text is bad data, reported as for the barcode data below.
            if (!UInt16.TryParse(tBaltura.Text, out bobj.altura))
            {
                MainWindow.ShowMessage(errorDatos);
                return;
            }
            bobj.tbajo = cBtbajo.Checked;

            if (cBrev.Checked)
                bobj.rev = 1;
            else bobj.rev = 0;
            // Maps the orientation index back to the 1-based dir, so "90°" (index 1) is stored as
            // 2.
            bobj.dir = (UInt16)lBDir.SelectedIndex;
            bobj.dir++;
            bobj.composite = tBcomp.Text;
            bobj.textofijo = tBtexto.Text;
            // For type 0 (2/5 Inter), an odd text length turns autocheck on so that the added
            // check digit gives an even digit count; for example "12345" (5 digits) becomes 6 with
            // the check digit.
            if (bobj.tipo == 0)
            {
                if ((bobj.textofijo.Length % 2) == 0)
                    bobj.autocheck = false;
                else bobj.autocheck = true;
            }
            // An empty or unparsable attribute box, such as a hidden one, is stored as 1 rather
            // than blocking the accept.
            try
            {
                bobj.atri1 = UInt16.Parse(tBatri1.Text);
            }
            catch { bobj.atri1 = 1; }
            try
            {
                bobj.atri2 = UInt16.Parse(tBatri2.Text);
            }
            catch { bobj.atri2 = 1; }
            // The shared settings are written back before the render test below, so they stay
            // updated even when that test fails and the dialog remains open.
            MainWindow.barras_obj = bobj;
            // Only fixed content (0) is test-rendered, because only it has its full text available
            // at this point.
            if (bobj.contenido == 0)
            {
                abcnet2 = new AbcnetDual();
                abcnet2.SerialNo = "ABCNET-SERIAL-PLACEHOLDER";
                abcnet2.BarRatio = MainWindow.dratios[bobj.ratio];
                abcnet2.Caption = bobj.textofijo;
                abcnet2.CCData = bobj.composite;
                if (bobj.autocheck == true)
                {
                  abcnet2.AutoCheckdigit = true;
                  abcnet2.ShowCheckdigit = true;
                }
                else
                {
                  abcnet2.AutoCheckdigit = false;
                  abcnet2.ShowCheckdigit = false;
                }
                // bfina is the combo index, not the shown width; MainWindow.Xunit receives it
                // together with the type to work out the module size.
                abcnet2.Xunit = (float)MainWindow.Xunit(bobj.bfina, bobj.tipo);
                abcnet2.CodeType = MainWindow.TipoCB(bobj.tipo);
                // The five Databar types get their caption prefixed with "(01)", which is the GS1
                // application identifier for a GTIN.
                if (bobj.tipo > 8 && bobj.tipo < 14)
                  abcnet2.Caption = "(01)" + abcnet2.Caption;
                try
                {
                  abcnet2.doBarcode();
                }
                catch 
                {
                  // An exception counts as a failure only when Status is not "OK"; if the status
                  // still reads "OK", the code goes on and accepts.
                  if (abcnet2.Status != "OK") 
                  {
                    MainWindow.ShowMessage(errorDatos); 
                    return;
                  }
                }
                
            }
            // Setting DialogResult on a modal form closes it, and base.ShowDialog returns OK to
            // the caller.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Runs whenever the type changes, including the index set in ShowDialog, and rebuilds the
        /// ratio, width and input rules for the new type.
        /// </summary>
        private void lBtipo_SelectedIndexChanged(object sender, System.EventArgs e)
        {

            bobj.tipo = (UInt16)lBtipo.SelectedIndex;
            // Only types 0, 5 and 6 have a wide-to-narrow ratio; for them the saved ratio index is
            // reselected, and for every other type the ratio combo stays disabled.
            cBratio.Enabled = false;
            int i = lBtipo.SelectedIndex;
            switch (i)
            {
                    case 0:
                    case 5:
                    case 6:        
                        cBratio.Enabled = true;
                        cBratio.SelectedIndex = bobj.ratio;
                        break;

                  default:    break;
                  
            }
            // Bar-width choices by type: Databar 9 to 11 offer 3 to 7, types 12 and 13 offer 3 to
            // 9, other linear types offer 1 to 24, and the Datamatrix types 14 and 15 offer 4, 8,
            // 12 and 16.
            cBbfina.Items.Clear();
            int bf1 = 1;
            int bf2 = 25;

            if (i > 8 && i < 12)
            {
                bf1 = 3;
                bf2 = 8;
            }
            else if (i > 11 && i < 14)
            {
                bf1 = 3;
                bf2 = 10;
            }

            if (i < 14)
            {
                for (int j = bf1; j < bf2; j++)
                    cBbfina.Items.Add(j.ToString());
            }
            else if (i > 13)
            {
                cBbfina.Items.Add("4");
                cBbfina.Items.Add("8");
                cBbfina.Items.Add("12");
                cBbfina.Items.Add("16");
            }
            // A saved bfina past the end of the new list makes SelectedIndex throw, and the
            // fallback selects the second entry; for example bfina 10 on a Datamatrix type selects
            // "8".
            try
            {
                cBbfina.SelectedIndex = bobj.bfina;
            }
            catch
            {
                cBbfina.SelectedIndex = 1;
            }
            // Defaults are reset first so that a type without its own case, such as 5, 7 or 8,
            // ends up with free text, no check digit and no digit limit.
            bobj.numerico = false;
            bobj.autocheck = false;
            bobj.ndigitos = 0;
            bobj.align = 0;
            // ndigitos is the number of data digits typed without the check digit, for example 12
            // for EAN 13; 255 means no practical limit.
            switch (bobj.tipo)
            {
                case 0:     // 25 en tabla de barras
                    bobj.numerico = true;
                    bobj.autocheck = true;
                    bobj.ndigitos = 255;
                    break;
                case 1:
                    bobj.numerico = false;
                    bobj.autocheck = true;
                    bobj.ndigitos = 255;
                    bobj.align = 1;
                    break;
                case 2:  // UPC   tabla 19
                    bobj.numerico = true;
                    bobj.autocheck = true;
                    bobj.ndigitos = 11;
                    bobj.align = 1;
                    break;
                case 3:  // EAN 8       
                    bobj.numerico = true;
                    bobj.autocheck = true;
                    bobj.ndigitos = 7;
                    bobj.align = 1;
                    break;
                case 4:  // EDAN 13
                    bobj.numerico = true;
                    bobj.autocheck = true;
                    bobj.ndigitos = 12;
                    bobj.align = 1;
                    break;
                case 6:  //174 padding innecesario PAdding para UCC14
                    bobj.numerico = true;
                    bobj.autocheck = true;
                    bobj.ndigitos = 13;
                    break;
                case 9: // Databa tabla 2026
                case 10: // DataBar Truncated tabla 2029
                case 12: // Databar Stack tabla 2032
                case 13:  //compositeDatabarOmnidirectional 2035
                            
                    bobj.numerico = true;
                    bobj.autocheck = true;
                    bobj.ndigitos = 13;
                    bobj.align = 1;
                    break;

                case 11: // Databar Limited tabla 2029
                    bobj.numerico = true;
                    bobj.autocheck = true;
                    bobj.ndigitos = 13;
                    break;

                case 14:  // DataMatrix tabla 3084                    
                case 15:  // DataMatrix FNC1 tabla 3085
                    bobj.autocheck = true;
                    break;

                default: break;
            }
            Prepara();
        }

        /// <summary>
        /// For Databar types, raises the height text to the minimum for the chosen width; the combo
        /// index plus 3 equals the shown width.
        /// </summary>
        private void cBbfina_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            bobj.bfina = (UInt16)cBbfina.SelectedIndex;
            if (bobj.tipo > 8 && bobj.tipo < 14)
            {
                double altMin = 0;
                switch (bobj.tipo)
                {
                    case 9:
                        altMin = (((bobj.bfina) + 3) * 33) / 12.0;
                        break;
                    case 10:
                        altMin = (((bobj.bfina) + 3) * 13) / 12.0;
                        break;
                    case 11:
                        altMin = (((bobj.bfina) + 3) * 10) / 12.0;
                        break;
                    case 12:
                        altMin = (5);
                        break;
                    case 13:
                        altMin = ((bobj.bfina + 3) * 69) / 12.0;
                        break;
                }
                // Rounds any fraction up: type 9 at index 2 gives (2+3)*33/12 = 13.75, which
                // becomes 14.
                if (altMin % 1 != 0)
                    altMin = (int)altMin + 1;
                // An unreadable height is treated as 10 only for this comparison; the text is
                // replaced only when that value is below the minimum.
                try
                {
                    bobj.altura = UInt16.Parse(tBaltura.Text);
                }
                catch
                {
                    bobj.altura = 10;
                }
                if (bobj.altura < altMin)
                    tBaltura.Text = altMin.ToString();
            }
        }

        private void cBratio_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            bobj.ratio = (UInt16)cBratio.SelectedIndex;
        }

        /// <summary>
        /// Shared by all nine content radio buttons; each Tag string "0" to "8" becomes
        /// bobj.contenido, which selects the layout in Prepara.
        /// </summary>
        private void rbb1_Click(object sender, System.EventArgs e)
        {
            bobj.contenido = UInt16.Parse((sender as RadioButton).Tag.ToString());
            Prepara();
        }

        /// <summary>
        /// When bobj.numerico is set, it blocks non-digit keys and any digit past ndigitos; control
        /// keys such as Backspace always pass.
        /// </summary>
        private void tBtexto_KeyPress(object sender, KeyPressEventArgs e)
        {
            String text = tBtexto.Text;

            if (bobj.numerico)
            {
                if (!Char.IsControl(e.KeyChar))
                {
                    // Selected text will be replaced by the keystroke, so the length check counts
                    // from an empty text.
                    if (tBtexto.SelectedText != "")
                        text = "";
                    if (Char.IsNumber(e.KeyChar))
                    {
                        // A digit is rejected once the text already holds ndigitos characters; for
                        // EAN 8 (7), the eighth digit is refused.
                        if (text.Length > bobj.ndigitos - 1)
                            e.Handled = true;

                    }
                    else e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Blocks every key other than digits and control keys, so the height text holds only
        /// digits when typed; button1_Click still parses it.
        /// </summary>
        private void tBaltura_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsNumber(e.KeyChar))
                e.Handled = true;
        }

        /// <summary>
        /// Shared by both attribute boxes; an unreadable or out-of-range value cancels leaving the
        /// box and shows errorMsg followed by the allowed range.
        /// </summary>
        private void tBatri1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Int32 min = 0;
            Int32 max = 0;
            string limits = "";
            // The range for tBatri1 follows the content kind; with content 0, min and max stay 0,
            // so only the value 0 passes.
            if ((sender as TextBox) == tBatri1)
            {
                switch (bobj.contenido)
                {
                    case 1: // Secuencial
                    case 4: // Contador
                    case 6: // Shift
                    case 7: // Fecha
                    case 8: //Time
                        min = 1;
                        max = 255;
                        limits = "1-255";
                        break;
                    case 2: // Buffer
                        min = 1;
                        max = 20;
                        limits = "1-20";
                        break;
                    case 3: // Target
                        min = 1;
                        max = 65535;
                        limits = "1-65535";
                        break;
                    case 5: //ContaProd
                        min = 1;
                        max = 5;
                        limits = "1-5";
                        break;
                    default: break;
                }
            }
            else if ((sender as TextBox) == tBatri2)
            {
                min = 1;
                max = 255;
                limits = "1-255";
            }
            int i;
            // Text that is empty, non-numeric or beyond Int32 becomes -1, which is below every
            // minimum and so always fails.
            try
            {
                i = Int32.Parse((sender as TextBox).Text);
            }
            catch
            {
                i = -1;
            }

            // Cancelling keeps focus in the box and selects its whole text so the next keystroke
            // replaces it.
            if (i > max || i < min)
            {
                e.Cancel = true;
                (sender as TextBox).Select(0, (sender as TextBox).Text.Length);
                this.errorProvider1.SetError((sender as TextBox), errorMsg + " " + limits);
            }
        }

        /// <summary>
        /// Runs only after Validating passed, and clears the error icon left by an earlier failure.
        /// </summary>
        private void tBatri1_Validated(object sender, System.EventArgs e)
        {
            this.errorProvider1.SetError((sender as TextBox), "");
        }

        /// <summary>
        /// Opens the help file named by MainWindow.helpProvider1 at the topic id held in
        /// MainWindow.help_barras.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, MainWindow.helpProvider1.HelpNamespace, HelpNavigator.TopicId, MainWindow.help_barras);
        }
    }
}
