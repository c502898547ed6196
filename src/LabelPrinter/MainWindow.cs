/*
 * Holds the main form's shared static state and the helpers around it: coordinate conversion
 * between screen pixels and label units, text-field parsing, hit-testing of selection rectangles,
 * paragraph word-wrapping, the recent-files menu and printer port handling. The coordinate helpers
 * all read the static zoom, DivisionsPerZoom, regla and scroll values, so changing any of these
 * shifts every later conversion. CalculaParrafo fills parrafo_obj.tparrafo, and CentroDerecha then
 * pads those same lines, so wrapping has to run before alignment. TraduceSConexion and
 * CreaSConexion convert between a marcadores entry's connection string and its fields. AbrePuerto
 * and CierraPuerto both act on marcadores[currentMarkerIndex], so that index has to stay the same
 * between opening and closing.
 */
using System;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Runtime.InteropServices;
using System.Net;
using System.Net.Sockets;
using System.ComponentModel.Design;


namespace DALRELIO
{
    public partial class MainWindow : Form
    {

        /// <summary>
        /// Win32 GDI import that adds a font from a memory buffer of cbFont bytes to the process;
        /// pcFonts receives how many fonts were installed.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern IntPtr AddFontMemResourceEx(IntPtr pbFont, uint cbFont,
        IntPtr pdv, [In] ref uint pcFonts);

        /// <summary>
        /// Scroll positions. The conversions multiply them by 10 * DivisionsPerZoom[zoom], so one
        /// scroll step moves the view by 10 label units.
        /// </summary>
        private static int hScrollValue = 0;
        private static int vScrollValue = 0;

        private Point pos;
        public static byte idioma = 3;

        private static FileStream pcxFileStream;
        private static AbcnetDualLib.AbcnetDual abcnet1;
        private static FileStream fimp;
        public static bool grabaimp = false;
        public static MemoryStream memoryStream;
        public static string NombrePCXdeTTF;
        /// <summary>
        /// Index into DivisionsPerZoom. Every conversion helper reads it, so it must stay inside
        /// that array's bounds.
        /// </summary>
        public static byte zoom;
        public static int nmarcadores;

        public static TcpClient client;
        public static NetworkStream networkStream;
        public static IPEndPoint remoteEndPoint;

        public static int currentMarkerIndex;
        public static string jdsname;
        public static string frmname;
        public static string formaterrormsg, parrafoerrormsg, llaveerrormsg, filenotfound, replacemsg, errorlogo;
        public static Superpro oSuperpro;
        public static string msgcambios;
        public static string msginvalid;
        public static string msgferror;

        /// <summary>
        /// Fixed-size tables indexed by slot: 10 shift-code flags, 5 date, 5 variable-field and 5
        /// counter slots, and 10 table-load flags further down. Any index past those lengths
        /// throws.
        /// </summary>
        public static bool[] shiftcodes = { false, false, false, false, false, false, false, false, false, false };
        public static eFecha[] fechas = { eFecha.NoDateDDMMYY, eFecha.NoDateDDMMYY, eFecha.NoDateDDMMYY, eFecha.NoDateDDMMYY, eFecha.NoDateDDMMYY };
        public static eCVar[] camposvar = { eCVar.NoVable, eCVar.NoVable, eCVar.NoVable, eCVar.NoVable, eCVar.NoVable };
        public static eConta[] contadores = { eConta.NoContador, eConta.NoContador, eConta.NoContador, eConta.NoContador, eConta.NoContador };
        public static ushort fontFileCount;
        public static string[] ttfs;
        public static ushort compressedFontFileCount;
        public static string[] compressedFontFiles;
        public static bool[] cargartablas = { false, false, false, false, false, false, false, false, false, false };

