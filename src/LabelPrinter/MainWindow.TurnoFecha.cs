/*
 * Builds the editor image and the printer data for three label elements. The texto part renders
 * its fixed text with a loaded TrueType font and turns it into a BMP and then a PCX file under the
 * common application-data folder. shiftcode picks the entry whose day and minute window matches
 * the current time, draws it rotated and zoomed on the canvas, and sends a placement command plus
 * a one-time shift definition. fecha builds a date string from up to 20 field codes. The shift
 * element swaps its settings with MainWindow.shift_obj: RellenaObj fills that object for editing
 * and ModificaObj reads the result back.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using System.Xml.Serialization;
using AbcnetDualLib;

namespace DALRELIO
{
	public partial class MainWindow : Form
	{
		public partial class texto : IShape
		{
			/// <summary>
			/// Runs only for class 0 with a custom TrueType font (font 255) and non-empty text,
			/// returning true once jds7aux.pcx has been written and false otherwise. The output
			/// name is fixed, so each call overwrites the last file. The style used is the first
			/// one the family offers, in the order Regular, Bold, Italic, Strikeout, Underline.
			/// Failing all of those it tries Bold|Italic, and if that throws it uses the first
			/// MainWindow.PrivateFonts family. The size is altura*3, not the altura*2 that Draw
			/// uses.
			/// </summary>
			public bool GeneraPCX()
			{
				if (clase == 0 && font == byte.MaxValue && textofijo != "")
				{
					PrivateFontCollection privateFontCollection = new PrivateFontCollection();
					privateFontCollection.AddFontFile(NombreTTF(namefont));
					bool hasRegular = privateFontCollection.Families[0].IsStyleAvailable(FontStyle.Regular);
					bool hasBold = privateFontCollection.Families[0].IsStyleAvailable(FontStyle.Bold);
					bool hasItalic = privateFontCollection.Families[0].IsStyleAvailable(FontStyle.Italic);
					bool hasStrikeout = privateFontCollection.Families[0].IsStyleAvailable(FontStyle.Strikeout);
					bool hasUnderline = privateFontCollection.Families[0].IsStyleAvailable(FontStyle.Underline);
					Font font;
					if (hasRegular)
					{
						font = new Font(privateFontCollection.Families[0], altura * 3, FontStyle.Regular);
					}
					else if (hasBold)
					{
						font = new Font(privateFontCollection.Families[0], altura * 3, FontStyle.Bold);
					}
					else if (hasItalic)
					{
						font = new Font(privateFontCollection.Families[0], altura * 3, FontStyle.Italic);
					}
					else if (hasStrikeout)
					{
						font = new Font(privateFontCollection.Families[0], altura * 3, FontStyle.Strikeout);
					}
					else if (hasUnderline)
					{
						font = new Font(privateFontCollection.Families[0], altura * 3, FontStyle.Underline);
					}
					else
					{
						try
						{
							font = new Font(privateFontCollection.Families[0], altura * 3, FontStyle.Bold | FontStyle.Italic);
						}
						catch
						{
							font = new Font(MainWindow.PrivateFonts.Families[0], altura * 3, FontStyle.Bold | FontStyle.Italic);
						}
					}
					SolidBrush brush;
					if (Reversed != 0)
					{
						brush = new SolidBrush(Color.White);
					}
					else
					{
						brush = new SolidBrush(Color.Black);
					}
					Size size = TextRenderer.MeasureText(textofijo, font);
					Image image = new Bitmap(size.Width, size.Height);
					Graphics graphics = Graphics.FromImage(image);
					if (Reversed != 0)
					{
						graphics.Clear(Color.Black);
					}
					else
					{
						graphics.Clear(Color.Transparent);
					}
					graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
					// Text starts altura/2 pixels left of the origin, e.g. altura 20 gives x =
					// -10.
					graphics.DrawString(textofijo, font, brush, new Point(-(altura / 2), 0));
					Bitmap templateImage = new Bitmap(image);
					// anchura is a horizontal percentage that leaves the height unchanged, e.g. a
					// 200 px wide image with anchura 150 becomes 200*150/100 = 300 px.
					if (anchura != 100)
					{
						templateImage = ResizeBitmap(templateImage, templateImage.Width * anchura / 100, templateImage.Height);
					}
					string folder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\jds7";
					templateImage = GDIPlus.CopyTo1pp(templateImage);
					string bmpPath = folder + "\\jds7aux.bmp";
					// The using block closes the stream, so the BMP is fully written and released
					// before Grabar_PCX reads it from bmpPath; the BMP is deleted right after.
					using (FileStream bmpFile = File.Create(bmpPath)) templateImage.Save(bmpFile, ImageFormat.Bmp);
					MainWindow.Grabar_PCX(bmpPath, folder + "\\jds7aux.pcx");
					System.IO.File.Delete(bmpPath);
					templateImage.Dispose();
					graphics.Dispose();
					image.Dispose();
					brush.Dispose();
					font.Dispose();
					privateFontCollection.Dispose();
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// A shift-code element holding 96 entries. Each entry has a day (dias), a text (datos),
		/// and start and end minutes after midnight (inicios, finales). The entry that matches the
		/// current time is what appears on screen.
		/// </summary>
		[Serializable]
		public class shiftcode : IShape
		{
			private Point startpoint;

			private Rectangle Rect;

			/// <summary>
			/// Orientation 1 to 4, which Rotate cycles; Draw treats any value other than 1, 2 or 3
			/// as the 270-degree case.
			/// </summary>
			private ushort dir;

			/// <summary>
			/// 255 means the custom TrueType font named in namefont; other values select a built-in
			/// MainWindow.PrivateFonts family.
			/// </summary>
			private ushort font;

			private string namefont;

			private ushort altura;

			private ushort anchura;

			private ushort Reversed;

			/// <summary>
			/// Draw paints the element green when this is 0, and SeEnvia sends the placement
			/// command only when it is exactly 1.
			/// </summary>
			private ushort visible;

			private bool semanal;

			/// <summary>
			/// Index into MainWindow.shiftcodes, which records whether this shift's definition has
			/// already been sent.
			/// </summary>
			private ushort nshift;

			/// <summary>
			/// A value of 255 matches every day, and SeEnvia sends it as 0.
			/// </summary>
			private int[] dias;

			private string[] datos;

			private ushort[] inicios;

			private ushort[] finales;

			private bool selected;

			/// <summary>
			/// Set on copies made with a non-zero X offset (see Copia); Draw and Mueve treat it
			/// like selected.
			/// </summary>
			private bool selected_M;

			private ushort reserva;

			/// <summary>
			/// Rect starts with zero size; Draw recalculates it. The four arrays are allocated and
			/// then replaced by the record's own arrays, so this shape shares them with s. Copia
			/// avoids that sharing by copying element by element.
			/// </summary>
			public shiftcode(Point startpoint, rec_shift s)
			{
				this.startpoint = startpoint;
				Rect = new Rectangle(startpoint.X, startpoint.Y, 0, 0);
				dir = s.cab.dir;
				font = s.cab.font;
				namefont = s.cab.namefont;
				altura = s.cab.altura;
				anchura = s.cab.anchura;
				Reversed = s.cab.rev;
				visible = s.cab.visible;
				semanal = s.semanal;
				nshift = s.nshift;
				dias = new int[96];
				dias = s.dias;
				datos = new string[96];
				datos = s.datos;
				inicios = new ushort[96];
				inicios = s.inicios;
				finales = new ushort[96];
				finales = s.finales;
				selected = false;
				selected_M = false;
				reserva = 0;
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
			/// Scans all 96 entries, and a later match overwrites an earlier one. "XXXX" is
			/// returned when nothing matches. The day number is the 1-based position of today's
			/// DayOfWeek name in MainWindow.diasem, or 0 if no name matches. The minute window is
			/// inclusive: at 08:30 (510 minutes), an entry with 480..600 matches. An entry whose
			/// start is greater than its end never passes this test.
			/// </summary>
			private string Display()
			{
				string result = "XXXX";
				int dayNumber = 0;
				for (int i = 0; i <= 95; i++)
				{
					string dayName = DateTime.Now.DayOfWeek.ToString();
					for (int j = 0; j < 7; j++)
					{
						if (dayName == MainWindow.diasem[j])
						{
							dayNumber = j + 1;
						}
					}
					if (dias[i] == dayNumber || dias[i] == 255)
					{
						if (DateTime.Now.Hour * 60 + DateTime.Now.Minute >= inicios[i] && DateTime.Now.Hour * 60 + DateTime.Now.Minute <= finales[i])
						{
							result = datos[i];
						}
					}
				}
				return result;
			}

			/// <summary>
			/// Draws the current shift text onto g at startpoint using a font size of altura*2,
			/// applying the zoom factor MainWindow.mult[zoom] and the dir rotation. It then stores
			/// the drawn box in millimetres in Rect, which is what Area and hit testing see.
			/// </summary>
			public void Draw(Graphics g, bool isnew)
			{
				SolidBrush brush;
				Font font;
				PrivateFontCollection privateFontCollection = null;
				if (this.font != byte.MaxValue)
				{
					// Font 3 is permanently rewritten to 1, so SeEnvia and Copia later see 1. Font
					// 2 uses family 1 but keeps style[2].
					if (this.font == 3)
					{
						this.font = 1;
					}
					int fontIndex = this.font;
					if (fontIndex == 2)
					{
						fontIndex = 1;
					}
					font = new Font(MainWindow.PrivateFonts.Families[fontIndex], altura * 2, MainWindow.style[this.font]);
				}
				else
				{
					privateFontCollection = new PrivateFontCollection();
					privateFontCollection.AddFontFile(NombreTTF(namefont));
					bool hasRegular = privateFontCollection.Families[0].IsStyleAvailable(FontStyle.Regular);
					bool hasBold = privateFontCollection.Families[0].IsStyleAvailable(FontStyle.Bold);
					bool hasItalic = privateFontCollection.Families[0].IsStyleAvailable(FontStyle.Italic);
					bool hasStrikeout = privateFontCollection.Families[0].IsStyleAvailable(FontStyle.Strikeout);
					bool hasUnderline = privateFontCollection.Families[0].IsStyleAvailable(FontStyle.Underline);
					if (hasRegular)
					{
						font = new Font(privateFontCollection.Families[0], altura * 2, FontStyle.Regular);
					}
					else if (hasBold)
					{
						font = new Font(privateFontCollection.Families[0], altura * 2, FontStyle.Bold);
					}
					else if (hasItalic)
					{
						font = new Font(privateFontCollection.Families[0], altura * 2, FontStyle.Italic);
					}
					else if (hasStrikeout)
					{
						font = new Font(privateFontCollection.Families[0], altura * 2, FontStyle.Strikeout);
					}
					else if (hasUnderline)
					{
						font = new Font(privateFontCollection.Families[0], altura * 2, FontStyle.Underline);
					}
					else
					{
						try
						{
							font = new Font(privateFontCollection.Families[0], altura * 2, FontStyle.Bold | FontStyle.Italic);
						}
						catch
						{
							font = new Font(MainWindow.PrivateFonts.Families[0], altura * 2, FontStyle.Bold | FontStyle.Italic);
						}
					}
				}
				// Brush priority is reversed (white), then selected (light gray), then visible
				// (black), and finally green for hidden elements.
				if (Reversed != 0)
				{
					brush = new SolidBrush(Color.White);
				}
				else if (selected || selected_M)
				{
					brush = new SolidBrush(Color.LightGray);
				}
				else if (visible != 0)
				{
					brush = new SolidBrush(Color.Black);
				}
				else
				{
					brush = new SolidBrush(Color.Green);
				}
				Point point = new Point(MainWindow.MmToScreenX(startpoint.X), MainWindow.MmToScreenY(startpoint.Y));
				Size size = TextRenderer.MeasureText(Display(), font);
				// Splits the measured height between ascent and descent in proportion to the
				// font's cell metrics, using integer division. For example, cell ascent 1800,
				// descent 200 and height 40 give 1800*40/2000 = 36 and 4.
				int cellAscent = font.FontFamily.GetCellAscent(font.Style);
				int cellDescent = font.FontFamily.GetCellDescent(font.Style);
				float ascent = cellAscent * size.Height / (cellAscent + cellDescent);
				float descent = cellDescent * size.Height / (cellAscent + cellDescent);
				int ascentScaled = (int)(ascent * MainWindow.mult[zoom]);
				int descentScaled = (int)(descent * MainWindow.mult[zoom]);
				Image image = new Bitmap(size.Width, size.Height);
				Graphics graphics = Graphics.FromImage(image);
				if (Reversed != 0)
				{
					if (selected || selected_M)
					{
						graphics.Clear(Color.LightGray);
					}
					else if (visible != 0)
					{
						graphics.Clear(Color.Black);
					}
					else
					{
						graphics.Clear(Color.Green);
					}
				}
				else
				{
					graphics.Clear(Color.Transparent);
				}
				graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
				graphics.DrawString(Display(), font, brush, new Point(-(altura / 2), 0));
				double scaledWidth = anchura / 100.0 * size.Width * MainWindow.mult[zoom];
				Rect.Width = MainWindow.PixelsToMm((int)scaledWidth);
				Rect.Height = MainWindow.PixelsToMm(size.Height);
				Rectangle rectangle;
				// In dir 1 the text is unrotated and startpoint sits on the baseline. If the box
				// would reach into the ruler strip (regla) while scrolled to the top, it is pushed
				// below the ruler and startpoint is moved to match in millimetres.
				if (dir == 1)
				{
					if (point.Y - ascentScaled < MainWindow.regla && MainWindow.vScrollValue == 0)
					{
						point.Y = MainWindow.regla + ascentScaled;
						startpoint.Y = MainWindow.ajusta_mmY(point.Y);
					}
					rectangle = new Rectangle(point.X, point.Y - ascentScaled, (int)scaledWidth, (int)(size.Height * MainWindow.mult[zoom]));
				}
				else if (dir == 2)
				{
					if (point.X - descentScaled < MainWindow.regla && MainWindow.hScrollValue == 0)
					{
						point.X = MainWindow.regla + descentScaled;
						startpoint.X = MainWindow.ajusta_mmX(point.X);
					}
					rectangle = new Rectangle(point.X - descentScaled, point.Y, (int)(size.Height * MainWindow.mult[zoom]), (int)scaledWidth);
					image.RotateFlip(RotateFlipType.Rotate90FlipNone);
				}
				else if (dir == 3)
				{
					if (point.X - (int)scaledWidth < MainWindow.regla && MainWindow.hScrollValue == 0)
					{
						point.X = MainWindow.regla + (int)scaledWidth;
						startpoint.X = MainWindow.ajusta_mmX(point.X);
					}
					if (point.Y - descentScaled < MainWindow.regla && MainWindow.vScrollValue == 0)
					{
						point.Y = MainWindow.regla + descentScaled;
						startpoint.Y = MainWindow.ajusta_mmY(point.Y);
					}
					rectangle = new Rectangle(point.X - (int)scaledWidth, point.Y - descentScaled, (int)scaledWidth, (int)(size.Height * MainWindow.mult[zoom]));
					image.RotateFlip(RotateFlipType.Rotate180FlipNone);
				}
				else
				{
					if (point.X - ascentScaled < MainWindow.regla && MainWindow.hScrollValue == 0)
					{
						point.X = MainWindow.regla + ascentScaled;
						startpoint.X = MainWindow.ajusta_mmX(point.X);
					}
					if (point.Y - (int)scaledWidth < MainWindow.regla && MainWindow.vScrollValue == 0)
					{
						point.Y = (int)scaledWidth + MainWindow.regla;
						startpoint.Y = MainWindow.ajusta_mmY(point.Y);
					}
					rectangle = new Rectangle(point.X - ascentScaled, point.Y - (int)scaledWidth, (int)(size.Height * MainWindow.mult[zoom]), (int)scaledWidth);
					image.RotateFlip(RotateFlipType.Rotate270FlipNone);
				}
				g.DrawImage(image, rectangle);
				Rect.X = MainWindow.ajusta_mmX(rectangle.X);
				Rect.Y = MainWindow.ajusta_mmY(rectangle.Y);
				Rect.Width = MainWindow.PixelsToMm(rectangle.Width);
				Rect.Height = MainWindow.PixelsToMm(rectangle.Height);
				// For a new or selected element, draws red guide lines through startpoint from the
				// ruler out to fixed pixel limits of 800 and 1200.
				if (isnew || selected)
				{
					int x = MainWindow.MmToScreenX(startpoint.X);
					int y = MainWindow.regla;
					int x2 = MainWindow.MmToScreenX(startpoint.X);
					int y2 = 800;
					g.DrawLine(Pens.Red, x, y, x2, y2);
					x = MainWindow.regla;
					y = MainWindow.MmToScreenY(startpoint.Y);
					x2 = 1200;
					y2 = MainWindow.MmToScreenY(startpoint.Y);
					g.DrawLine(Pens.Red, x, y, x2, y2);
				}
				graphics.Dispose();
				image.Dispose();
				brush.Dispose();
				font.Dispose();
				// The collection exists only in the custom-font branch.
				if (privateFontCollection != null)
				{
					privateFontCollection.Dispose();
				}
			}

			public void CambiaEndpoint(Point endpoint)
			{
			}

			/// <summary>
			/// These change only Rect; the next Draw rebuilds Rect from startpoint, which undoes
			/// them.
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
			/// Does nothing unless the element is selected or marked; otherwise it moves startpoint
			/// and Rect by the same clamped amount.
			/// </summary>
			public void Mueve(Point movepoint)
			{
				if (selected || selected_M)
				{
					// A move that would take the box past 0 stops it at 0.
					if (Rect.X + movepoint.X < 0)
					{
						movepoint.X = -Rect.X;
					}
					if (Rect.Y + movepoint.Y < 0)
					{
						movepoint.Y = -Rect.Y;
					}
					startpoint.X = startpoint.X + movepoint.X;
					Rect.X = Rect.X + movepoint.X;
					startpoint.Y = startpoint.Y + movepoint.Y;
					Rect.Y = Rect.Y + movepoint.Y;
				}
			}

			/// <summary>
			/// Turns the element a quarter turn on the label: dir goes 1→2→3→4→1, the new X is
			/// labelwidth minus the old Y, and the new Y is the old X. With labelwidth 100, the
			/// point (10,30) becomes (70,10). Rect's width and height are swapped until the next
			/// Draw.
			/// </summary>
			public void Rotate()
			{
				dir++;
				if (dir > 4)
				{
					dir = 1;
				}
				int y = startpoint.Y;
				startpoint.Y = startpoint.X;
				startpoint.X = MainWindow.labelwidth - y;
				int height = Rect.Height;
				Rect.Height = Rect.Width;
				Rect.Width = height;
			}

			/// <summary>
			/// Returns an offset copy with its own arrays, copying every element so the copy shares
			/// no arrays with this shape; all four arrays must have at least 96 entries.
			/// </summary>
			public IShape Copia(int dX, int dY)
			{
				Point startpoint = new Point(this.startpoint.X + dX, this.startpoint.Y + dY);
				rec_shift rec_shift = default(rec_shift);
				rec_shift.cab.altura = altura;
				rec_shift.cab.anchura = anchura;
				rec_shift.semanal = semanal;
				rec_shift.nshift = nshift;
				rec_shift.cab.dir = dir;
				rec_shift.cab.font = font;
				rec_shift.cab.namefont = namefont;
				rec_shift.cab.rev = Reversed;
				rec_shift.cab.visible = visible;
				rec_shift.dias = new int[96];
				rec_shift.datos = new string[96];
				rec_shift.inicios = new ushort[96];
				rec_shift.finales = new ushort[96];
				for (int i = 0; i <= 95; i++)
				{
					rec_shift.dias[i] = dias[i];
					rec_shift.datos[i] = datos[i];
					rec_shift.inicios[i] = inicios[i];
					rec_shift.finales[i] = finales[i];
				}
				shiftcode shiftcode = new shiftcode(startpoint, rec_shift);
				if (dX != 0)
				{
					shiftcode.selected_M = true;
				}
				return shiftcode;
			}

			/// <summary>
			/// Sets the unsaved-changes flag and exposes this element's settings through
			/// MainWindow.shift_obj. The arrays are passed by reference, so in-place edits to
			/// shift_obj's arrays change this shape immediately, before ModificaObj runs.
			/// </summary>
			public void RellenaObj()
			{
				MainWindow.haycambios = true;
				MainWindow.shift_obj.cab.altura = altura;
				MainWindow.shift_obj.cab.anchura = anchura;
				MainWindow.shift_obj.semanal = semanal;
				MainWindow.shift_obj.nshift = nshift;
				MainWindow.shift_obj.dias = dias;
				MainWindow.shift_obj.datos = datos;
				MainWindow.shift_obj.inicios = inicios;
				MainWindow.shift_obj.finales = finales;
				MainWindow.shift_obj.cab.dir = dir;
				MainWindow.shift_obj.cab.font = font;
				MainWindow.shift_obj.cab.namefont = namefont;
				MainWindow.shift_obj.cab.rev = Reversed;
				MainWindow.shift_obj.cab.visible = visible;
			}

			/// <summary>
			/// Reads the edited values back from MainWindow.shift_obj and takes over its array
			/// references.
			/// </summary>
			public void ModificaObj()
			{
				altura = MainWindow.shift_obj.cab.altura;
				anchura = MainWindow.shift_obj.cab.anchura;
				semanal = MainWindow.shift_obj.semanal;
				nshift = MainWindow.shift_obj.nshift;
				dias = MainWindow.shift_obj.dias;
				datos = MainWindow.shift_obj.datos;
				inicios = MainWindow.shift_obj.inicios;
				finales = MainWindow.shift_obj.finales;
				dir = MainWindow.shift_obj.cab.dir;
				font = MainWindow.shift_obj.cab.font;
				namefont = MainWindow.shift_obj.cab.namefont;
				Reversed = MainWindow.shift_obj.cab.rev;
				visible = MainWindow.shift_obj.cab.visible;
			}

			/// <summary>
			/// If the element is visible, sends "T,x*10,y*10,dir," then the font, height, width and
			/// reverse settings followed by ";", then "[|K,n|]" and a carriage return. For example,
			/// startpoint (5,12), dir 1, font 2, altura 10, anchura 100, Reversed 0 and nshift 3
			/// give "T,50,120,1,", "2,10,100,0;" and "[|K,3|]". It then sends the shift's
			/// definition if MainWindow.shiftcodes shows it has not been sent yet.
			/// </summary>
			public void SeEnvia()
			{
				if (visible == 1)
				{
					MainWindow.Envia("T," + startpoint.X * 10 + "," + startpoint.Y * 10 + "," + dir + ",");
					if (font == byte.MaxValue)
					{
						// A custom font is sent as its number from NumeroFont plus 8.
						int fontNumber = MainWindow.NumeroFont(namefont) + 8;
						MainWindow.Envia(fontNumber + "," + altura + "," + anchura + "," + Reversed + ";");
					}
					else
					{
						MainWindow.Envia(font.ToString() + "," + altura + "," + anchura + "," + Reversed + ";");
					}
					MainWindow.Envia("[|K," + nshift + "|]");
					byte[] carriageReturn = new byte[1];
					carriageReturn[0] = 13;
					MainWindow.Envia(carriageReturn, 0, 1);
				}
				// Each non-empty entry adds ",day,text,start,end". For example, an entry for every
				// day with text A from 360 to 840 gives "K,3,0,A,360,840;". Setting the flag stops
				// later elements with the same nshift from resending it.
				if (!MainWindow.shiftcodes[nshift])
				{
					string shiftData = "K," + nshift;
					for (int i = 0; i <= 95; i++)
					{
						if (datos[i] != "")
						{
							shiftData += ",";
							if (dias[i] == 255)
							{
								shiftData += "0,";
							}
							else
							{
								shiftData = shiftData + dias[i] + ",";
							}
							shiftData = shiftData + datos[i] + "," + inicios[i] + "," + finales[i];
						}
					}
					shiftData += ";";
					MainWindow.Envia(shiftData);
					byte[] carriageReturn2 = new byte[1];
					carriageReturn2[0] = 13;
					MainWindow.Envia(carriageReturn2, 0, 1);
					MainWindow.shiftcodes[nshift] = true;
				}
			}

			/// <summary>
			/// Adds the custom font name to MainWindow.ttfs if it is not already there. Once
			/// fontFileCount reaches CargaFont.maxfonts, new names are not added.
			/// </summary>
			public void RellenaListas()
			{
				if (font == byte.MaxValue)
				{
					bool found = false;
					for (int i = 0; i < CargaFont.maxfonts; i++)
					{
						if (namefont == MainWindow.ttfs[i])
						{
							found = true;
						}
					}
					if (!found && MainWindow.fontFileCount < CargaFont.maxfonts)
					{
						MainWindow.ttfs[MainWindow.fontFileCount] = namefont;
						MainWindow.fontFileCount++;
					}
				}
			}

			/// <summary>
			/// When NombreTTF returns an empty string for the custom font, the element switches to
			/// built-in font 1 and returns the missing name; in every other case it returns "".
			/// </summary>
			public string CompruebaFont()
			{
				if (font == byte.MaxValue)
				{
					string fileName = NombreTTF(namefont);
					if (fileName == "")
					{
						font = 1;
						return namefont;
					}
					return "";
				}
				return "";
			}

			public bool CompruebaGraf()
			{
				return true;
			}

			/// <summary>
			/// Shift codes never produce a PCX file; only texto's version writes one.
			/// </summary>
			public bool GeneraPCX()
			{
				return false;
			}
		}

		[Serializable]
		public partial class fecha : IShape
		{
			private Point startpoint;

			private Rectangle Rect;

			private ushort dir;

			private ushort font;

			private string namefont;

			private ushort altura;

			private ushort anchura;

			private ushort Reversed;

			private ushort visible;

			/// <summary>
			/// The fields from here on are read from rec_fecha. Display uses variable (which puts
			/// titulo first), tablai, separador, the add offsets and contenido.
			/// </summary>
			private ushort nfecha;

			private bool variable;

			private bool imptit;

			private bool seven;

			/// <summary>
			/// 0 means the built-in names in upper case, 255 means the built-in names as stored,
			/// and any other value is a 1-based index into MainWindow.tablas.
			/// </summary>
			private byte tablai;

			private bool vhoraria;

			private byte separador;

			private ushort addD;

			private ushort addM;

			private ushort addY;

			private string titulo;

			/// <summary>
			/// Up to 20 field codes (0 to 17), where 255 marks an unused slot.
			/// </summary>
			private byte[] contenido;

			private bool selected;

			private bool selected_M;

			private ushort reserva;

			/// <summary>
			/// contenido takes over f's array reference, replacing the new array allocated just
			/// before it.
			/// </summary>
			public fecha(Point startpoint, rec_fecha f)
			{
				this.startpoint = startpoint;
				Rect = new Rectangle(startpoint.X, startpoint.Y, 0, 0);
				dir = f.cab.dir;
				font = f.cab.font;
				namefont = f.cab.namefont;
				altura = f.cab.altura;
				anchura = f.cab.anchura;
				Reversed = f.cab.rev;
				visible = f.cab.visible;
				variable = f.variable;
				imptit = f.imptit;
				seven = f.seven;
				vhoraria = f.vhoraria;
				separador = f.separador;
				tablai = f.tablai;
				addD = f.addD;
				addM = f.addM;
				addY = f.addY;
				titulo = f.titulo;
				contenido = new byte[20];
				contenido = f.contenido;
				selected = false;
				selected_M = false;
				nfecha = f.nfecha;
				reserva = 0;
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
			/// Applies the day offset, then the month offset, then the year offset to today's date.
			/// AddMonths clamps the day, so 31 January plus one month is the last day of February.
			/// Week numbers follow the current culture's calendar, with weeks starting on Monday
			/// and the first week being the one with at least four days.
			/// </summary>
			private string Display()
			{
				string result = "";
				if (variable)
				{
					result = titulo;
				}
				DateTime date = DateTime.Today.AddDays(addD).AddMonths(addM).AddYears(addY);
				string day = date.Date.Day.ToString();
				string month = date.Date.Month.ToString();
				int monthNumber = date.Date.Month;
				string year = date.Date.Year.ToString();
				// Substring(2,2) assumes a four-digit year: 2024 gives "24" and its last digit
				// "4".
				string shortYear = year.Substring(2, 2);
				string lastYearDigit = year.Substring(3, 1);
				// The day of the week is counted from Sunday = 0, which also indexes nombredias
				// and the tables' dias.
				int dayOfWeek = (int)date.DayOfWeek;
				string weekText = CultureInfo.CurrentCulture.Calendar.GetWeekOfYear(date, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday).ToString();
				string dayOfYear = date.DayOfYear.ToString();
				for (int i = 0; i < 20; i++)
				{
					if (contenido[i] != 255)
					{
						// The separator goes before every used slot except slot 0. If slot 0 is
						// 255, the first field still gets a leading separator, and a code outside
						// 0-17 adds only its separator. With a separator S, the codes 1, 7, 13 on
						// 5 March 2024 give "05S03S2024".
						if (i > 0)
						{
							result += Textos.separa[separador];
						}
						switch (contenido[i])
						{
						case 0:
							result += day;
							break;
						case 1:
							if (day.Length == 1)
							{
								result = result + "0" + day;
							}
							else
							{
								result += day;
							}
							break;
						case 2:
							result += dayOfWeek.ToString();
							break;
						case 3:
							result += (dayOfWeek + 1).ToString();
							break;
						// Codes 4 and 8 take the first three letters of the name and fall back to
						// "xxx" when a table entry is shorter than 3 characters.
						case 4:
							if (tablai == 0)
							{
								result += MainWindow.nombredias[dayOfWeek].Substring(0, 3).ToUpper();
							}
							else if (tablai == byte.MaxValue)
							{
								result += MainWindow.nombredias[dayOfWeek].Substring(0, 3);
							}
							else if (MainWindow.tablas[tablai - 1].dias[dayOfWeek].Length > 2)
							{
								result += MainWindow.tablas[tablai - 1].dias[dayOfWeek].Substring(0, 3);
							}
							else
							{
								result += "xxx";
							}
							break;
						case 5:
							if (tablai == 0)
							{
								result += MainWindow.nombredias[dayOfWeek].ToUpper();
							}
							else if (tablai == byte.MaxValue)
							{
								result += MainWindow.nombredias[dayOfWeek];
							}
							else
							{
								result += MainWindow.tablas[tablai - 1].dias[dayOfWeek];
							}
							break;
						case 6:
							result += month;
							break;
						case 7:
							if (month.Length == 1)
							{
								result = result + "0" + month;
							}
							else
							{
								result += month;
							}
							break;
						case 8:
							if (tablai == 0)
							{
								result += MainWindow.nombremeses[monthNumber - 1].Substring(0, 3).ToUpper();
							}
							else if (tablai == byte.MaxValue)
							{
								result += MainWindow.nombremeses[monthNumber - 1].Substring(0, 3);
							}
							else if (MainWindow.tablas[tablai - 1].meses[monthNumber - 1].Length > 2)
							{
								result += MainWindow.tablas[tablai - 1].meses[monthNumber - 1].Substring(0, 3);
							}
							else
							{
								result += "xxx";
							}
							break;
						case 9:
							if (tablai == 0)
							{
								result += MainWindow.nombremeses[monthNumber - 1].ToUpper();
							}
							else if (tablai == byte.MaxValue)
							{
								result += MainWindow.nombremeses[monthNumber - 1];
							}
							else if (MainWindow.tablas[tablai - 1].meses[monthNumber - 1].Length > 0)
							{
								result += MainWindow.tablas[tablai - 1].meses[monthNumber - 1];
							}
							else
							{
								result += "xxx";
							}
							break;
						case 10:
							result += lastYearDigit;
							break;
						// Two-digit year without a leading zero: 2005 gives "5" and 2024 gives
						// "24".
						case 11:
							if (shortYear[0] != '0')
							{
								result += shortYear;
							}
							else
							{
								result += shortYear[1];
							}
							break;
						case 12:
							result += shortYear;
							break;
						case 13:
							result += year;
							break;
						case 14:
							result += dayOfYear;
							break;
						// Day of year padded to three digits, e.g. 45 becomes "045"; code 17 pads
						// the week number to two digits the same way.
						case 15:
						{
							string paddedDayOfYear = dayOfYear;
							while (paddedDayOfYear.Length < 3)
							{
								paddedDayOfYear = "0" + paddedDayOfYear;
							}
							result += paddedDayOfYear;
							break;
						}
						case 16:
							result += weekText;
							break;
						case 17:
							while (weekText.Length < 2)
							{
								weekText = "0" + weekText;
							}
							result += weekText;
							break;
						}
					}
				}
				// An empty result (no title and no fields) is shown as "XXXX".
				if (result == "")
				{
					result = "XXXX";
				}
				return result;
			}
		}
	}
}
