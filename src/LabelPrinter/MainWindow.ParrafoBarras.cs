/*
 * Three label elements for an on-screen label editor that also write themselves out as printer
 * commands: a multi-line text paragraph (parrafo), the sending and font-checking part of a clock
 * element (ClockShape), and a barcode (barras). Each keeps a startpoint in label units plus a Rect
 * used as its hit area. Draw maps the element to screen pixels through the window's zoom, scroll
 * and ruler (regla) state, then writes the resulting size back into Rect. Barcode SeEnvia and both
 * Rotate methods read that Rect, so an element needs at least one Draw before its size is set.
 * RellenaObj copies an element into the window's shared editing record (parrafo_obj or barras_obj)
 * and sets haycambios, and barras.ModificaObj copies that record back.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace DALRELIO
{
    public partial class MainWindow : System.Windows.Forms.Form
    {
        [Serializable]
        public partial class parrafo : IShape
        {
            /// <summary>
            /// Position stored in label units; moves, rotation, copies and the screen mapping in
            /// Draw all start from it, while Rect.X and Rect.Y are overwritten from the drawn
            /// rectangle.
            /// </summary>
            Point startpoint;
            /// <summary>
            /// Hit area in label units; it is built with zero size and only gets a width and height
            /// once Draw has run.
            /// </summary>
            Rectangle Rect;
            ushort dir;
            ushort font;
            string namefont;
            ushort gfont;
            ushort altura;
            ushort anchura;
            ushort rev;
            ushort visible;
            ushort atri1;
            ushort atri2;
            ushort atri3;
            ushort atri4;
            ushort atri5;
            ushort atri6;
            ushort interlin;
            ushort alineado;
            string textofijo;
            /// <summary>
            /// Paragraph lines indexed 0 to lmax - 1; null entries are skipped when measuring, and
            /// only a leading run of canti entries is drawn.
            /// </summary>
            string[] tparrafo;
            bool selected;
            bool selected_M;
            ushort reserva;

            /// <summary>
            /// Copies the header fields (t.cab) and the line attributes from the record; tparrafo
            /// is taken as the same array, not a copy, and the element starts unselected.
            /// </summary>
            public parrafo(Point startpoint, rec_parrafo t)
            {
                this.startpoint = startpoint;
                this.Rect = new Rectangle(startpoint.X, startpoint.Y, 0, 0);
                this.dir = t.cab.dir;
                this.font = t.cab.font;
                this.namefont = t.cab.namefont;
                this.gfont = t.cab.gfont;
                this.altura = t.cab.altura;
                this.anchura = t.cab.anchura;
                this.rev = t.cab.rev;
                this.visible = t.cab.visible;
                this.atri1 = t.atri1;
                this.atri2 = t.atri2;
                this.atri3 = t.atri3;
                this.atri4 = t.atri4;
                this.atri5 = t.atri5;
                this.atri6 = t.atri6;
                this.interlin = t.interlin;
                this.alineado = t.alineado;
                this.textofijo = t.textofijo;
                this.tparrafo = t.tparrafo;
                this.selected = false;
                this.selected_M = false;
                this.reserva = 0;
            }

            /// <summary>
            /// Two independent selection flags: Draw greys the element for either one and Mueve
            /// moves it for either, but only selected adds the outline and guide lines.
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

            public Rectangle Area()
            {
                return Rect;
            }

            /// <summary>
            /// Renders the paragraph into an off-screen bitmap at a fixed density, rotates it for
            /// dir, and stretches it to the zoomed size on g. It then stores the drawn area,
            /// rounded to millimetre starts, back into Rect. Fonts, brushes and bitmaps are created
            /// on every call and disposed at the end.
            /// </summary>
            public void Draw(Graphics g, bool isnew)
            {
                SolidBrush nBrush;
                Font pfont;
                System.Drawing.Text.PrivateFontCollection ttfpfc = null;

                // font 255 marks a TrueType file font; any other value indexes the window's
                // private font collection and the style table.
                if (font != 255)       // fuente de sistema
                {
                    // This rewrites the field itself, so after the first draw a font 3 paragraph
                    // is copied, saved and sent as font 1.
                    if (font == 3)     // una mini-mini 47 => no existe en Windows
                        font = 1;

                    int ffont = font;

                    // Only the family index is remapped here; style[font] still uses 2, so font 2
                    // draws with family 1 and the style entry of 2.
                    if (ffont == 2)    // la font 2 no es usable
                        ffont = 1;

                    // Point size is twice altura, e.g. altura 12 gives a 24-point font.
                    pfont = new Font(PrivateFonts.Families[ffont], altura * 2, style[font]);
                }
                else  // fuente TTF
                {
                    // The TTF is loaded from the file that NombreTTF finds for namefont, into a
                    // collection disposed at the end of Draw.
                    ttfpfc = new System.Drawing.Text.PrivateFontCollection();
                    ttfpfc.AddFontFile(NombreTTF(namefont));

                    bool ff = ttfpfc.Families[0].IsStyleAvailable(FontStyle.Regular);
                    bool bf = ttfpfc.Families[0].IsStyleAvailable(FontStyle.Bold);
                    bool itf = ttfpfc.Families[0].IsStyleAvailable(FontStyle.Italic);
                    bool stf = ttfpfc.Families[0].IsStyleAvailable(FontStyle.Strikeout);
                    bool utf = ttfpfc.Families[0].IsStyleAvailable(FontStyle.Underline);

                    // Styles are tried in the order Regular, Bold, Italic, Strikeout, Underline,
                    // and the first one the family supports is used.
                    if (ff)
                        pfont = new Font(ttfpfc.Families[0], altura * 2, FontStyle.Regular);
                    else if (bf)
                        pfont = new Font(ttfpfc.Families[0], altura * 2, FontStyle.Bold);
                    else if (itf)
                        pfont = new Font(ttfpfc.Families[0], altura * 2, FontStyle.Italic);
                    else if (stf)
                        pfont = new Font(ttfpfc.Families[0], altura * 2, FontStyle.Strikeout);
                    else if (utf)
                        pfont = new Font(ttfpfc.Families[0], altura * 2, FontStyle.Underline);
                    else
                    {
                        // With none of the single styles available, Bold plus Italic is tried; if
                        // the family refuses it, family 0 of the private fonts is used instead.
                        try
                        {
                            pfont = new Font(ttfpfc.Families[0], altura * 2, FontStyle.Bold | FontStyle.Italic);
                        }
                        catch
                        {
                            pfont = new Font(PrivateFonts.Families[0], altura * 2, FontStyle.Bold | FontStyle.Italic);
                        }
                    }
                }

                // Reversed text is drawn white over a coloured background filled below; otherwise
                // the text itself carries the colour: grey when selected, black when visible,
                // green when hidden.
                if (rev != 0)
                    nBrush = new SolidBrush(Color.White);
                else if (selected || selected_M)
                    nBrush = new SolidBrush(Color.LightGray);
                else if (visible != 0)
                    nBrush = new SolidBrush(Color.Black);
                else
                    nBrush = new SolidBrush(Color.Green);

                Point startshow = new Point(MmToScreenX(startpoint.X), MmToScreenY(startpoint.Y));
                // The "ab" sample gives one line height, which is then split into ascent and
                // descent parts.
                Size sz = System.Windows.Forms.TextRenderer.MeasureText("ab", pfont);

                int m = pfont.FontFamily.GetCellAscent(pfont.Style);
                int n = pfont.FontFamily.GetCellDescent(pfont.Style);

                // Integer arithmetic: with ascent 1854, descent 434 and height 30 the parts are
                // 55620/2288 = 24 and 13020/2288 = 5, so sp1 + sp2 can fall short of the height.
                // sp1 later sets how far the rectangle's top edge sits above the start point.
                float fullspace1 = m * sz.Height / (m + n);
                float fullspace2 = n * sz.Height / (m + n);

                int sp1 = (int)(fullspace1 * mult[zoom]);
                int sp2 = (int)(fullspace2 * mult[zoom]);

                int w = 0;     // máxima anchura de todas las líneas
                int h = 0;     // altura de cada línea
                int canti = 0; // número de líneas a imprimir

                // ¿cuál es la anchura máxima de todas las líneas a imprimir? y ¿cuál es la altura de cada línea?
                for (int i = 0; i < lmax; i++)
                    if (tparrafo[i] != null)
                    {
                        // Width is the widest non-null line; h only keeps the last measured height
                        // and is replaced below.
                        sz = System.Windows.Forms.TextRenderer.MeasureText(tparrafo[i], pfont);
                        h = sz.Height;
                        if (sz.Width > w)
                            w = sz.Width;
                        canti++;
                    }

                // Empty strings at the end of the array are uncounted again; the scan stops at the
                // first entry that is not "", so a trailing null halts it, and index 0 is never
                // uncounted.
                int k;
                for (k = (lmax - 1); k > 0 && tparrafo[k] == ""; k--)
                {
                    canti--;
                }
                // Width is rounded through redondea_mm before it sizes the bitmap.
                w = redondea_mm(w);
                // Height comes from the line spacing plus one extra line: for 2 lines, interlin 5
                // and DivisionsPerZoom[2] of 4 it is 3 * 5 * 4 = 60. It is then raised to at least
                // the last measured height.
                h = (canti + 1) * interlin * DivisionsPerZoom[2];
                if (h < sz.Height)
                    h = sz.Height;

                // w and h are unscaled. The bitmap is drawn at zoom 2 density and stretched into
                // r, so zoom never changes the layout of the text inside it.
                // An empty paragraph measures 0 wide; a bitmap needs at least one pixel.
                Image imageobsoluta = new Bitmap(Math.Max(w, 1), h);
                Graphics gobsoluta = Graphics.FromImage(imageobsoluta);

                // For reversed text the bitmap is filled with the state colour so the white glyphs
                // show on it; non-reversed text gets a transparent background.
                if (rev != 0)
                {
                    if (selected || selected_M)
                        gobsoluta.Clear(Color.LightGray);
                    else if (visible != 0)
                        gobsoluta.Clear(Color.Black);
                    else
                        gobsoluta.Clear(Color.Green);
                }
                else
                    gobsoluta.Clear(Color.Transparent);

                gobsoluta.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

                // Lines are drawn by index 0 to canti - 1, each interlin * DivisionsPerZoom[2]
                // pixels below the previous one and shifted left by altura / 2 in integer division
                // (altura 5 gives 2).
                for (int i = 0; i < canti; i++)
                    gobsoluta.DrawString(tparrafo[i], pfont, nBrush, new Point(-altura / 2, i * interlin * DivisionsPerZoom[2]));

                // anchura is a percentage of the measured width: anchura 150, w 200 and mult[zoom]
                // of 1 give 300 pixels, while height only scales by zoom.
                int anchoo = (int)(((anchura / 100.0) * w) * mult[zoom]); // el anchuro final
                int alto = (int)(h * mult[zoom]);

                // When the view is scrolled to the origin, each element is pushed so it never
                // covers the ruler strip, regla pixels wide.
                switch (dir)
                {
                    // dir 1 draws sp1 above the start point, so the push uses regla + sp1 to keep
                    // the top edge clear of the ruler.
                    case 1: if (startshow.Y - sp1 < regla && vScrollValue == 0) startshow.Y = regla + sp1;   // control de error 
                        break;
                    // The dir 4 case pushes on X here; the final else branch below may push again
                    // on Y.
                    case 4: if (startshow.X - sp1 < regla && hScrollValue == 0) startshow.X = regla + sp1;   // control de error 
                        break;
                }

                Rectangle r;

                // For dir 1 the rectangle starts sp1 above the start point; the other directions
                // swap width and height and rotate the bitmap to match.
                if (dir == 1)
                    r = new Rectangle(startshow.X, startshow.Y - sp1, anchoo, alto);
                else if (dir == 2)
                {
                    // A 90-degree turn places the block to the left of the start point, so the
                    // start point must sit at least alto past the ruler.
                    if (startshow.X - alto < regla && hScrollValue == 0) startshow.X = regla + alto;
                    r = new Rectangle(startshow.X - alto + sp1, startshow.Y, alto, anchoo);
                    imageobsoluta.RotateFlip(RotateFlipType.Rotate90FlipNone);
                }
                else if (dir == 3)
                {
                    // A 180-degree turn extends left and up from the start point, so both axes are
                    // checked.
                    if (startshow.X - anchoo < regla && hScrollValue == 0) startshow.X = regla + anchoo;
                    if (startshow.Y - alto < regla && vScrollValue == 0) startshow.Y = regla + alto;
                    r = new Rectangle(startshow.X - anchoo, startshow.Y - alto + sp1, anchoo, alto);
                    imageobsoluta.RotateFlip(RotateFlipType.Rotate180FlipNone);

                }
                else
                {
                    // A 270-degree turn extends upward by anchoo from the start point.
                    if (startshow.Y - anchoo < regla && vScrollValue == 0) startshow.Y = regla + anchoo;
                    r = new Rectangle(startshow.X - sp1, startshow.Y - anchoo, alto, anchoo);
                    imageobsoluta.RotateFlip(RotateFlipType.Rotate270FlipNone);
                }
                // The bitmap is stretched into r, so zoom changes only the final scale, not the
                // layout inside it.
                g.DrawImage(imageobsoluta, r);

                // From here Rect's position comes from the drawn rectangle, converted back to
                // label units, not from startpoint.
                Rect.X = ajusta_mmX(r.X);       // ajustado al principio de los mm
                Rect.Y = ajusta_mmY(r.Y);      // ajustado al principio de los mm

                // The length along the text is only taken from the drawing while it is still 0, so
                // a size set by CambiaWidth or CambiaEndpoint survives redraws; the cross size is
                // recomputed every time. For dir 2 and 4 the roles swap because the bitmap was
                // rotated.
                if (dir == 1 || dir == 3)
                {
                    if (Rect.Width == 0)            // inicio de bucle para que no de problemas al dibujar
                        Rect.Width = PixelsToMm(r.Width);

                    Rect.Height = PixelsToMm(r.Height);
                }
                else
                {
                    if (Rect.Height == 0)           // inicio de bucle para que no de problemas al dibujar
                        Rect.Height = PixelsToMm(r.Height);

                    Rect.Width = PixelsToMm(r.Width);
                }

                // New or selected elements get a grey outline and red guide lines from the ruler
                // out to fixed endpoints; selected_M alone does not draw them.
                if (isnew || selected)
                {
                    Pen mipen = new Pen(Color.LightGray);
                    g.DrawRectangle(mipen, r.X, r.Y, r.Width, r.Height);
                    mipen.Dispose();
                }

                if (isnew || selected)
                {
                    Pen mipen = new Pen(Color.Red);
                    g.DrawLine(mipen, r.X, regla, r.X, 800);
                    g.DrawLine(mipen, regla, r.Y, 1200, r.Y);
                    mipen.Dispose();
                }
                // Everything created in this call is released here, including the TTF collection
                // when one was loaded.
                gobsoluta.Dispose();
                imageobsoluta.Dispose();
                nBrush.Dispose();
                pfont.Dispose();
                if (ttfpfc != null) ttfpfc.Dispose();
            }

            /// <summary>
            /// Resizes the hit area so its far corner lands on endpoint; startpoint and the text
            /// are unchanged.
            /// </summary>
            public void CambiaEndpoint(Point endpoint)
            {
                Rect.Width = endpoint.X - Rect.X;
                Rect.Height = endpoint.Y - Rect.Y;
            }

            /// <summary>
            /// Shifts both positions by the same delta so they stay in step.
            /// </summary>
            public void CambiaX(int X)
            {
                startpoint.X += X;
                Rect.X += X;
            }

            public void CambiaY(int Y)
            {
                startpoint.Y += Y;
                Rect.Y += Y;
            }

            /// <summary>
            /// The new width is turned into a percentage of anchura, e.g. width 60 with anchura 150
            /// gives 40, and passed to the window's paragraph routines together with the alignment.
            /// </summary>
            public void CambiaWidth(int W)
            {
                Rect.Width += W;
                int amp = Rect.Width * 100 / this.anchura;
                MainWindow.CalculaParrafo(amp);
                MainWindow.CentroDerecha(amp, alineado);
            }

            /// <summary>
            /// Grows the height and passes Rect.Height * 100 / anchura to the same two routines as
            /// CambiaWidth.
            /// </summary>
            public void CambiaHeight(int H)
            {
                Rect.Height += H;
                int amp = Rect.Height * 100 / this.anchura;
                MainWindow.CalculaParrafo(amp);
                MainWindow.CentroDerecha(amp, alineado);
            }

            /// <summary>
            /// Only elements selected in either way move, and each axis is clamped so Rect never
            /// goes below 0.
            /// </summary>
            public void Mueve(Point movepoint)
            {

                if (selected || selected_M)
                {
                    // A move that would go below 0 stops at the edge.
                    if (Rect.X + movepoint.X < 0)
                        movepoint.X = -Rect.X;
                    if (Rect.Y + movepoint.Y < 0)
                        movepoint.Y = -Rect.Y;
                    // Example: Rect.X 3 with a move of -5 clamps to -3 and ends at 0; startpoint
                    // gets the same clamped delta.
                    startpoint.X += movepoint.X;
                    Rect.X = Rect.X + movepoint.X;
                    startpoint.Y += movepoint.Y;
                    Rect.Y += movepoint.Y;
                }
            }

            /// <summary>
            /// Turns the element a quarter step: dir cycles 1, 2, 3, 4, 1, the start point maps to
            /// (labelwidth - Y, X), e.g. (10, 20) on a 100-wide label becomes (80, 10), and the hit
            /// area's sides swap. Rect.X and Rect.Y are left for the next Draw to set.
            /// </summary>
            public void Rotate()
            {
                dir++;
                if (dir > 4)
                    dir = 1;

                int aux = startpoint.Y;
                startpoint.Y = startpoint.X;
                startpoint.X = labelwidth - aux;

                int auxh = Rect.Height;
                Rect.Height = Rect.Width;
                Rect.Width = auxh;
            }

            /// <summary>
            /// Builds a new record from this element's fields and constructs a fresh paragraph at
            /// the offset start point. The line array is a new one of lmax entries, so editing the
            /// copy's array leaves this one alone. A copy with a nonzero dX is marked in
            /// selected_M; a dY-only offset is not, and Rect starts at zero size.
            /// </summary>
            public IShape Copia(int dX, int dY)
            {
                Point stp = new Point(startpoint.X + dX, startpoint.Y + dY);
                rec_parrafo rec = new rec_parrafo();
                rec.cab.altura = this.altura;
                rec.cab.anchura = this.anchura;
                rec.atri1 = this.atri1;
                rec.atri2 = this.atri2;
                rec.atri3 = this.atri3;
                rec.atri4 = this.atri4;
                rec.atri5 = this.atri5;
                rec.atri6 = this.atri6;
                rec.interlin = this.interlin;
                rec.alineado = this.alineado;
                rec.cab.gfont = this.gfont;
                rec.cab.dir = this.dir;
                rec.cab.font = this.font;
                rec.cab.namefont = this.namefont;
                rec.cab.rev = this.rev;
                rec.cab.visible = this.visible;
                rec.textofijo = this.textofijo;
                rec.tparrafo = new string[lmax];
                for (int i = 0; i < lmax; i++)
                    rec.tparrafo[i] = this.tparrafo[i];
                
                parrafo pr = new parrafo(stp, rec);
                if (dX != 0)
                    pr.selected_M = true;

                return pr;
            }

            /// <summary>
            /// Fills the window's shared paragraph record and flags a change; tparrafo is passed as
            /// the same array, so changes to parrafo_obj's entries reach this paragraph.
            /// </summary>
            public void RellenaObj()
            {
                haycambios = true;
                parrafo_obj.cab.altura = this.altura;
                parrafo_obj.cab.anchura = this.anchura;
                parrafo_obj.atri1 = this.atri1;
                parrafo_obj.atri2 = this.atri2;
                parrafo_obj.atri3 = this.atri3;
                parrafo_obj.atri4 = this.atri4;
                parrafo_obj.atri5 = this.atri5;
                parrafo_obj.atri6 = this.atri6;
                parrafo_obj.interlin = this.interlin;
                parrafo_obj.alineado = this.alineado;
                parrafo_obj.cab.dir = this.dir;
                parrafo_obj.cab.font = this.font;
                parrafo_obj.cab.namefont = this.namefont;
                parrafo_obj.cab.gfont = this.gfont;
                parrafo_obj.cab.rev = this.rev;
                parrafo_obj.cab.visible = this.visible;
                parrafo_obj.textofijo = this.textofijo;
                parrafo_obj.tparrafo = this.tparrafo;
            }
        }


        public partial class ClockShape : IShape
        {
            /// <summary>
            /// Sends the clock element. When visible is 1 it first sends a text header with
            /// position, direction and font, then a W field reference and a carriage return; the W
            /// definition line is sent every time.
            /// </summary>
            public void SeEnvia()
            {
                int fontNumber;
                string cadena;
                byte i;

                // FONT
                if (visible == 1)
                {

                    // Coordinates are sent times ten, e.g. startpoint (12, 30) becomes
                    // "T,120,300," followed by dir.
                    string[] codigo = new string[]{ "T," ,(startpoint.X * 10).ToString(),"," ,(startpoint.Y * 10).ToString() ,",",dir.ToString(),"," }; 
                    Envia(String.Concat(codigo));	

                    if (font == 255) // truetype
                    {
                        // TrueType fonts are numbered after the built-in ones by adding 8 to their
                        // NumeroFont index.
                        fontNumber = NumeroFont (namefont);
                        fontNumber = fontNumber + 8;// el número 8 para sumar a los normales
                        string[] codigo2 = new string[]{ fontNumber.ToString() ,"," ,altura.ToString() ,"," ,anchura.ToString() ,"," ,reverse.ToString() ,";"}; 
                        Envia(String.Concat(codigo2));
                    }
                    else
                    {
                        string[] codigo3 = new string[]{ font.ToString() ,"," ,altura.ToString() ,"," ,anchura.ToString() ,"," ,reverse.ToString() ,";"}; 
                        Envia(String.Concat(codigo3));
                    }	

                    Envia("[|W," + nhora.ToString() + "|]");	

                    Byte[] buffer = new Byte[1];
                    buffer[0] = 0x0d;
                    Envia(buffer, 0, 1);
                }
                // HORA
                string[] codigo1 = new string[]{ "W,",nhora.ToString(),",0," ,Textos.separa[separador],";" };  
                cadena = String.Concat(codigo1);

                // Each of the ten content slots adds its dhora entry and a comma, and slots
                // holding 255 are skipped. The last character is then cut, which removes the
                // trailing comma, or the ";" when every slot holds 255.
                for (i = 0; i < 10; i++)
                        if (contenido[i] != 255)
                            cadena = cadena + MainWindow.dhora[contenido[i]] + ",";
                cadena = cadena.Substring (0, cadena.Length - 1);
                Envia(cadena);
                // A single 0x0d byte ends the command.
                Byte[] buffer1 = new Byte[1];					
                buffer1[0] = 0x0d;
                Envia(buffer1, 0, 1);
            }

            /// <summary>
            /// Adds this clock's TrueType font name to ttfs when it is not there yet and fewer than
            /// CargaFont.maxfonts names are stored; built-in fonts add nothing.
            /// </summary>
            public void RellenaListas()
            {
                if (font == 255)
                {
                    bool existe = false;
                    for (int i = 0; i < CargaFont.maxfonts; i++)
                        if (namefont == ttfs[i])
                            existe = true;

                    if (existe == false && fontFileCount < CargaFont.maxfonts)
                    {
                        ttfs[fontFileCount] = namefont;
                        fontFileCount++;
                    }
                }
            }
            /// <summary>
            /// For a TrueType element whose file NombreTTF cannot find, the element falls back to
            /// font 1 and the missing name is returned; in every other case "" is returned.
            /// </summary>
            public string CompruebaFont()
            {
                // si la fuente es TTF, primero se comprueba su existencia, luego
                // se comprueba si entra dentro de las necesarias para la etiqueta
                if (font == 255)
                {
                    string file = NombreTTF(namefont);
                    if (file == "")
                    {
                        font = 1;  // si no existe se pone la font 1 en vez de la otra, por lo que devuelve el nombre de la font que no existe
                        return namefont;
                    }
                    else
                        return "";

                }
                return "";
            }
            public bool CompruebaGraf()
            {
                return true; ;
            }

            public bool GeneraPCX()
            {
                return false;
            }
        }

        /// <summary>
        /// Barcode element. Draw hands its settings to the barcode component, which renders the
        /// symbol, and the component's image size becomes Rect's size. SeEnvia sends the same
        /// settings as a B command followed by a data line.
        /// </summary>
        [Serializable]
        public class barras : IShape
        {
            /// <summary>
            /// As in parrafo, startpoint is the stored position; Rect's size comes from Draw, and
            /// its position follows moves and rotation.
            /// </summary>
            Point startpoint;
            Rectangle Rect;
            ushort tipo;
            ushort dir;
            ushort altura;
            ushort bfina;
            ushort contenido;
            bool TextBelow;
            ushort rev;
            ushort ratio;
            /// <summary>
            /// atri1 indexes the source chosen by contenido in SeEnvia (variables, counters, dates
            /// and others), and atri2 joins it for contenido 3.
            /// </summary>
            ushort atri1;           // si contenido=1 variable, si contenido=2 multimag
            ushort atri2;           // si contenido=3
            string composite;
            string textofijo;
            bool selected;
            bool selected_M;
            bool numerico;
            bool autocheck;
            ushort align;
            ushort ndigitos;
            ushort reserva;

            /// <summary>
            /// Copies every setting from the record; selection starts cleared and Rect has zero
            /// size until the first Draw.
            /// </summary>
            public barras(Point startpoint, rec_barras b)
            {
                this.startpoint = startpoint;
                this.Rect = new Rectangle(startpoint.X, startpoint.Y, 0, 0);
                this.tipo = b.tipo;
                this.dir = b.dir;
                this.altura = b.altura;
                this.bfina = b.bfina;
                this.contenido = b.contenido;
                this.TextBelow = b.tbajo;
                this.rev = b.rev;
                this.ratio = b.ratio;
                this.atri1 = b.atri1;
                this.atri2 = b.atri2;
                this.composite = b.composite;
                this.textofijo = b.textofijo;
                this.numerico = b.numerico;
                this.autocheck = b.autocheck;
                this.align = b.align;
                this.ndigitos = b.ndigitos;
                selected = false;
                selected_M = false;
                this.reserva = 0;
            }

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

            public Rectangle Area()
            {
                return Rect;
            }

            /// <summary>
            /// Configures a new barcode component on every call, renders to g and stores the symbol
            /// size in Rect. If generation throws with a non-OK status, nothing is drawn and Rect
            /// keeps its old size.
            /// </summary>
            public void Draw(Graphics g, bool isnew)
            {
                abcnet1 = new AbcnetDualLib.AbcnetDual();
                abcnet1.SerialNo = "YOUR-ABCNET-SERIAL-NUMBER";

                if (TextBelow)
                    abcnet1.ShowText = true;
                else
                    abcnet1.ShowText = false;

                // ratio and tipo index the window's tables; bfina also sets the caption font, e.g.
                // bfina 2 gives 14-point Arial.
                abcnet1.BarRatio = dratios[ratio];
                Font FontX = new Font("Arial", 8 + bfina * 3, FontStyle.Regular);

                if (align == 0)
                    abcnet1.TextAlign = StringAlignment.Near;
                else
                    abcnet1.TextAlign = StringAlignment.Center;

                abcnet1.Font = FontX;

                // Reversed barcodes swap colours: white bars on black, or on grey while selected.
                if (rev != 0)
                {
                    abcnet1.ForeColor = Color.White;
                    if (selected || selected_M)
                        abcnet1.BackColor = Color.LightGray;
                    else
                        abcnet1.BackColor = Color.Black;
                }
                else
                {
                    abcnet1.BackColor = Color.White;
                    if (selected || selected_M)
                        abcnet1.ForeColor = Color.LightGray;
                    else
                        abcnet1.ForeColor = Color.Black;
                }

                abcnet1.Caption = textofijo;

                // The GS1 flag is only set for tipo 15 with fixed content.
                if (tipo == 15 && contenido == 0)   // ean128 tiene este flag, el resto de auto-variables built-in von 1D obstaculizan su comportamiento
                    abcnet1.GS1_Flag = true;
                else
                    abcnet1.GS1_Flag = false;

                // For any non-fixed content a run of '1' digits is shown in place of the data, cut
                // to a length per tipo, e.g. 11 digits for tipo 2 and 13 for tipo 6 and 9 to 13;
                // tipo values above 15 keep the whole run.
                if (contenido != 0)
                {
                    abcnet1.Caption = "11111111111111111111111111";

                    switch (tipo)
                    {
                        case 0:
                        case 1:
                        case 5:
                        case 7:
                        case 8:
                        case 14:
                        case 15: abcnet1.Caption = abcnet1.Caption.Substring(0, 5);
                            break;

                        case 2: abcnet1.Caption = abcnet1.Caption.Substring(0, 11);
                            break;

                        case 3: abcnet1.Caption = abcnet1.Caption.Substring(0, 7);
                            break;

                        case 4: abcnet1.Caption = abcnet1.Caption.Substring(0, 12);
                            break;

                        case 6: abcnet1.Caption = abcnet1.Caption.Substring(0, 13);
                            break;

                        case 9:
                        case 10:
                        case 11:
                        case 12:
                        case 13: abcnet1.Caption = abcnet1.Caption.Substring(0, 13);
                            break;
                    }
                }
                abcnet1.CCData = composite;
                abcnet1.BothBearers = false;

                // With autocheck on, the component computes and shows the check digit, except for
                // tipo 1, where it is computed but not shown.
                if (autocheck)
                {
                    abcnet1.AutoCheckdigit = true;
                    abcnet1.ShowCheckdigit = true;
                    if (tipo == 1)
                        abcnet1.ShowCheckdigit = false;   // EAN 8 no quiere que el Autocheckdigit este visible porque así no calcula el dígito correcto
                }
                else
                {
                    abcnet1.AutoCheckdigit = false;
                    abcnet1.ShowCheckdigit = false;
                }

                // Module width comes from Xunit for the bar width and type; orientation follows
                // dir, and a dir outside 1 to 4 leaves the component's default.
                abcnet1.Xunit = (float)Xunit(bfina, tipo);
                abcnet1.CodeType = TipoCB(tipo);

                switch (dir)
                {
                    case 1: abcnet1.Orientation = 0;
                        break;
                    case 2: abcnet1.Orientation = 90;
                        break;
                    case 3: abcnet1.Orientation = 180;
                        break;
                    case 4: abcnet1.Orientation = 270;
                        break;
                }

                // Height is altura times 2.5; for tipo 9 to 12 Ymultiplier is altura / Xunit *
                // 100, and for 13 it is times 10.
                abcnet1.BarcodeHeight = altura * 2.5f;

                if (tipo > 8 && tipo < 14)  // códigos postales
                {
                    if (tipo != 13)
                        abcnet1.Ymultiplier = altura / abcnet1.Xunit * 100;
                    else
                        abcnet1.Ymultiplier = altura / abcnet1.Xunit * 10;
                }

                // The linear data is the caption, so for variable content the '1' run from above
                // is what gets encoded.
                abcnet1.LinData = abcnet1.Caption;

                // A throw only aborts drawing when Status is not "OK"; with an OK status drawing
                // continues.
                try
                {
                    abcnet1.doBarcode();
                }
                catch
                {
                    if (abcnet1.Status != "OK")
                    {
                        ((System.ComponentModel.Component)abcnet1).Dispose();
                        FontX.Dispose();
                        return;
                    }
                }
                // This render's result is not kept; the sizes are read after it, and the symbol is
                // rendered again for drawing.
                abcnet1.Barcode(g);

                // Image sizes are divided by 10 into label units, e.g. 350 becomes 35, then scaled
                // to pixels by DivisionsPerZoom[zoom].
                float imageHeight = abcnet1.ImageHeight / 10F;
                float imageWidth = abcnet1.ImageWidth / 10F;
                Point startshow = new Point(MmToScreenX(startpoint.X), MmToScreenY(startpoint.Y));
                Rectangle r = new Rectangle(startshow.X, startshow.Y, (int)(imageWidth * DivisionsPerZoom[zoom]), (int)(imageHeight * DivisionsPerZoom[zoom]));

                // A render or draw failure here is swallowed, so Rect still gets the size below.
                try
                {
                    g.DrawImage((Image)abcnet1.Barcode(g), r);
                }
                catch
                {
                    // ya se que el barcode no cabe en la etiqueta, no hace falta que intente dibujarlo
                }
                ((System.ComponentModel.Component)abcnet1).Dispose();

                FontX.Dispose();

                // Guide lines use Rect's position, which Draw itself never changes.
                if (isnew || selected)
                {
                    Pen mipen = new Pen(Color.Red);
                    g.DrawLine(mipen, MmToScreenX(Rect.Left), regla, MmToScreenX(Rect.Left), 800);
                    g.DrawLine(mipen, regla, MmToScreenY(Rect.Top), 1200, MmToScreenY(Rect.Top));
                    mipen.Dispose();
                }

                // Sizes are truncated, so 35.9 becomes 35.
                Rect.Width = (int)imageWidth;
                Rect.Height = (int)imageHeight;
            }

            /// <summary>
            /// Barcodes take their size from the render, so dragging an end point has no effect.
            /// </summary>
            public void CambiaEndpoint(Point endpoint)
            {
            }

            public void CambiaX(int X)
            {
                startpoint.X += X;
                Rect.X += X;
            }

            public void CambiaY(int Y)
            {
                startpoint.Y += Y;
                Rect.Y += Y;
            }

            /// <summary>
            /// These only change the hit area; the next Draw resets it to the rendered size.
            /// </summary>
            public void CambiaWidth(int W)
            {
                Rect.Width += W;
            }

            public void CambiaHeight(int H)
            {
                Rect.Height += H;
            }

            /// <summary>
            /// Same clamped move as the paragraph: only selected elements move, and neither Rect
            /// coordinate goes below 0.
            /// </summary>
            public void Mueve(Point movepoint)
            {
                if (selected || selected_M)
                {
                    if (Rect.X + movepoint.X < 0)
                        movepoint.X = -Rect.X;

                    if (Rect.Y + movepoint.Y < 0)
                        movepoint.Y = -Rect.Y;

                    startpoint.X += movepoint.X;
                    Rect.X = Rect.X + movepoint.X;
                    startpoint.Y += movepoint.Y;
                    Rect.Y += movepoint.Y;
                }
            }

            /// <summary>
            /// dir cycles 1 to 4, and the new start point is (labelwidth - (Y + Rect.Height), X),
            /// e.g. (10, 20) with height 15 on a 100-wide label becomes (65, 10). Unlike the
            /// paragraph, Rect's position is set to match straight away.
            /// </summary>
            public void Rotate()
            {
                dir++;
                if (dir > 4)
                    dir = 1;

                int aux = startpoint.Y;
                startpoint.Y = startpoint.X;
                startpoint.X = labelwidth - (aux + Rect.Height);

                int auxh = Rect.Height;
                Rect.Height = Rect.Width;
                Rect.Width = auxh;
                this.Rect.X = startpoint.X;
                this.Rect.Y = startpoint.Y;
            }

            /// <summary>
            /// Copies the record fields into a new barcode at the offset point, marked in
            /// selected_M when dX is nonzero; selection and size are not carried over.
            /// </summary>
            public IShape Copia(int dX, int dY)
            {
                Point stp = new Point(startpoint.X + dX, startpoint.Y + dY);
                rec_barras rec = new rec_barras();
                rec.altura = this.altura;
                rec.tipo = this.tipo;
                rec.atri1 = this.atri1;
                rec.atri2 = this.atri2;
                rec.composite = this.composite;
                rec.bfina = this.bfina;
                rec.ratio = this.ratio;
                rec.contenido = this.contenido;
                rec.tbajo = this.TextBelow;
                rec.rev = this.rev;
                rec.dir = this.dir;
                rec.textofijo = this.textofijo;
                rec.numerico = this.numerico;
                rec.autocheck = this.autocheck;
                rec.align = this.align;
                rec.ndigitos = this.ndigitos;

                barras b = new barras(stp, rec);

                if (dX != 0)
                    b.selected_M = true;
                return b;
            }

            /// <summary>
            /// Fills the shared barcode record and flags a change; numerico and ndigitos are not
            /// part of what is copied.
            /// </summary>
            public void RellenaObj()
            {
                haycambios = true;
                barras_obj.altura = this.altura;
                barras_obj.tipo = this.tipo;
                barras_obj.atri1 = this.atri1;
                barras_obj.atri2 = this.atri2;
                barras_obj.composite = this.composite;
                barras_obj.bfina = this.bfina;
                barras_obj.ratio = this.ratio;
                barras_obj.contenido = this.contenido;
                barras_obj.textofijo = this.textofijo;
                barras_obj.tbajo = this.TextBelow;
                barras_obj.dir = this.dir;
                barras_obj.rev = this.rev;
                barras_obj.autocheck = this.autocheck;
                barras_obj.align = this.align;
            }

            /// <summary>
            /// Reverse of RellenaObj: reads the same fields back from barras_obj into this barcode.
            /// </summary>
            public void ModificaObj()
            {
                this.altura = barras_obj.altura;
                this.tipo = barras_obj.tipo;
                this.atri1 = barras_obj.atri1;
                this.atri2 = barras_obj.atri2;
                this.composite = barras_obj.composite;
                this.bfina = barras_obj.bfina;
                this.ratio = barras_obj.ratio;
                this.contenido = barras_obj.contenido;
                this.textofijo = barras_obj.textofijo;
                this.TextBelow = barras_obj.tbajo;
                this.dir = barras_obj.dir;
                this.rev = barras_obj.rev;
                this.autocheck = barras_obj.autocheck;
                this.align = barras_obj.align;
            }

            /// <summary>
            /// Sends a B command with position, direction, text-below flag, reverse, type code,
            /// narrow bar, ratio and height, then a data line whose form depends on contenido,
            /// ended by a carriage return.
            /// </summary>
            public void SeEnvia()
            {
                int x = 0, y = 0;
                
                // For tipo below 14 the sent anchor depends on direction and uses altura and the
                // drawn Rect: dir 1 at (10, 20) with altura 15 sends x 100 and y 350. Other types
                // send the start point times ten.
                if (tipo < 14)
                {
                    switch (dir)
                    {
                        case 1: x = startpoint.X * 10;
                                y = (startpoint.Y + altura) * 10; 
                        break;

                        case 2: x = (startpoint.X + Rect.Width - altura) * 10;
                                y = startpoint.Y * 10; 
                        break;

                        case 3: x = (startpoint.X + Rect.Width) * 10; 
                                y = (startpoint.Y + Rect.Height - altura) * 10; 
                        break;

                        case 4: x = (startpoint.X + altura) * 10; 
                                y = (startpoint.Y + Rect.Height) * 10; 
                        break;
                    }
                }
                else
                {
                    x = startpoint.X * 10;
                    y = startpoint.Y * 10;
                }
                
                string[] code = new string[]{ "B,",x.ToString(),",",y.ToString() ,",",dir.ToString(),",2," };
                String cadena = String.Concat(code);

                if (TextBelow)
                    cadena = cadena + "1,";
                else
                    cadena = cadena + "0,";

                cadena = cadena + rev.ToString() + ",";
                cadena = cadena + tcbTable[tipo] + ",";

                // The narrow-bar value is offset by type: tipo 3 with bfina 1 sends 2, and tipo 10
                // with bfina 1 sends 4.
                if (tipo < 9 || tipo == 14 || tipo == 15)
                    cadena = cadena + (bfina + 1).ToString();
                else
                    cadena = cadena + (bfina + 3).ToString();

                // Height is sent times ten, closing the command with ";".
                string[] code1 = new string[]{ cadena,",",ratios[ratio]  ,","  ,(altura * 10).ToString(),";" };
                cadena = String.Concat(code1);

                Envia(cadena);

                cadena = "";
                // The data line is fixed text, with "|composite" appended when composite is not
                // "", or field references in [| |] brackets built from atri1; contenido values not
                // listed leave it empty.
                switch (contenido)
                {
                    case 0: cadena = textofijo;
                            if (composite != "")
                                cadena = cadena + "|" + composite;
                        break;
                    // Variable fields choose N or A by the field's numerico flag, and the trailing
                    // pair starts with 1 when the title is printed.
                    case 1: if (camposvar[atri1].imptitulo)
                                cadena = cadena + camposvar[atri1].titulo + " ";
                            if (camposvar[atri1].numerico)
                                cadena +="[|N,";
                            else
                                cadena += "[|A,";
                            
                            cadena = cadena + atri1.ToString() + ",";
                            if (camposvar[atri1].imptitulo)
                                cadena += "1,1|]";
                            else
                                cadena += "0,1|]";
                        break;
                    // Multi-field content is built by CMult from the zero-based index atri1 - 1.
                    case 2: CMult c = new CMult();
                            cadena = c.RellenaStCmult(atri1 - 1);
                            c.Dispose();
                        break;
                    // Counter content is wrapped in STX characters (code 2) instead of brackets.
                    case 3: cadena = (char)2 + atri1.ToString() + "," + atri2.ToString() + (char)2; // comando para variable Contador: str(STX)atri1,atri2str(STX)
                        break;
                    case 4: if (contadores[atri1].imptitulo)
                                cadena = cadena + " " + contadores[atri1].titulo;
                            cadena = cadena + "[|C," + atri1.ToString() + "|]";
                        break;
                    case 6: cadena = "[|K," + atri1.ToString() + "|]";
                        break;
                    case 7: if (fechas[atri1].imptitulo)
                                cadena = cadena + " " + fechas[atri1].titulo;
                            
                            // For dates, seven selects H, variable selects F with the title flag,
                            // and otherwise D; each of these assignments replaces cadena.
                            if (fechas[atri1].seven)
                                cadena = "[|H," + atri1.ToString() + "|]";
                            else if (fechas[atri1].variable)
                            {
                                cadena = "[|F," + atri1.ToString() + ",";

                                if (fechas[atri1].imptitulo)
                                    cadena += "1,1|]";
                                else
                                    cadena += "0,1|]";
                            }
                            else
                                cadena = "[|D," + atri1.ToString() + "|]";
                        break;
                    case 8: cadena = cadena + "[|W," + atri1.ToString() + "|]";
                        break;
                }

                // tipo 8 and 15 get a two-byte prefix sent before the data.
                if(tipo == 8)
                {
                    Byte[] buffer2 = new Byte[2];
                    buffer2[0] = 0xc2;
                    buffer2[1] = 0x86;
                    Envia(buffer2, 0, 2);
                }
                else if(tipo == 15)
                {
                    Byte[] buffer2 = new Byte[2];
                    buffer2[0] = 0xc3;
                    buffer2[1] = 0xa8;
                    Envia(buffer2, 0, 2);
                }

                // Data goes out as UTF-8, and a 0x0d byte then closes the line.
                Envia_UTF8(cadena);

                Byte[] buffer = new Byte[1];
                buffer[0] = 0x0d;
                Envia(buffer, 0, 1);
            }

            /// <summary>
            /// Fixed answers for barcodes: no font is listed here or reported missing, the graphic
            /// check passes, and GeneraPCX returns false.
            /// </summary>
            public void RellenaListas()
            {
            }

            public string CompruebaFont()
            {
                return "";
            }

            public bool CompruebaGraf()
            {
                return true;
            }

            public bool GeneraPCX()
            {
                return false;
            }
        }

    }
}
