/*
 * Draws and edits two kinds of label fields on a design canvas: date fields (fecha) and clock
 * fields (ClockShape), both implementing IShape. Draw renders the field's text into an
 * anti-aliased offscreen bitmap, rotates it to one of four directions and stretches it by zoom and
 * a width percentage. It then stores the drawn bounds back into Rect and may push the start point
 * clear of the ruler. RellenaObj and ModificaObj copy settings out to, and back from, the shared
 * records fecha_obj and hora_obj, and RellenaObj also sets haycambios. For date fields, SeEnvia
 * writes the placement and the date definition to the output, and RellenaListas records the fonts,
 * date entries and tables the field needs.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Net.NetworkInformation;

namespace DALRELIO
{
    public partial class MainWindow : Form
    {
        #region Classes
        public partial class fecha : IShape
        {
            /// <summary>
            /// Works in three stages: pick a font and brush, draw the display text unrotated into a
            /// bitmap of its measured size, then rotate and stretch that bitmap onto g. Rect is
            /// recomputed from the final destination rectangle, so Area reflects the last paint.
            /// Draw may also rewrite startpoint when the text would overlap the ruler.
            /// </summary>
            public void Draw(Graphics g, bool isnew)
            {

                SolidBrush brush;
                Font mifont;
                if (font != 255)
                {
                    int fonttype;
                    // Font code 3 is rewritten to 1 on the field itself, not just for this draw,
                    // so RellenaObj, Copia and SeEnvia see 1 afterwards.
                    if (font == 3) font = 1;

                    fonttype = font;
                    // Codes 1 and 2 share PrivateFonts family 1 and differ only in style[font].
                    if (fonttype == 2) fonttype = 1;
                    // The em size is twice altura, so altura 10 gives a 20-point font.
                    mifont = new Font(PrivateFonts.Families[fonttype], altura * 2, style[font]);
                }
                else
                {
                    // Font code 255 means a TrueType file named by namefont, loaded on every draw
                    // into a fresh collection from the path NombreTTF returns.
                    PrivateFontCollection pfc = new PrivateFontCollection();
                    pfc.AddFontFile(NombreTTF(namefont));
                    bool res, resb, resi, ress, resu;
                    res = pfc.Families[0].IsStyleAvailable(FontStyle.Regular);
                    resb = pfc.Families[0].IsStyleAvailable(FontStyle.Bold);
                    resi = pfc.Families[0].IsStyleAvailable(FontStyle.Italic);
                    ress = pfc.Families[0].IsStyleAvailable(FontStyle.Strikeout);
                    resu = pfc.Families[0].IsStyleAvailable(FontStyle.Underline);
                    // The first style the family supports is used, in the order Regular, Bold,
                    // Italic, Strikeout, Underline, because the Font constructor throws for a
                    // style the family lacks.
                    if (res) mifont = new Font(pfc.Families[0], altura * 2, FontStyle.Regular);
                    else if (resb) mifont = new Font(pfc.Families[0], altura * 2, FontStyle.Bold);
                    else if (resi) mifont = new Font(pfc.Families[0], altura * 2, FontStyle.Italic);
                    else if (ress) mifont = new Font(pfc.Families[0], altura * 2, FontStyle.Strikeout);
                    else if (resu) mifont = new Font(pfc.Families[0], altura * 2, FontStyle.Underline);
                    else
                    {

                        // With no single style available, Bold|Italic is tried. If that also
                        // throws, built-in family 0 is used so drawing can go on.
                        try
                        {
                            mifont = new Font(pfc.Families[0], altura * 2, FontStyle.Bold | FontStyle.Italic);
                        }
                        catch
                        {
                            mifont = new Font(PrivateFonts.Families[0], altura * 2, FontStyle.Bold | FontStyle.Italic);
                        }
                    }

                }
                // Text colour is white for reversed fields, which are drawn on a filled block
                // below. Otherwise it is light gray when selected, black when visible and green
                // when hidden.
                if (Reversed != 0) brush = new SolidBrush(Color.White);
                else if (selected || selected_M) brush = new SolidBrush(System.Drawing.Color.LightGray);
                else if (visible != 0) brush = new SolidBrush(Color.Black);
                 else brush = new SolidBrush(Color.Green);
                // drawpoint is startpoint converted to screen pixels and serves as the text
                // anchor; for direction 1 it is the left end of the baseline.
                Point drawpoint = new Point(MmToScreenX(startpoint.X), MmToScreenY(startpoint.Y));
                Size TamanoTexto = TextRenderer.MeasureText(Display(), mifont);
                // Ascent and descent come in font design units, and their ratio splits the
                // measured height into the parts above and below the baseline. Example: ascent
                // 1800, descent 200 and height 40 give 1800*40/2000 = 36 above and 4 below.
                // Integer division happens before the float conversion, and both parts are then
                // scaled by mult[zoom].
                int a = mifont.FontFamily.GetCellAscent(mifont.Style);
                int d = mifont.FontFamily.GetCellDescent(mifont.Style);
                float alturatexto = a * TamanoTexto.Height / (a + d);
                float descenso = d * TamanoTexto.Height / (a + d);
                int al = (int)(alturatexto * mult[zoom]);
                int en = (int)(descenso * mult[zoom]);
                // The bitmap has the unscaled measured size. Zoom and the width percentage are
                // applied later, when DrawImage stretches it.
                Image TextImage = new Bitmap(TamanoTexto.Width, TamanoTexto.Height);
                Graphics auxg = Graphics.FromImage(TextImage);
                // Reversed fields fill the bitmap with the state colour so the white text shows on
                // a solid block. Other fields keep a transparent background.
                if (Reversed != 0)
                {
                    if (selected || selected_M) auxg.Clear(Color.LightGray);
                    else if (visible != 0) auxg.Clear(Color.Black);
                    else auxg.Clear(Color.Green);
                }
                else auxg.Clear(Color.Transparent);
                auxg.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                // The text starts altura/2 pixels left of the bitmap edge, using integer division,
                // so altura 7 gives -3. Anything drawn left of zero is clipped.
                auxg.DrawString(Display(), mifont, brush, new Point(-(this.altura / 2), 0));
                double anchoEscalado;
                // anchura is a horizontal scale in percent. Example: anchura 150, measured width
                // 80 and mult[zoom] 1 give 1.5*80*1 = 120 pixels. The text height is scaled only
                // by zoom.
                anchoEscalado = ((double)this.anchura / 100) * TamanoTexto.Width * mult[zoom];
                // These provisional sizes are replaced further down by values taken from
                // DestRectangle.
                this.Rect.Width = PixelsToMm((int)anchoEscalado);
                this.Rect.Height = PixelsToMm(TamanoTexto.Height);
                Rectangle DestRectangle;
                // dir selects the rotation: 1 upright, 2 turned 90° clockwise, 3 upside down, and
                // any other value 270°. In each branch, when scrolled to the origin and the text
                // would reach into the ruler strip of width regla, drawpoint is pushed out and
                // startpoint is rewritten from it. Drawing can therefore change the stored
                // position.
                if (dir == 1)
                {
                    if (drawpoint.Y - al < regla && vScrollValue == 0) { drawpoint.Y = regla + al; this.startpoint.Y = ajusta_mmY(drawpoint.Y); }
                    // Upright, drawpoint lies on the baseline, so the box starts al pixels above
                    // it.
                    DestRectangle = new Rectangle(drawpoint.X, drawpoint.Y - al, (int)anchoEscalado, (int)(TamanoTexto.Height * mult[zoom]));
                }
                else if (dir == 2)
                {
                    // Turned 90° clockwise, the descent lies left of drawpoint, so the box starts
                    // en pixels to the left and uses the swapped text dimensions.
                    if (drawpoint.X - en < regla && hScrollValue == 0) { drawpoint.X = regla + en; this.startpoint.X = ajusta_mmX(drawpoint.X); }
                    DestRectangle = new Rectangle(drawpoint.X - en, drawpoint.Y, (int)(TamanoTexto.Height * mult[zoom]), (int)anchoEscalado);
                    TextImage.RotateFlip(RotateFlipType.Rotate90FlipNone);
                }
                else if (dir == 3)
                {
                    // Upside down, the text runs leftwards from drawpoint, so the box starts a
                    // full scaled width to the left and en above.
                    if (drawpoint.X - (int)anchoEscalado < regla && hScrollValue == 0) { drawpoint.X = regla + (int)anchoEscalado; this.startpoint.X = ajusta_mmX(drawpoint.X); }
                    if (drawpoint.Y - en < regla && vScrollValue == 0) { drawpoint.Y = regla + en; this.startpoint.Y = ajusta_mmY(drawpoint.Y); }
                    DestRectangle = new Rectangle(drawpoint.X - (int)anchoEscalado, drawpoint.Y - en, (int)anchoEscalado, (int)(TamanoTexto.Height * mult[zoom]));
                    TextImage.RotateFlip(RotateFlipType.Rotate180FlipNone);
                }
                else
                {
                    // At 270° the text runs upwards from drawpoint, so the box starts a full
                    // scaled width above and the ascent al to the left.
                    if (drawpoint.X - al < regla && hScrollValue == 0) { drawpoint.X = regla + al; this.startpoint.X = ajusta_mmX(drawpoint.X); }
                    if (drawpoint.Y - (int)anchoEscalado < regla && vScrollValue == 0) { drawpoint.Y = (int)anchoEscalado + regla; this.startpoint.Y = ajusta_mmY(drawpoint.Y); }
                    DestRectangle = new Rectangle(drawpoint.X - al, drawpoint.Y - (int)anchoEscalado, (int)(TamanoTexto.Height * mult[zoom]), (int)anchoEscalado);
                    TextImage.RotateFlip(RotateFlipType.Rotate270FlipNone);
                }
                // Stretching the bitmap to DestRectangle applies zoom and the anchura percentage
                // in one step.
                g.DrawImage(TextImage, DestRectangle);
                // The bitmap, its Graphics, the font and the brush are created on every call and
                // released here.
                TextImage.Dispose(); auxg.Dispose(); mifont.Dispose(); brush.Dispose();
                // Rect is stored back in canvas units through ajusta_mmX/Y and PixelsToMm, so for
                // directions 2 and 4 its width and height already come out swapped.
                this.Rect.X = ajusta_mmX(DestRectangle.X);
                this.Rect.Y = ajusta_mmY(DestRectangle.Y);
                this.Rect.Width = PixelsToMm(DestRectangle.Width);
                this.Rect.Height = PixelsToMm(DestRectangle.Height);
                // Red guide lines through startpoint mark a new or singly selected field;
                // multi-selection alone (selected_M) does not draw them. The line ends 800 and
                // 1200 are fixed pixel coordinates.
                if (isnew == true || selected == true)
                {
                    g.DrawLine(Pens.Red, MmToScreenX(startpoint.X), regla, MmToScreenX(startpoint.X), 800);
                    g.DrawLine(Pens.Red, regla, MmToScreenY(startpoint.Y), 1200, MmToScreenY(startpoint.Y));
                }
            }

            public void CambiaEndpoint(Point endpoint)
            {
                //not used in this class
            }
            /// <summary>
            /// CambiaX, CambiaY, CambiaWidth and CambiaHeight add a delta to Rect only. startpoint
            /// is untouched, so the next Draw recomputes Rect from startpoint and the text.
            /// </summary>
            public void CambiaX(int X)
            {
                Rect.X = Rect.X + X;
            }
            public void CambiaY(int Y)
            {
                Rect.Y = Rect.Y + Y;
            }
            public void CambiaWidth(int W)
            {
                Rect.Width = Rect.Width + W;
            }
            public void CambiaHeight(int H)
            {
                Rect.Height = Rect.Height + H;
            }

            /// <summary>
            /// Only a selected or multi-selected field moves. A step that would take Rect below
            /// zero on an axis stops it at zero.
            /// </summary>
            public void Mueve(Point movepoint)
            {
                // Example: Rect.X 3 with movepoint.X -5 clamps the step to -3. Rect.X becomes 0
                // and startpoint.X moves by the same -3, keeping the two in step.
                if ((selected || selected_M) == true)
                {
                    if ((this.Rect.X + movepoint.X) < 0) movepoint.X = -this.Rect.X;
                    if ((this.Rect.Y + movepoint.Y) < 0) movepoint.Y = -this.Rect.Y;
                    startpoint.X += movepoint.X;
                    this.Rect.X = this.Rect.X + movepoint.X;
                    startpoint.Y += movepoint.Y;
                    this.Rect.Y += movepoint.Y;
                }
            }

            /// <summary>
            /// Each call advances dir 1→2→3→4→1 and turns the anchor a quarter turn inside the
            /// label: the new Y is the old X, and the new X is labelwidth minus the old Y. Example:
            /// labelwidth 100 turns startpoint (10, 20) into (80, 10). Rect only swaps width and
            /// height here; Draw sets its position on the next paint.
            /// </summary>
            public void Rotate()
            {
                dir++;
                if (dir > 4) dir = 1;
                int temp;
                temp = startpoint.Y;
                startpoint.Y = startpoint.X;
                startpoint.X = labelwidth - temp;
                temp = Rect.Height;
                Rect.Height = Rect.Width;
                Rect.Width = temp;
            }
            /// <summary>
            /// Builds a rec_fecha from the current fields and constructs a new fecha at startpoint
            /// offset by (dX, dY). The 20 content bytes go into a new array, so the copy does not
            /// share contenido with this field. A copy with nonzero dX is marked multi-selected,
            /// whatever dY is.
            /// </summary>
            public IShape Copia(int dX, int dY)
            {
                Point punto = new Point(startpoint.X + dX, startpoint.Y + dY);
                rec_fecha x = new rec_fecha();
                x.cab.altura = altura;
                x.cab.anchura = anchura;
                x.variable = variable;
                x.nfecha = nfecha;
                x.cab.dir = dir;
                x.cab.font = font;
                x.cab.namefont = namefont;
                x.cab.rev = Reversed;
                x.cab.visible = visible;
                x.contenido = new byte[20];
                for (int a = 0; a < 20; a++) x.contenido[a] = contenido[a];
                x.imptit = imptit;
                x.seven = seven;
                x.vhoraria = vhoraria;
                x.separador = separador;
                x.tablai = tablai;
                x.addD = addD;
                x.addM = addM;
                x.addY = addY;
                x.titulo = titulo;
                IShape shape = new fecha(punto, x);
                if (dX != 0) shape.Selecciona_M(true);
                return shape;
            }

            /// <summary>
            /// Copies every editable setting into the shared fecha_obj and sets haycambios.
            /// contenido is handed over by reference, so changes made to fecha_obj.contenido reach
            /// this field even before ModificaObj runs.
            /// </summary>
            public void RellenaObj()
            {
                haycambios = true;
                fecha_obj.cab.altura = altura;
                fecha_obj.cab.anchura = anchura;
                fecha_obj.variable = variable;
                fecha_obj.imptit = imptit;
                fecha_obj.seven = seven;
                fecha_obj.vhoraria = vhoraria;
                fecha_obj.separador = separador;
                fecha_obj.tablai = tablai;
                fecha_obj.addD = addD;
                fecha_obj.addM = addM;
                fecha_obj.addY = addY;
                fecha_obj.titulo = titulo;
                fecha_obj.nfecha = nfecha;
                fecha_obj.contenido = contenido;
                fecha_obj.cab.dir = dir;
                fecha_obj.cab.font = font;
                fecha_obj.cab.namefont = namefont;
                fecha_obj.cab.rev = Reversed;
                fecha_obj.cab.visible = visible;
            }

            /// <summary>
            /// Mirror of RellenaObj: reads the same fields back from fecha_obj. contenido becomes
            /// the same array fecha_obj holds, shared rather than copied.
            /// </summary>
            public void ModificaObj()
            {
                altura = fecha_obj.cab.altura;
                anchura = fecha_obj.cab.anchura;
                variable = fecha_obj.variable;
                imptit = fecha_obj.imptit;
                seven = fecha_obj.seven;
                vhoraria = fecha_obj.vhoraria;
                separador = fecha_obj.separador;
                tablai = fecha_obj.tablai;
                addD = fecha_obj.addD;
                addM = fecha_obj.addM;
                addY = fecha_obj.addY;
                titulo = fecha_obj.titulo;
                nfecha = fecha_obj.nfecha;
                contenido = fecha_obj.contenido;
                dir = fecha_obj.cab.dir;
                font = fecha_obj.cab.font;
                namefont = fecha_obj.cab.namefont;
                Reversed = fecha_obj.cab.rev;
                visible = fecha_obj.cab.visible;
            }

            /// <summary>
            /// Writes the field in two parts. A field with visible exactly 1 sends its placement
            /// and a date placeholder. Then, visible or not, the definition of date nfecha is sent
            /// unless fechas[nfecha].enviado says it already went out. Each part ends with a
            /// carriage-return byte (13).
            /// </summary>
            public void SeEnvia()
            {
                string cadena = "";
                if (visible == 1)
                {
                    // Coordinates are multiplied by 10, so startpoint (12, 30) with dir 1 sends
                    // "T,120,300,1,".
                    Envia("T," + (startpoint.X * 10).ToString() + "," + (startpoint.Y * 10).ToString() + "," + dir.ToString() + ",");
                    // A TrueType font is sent as NumeroFont(namefont) + 8, so number 2 goes out as
                    // 10. Built-in fonts send their code unchanged.
                    if (font == 255)
                    {
                        int fonttype;
                        fonttype = NumeroFont(namefont);
                        fonttype = fonttype + 8;
                        Envia(fonttype.ToString() + "," + altura.ToString() + "," + anchura.ToString() + "," + Reversed.ToString() + ";");
                    }
                    else Envia(font.ToString() + "," + altura.ToString() + "," + anchura.ToString() + "," + Reversed.ToString() + ";");
                    // The placeholder type follows the same precedence as the definition below:
                    // seven gives H, otherwise variable gives F, otherwise D. For F, imptit sets
                    // the first flag; for example, nfecha 2 with imptit gives "[|F,2,1,1|]".
                    if (seven) cadena = "[|H," + nfecha + "|]";
                    else if (variable)
                    {
                        cadena = "[|F," + nfecha + ",";
                        if (imptit) cadena = cadena + "1,1|]";
                        else cadena = cadena + "0,1|]";
                    }
                    else cadena = "[|D," + nfecha + "|]";
                    Envia(cadena);
                    byte[] salto = new byte[1];
                    salto[0] = 13;
                    Envia(salto, 0, 1);
                }

                // The definition line holds the type letter, nfecha, the three add offsets,
                // vhoraria as 1 or 0, tablai and the separator text. A semicolon follows, then the
                // dfecha text of each content byte other than 255, separated by commas.
                if (!fechas[nfecha].enviado)
                {
                    if (seven) cadena = "H,";
                    else if (variable) cadena = "F,";
                    else cadena = "D,";
                    cadena = cadena + nfecha + "," + addD + "," + addM + "," + addY + ",";
                    if (vhoraria) cadena = cadena + "1,";
                    else cadena = cadena + "0,";
                    cadena = cadena +  tablai + "," + Textos.separa[separador]+ ";";
                    byte j;
                    for (j = 0; j < 20; j++)
                    {
                        if (contenido[j] != 255) cadena = cadena + dfecha[contenido[j]] + ",";
                    }
                    // Drops the comma after the last content item. When every content byte is 255,
                    // it drops the semicolon instead.
                    cadena = cadena.Substring(0, cadena.Length - 1);
                    if (variable)
                    {
                        // When the stored text does not parse, TryParse leaves the default
                        // DateTime (year 1), which sends day 1, month 1 and year 0. Years after
                        // 2000 are sent as the count past 2000: 15 March 2024 appends ";" + titulo
                        // + ",15,3,24". Any year up to 2000 sends 0.
                        DateTime fecha;
                        DateTime.TryParse(fechas[nfecha].contenido, out fecha);
                        int anyo;
                        anyo = 0;
                        if (fecha.Year > 2000) anyo = fecha.Year - 2000;
                        cadena = cadena + ";" + titulo + "," + fecha.Day.ToString() + "," + fecha.Month.ToString() + "," + anyo.ToString();
                    }
                    Envia_UTF8(cadena);
                    byte[] salto = new byte[1];
                    salto[0] = 13;
                    Envia(salto, 0, 1);
                    // Marking the entry as sent stops other fields with the same nfecha from
                    // repeating the definition.
                    fechas[nfecha].enviado = true;
                }
            }

            /// <summary>
            /// Registers what the field needs: its TrueType name in ttfs, its settings in the
            /// fechas entry for nfecha, and its lookup table in cargartablas.
            /// </summary>
            public void RellenaListas()
            {
                if (font == 255)
                {
                    bool existe;
                    existe = false;
                    // All CargaFont.maxfonts slots are scanned for a match. A new name is appended
                    // at fontFileCount only while a free slot remains; otherwise it is not added.
                    for (int i = 0; i < CargaFont.maxfonts; i++)
                    {
                        if (namefont == ttfs[i]) existe = true;
                    }
                    if ((existe == false) && (fontFileCount < CargaFont.maxfonts))
                    {
                        ttfs[fontFileCount] = namefont;
                        fontFileCount++;
                    }
                }
                // Variable dates copy their title settings into the shared entry and reset fgrid
                // to -1. haycc goes up once for every variable field processed, so two fields
                // sharing a date number add 2.
                if (variable)
                {
                    fechas[nfecha].seven = seven;
                    fechas[nfecha].titulo = titulo;
                    fechas[nfecha].imptitulo = imptit;
                    fechas[nfecha].titulo = titulo;
                    fechas[nfecha].variable = variable;
                    fechas[nfecha].fgrid = -1;
                    haycc++;
                }
                else
                {
                    fechas[nfecha].seven = seven;
                }

                // tablai is 1-based: 0 and 255 mean no table, and table n sets cargartablas[n-1].
                if ((tablai != 0) && (tablai != 255)) cargartablas[tablai - 1] = true;
            }

            /// <summary>
            /// For a TrueType field whose namefont makes NombreTTF return an empty string, switches
            /// the field to built-in font 1 and returns that name. Every other case returns an
            /// empty string.
            /// </summary>
            public string CompruebaFont()
            {
                string resfont;
                if (font == 255)
                {
                    resfont = NombreTTF(namefont);
                    if (resfont == "")
                    {
                        font = 1;
                        return (namefont);
                    }
                    else return "";
                }
                else return "";
            }

            /// <summary>
            /// Date fields return fixed answers: CompruebaGraf always returns true and GeneraPCX
            /// always returns false.
            /// </summary>
            public bool CompruebaGraf()
            {
                return true;
            }

            public bool GeneraPCX()
            {
                return false;
            }
        }
        [Serializable]
        public partial class ClockShape : IShape
        {
            private Point startpoint;			// One corner of the "rectangle"
            private Rectangle Rect;			// The rectangle
            /// <summary>
            /// Rotation code, cycled 1 to 4 by Rotate. Draw treats any value other than 1, 2 or 3
            /// as 270°.
            /// </summary>
            private ushort dir;
            /// <summary>
            /// Built-in font code, or 255 for the TrueType file named by namefont.
            /// </summary>
            private ushort font;
            private string namefont;
            /// <summary>
            /// altura sets the font size (twice altura), and anchura sets the horizontal stretch in
            /// percent.
            /// </summary>
            private ushort altura;
            private ushort anchura;
            /// <summary>
            /// A nonzero reverse draws white text on a filled block; visible 0 draws the field in
            /// green.
            /// </summary>
            private ushort reverse;
            private ushort visible;
            /// <summary>
            /// nhora is carried through Copia, RellenaObj and ModificaObj; nothing else in this
            /// class reads it.
            /// </summary>
            private ushort nhora;
            private byte separador;
            /// <summary>
            /// Holds one format code per slot, with 255 marking an empty slot; Display reads the
            /// first 10.
            /// </summary>
            private byte[] contenido;
            private bool selected;			// Has it been selected?
            private bool selected_M;
            private ushort reserva;

            //constructor
            public ClockShape(Point startpoint, rec_hora h)
            {
                // set the private fields
                this.startpoint = startpoint;
                // Rect starts with zero size at startpoint; Draw gives it real bounds on the first
                // paint.
                this.Rect = new Rectangle(startpoint.X, startpoint.Y, 0, 0);
                this.dir = h.cab.dir;
                this.font = h.cab.font;
                this.namefont = h.cab.namefont;
                this.altura = h.cab.altura;
                this.anchura = h.cab.anchura;
                this.reverse = h.cab.rev;
                this.visible = h.cab.visible;
                this.separador = h.separador;
                this.contenido = new byte[20];
                // contenido ends up as h.contenido itself, shared with the record rather than
                // copied.
                this.contenido = h.contenido;
                this.selected = false;
                this.selected_M = false;
                nhora = h.nhora;
                this.reserva = 0;
            }
            /// <summary>
            /// selected and selected_M are independent flags. Both lighten the text and let Mueve
            /// move the field, but only selected draws the guide lines.
            /// </summary>
            public void Selecciona(bool sel)
            {
                selected = sel;
            }
            public void Selecciona_M(bool sel)
            {
                selected_M = sel;
            }
            public bool Seleccionado()
            {
                return selected;
            }
            public bool Seleccionado_M()
            {
                return selected_M;
            }
            /// <summary>
            /// Returns Rect in canvas units, as last set by Draw, Mueve, Rotate or the Cambia
            /// methods.
            /// </summary>
            public Rectangle Area()
            {
                return this.Rect;
            }

            /// <summary>
            /// Builds the clock text from the current time by walking the first 10 content codes in
            /// order. The separator goes before any code below 9 in slots after the first. This
            /// depends on the slot index, not on earlier output, so an empty slot 0 still puts a
            /// separator before slot 1. Example at 09:05:07 with codes 1, 5, 7: "09", separator,
            /// "05", separator, "07".
            /// </summary>
            private string Display()
            {
                string result = "";
                string hourstr="", minstr="", secstr;
                int valor;
                hourstr = DateTime.Now.Hour.ToString();
                minstr = DateTime.Now.Minute.ToString();
                secstr = DateTime.Now.Second.ToString();
                for (int i = 0; i < 10; i++)
                {
                    if (contenido[i] != 255)
                    {
                        if ((i > 0) && (contenido[i] < 9)) result += Textos.separa[separador];
                        // Code pairs give a plain and a zero-padded value: 0/1 the 24-hour hour,
                        // 2/3 the 12-hour hour, 4/5 minutes, 6/7 seconds. Code 8 adds the am/pm
                        // text, code 9 adds a space before it, and codes above 9 add nothing.
                        switch (contenido[i])
                        {
                            case 0:
                                result += hourstr;
                                break;
                            case 1:
                                if (hourstr.Length == 1) result = result + "0" + hourstr;
                                else result += hourstr;
                                break;
                            case 4:
                                result += minstr;
                                break;
                            case 5:
                                if (minstr.Length == 1) result = result + "0" + minstr;
                                else result += minstr;
                                break;
                            case 2:
                                // The noon and midnight hours show as 12.
                                if (DateTime.Now.Hour < 12 && DateTime.Now.Hour > 0) result += hourstr;
                                else
                                {
                                    // Reached for hours 0 and 12 to 23: (15 + 11) % 12 + 1 = 3.
                                    valor = (DateTime.Now.Hour + 11) % 12 + 1;
                                    result += valor.ToString();
                                }
                                break;
                            case 3:
                                // Hours 13 to 23 drop 12, hour 0 becomes 12 and hour 12 stays 12.
                                // The result is then padded, so 13:00 gives "01".
                                if (DateTime.Now.Hour > 12) valor = DateTime.Now.Hour - 12;
                                else valor = DateTime.Now.Hour;
                                if (valor == 0) valor = 12;
                                if (valor < 10) result = result + "0" + valor.ToString();
                                else result += valor.ToString();
                                break;
                            case 6:
                                result += secstr;
                                break;
                            case 7:
                                if (secstr.Length == 1) result = result + "0" + secstr;
                                else result += secstr;
                                break;
                            case 8:
                                // Display does not choose between am and pm itself; it inserts
                                // Textos.nombreampm unchanged.
                                result += Textos.nombreampm;
                                break;
                            case 9:
                                result = result + " " + Textos.nombreampm;
                                break;
                            default:
                                break;
                        }
                    }
                }
                // An all-empty format still yields "XXXX", so Draw always has text to measure and
                // show.
                if (result == "") result = "XXXX";
                return result;
            }

            /// <summary>
            /// Renders the current time the same way the date field renders its text: font
            /// selection, an offscreen bitmap, rotation by dir, a stretch by zoom and anchura, then
            /// Rect updated from the destination box. The text comes from the clock, so each
            /// repaint can show a different time and a different width.
            /// </summary>
            public void Draw(Graphics g, bool isnew)
            {
                SolidBrush brush;
                Font mifont;
                if (font != 255)
                {
                    int fonttype;
                    // As with date fields, code 3 is stored back onto the field as 1.
                    if (font == 3) font = 1;

                    fonttype = font;
                    if (fonttype == 2) fonttype = 1;
                    mifont = new Font(PrivateFonts.Families[fonttype], altura * 2, style[font]);
                }
                else
                {
                    // The TrueType file is loaded on every paint. Styles are tried in the order
                    // Regular, Bold, Italic, Strikeout, Underline, then Bold|Italic, with built-in
                    // family 0 as the last resort.
                    PrivateFontCollection pfc = new PrivateFontCollection();
                    pfc.AddFontFile(NombreTTF(namefont));
                    bool res, resb, resi, ress, resu;
                    res = pfc.Families[0].IsStyleAvailable(FontStyle.Regular);
                    resb = pfc.Families[0].IsStyleAvailable(FontStyle.Bold);
                    resi = pfc.Families[0].IsStyleAvailable(FontStyle.Italic);
                    ress = pfc.Families[0].IsStyleAvailable(FontStyle.Strikeout);
                    resu = pfc.Families[0].IsStyleAvailable(FontStyle.Underline);
                    if (res) mifont = new Font(pfc.Families[0], altura * 2, FontStyle.Regular);
                    else if (resb) mifont = new Font(pfc.Families[0], altura * 2, FontStyle.Bold);
                    else if (resi) mifont = new Font(pfc.Families[0], altura * 2, FontStyle.Italic);
                    else if (ress) mifont = new Font(pfc.Families[0], altura * 2, FontStyle.Strikeout);
                    else if (resu) mifont = new Font(pfc.Families[0], altura * 2, FontStyle.Underline);
                    else
                    {

                        try
                        {
                            mifont = new Font(pfc.Families[0], altura * 2, FontStyle.Bold | FontStyle.Italic);
                        }
                        catch
                        {
                            mifont = new Font(PrivateFonts.Families[0], altura * 2, FontStyle.Bold | FontStyle.Italic);
                        }
                    }

                }
                // reverse gives white text over a block coloured by state.
                if (reverse != 0) brush = new SolidBrush(Color.White);
                else if (selected || selected_M) brush = new SolidBrush(System.Drawing.Color.LightGray);
                else if (visible != 0) brush = new SolidBrush(Color.Black);
                 else brush = new SolidBrush(Color.Green);
                Point drawpoint = new Point(MmToScreenX(startpoint.X), MmToScreenY(startpoint.Y));
                Size TamanoTexto = TextRenderer.MeasureText(Display(), mifont);
                int a = mifont.FontFamily.GetCellAscent(mifont.Style);
                int d = mifont.FontFamily.GetCellDescent(mifont.Style);
                // Splits the measured height at the baseline using the ratio of cell ascent and
                // descent to their sum, computed with integer arithmetic.
                float alturatexto = a * TamanoTexto.Height / (a + d);
                float descenso = d * TamanoTexto.Height / (a + d);
                int al = (int)(alturatexto * mult[zoom]);
                int en = (int)(descenso * mult[zoom]);
                Image TextImage = new Bitmap(TamanoTexto.Width, TamanoTexto.Height);
                Graphics auxg = Graphics.FromImage(TextImage);
                if (reverse != 0)
                {
                    if (selected || selected_M) auxg.Clear(Color.LightGray);
                    else if (visible != 0) auxg.Clear(Color.Black);
                    else auxg.Clear(Color.Green);
                }
                else auxg.Clear(Color.Transparent);
                auxg.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                auxg.DrawString(Display(), mifont, brush, new Point(-(this.altura / 2), 0));
                double anchoEscalado;
                // Example: anchura 50 at mult 1 squeezes 100 pixels of measured text into 50.
                anchoEscalado = ((double)this.anchura / 100) * TamanoTexto.Width * mult[zoom];
                this.Rect.Width = PixelsToMm((int)anchoEscalado);
                this.Rect.Height = PixelsToMm(TamanoTexto.Height);
                Rectangle DestRectangle;
                // Uses the same four direction cases as the date field. Example for dir 1: with
                // regla 20, al 15 and drawpoint.Y 30, 30 - 15 = 15 is below 20 at scroll 0, so
                // drawpoint.Y becomes 35 and startpoint.Y is rewritten to match.
                if (dir == 1)
                {
                    if (drawpoint.Y - al < regla && vScrollValue == 0) { drawpoint.Y = regla + al; this.startpoint.Y = ajusta_mmY(drawpoint.Y); }
                    DestRectangle = new Rectangle(drawpoint.X, drawpoint.Y - al, (int)anchoEscalado, (int)(TamanoTexto.Height * mult[zoom]));
                }
                else if (dir == 2)
                {
                    if (drawpoint.X - en < regla && hScrollValue == 0) { drawpoint.X = regla + en; this.startpoint.X = ajusta_mmX(drawpoint.X); }
                    DestRectangle = new Rectangle(drawpoint.X - en, drawpoint.Y, (int)(TamanoTexto.Height * mult[zoom]), (int)anchoEscalado);
                    TextImage.RotateFlip(RotateFlipType.Rotate90FlipNone);
                }
                else if (dir == 3)
                {
                    if (drawpoint.X - (int)anchoEscalado < regla && hScrollValue == 0) { drawpoint.X = regla + (int)anchoEscalado; this.startpoint.X = ajusta_mmX(drawpoint.X); }
                    if (drawpoint.Y - en < regla && vScrollValue == 0) { drawpoint.Y = regla + en; this.startpoint.Y = ajusta_mmY(drawpoint.Y); }
                    DestRectangle = new Rectangle(drawpoint.X - (int)anchoEscalado, drawpoint.Y - en, (int)anchoEscalado, (int)(TamanoTexto.Height * mult[zoom]));
                    TextImage.RotateFlip(RotateFlipType.Rotate180FlipNone);
                }
                else
                {
                    if (drawpoint.X - al < regla && hScrollValue == 0) { drawpoint.X = regla + al; this.startpoint.X = ajusta_mmX(drawpoint.X); }
                    if (drawpoint.Y - (int)anchoEscalado < regla && vScrollValue == 0) { drawpoint.Y = (int)anchoEscalado + regla; this.startpoint.Y = ajusta_mmY(drawpoint.Y); }
                    DestRectangle = new Rectangle(drawpoint.X - al, drawpoint.Y - (int)anchoEscalado, (int)(TamanoTexto.Height * mult[zoom]), (int)anchoEscalado);
                    TextImage.RotateFlip(RotateFlipType.Rotate270FlipNone);
                }
                g.DrawImage(TextImage, DestRectangle);
                TextImage.Dispose(); auxg.Dispose(); mifont.Dispose(); brush.Dispose();
                // Rect records the drawn box converted back to canvas units.
                this.Rect.X = ajusta_mmX(DestRectangle.X);
                this.Rect.Y = ajusta_mmY(DestRectangle.Y);
                this.Rect.Width = PixelsToMm(DestRectangle.Width);
                this.Rect.Height = PixelsToMm(DestRectangle.Height);
                // Guide lines are shown for a new or singly selected clock only.
                if (isnew == true || selected == true)
                {
                    g.DrawLine(Pens.Red, MmToScreenX(startpoint.X), regla, MmToScreenX(startpoint.X), 800);
                    g.DrawLine(Pens.Red, regla, MmToScreenY(startpoint.Y), 1200, MmToScreenY(startpoint.Y));
                }
            }

            public void CambiaEndpoint(Point endpoint)
            {
                //not used in this class
            }
            /// <summary>
            /// These four add a delta to Rect alone; the next Draw recomputes Rect from startpoint.
            /// </summary>
            public void CambiaX(int X)
            {
                Rect.X = Rect.X + X;
            }
            public void CambiaY(int Y)
            {
                Rect.Y = Rect.Y + Y;
            }
            public void CambiaWidth(int W)
            {
                Rect.Width = Rect.Width + W;
            }
            public void CambiaHeight(int H)
            {
                Rect.Height = Rect.Height + H;
            }

            /// <summary>
            /// Moves only when selected. A step that would go below zero stops at zero.
            /// </summary>
            public void Mueve(Point movepoint)
            {
                // Example: Rect.Y 0 with movepoint.Y -2 clamps the step to 0, so the field does
                // not move vertically.
                if ((selected || selected_M) == true)
                {
                    if ((this.Rect.X + movepoint.X) < 0) movepoint.X = -this.Rect.X;
                    if ((this.Rect.Y + movepoint.Y) < 0) movepoint.Y = -this.Rect.Y;
                    startpoint.X += movepoint.X;
                    this.Rect.X = this.Rect.X + movepoint.X;
                    startpoint.Y += movepoint.Y;
                    this.Rect.Y += movepoint.Y;
                }
            }

            /// <summary>
            /// dir 4 wraps to 1. The anchor is turned within labelwidth, and width and height swap
            /// until the next Draw.
            /// </summary>
            public void Rotate()
            {
                dir++;
                if (dir > 4) dir = 1;
                int temp;
                temp = startpoint.Y;
                startpoint.Y = startpoint.X;
                startpoint.X = labelwidth - temp;
                temp = Rect.Height;
                Rect.Height = Rect.Width;
                Rect.Width = temp;
            }
            /// <summary>
            /// Fills a new rec_hora from the current settings. Only the 10 codes Display reads are
            /// copied, into a fresh 10-byte array, so the copy does not share this contenido. A
            /// nonzero dX marks the copy as multi-selected.
            /// </summary>
            public IShape Copia(int dX, int dY)
            {
                Point punto = new Point(startpoint.X + dX, startpoint.Y + dY);
                rec_hora x = new rec_hora();
                x.cab.altura = altura;
                x.cab.anchura = anchura;
                x.nhora = nhora;
                x.cab.dir = dir;
                x.cab.font = font;
                x.cab.namefont = namefont;
                x.cab.rev = reverse;
                x.cab.visible = visible;
                x.contenido = new byte[10];
                for (int a = 0; a < 10; a++) x.contenido[a] = contenido[a];
                x.separador = separador;
                IShape shape = new ClockShape(punto, x);
                if (dX != 0) shape.Selecciona_M(true);
                return shape;
            }

            /// <summary>
            /// Copies the settings into the shared hora_obj and sets haycambios. contenido is
            /// passed by reference.
            /// </summary>
            public void RellenaObj()
            {
                haycambios = true;
                hora_obj.cab.altura = altura;
                hora_obj.cab.anchura = anchura;
                hora_obj.separador = separador;
                hora_obj.nhora = nhora;
                hora_obj.contenido = contenido;
                hora_obj.cab.dir = dir;
                hora_obj.cab.font = font;
                hora_obj.cab.namefont = namefont;
                hora_obj.cab.rev = reverse;
                hora_obj.cab.visible = visible;
            }

            /// <summary>
            /// Reads back the same fields RellenaObj wrote. contenido becomes the array held by
            /// hora_obj.
            /// </summary>
            public void ModificaObj()
            {
                altura = hora_obj.cab.altura;
                anchura = hora_obj.cab.anchura;
                separador = hora_obj.separador;
                contenido = hora_obj.contenido;
                dir = hora_obj.cab.dir;
                font = hora_obj.cab.font;
                namefont = hora_obj.cab.namefont;
                reverse = hora_obj.cab.rev;
                visible = hora_obj.cab.visible;
                nhora = hora_obj.nhora;
            }
        }
        #endregion
    }
}