        private IContainer components;
        private MenuStrip mainMenu;
        private ToolStrip toolS;
        private PictureBox rulerXBox;
        private PictureBox rulerYBox;
        private ToolStripButton selectB;
        private ToolStripButton textB;
        private ToolStripButton barcodeB;
        private ToolStripButton logoB;
        private ToolStripButton dateB;
        private ToolStripButton timeB;
        private ToolStripButton lineB;
        private ToolStripButton frameB;
        private ToolStripMenuItem fileM;
        private ToolStripMenuItem editM;
        private ToolStripMenuItem setupM;
        private ToolStripMenuItem languageM;
        private ToolStripMenuItem newM;
        private ToolStripMenuItem openM;
        private ToolStripMenuItem saveM;
        private ToolStripMenuItem lang1;
        private ToolStripMenuItem lang2;
        private ToolStripMenuItem lang3;
        private ToolStripMenuItem lang4;
        private ToolStripMenuItem lang5;
        private ToolStripMenuItem lang8;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem printM;
        private ToolStripMenuItem saveasM;
        private ToolStripMenuItem saveassM;
        private ToolStripMenuItem cutM;
        private ToolStripMenuItem copyM;
        private ToolStripMenuItem pasteM;
        private ToolStripMenuItem rotateM;
        private ToolStripMenuItem deleteM;
        private ToolStripMenuItem deletefileM;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripMenuItem undoM;
        private ToolStripMenuItem redoM;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem selectAllM;
        private ToolStripSeparator toolStripSeparator7;
        private ContextMenuStrip menuTextos;
        private ToolStripMenuItem textoFijoToolStripMenuItem;
        private ToolStripMenuItem variableToolStripMenuItem;
        private ToolStripMenuItem multipleToolStripMenuItem;
        private ToolStripMenuItem rSToolStripMenuItem;
        private ToolStripMenuItem campoVariableToolStripMenuItem;
        private ToolStripMenuItem contadorToolStripMenuItem;
        private ToolStripMenuItem auditCodeToolStripMenuItem;
        private ToolStripMenuItem shiftCodeToolStripMenuItem;
        private ToolStripMenuItem shiftCodeStoolStripMenuItem;
        private ToolStripMenuItem datoGeneralToolStripMenuItem;
        private ToolStripMenuItem multiplefieldsM;
        private ToolStripSeparator toolStripSeparator8;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel3;
        private ToolStripMenuItem labelparametersM;
        private ToolStripMenuItem importarM;
        private ToolStripMenuItem helpM;
        private Timer timer1;
        private ToolStripMenuItem showHelpM;
        private ToolStripMenuItem aboutM;
        private ToolStripMenuItem recientesM;
        private ToolStripMenuItem salirM;
        private ToolStripButton openB;
        private ToolStripButton saveB;
        private ToolStripButton deletefileB;
        private ToolStripButton printB;
        private ToolStripSeparator toolStripSeparator;
        private ToolStripButton undoB;
        private ToolStripButton redoB;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton cutB;
        private ToolStripButton copyB;
        private ToolStripButton pasteB;
        private ToolStripButton rotateB;
        private ToolStripButton deleteB;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton zoomoutB;
        private ToolStripComboBox zoomComboBox;
        private ToolStripButton zoominB;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton ayudaB;
        private ToolStrip toolStrip1;
        private PictureBox canvasBox;
        private HScrollBar hScroll;
        private VScrollBar vScroll;
        private ToolStripButton rotateLB;
        private ToolStripMenuItem rotateFM;
        private ToolStripMenuItem lang9;
        private ContextMenuStrip bderMenu;
        private ToolStripMenuItem cortarM;
        private ToolStripMenuItem copiarM;
        private ToolStripMenuItem pegarM;
        private ToolStripButton newB;

        private byte comando;
        private int lineX1;
        private int endX;
        private int lineY1;
        private int endY;
        private bool buttonDown;
        private bool isnew;
        private string pathimg;
        private Image img;
        private int graphicwidth;
        private int graphicheight;
        public static ushort labelwidth;
        public static ushort labelheight;
        public static int quemaquina;
        public static ushort[] cabecera;
        private bool seleccion_roja;
        private bool recuadro_parrafo;
        private bool hubo_mov;
        private bool mover;
        private byte tipo_mov;
        private bool algo_sel;
        private int obj_sel;
        public static Rectangle Original;
        public static rec_texto texto_obj;
        public static rec_parrafo parrafo_obj;
        public static rec_barras barras_obj;
        public static rec_shift shift_obj;
        public static rec_fecha fecha_obj;
        public static rec_hora hora_obj;
        public static rec_graf graf_obj;
        public static rec_linrec linrec_obj;
        public static HelpProvider helpProvider1;
        public static int fontCount;
        private string borrar;
        private static TT_OFFSET_TABLE ttOffsetTable;
        private static TT_TABLE_DIRECTORY tblDir;
        private static TT_NAME_TABLE_HEADER ttNTHeader;
        private static TT_NAME_RECORD ttNMRecord;

        /// <summary>
        /// Packs two 16-bit halves into one 32-bit value, e.g. MakeLong(0x0001, 0x0002) =
        /// 0x00010002. LoWord and HiWord undo it.
        /// </summary>
        public static UInt32 MakeLong(UInt16 high, UInt16 low)
        {
            return (UInt32)((low & 0xffff) | ((high & 0xffff) << 16));
        }

        /// <summary>
        /// Packs two bytes, e.g. MakeWord(0x12, 0x34) = 0x1234. LoByte and HiByte undo it.
        /// </summary>
        public static UInt16 MakeWord(byte high, byte low)
        {
            return (UInt16)((low & 0xff) | ((high & 0xff) << 8));
        }

        public static UInt16 LoWord(UInt32 nValue)
        {
            return (UInt16)(nValue & 0xffff);
        }

        public static UInt16 HiWord(UInt32 nValue)
        {
            return (UInt16)(nValue >> 16);
        }

        public static byte LoByte(UInt16 nValue)
        {
            return (byte)(nValue & 0xff);
        }

        public static byte HiByte(UInt16 nValue)
        {
            return (byte)(nValue >> 8);
        }

        /// <summary>
        /// Scales label units to pixels at the current zoom: 25 units become 100 pixels when
        /// DivisionsPerZoom[zoom] is 4.
        /// </summary>
        private static int ToPixels(int v)
        {
            return v * MainWindow.DivisionsPerZoom[MainWindow.zoom];
        }

        /// <summary>
        /// Divides pixels back to units. An uneven result goes through Math.Round, which rounds
        /// halves to even: with a factor of 4, 10 gives 2.5 and then 2, while 14 gives 3.5 and then
        /// 4. An exact multiple takes the plain integer division.
        /// </summary>
        private static int PixelsToMm(int v)
        {
            if (v % MainWindow.DivisionsPerZoom[MainWindow.zoom] != 0)
            {
                double a = (double)v / MainWindow.DivisionsPerZoom[MainWindow.zoom];
                a = Math.Round(a);
                return (int)a;
            }
            else
                return v / MainWindow.DivisionsPerZoom[MainWindow.zoom];
        }

        /// <summary>
        /// Screen X = regla + x*d - hScrollValue*10*d, where d is DivisionsPerZoom[zoom]. With d =
        /// 4, x = 25 and hScrollValue = 1, that is regla + 100 - 40 = regla + 60.
        /// </summary>
        private static int MmToScreenX(int x)
        {
            return MainWindow.regla +
                (x * MainWindow.DivisionsPerZoom[MainWindow.zoom] - MainWindow.hScrollValue * 10 * MainWindow.DivisionsPerZoom[MainWindow.zoom]);
        }

        private static int MmToScreenY(int y)
        {
            return MainWindow.regla +
                (y * MainWindow.DivisionsPerZoom[MainWindow.zoom] - MainWindow.vScrollValue * 10 * MainWindow.DivisionsPerZoom[MainWindow.zoom]);
        }

        /// <summary>
        /// Inverse of MmToScreenX that rounds to the nearest unit. With d = 4 and hScrollValue = 1,
        /// v = regla + 62 gives 62 + 40 = 102, then 25.5, which rounds to 26.
        /// </summary>
        private static int ajusta_mmX(int v)
        {
            v -= MainWindow.regla;
            v += MainWindow.hScrollValue * 10 * MainWindow.DivisionsPerZoom[MainWindow.zoom];
            if (v % MainWindow.DivisionsPerZoom[MainWindow.zoom] != 0)
            {
                double a = (double)v / MainWindow.DivisionsPerZoom[MainWindow.zoom];
                a = Math.Round(a);
                return (int)a;
            }
            else
                return v / MainWindow.DivisionsPerZoom[MainWindow.zoom];
        }

        /// <summary>
        /// Same as ajusta_mmX, but uses the vertical scroll value.
        /// </summary>
        private static int ajusta_mmY(int v)
        {
            v -= MainWindow.regla;
            v += MainWindow.vScrollValue * 10 * MainWindow.DivisionsPerZoom[MainWindow.zoom];

            if (v % MainWindow.DivisionsPerZoom[MainWindow.zoom] != 0)
            {
                double a = (double)v / MainWindow.DivisionsPerZoom[MainWindow.zoom];
                a = Math.Round(a);
                return (int)a;
            }
            else
                return v / MainWindow.DivisionsPerZoom[MainWindow.zoom];
        }

        /// <summary>
        /// Snaps a pixel value to a multiple of DivisionsPerZoom[2], whatever the current zoom.
        /// With a factor of 4, 10 gives 2.5, which rounds to 2, so 8; 11 gives 2.75, which rounds
        /// to 3, so 12.
        /// </summary>
        private static int redondea_mm(int v)
        {
            double a;

            a = (double)v / MainWindow.DivisionsPerZoom[2];
            a = Math.Round(a);
            return (int)a * MainWindow.DivisionsPerZoom[2];
        }

        /// <summary>
        /// Remaps types 1 to 6 into the 14 to 18 range, with 1 and 6 both going to 14. Any other
        /// value is returned unchanged, so values that are already remapped pass through.
        /// </summary>
        public static byte ConvTipoMaquina(byte oldtype)
        {
            switch (oldtype)
            {
                case 1: return (14);
                case 2: return (16);
                case 3: return (15);
                case 4: return (17);
                case 5: return (18);
                case 6: return (14);
            }
            return (oldtype);
        }

        /// <summary>
        /// Gives the model string for types 14 to 18. Any other type gets the same string as 14.
        /// </summary>
        public static string Modelo(byte type)
        {
            switch (type)
            {
                case 14: return ("53XL40");
                case 15: return ("53XLC-R");
                case 16: return ("53XL80");
                case 17: return ("53XLC-L");
                case 18: return ("25XL40");
            }
            return ("53XL40");
        }

        /// <summary>
        /// Splits msg on commas, drops '&lt;' and '&gt;', and returns field number cual, counting
        /// from 1. For "&lt;10,20,30&gt;" with cual 2 the result is 20. An empty msg or a cual
        /// above the field count returns -1, which cannot be told apart from a stored -1.
        /// </summary>
        public static long ExtraeValor(string msg, byte cual)
        {
            long[] lvalor = new long[20];
            string str;
            int i;
            byte j;

            str = "";
            j = 0;

            if (msg == "") return (-1);

            // A comma ends a field only if the field has text, so "5,,7" yields two fields. The
            // end-of-string check runs after the append, so the last field needs no trailing
            // comma. long.Parse throws on a non-numeric field. The array holds 20 fields.
            for (i = 0; i < msg.Length; i++)
            {
                if (msg[i] == ',')
                    if (str != "")
                    {
                        lvalor[j] = long.Parse(str);
                        j++;
                        str = "";
                    }

                if (msg[i] != ',' && msg[i] != '<' && msg[i] != '>')
                    str += msg[i];

                if (i == (msg.Length - 1))
                    if (str != "")
                    {
                        lvalor[j] = long.Parse(str);
                        j++;
                    }
            }
            // A cual of 0 would read index -1, so callers must pass 1 or more.
            if (cual <= j)
                return (lvalor[cual - 1]);
            else 
                return (-1);
        }

        /// <summary>
        /// Uses the same tokenizing as ExtraeValor but returns the raw text, with "" for an empty
        /// msg or a missing field.
        /// </summary>
        public static string ExtraeValorStr(string msg, byte cual)
        {
            string[] lvalor = new string[20];
            string str;
            int i;
            byte j;

            str = "";
            j = 0;

            if (msg == "") return ("");

            for (i = 0; i < msg.Length; i++)
            {
                if (msg[i] == ',')
                    if (str != "")
                    {
                        lvalor[j] = str;
                        j++;
                        str = "";
                    }

                if (msg[i] != ',' && msg[i] != '<' && msg[i] != '>')
                    str += msg[i];

                if (i == (msg.Length - 1))
                    if (str != "")
                    {
                        lvalor[j] = str;
                        j++;
                    }
            }
            if (cual <= j)
                return (lvalor[cual - 1]);
            else
                return ("");
        }

        /// <summary>
        /// With tipo 1, only a band about 2 pixels wide along each edge counts as a hit, so the
        /// interior of the rectangle is not selectable. For r = (10,10,20,10), the point (10,15)
        /// hits the left band but (15,15) misses.
        /// </summary>
        private bool Contiene(Rectangle r, Point p, UInt16 tipo)
        {
            if (tipo == 1)
            {
                Rectangle r1 = new Rectangle(r.X - 1, r.Y - 1, r.Width + 2, 2);
                Rectangle r2 = new Rectangle(r.X - 1, r.Y + 2, 2, r.Height - 2);
                Rectangle r3 = new Rectangle(r.X + r.Width - 1, r.Y + 1, 2, r.Height - 2);
                Rectangle r4 = new Rectangle(r.X - 1, r.Y + r.Height - 2, r.Width + 2, 2);

                if ((p.X >= r1.Left && p.X <= r1.Right && p.Y >= r1.Top && p.Y <= r1.Bottom) ||
                    (p.X >= r2.Left && p.X <= r2.Right && p.Y >= r2.Top && p.Y <= r2.Bottom) ||
                    (p.X >= r3.Left && p.X <= r3.Right && p.Y >= r3.Top && p.Y <= r3.Bottom) ||
                    (p.X >= r4.Left && p.X <= r4.Right && p.Y >= r4.Top && p.Y <= r4.Bottom))
                    return (true);
                else
                    return (false);
            }
            else
            {
                // This test includes Right and Bottom, so it covers one more row and column than
                // Rectangle.Contains does.
                if (p.X >= r.Left && p.X <= r.Right && p.Y >= r.Top && p.Y <= r.Bottom)
                    return (true);
                else return (false);
            }
        }

        /// <summary>
        /// Returns a code for the resize handle under p, or 0 for none. For tipo 1 and 3, corners
        /// give 4 (top-left), 3 (top-right), 30 (bottom-left) and 40 (bottom-right); edges give 1
        /// (top), 10 (bottom), 2 (left) and 20 (right). Because Contiene is inclusive, each 2x2
        /// zone effectively spans 3x3 pixels.
        /// </summary>
        private byte Extremos(Rectangle r, Point p, UInt16 tipo)
        {
            if (tipo == 1 || tipo == 3)
            {
                Rectangle r1 = new Rectangle(r.X - 1, r.Y - 1, 2, 2);
                Rectangle r2 = new Rectangle(r.X + r.Width - 1, r.Y + r.Height - 1, 2, 2);
                Rectangle r3 = new Rectangle(r.X + r.Width - 1, r.Y - 1, 2, 2);
                Rectangle r4 = new Rectangle(r.X - 1, r.Y + r.Height - 1, 2, 2);
                Rectangle r5 = new Rectangle(r.X + 1, r.Y - 1, r.Width - 2, 2);
                Rectangle r6 = new Rectangle(r.X + 1, r.Y + r.Height - 1, r.Width - 1, 2);
                Rectangle r7 = new Rectangle(r.X - 1, r.Y + 1, 2, r.Height - 2);
                Rectangle r8 = new Rectangle(r.X + r.Width - 1, r.Y + 1, 2, r.Height - 2);

                // Corners are tested before edges, so a point where both overlap gets the corner
                // code. tipo 3 checks edges only.
                if (tipo == 1)
                {
                    if (Contiene(r1, p, 0)) return (4);
                    if (Contiene(r2, p, 0)) return (40);
                    if (Contiene(r3, p, 0)) return (3);
                    if (Contiene(r4, p, 0)) return (30);
                    if (Contiene(r5, p, 0)) return (1);
                    if (Contiene(r6, p, 0)) return (10);
                    if (Contiene(r7, p, 0)) return (2);
                    if (Contiene(r8, p, 0)) return (20);
                    return (0);
                }
                else
                {
                    if (Contiene(r5, p, 0)) return (1);
                    if (Contiene(r6, p, 0)) return (10);
                    if (Contiene(r7, p, 0)) return (2);
                    if (Contiene(r8, p, 0)) return (20);
                    return (0);
                }
            }
            else
            {
                // Any other tipo treats r as a line from (X,Y) to (X+Width,Y+Height). A hit on the
                // start point returns 1, or 2 when Height is 0. A hit on the end point returns 10,
                // or 20 when Height is 0.
                Rectangle r1 = new Rectangle(r.X - 1, r.Y - 1, 2, 2);
                if (Contiene(r1, p, 0))
                    if (r.Height == 0)
                        return (2);
                    else
                        return (1);
                Rectangle r2 = new Rectangle(r.X + r.Width - 1,
                    r.Y + r.Height - 1, 2, 2);
                if (Contiene(r2, p, 0))
                    if (r.Height == 0)
                        return (20);
                    else
                        return (10);
                return (0);
            }
        }

        /// <summary>
        /// True when c lies fully inside rojo; shared borders count as inside.
        /// </summary>
        private bool Contiene_Rojo(Rectangle rojo, Rectangle c)
        {
            if (rojo.Left <= c.Left &&
                rojo.Top <= c.Top &&
                rojo.Right >= c.Right &&
                rojo.Bottom >= c.Bottom)
                return (true);
            else
                return (false);
        }

        public static string Calcula_audit1()
        {
            return "XXXXX";
        }

        /// <summary>
        /// &amp;&amp; binds tighter than ||, so this reads (divisible by 4 and not by 100) or
        /// divisible by 400. The result is 1 or 0 as a byte.
        /// </summary>
        public byte bisiesto(int year)
        {
            if (year % 4 == 0 &&
                year % 100 != 0 ||
                year % 400 == 0)
                return (1);
            else
                return (0);
        }

        /// <summary>
        /// A negative odd n gives a remainder of -1, which is still nonzero, so it also counts as
        /// odd.
        /// </summary>
        public static bool EsImpar(int n)
        {
            return (!(n % 2 == 0));
        }
        
        /// <summary>
        /// Treats gros as tenths and scales it to pixels at the current zoom. With a factor of 4,
        /// 15 gives 1.5*4 = 6 and 13 gives 5.2, which rounds to 5.
        /// </summary>
        public static UInt16 GetGrosSize(byte gros)
        {
            double d;

            d = gros;
            d = d / 10;
            d = d * MainWindow.DivisionsPerZoom[MainWindow.zoom];
            d = Math.Round(d);
            return ((UInt16)d);
        }

        /// <summary>
        /// Derives a module count a from bf, then returns it as a percentage of 12. If cual &lt; 9,
        /// a = bf+1; if cual &lt; 14, a = bf+3; otherwise bf 0 to 3 give 4, 8, 12 and 16. For
        /// example, cual 5 with bf 2 gives 3/12*100 = 25. When cual is 14 or more, a bf above 3
        /// leaves a at 0, so the result is 0.
        /// </summary>
        public static double Xunit(UInt16 bf, UInt16 cual)
        {
            int a;

            a = 0;
            if (cual < 9)
                a = bf + 1;
            else if (cual < 14)
                a = bf + 3;
            else switch (bf)
                {
                    case 0: a = 4; break;
                    case 1: a = 8; break;
                    case 2: a = 12; break;
                    case 3: a = 16; break;
                }

            return a / 12.0 * 100.0;
        }
        
        /// <summary>
        /// Maps the index cual to an AbcnetDual bCode. Indexes 14 and 15 give the same code, and
        /// any index outside 0 to 15 keeps the cast-51 default.
        /// </summary>
        public static AbcnetDualLib.AbcnetDual.bCode TipoCB(UInt16 cual)
        {
            AbcnetDualLib.AbcnetDual.bCode bcode; bcode = (AbcnetDualLib.AbcnetDual.bCode)51;

            switch (cual)
            {
                case 0:
                    bcode = (AbcnetDualLib.AbcnetDual.bCode)4;
                    break;
                case 1:
                    bcode = (AbcnetDualLib.AbcnetDual.bCode)7;
                    break;
                case 2:
                    bcode = (AbcnetDualLib.AbcnetDual.bCode)18;
                    break;
                case 3:
                    bcode = (AbcnetDualLib.AbcnetDual.bCode)15;
                    break;
                case 4:
                    bcode = (AbcnetDualLib.AbcnetDual.bCode)12;
                    break;
                case 5:
                    bcode = 0;
                    break;
                case 6:
                    bcode = (AbcnetDualLib.AbcnetDual.bCode)40;
                    break;
                case 7:
                    bcode = (AbcnetDualLib.AbcnetDual.bCode)8;
                    break;
                case 8:
                    bcode = (AbcnetDualLib.AbcnetDual.bCode)9;
                    break;
                case 9:
                    bcode = (AbcnetDualLib.AbcnetDual.bCode)85;
                    break;
                case 10:
                    bcode = (AbcnetDualLib.AbcnetDual.bCode)55;
                    break;
                case 11:
                    bcode = (AbcnetDualLib.AbcnetDual.bCode)56;
                    break;
                case 12:
                    bcode = (AbcnetDualLib.AbcnetDual.bCode)114;
                    break;
                case 13:
                    bcode = (AbcnetDualLib.AbcnetDual.bCode)115;
                    break;
                case 14:
                    bcode = (AbcnetDualLib.AbcnetDual.bCode)81;
                    break;
                case 15:
                    bcode = (AbcnetDualLib.AbcnetDual.bCode)81;
                    break;
            }

            return (bcode);
        }

        /// <summary>
        /// Despite the name, this encodes as UTF-8, exactly like StringToByteArray.
        /// </summary>
        public static byte[] StringToByteArrayUnicode(string st)
        {
            System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding();
            return encoding.GetBytes(st);
        }

        public static byte[] StringToByteArray(string st)
        {
            System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding();

            return encoding.GetBytes(st);
        }

        /// <summary>
        /// Keeps only the low byte of each UTF-16 char, one byte per char: 'A' gives 0x41, U+00E9
        /// gives 0xE9, and U+0141 loses its high byte and gives 0x41.
        /// </summary>
        public static byte[] MiStringToByteArray(string st)
        {
            byte[] ba = new byte[st.Length];

            for (int a = 0; a < st.Length; a++)
                ba[a] = (byte)st[a];

            return ba;
        }

        public static string byteArrayToString(byte[] bArray)
        {
            return System.Text.Encoding.UTF8.GetString(bArray);
        }

        /// <summary>
        /// Decodes the bytes as big-endian UTF-16, two bytes per char.
        /// </summary>
        public static string doublebyteArrayToString(byte[] bArray)
        {
            return System.Text.Encoding.BigEndianUnicode.GetString(bArray);
        }

        /// <summary>
        /// Word-wraps parrafo_obj.textofijo into parrafo_obj.tparrafo so that each line measures
        /// under tam*DivisionsPerZoom[2] pixels; with tam 10 and a factor of 4, that is under 40.
        /// It keeps at most lmax lines and sets the slots after them to null.
        /// </summary>
        public static void CalculaParrafo(int tam)
        {
            string totaltexto, linea;
            Font drawFont;
            int nf;

            linea = "";
            totaltexto = parrafo_obj.textofijo;
            // The loop below cuts each line at a '\n' or a space: the last line needs its '\n' too.
            if (!totaltexto.EndsWith("\n")) totaltexto += "\n";

            // Font 0 uses private family 0 and any other numbered font uses family 1, with the
            // style taken from style[font]. The value 0xff means a named font instead.
            if (parrafo_obj.cab.font != 0xff)
            {
                nf = 1;
                if (parrafo_obj.cab.font == 0) nf = 0;
                drawFont = new Font(MainWindow.PrivateFonts.Families[nf], parrafo_obj.cab.altura * 2,
                                       style[parrafo_obj.cab.font]);
            }
            else
            {
                // The Font constructor throws if a family lacks the requested style, so Regular,
                // Bold and Italic are tried in turn.
                try
                {
                    drawFont = new Font(parrafo_obj.cab.namefont, parrafo_obj.cab.altura * 2,
                                       FontStyle.Regular);
                }
                catch
                {
                    try
                    {
                        drawFont = new Font(parrafo_obj.cab.namefont,
                                           parrafo_obj.cab.altura * 2,
                                           FontStyle.Bold);
                    }
                    catch
                    {
                        drawFont = new Font(parrafo_obj.cab.namefont,
                                           parrafo_obj.cab.altura * 2,
                                           FontStyle.Italic);
                    }
                }
            }

            Size s = TextRenderer.MeasureText("☼", drawFont);
            Size s1 = TextRenderer.MeasureText(" ", drawFont);

            // Spaces that already fit are turned into '☼'. resto is how much wider that marker
            // draws than a space, so that the extra width can be taken off again.
            int resto = s.Width - s1.Width;

            int nEsp = 0; int posCorte = 0;
            int posEsp = 0, posSalto = 0;
            int cual = 0;
            bool fin = false;

            int total;
            int tt;

            while (!fin)
            {
                posEsp = totaltexto.IndexOf(" ");
                posSalto = totaltexto.IndexOf("\n");

                if (posEsp == -1)
                {
                    posEsp = totaltexto.Length;
                    fin = true;
                }

                if (posSalto == -1)
                {
                    posSalto = totaltexto.Length;
                }

                if (posEsp <= posSalto)
                    cual = posEsp + 1;
                else
                    cual = posSalto + 1;

                // Measures the text up to and including the next space or newline, whichever comes
                // first.
                s = TextRenderer.MeasureText(totaltexto.Substring(0, cual),
                                             drawFont);
                // Removes the marker surplus, so the width is close to what the line will measure
                // once the markers become spaces again.
                total = s.Width - (nEsp * resto);

                tt = tam * MainWindow.DivisionsPerZoom[2];

                // When no space is left (fin), the whole remainder is appended in one go. Its
                // newlines still split it into lines later, but its width is not checked again.
                if (total < tt)
                {
                    if (fin)
                    {
                        linea += totaltexto;
                    }
                    else
                        if (posEsp <= posSalto)
                        {
                            // Turns this space into a marker, so the next IndexOf(" ") finds the
                            // following space while the prefix keeps growing.
                            totaltexto = totaltexto.Substring(0, cual - 1) + "☼" +
                                totaltexto.Substring(cual);
                            nEsp++;
                        }
                        else
                        {
                            // The newline came first and fits, so everything before it becomes a
                            // finished line and the marker count starts again.
                            linea = linea + totaltexto.Substring(0, posSalto) + "\n";
                            totaltexto = totaltexto.Substring(posSalto + 1);
                            nEsp = 0;
                        }
                }
                else
                {
                    // The text overflows, so the line is cut at the last space that fitted. If
                    // there is none, the cut falls at the current space, so a word wider than the
                    // limit gets a line to itself.
                    posCorte = totaltexto.LastIndexOf("☼");
                    posSalto = totaltexto.IndexOf("\n");

                    if (posCorte == -1)
                        posCorte = posEsp;

                    // A newline before the cut ends the line there. The newline stays at the front
                    // of totaltexto and is emitted on the next pass.
                    if (posSalto != -1 && posSalto < posCorte)
                    {
                        linea += totaltexto.Substring(0, posSalto);
                        totaltexto = totaltexto.Substring(posSalto);
                    }
                    else
                    {
                        linea = linea + totaltexto.Substring(0, posCorte) + "\n";
                        totaltexto = totaltexto.Substring(posCorte + 1);
                    }
                    nEsp = 0;

                    if (fin)
                        linea += totaltexto;
                }
            }

            // Turns the markers back into spaces and collapses trailing newlines to exactly one,
            // so the split loop below ends cleanly.
            linea = linea.Replace('☼', ' ');
            linea = linea.TrimEnd('\n');
            linea += "\n";

            nEsp = 0;
            fin = false;
            // Copies one line per slot, stopping at lmax even if more text remains.
            while (!fin)
            {
                posCorte = linea.IndexOf("\n");
                if (posCorte != -1)
                {
                    parrafo_obj.tparrafo[nEsp] = linea.Substring(0, posCorte);
                    linea = linea.Substring(posCorte + 1);
                    nEsp++;
                    if (nEsp == MainWindow.lmax) fin = true;
                }
                else
                {
                    fin = true;
                }
            }

            for (int a = nEsp; a < MainWindow.lmax; a++)
                parrafo_obj.tparrafo[a] = null;
            drawFont.Dispose();
        }

        /// <summary>
        /// Pads each line in parrafo_obj.tparrafo with leading spaces. cual 1 returns at once and
        /// leaves the lines as they are. Spaces are added until the line measures at least
        /// tam*DivisionsPerZoom[2] pixels. cual 2 keeps the fully padded line; any other value adds
        /// only half the spaces, rounded down, so 5 spaces of padding become 2.
        /// </summary>
        public static void CentroDerecha(int tam, int cual)
        {
            if (cual == 1) return;

            Font drawFont;
            Size s, t;
            string linea;
            string linead;
            int nf;

            if (parrafo_obj.cab.font != 0xff)
            {
                nf = 1;
                if (parrafo_obj.cab.font == 0) nf = 0;
                drawFont = new Font(MainWindow.PrivateFonts.Families[nf], parrafo_obj.cab.altura * 2,
                                       style[parrafo_obj.cab.font]);
            }
            else
            {
                try
                {
                    drawFont = new Font(parrafo_obj.cab.namefont, parrafo_obj.cab.altura * 2,
                                           FontStyle.Regular);
                }
                catch
                {
                    try
                    {
                        drawFont = new Font(parrafo_obj.cab.namefont, parrafo_obj.cab.altura * 2,
                                               FontStyle.Bold);
                    }
                    catch
                    {
                        drawFont = new Font(parrafo_obj.cab.namefont,
                                               parrafo_obj.cab.altura * 2,
                                               FontStyle.Italic);
                    }
                }
            }

            Size sa = new Size();

            s = TextRenderer.MeasureText(" ",
                                         drawFont);
            s.Width = s.Width * parrafo_obj.cab.anchura / 100;

            tam = tam * MainWindow.DivisionsPerZoom[2];

            for (int i = 0; i < MainWindow.lmax; i++)
            {
                if (parrafo_obj.tparrafo[i] != null)
                {
                    linea = parrafo_obj.tparrafo[i];
                    linead = "";
                    // Padding stops at the first width that reaches the limit, so a padded line
                    // can pass it by up to one space. A line that is already too wide gets no
                    // spaces.
                    do
                    {
                        sa = TextRenderer.MeasureText(linea,
                                                     drawFont);

                        if (sa.Width < tam)
                        {
                            linea = " " + linea;
                            linead += " ";
                        }
                        t = TextRenderer.MeasureText(linea,
                                                     drawFont);
                    } while (t.Width < tam);
                    if (cual == 2)
                        parrafo_obj.tparrafo[i] = linea;
                    else
                        parrafo_obj.tparrafo[i] = linead.Substring(0, linead.Length / 2) +
                                                  parrafo_obj.tparrafo[i];
                }
            }
            drawFont.Dispose();
        }

        /// <summary>
        /// Drops the first entry of the recent-files list and rebuilds the Recent menu. The list
        /// holds at most 5 entries.
        /// </summary>
        public void delListaJDS()
        {
            int a;

            for (a = 1; a < 5; a++)
                lastJDS[a - 1] = lastJDS[a];
            lastJDS[4] = null;

            // The menu is cleared and rebuilt, and each new item gets one click handler, so
            // handlers do not pile up.
            recientesM.DropDownItems.Clear();
            nlastJDS -= 1;

            for (a = 0; a < nlastJDS; a++)
            {
                recientesM.DropDownItems.Add(lastJDS[a]);
                recientesM.DropDownItems[a].Click += new EventHandler(lastJDS_Click);
            }
        }

        /// <summary>
        /// Moves cual to the front of the five-slot recent list. A path not yet in the list is
        /// added only if the file exists; the others shift down and the fifth drops off. A path
        /// already listed moves to the front even if its file no longer exists. A path already at
        /// index 0 leaves the order unchanged.
        /// </summary>
        public void actListaJDS(string cual)
        {
            String temp;
            int a;
            int c;
            bool n;
            string[] temp2 = new string[5];
            c = -1;
            n = false;

            // The && !n condition stops the search at the first match, so c is the first index
            // holding cual.
            for (a = 0; a < 5 && !n; a++)
                if (lastJDS[a] == cual)
                {
                    c = a;
                    n = true;
                }

            if (File.Exists(cual) && !n)
            {
                temp2 = (string[])lastJDS.Clone();
                for (a = 0; a < 4; a++)
                    lastJDS[a + 1] = temp2[a];

                lastJDS[0] = cual;
            }
            else
            if (c > 0)
            {
                // Starting from [A,B,C], opening C (c = 2) shifts the earlier entries down and
                // gives [C,A,B].
                temp = lastJDS[c];
                lastJDS[c] = null;
                for (a = c; a >= 1; a--)
                    lastJDS[a] = lastJDS[a - 1];

                lastJDS[0] = temp;
            }

            // The count becomes the index of the last non-null slot plus 1, so gaps inside the
            // list are still counted.
            nlastJDS = 0;
            for (a = 0; a < 5; a++)
                if (lastJDS[a] != null)
                    nlastJDS = a + 1;

            recientesM.DropDownItems.Clear();
            for (a = 0; a < nlastJDS; a++)
            {
                recientesM.DropDownItems.Add(lastJDS[a]);
                recientesM.DropDownItems[a].Click += new EventHandler(lastJDS_Click);
            }

        }

        /// <summary>
        /// Parses the stored connection string of marker cual into its fields. sc must be at least
        /// 3 characters long and contain ':', otherwise Substring throws.
        /// </summary>
        public void TraduceSConexion(int cual)
        {
            string sc;
            int pos;

            sc = marcadores[cual].sconexion;

            // "COM3:19200" gives port number 3 and speed index 1. A rate missing from the switch
            // leaves velocidad unchanged.
            if (sc.Substring(0, 3) == "COM")
            {
                marcadores[cual].tipocon = 1;
                pos = sc.IndexOf(":");
                marcadores[cual].ncom = byte.Parse(sc.Substring(3, pos - 3));
                marcadores[cual].tipocon = 1;
                switch (sc.Substring(pos + 1))
                {
                    case "9600": marcadores[cual].velocidad = 0; break;
                    case "19200": marcadores[cual].velocidad = 1; break;
                    case "38400": marcadores[cual].velocidad = 2; break;
                    case "57600": marcadores[cual].velocidad = 3; break;
                    case "115200": marcadores[cual].velocidad = 4; break;
                }
            }
            else
            {
                // Anything not starting with COM is split at the first ':' into ipaddress and a
                // ushort port, which ushort.Parse reads.
                marcadores[cual].tipocon = 2;
                pos = sc.IndexOf(":");
                marcadores[cual].ipaddress = sc.Substring(0, pos);
                marcadores[cual].puerto = ushort.Parse(sc.Substring(pos + 1));
            }
        }

        /// <summary>
        /// Rebuilds sconexion from the fields. It reads sbaudrate[velocidad], so that table must
        /// list rates in the same order as the switch in TraduceSConexion for the round trip to
        /// hold.
        /// </summary>
        public void CreaSConexion(int cual)
        {
            string a = "";

            if (marcadores[cual].tipocon == 1)
            {
                a = "COM" + marcadores[cual].ncom.ToString();
                a += ":" + MainWindow.sbaudrate[marcadores[cual].velocidad];
            }
            else
            {
                a = marcadores[cual].ipaddress + ":" + marcadores[cual].puerto;
            }
            marcadores[cual].sconexion = a;
        }

        /// <summary>
        /// Marks each marker whose name matches spredeterminado as default, without clearing the
        /// flag on the others. The status bar shows the last match. An empty name skips the search.
        /// </summary>
        public void BuscaPredet()
        {
            int a;
            if (spredeterminado != "")
            {
                for (a = 0; a < nmarcadores; a++)
                {
                    if (marcadores[a].nombre == spredeterminado)
                    {
                        marcadores[a].predet = true;
                        spconexion = marcadores[a].sconexion;
                        toolStripStatusLabel3.Text = spredeterminado + ' ' + spconexion;
                    }
                }
            }
        }

        /// <summary>
        /// Opens the connection of marcadores[currentMarkerIndex] and returns false on failure. For
        /// serial it uses the baud rate from sbaudrate, 8 data bits, no parity and two stop bits.
        /// </summary>
        public static bool AbrePuerto()
        {
            if ((MainWindow.marcadores[MainWindow.currentMarkerIndex].tipocon) == 1)
            {
                MainWindow.SerialPort1.BaudRate = int.Parse(MainWindow.sbaudrate[MainWindow.marcadores[MainWindow.currentMarkerIndex].velocidad]);
                MainWindow.SerialPort1.DataBits = 8;
                MainWindow.SerialPort1.Parity = System.IO.Ports.Parity.None;
                MainWindow.SerialPort1.StopBits = System.IO.Ports.StopBits.Two;
                // If the port is already open, the settings above are applied to it and PortName
                // is left as it is.
                if ((MainWindow.SerialPort1.IsOpen) == true)
                {
                    return (true);
                }
                MainWindow.SerialPort1.PortName = "COM" + MainWindow.marcadores[MainWindow.currentMarkerIndex].ncom.ToString();
                try
                {
                    MainWindow.SerialPort1.Open();
                }
                catch
                {
                    return (false);
                }
            }
            else
            {
                // Every call creates a new TcpClient. Connect blocks, and its exceptions are shown
                // in a message box before returning false. After a successful connect,
                // networkStream holds the client's stream.
                MainWindow.client = new TcpClient();
                if (MainWindow.client.Connected != true)
                {
                    try
                    {
                        MainWindow.client.Connect(MainWindow.marcadores[MainWindow.currentMarkerIndex].ipaddress, MainWindow.marcadores[MainWindow.currentMarkerIndex].puerto);
                        // Spins until Connected reports true.
                        do
                        {
                        } while (MainWindow.client.Connected != true);
                        MainWindow.networkStream = MainWindow.client.GetStream();
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show(e.ToString());
                        return (false);
                    }
                }
            }
            return (true);
        }

        /// <summary>
        /// Closes whichever connection the current marker uses, so currentMarkerIndex must be the
        /// one AbrePuerto opened.
        /// </summary>
        public static void CierraPuerto()
        {
            if ((MainWindow.marcadores[MainWindow.currentMarkerIndex].tipocon) == 1)
            {
                MainWindow.SerialPort1.Close();
            }
            else
            {
                MainWindow.client.Close();
                // Spins until the socket is released or no longer reports a connection.
                do
                {
                } while (MainWindow.client.Client != null && MainWindow.client.Connected == true);
            }
        }
    }
}
