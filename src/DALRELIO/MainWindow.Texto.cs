using System;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Windows.Forms;

namespace DALRELIO
{
	public partial class MainWindow
	{
		/// <summary>
		/// A one-line text element. clase 0 is fixed text; 1-7 are the variable kinds (field,
		/// multiple field, RS, counter, audit code, general data) and show a placeholder.
		/// </summary>
		[Serializable]
		public partial class texto : IShape
		{
			private Point startpoint;

			private Rectangle Rect;

			private ushort dir;

			private ushort font;

			private string namefont;

			private ushort gfont;

			private ushort altura;

			private ushort anchura;

			private ushort Reversed;

			private ushort visible;

			private int clase;

			private ushort atri1;

			private ushort atri2;

			private ushort atri3;

			private ushort atri4;

			private ushort atri5;

			private ushort atri6;

			private ushort atri7;

			private string textofijo;

			private bool selected;

			private bool selected_M;

			private ushort reserva;

			public texto(Point startpoint, rec_texto t)
			{
				this.startpoint = startpoint;
				Rect = new Rectangle(startpoint.X, startpoint.Y, 0, 0);
				dir = t.cab.dir;
				font = t.cab.font;
				namefont = t.cab.namefont;
				gfont = t.cab.gfont;
				altura = t.cab.altura;
				anchura = t.cab.anchura;
				Reversed = t.cab.rev;
				visible = t.cab.visible;
				clase = t.clase;
				atri1 = t.atri1;
				atri2 = t.atri2;
				atri3 = t.atri3;
				atri4 = t.atri4;
				atri5 = t.atri5;
				atri6 = t.atri6;
				atri7 = t.atri7;
				textofijo = t.textofijo;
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
			/// Fixed text shows itself. The variable kinds have no value at design time and show
			/// "XXXX", after their title when it is printed; the audit code shows Calcula_audit1.
			/// </summary>
			private string Display()
			{
				string result = "";
				switch (clase)
				{
				case 0:
					return textofijo;
				case 1:
				case 2:
				case 5:
					if (atri2 != 0)
					{
						result = textofijo;
					}
					break;
				case 6:
					return Calcula_audit1();
				}
				return result + "XXXX";
			}

			public void Draw(Graphics g, bool isnew)
			{
				SolidBrush brush;
				Font font;
				// byte.MaxValue marks a TrueType font that is loaded from its file by name; other
				// values index the built-in families.
				if (this.font != byte.MaxValue)
				{
					// Font 3 is stored back as 1, as the other text elements do.
					if (this.font == 3)
					{
						this.font = 1;
					}
					// Fonts 1 and 2 share family 1 and differ only by the style taken from
					// style[font].
					int fontIndex = this.font;
					if (fontIndex == 2)
					{
						fontIndex = 1;
					}
					font = new Font(MainWindow.PrivateFonts.Families[fontIndex], altura * 2, MainWindow.style[this.font]);
				}
				else
				{
					PrivateFontCollection privateFontCollection = new PrivateFontCollection();
					privateFontCollection.AddFontFile(NombreTTF(namefont));
					// Families[0] is the family of the one file just added. The first style it
					// offers is used, and if it offers none, Bold|Italic is tried before falling
					// back to built-in family 0.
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
				// Reversed text is white on a filled background, and that background then shows
				// selection and visibility instead of the text colour.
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
				int cellAscent = font.FontFamily.GetCellAscent(font.Style);
				int cellDescent = font.FontFamily.GetCellDescent(font.Style);
				// The measured height is split between ascent and descent, so that startpoint is
				// the baseline in every direction.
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
				// Shifted left by half of altura, the offset GeneraPCX uses for the printed image.
				graphics.DrawString(Display(), font, brush, new Point(-(altura / 2), 0));
				// anchura is a percentage of the measured width. For example, anchura 150, width
				// 80 and mult 2 give 240 pixels.
				double scaledWidth = anchura / 100.0 * size.Width * MainWindow.mult[zoom];
				Rectangle rectangle;
				// dir 1 draws unrotated, 2 at 90 degrees, 3 at 180, and any other value at 270.
				// Near the ruler, and only while scrolled to 0, the text is pushed out from under
				// it and startpoint is written back, so drawing can move the element.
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
					// Turned a quarter, the height and the stretched width swap places in the box.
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
				// Rect is the on-screen box in millimetres; hit tests and moves use it.
				Rect.X = MainWindow.ajusta_mmX(rectangle.X);
				Rect.Y = MainWindow.ajusta_mmY(rectangle.Y);
				Rect.Width = MainWindow.PixelsToMm(rectangle.Width);
				Rect.Height = MainWindow.PixelsToMm(rectangle.Height);
				// Red guide lines through startpoint mark a new or selected element.
				if (isnew || selected)
				{
					g.DrawLine(Pens.Red, MainWindow.MmToScreenX(startpoint.X), MainWindow.regla, MainWindow.MmToScreenX(startpoint.X), 800);
					g.DrawLine(Pens.Red, MainWindow.regla, MainWindow.MmToScreenY(startpoint.Y), 1200, MainWindow.MmToScreenY(startpoint.Y));
				}
			}

			/// <summary>
			/// A text's size comes from its font, not from an end point.
			/// </summary>
			public void CambiaEndpoint(Point endpoint)
			{
			}

			/// <summary>
			/// The Cambia methods change only Rect; the next Draw rebuilds Rect from startpoint.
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

			public void Mueve(Point movepoint)
			{
				if (selected || selected_M)
				{
					// A move past the edge stops at 0.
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
			/// dir cycles 1, 2, 3, 4, 1. The point turns a quarter about the label: (x,y) becomes
			/// (labelwidth - y, x), so with labelwidth 100, (10,20) becomes (80,10).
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

			public IShape Copia(int dX, int dY)
			{
				Point startpoint = new Point(this.startpoint.X + dX, this.startpoint.Y + dY);
				rec_texto rec = default(rec_texto);
				rec.cab.dir = dir;
				rec.cab.font = font;
				rec.cab.namefont = namefont;
				rec.cab.gfont = gfont;
				rec.cab.altura = altura;
				rec.cab.anchura = anchura;
				rec.cab.rev = Reversed;
				rec.cab.visible = visible;
				rec.clase = clase;
				rec.atri1 = atri1;
				rec.atri2 = atri2;
				rec.atri3 = atri3;
				rec.atri4 = atri4;
				rec.atri5 = atri5;
				rec.atri6 = atri6;
				rec.atri7 = atri7;
				rec.textofijo = textofijo;
				texto texto = new texto(startpoint, rec);
				// A copy shifted sideways joins the multiple selection; a copy with dX 0 starts
				// unselected.
				if (dX != 0)
				{
					texto.selected_M = true;
				}
				return texto;
			}

			public void RellenaObj()
			{
				// Copying to texto_obj counts as a change to the design.
				MainWindow.haycambios = true;
				MainWindow.texto_obj.cab.dir = dir;
				MainWindow.texto_obj.cab.font = font;
				MainWindow.texto_obj.cab.namefont = namefont;
				MainWindow.texto_obj.cab.gfont = gfont;
				MainWindow.texto_obj.cab.altura = altura;
				MainWindow.texto_obj.cab.anchura = anchura;
				MainWindow.texto_obj.cab.rev = Reversed;
				MainWindow.texto_obj.cab.visible = visible;
				MainWindow.texto_obj.clase = clase;
				MainWindow.texto_obj.atri1 = atri1;
				MainWindow.texto_obj.atri2 = atri2;
				MainWindow.texto_obj.atri3 = atri3;
				MainWindow.texto_obj.atri4 = atri4;
				MainWindow.texto_obj.atri5 = atri5;
				MainWindow.texto_obj.atri6 = atri6;
				MainWindow.texto_obj.atri7 = atri7;
				MainWindow.texto_obj.textofijo = textofijo;
			}

			/// <summary>
			/// Only the attributes are taken back; the position stays.
			/// </summary>
			public void ModificaObj()
			{
				dir = MainWindow.texto_obj.cab.dir;
				font = MainWindow.texto_obj.cab.font;
				namefont = MainWindow.texto_obj.cab.namefont;
				gfont = MainWindow.texto_obj.cab.gfont;
				altura = MainWindow.texto_obj.cab.altura;
				anchura = MainWindow.texto_obj.cab.anchura;
				Reversed = MainWindow.texto_obj.cab.rev;
				visible = MainWindow.texto_obj.cab.visible;
				clase = MainWindow.texto_obj.clase;
				atri1 = MainWindow.texto_obj.atri1;
				atri2 = MainWindow.texto_obj.atri2;
				atri3 = MainWindow.texto_obj.atri3;
				atri4 = MainWindow.texto_obj.atri4;
				atri5 = MainWindow.texto_obj.atri5;
				atri6 = MainWindow.texto_obj.atri6;
				atri7 = MainWindow.texto_obj.atri7;
				textofijo = MainWindow.texto_obj.textofijo;
			}

			/// <summary>
			/// Fixed text in a TrueType font with gfont 1 goes as a G record with a PCX image, as
			/// parrafo does. Everything else goes as one T record whose content follows clase.
			/// Hidden elements send nothing.
			/// </summary>
			public void SeEnvia()
			{
				if (visible != 1)
				{
					return;
				}
				if (clase == 0 && font == byte.MaxValue && gfont == 1)
				{
					switch (dir)
					{
					case 1:
						MainWindow.Envia("G," + Rect.X * 10 + "," + Rect.Y * 10 + "," + dir + ",");
						break;
					case 2:
						MainWindow.Envia("G," + (Rect.X + Rect.Width) * 10 + "," + Rect.Y * 10 + "," + dir + ",");
						break;
					case 3:
						MainWindow.Envia("G," + (Rect.X + Rect.Width) * 10 + "," + (Rect.Y + Rect.Height) * 10 + "," + dir + ",");
						break;
					case 4:
						MainWindow.Envia("G," + Rect.X * 10 + "," + (Rect.Y + Rect.Height) * 10 + "," + dir + ",");
						break;
					}
					GeneraPCX();
					string pcxPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\jds7\\jds7aux.pcx";
					byte[] pcx = File.ReadAllBytes(pcxPath);
					MainWindow.Envia(pcx.Length + ",");
					int nbytes = 0;
					// The bytes go out one at a time, with a 100 ms pause after every 1001 bytes.
					for (int i = 0; i < pcx.Length; i++)
					{
						MainWindow.Envia(pcx, i, 1);
						nbytes++;
						if (nbytes > 1000)
						{
							System.Threading.Thread.Sleep(100);
							nbytes = 0;
						}
					}
					// The wait for the buffer is skipped when grabaimp is set.
					if (!MainWindow.grabaimp)
					{
						MainWindow.EsperaBuffer();
					}
					// The PCX file is deleted only after every byte of it has been sent.
					File.Delete(pcxPath);
				}
				else
				{
					// A T record is placed at startpoint, the text baseline, not at the Rect
					// corner. For example, startpoint (12,30) goes out as "T,120,300,dir,".
					MainWindow.Envia("T," + startpoint.X * 10 + "," + startpoint.Y * 10 + "," + dir + ",");
					if (font == byte.MaxValue)
					{
						// TrueType fonts are numbered after the fixed ones, so the number
						// NumeroFont gives goes out plus 8.
						int fontNumber = MainWindow.NumeroFont(namefont) + 8;
						MainWindow.Envia(fontNumber + "," + altura + "," + anchura + "," + Reversed + ";");
					}
					else
					{
						MainWindow.Envia(font + "," + altura + "," + anchura + "," + Reversed + ";");
					}
					string cadena = "";
					switch (clase)
					{
					case 0:
						cadena = textofijo;
						break;
					case 1:
					case 2:
						// N when atri6 is set (numeric), A otherwise; then the field index atri5,
						// then 1 or 0 for whether the title is printed.
						cadena = (atri6 != 0 ? "[|N," : "[|A,") + atri5 + (atri2 != 0 ? ",1,1|]" : ",0,1|]");
						break;
					case 3:
						CMult c = new CMult();
						// atri1 is the combination number from 1, RellenaStCmult takes its index.
						cadena = c.RellenaStCmult(atri1 - 1);
						c.Dispose();
						break;
					case 4:
						cadena = (char)2 + atri1.ToString() + "," + atri2.ToString() + (char)2;
						break;
					case 5:
						cadena = "[|C," + atri6 + "|]";
						break;
					case 6:
						cadena = Calcula_audit1();
						break;
					case 7:
						cadena = "[|V," + atri1 + "|]";
						break;
					}
					MainWindow.Envia_UTF8(cadena);
				}
				// Every record, G or T, ends with one carriage return byte.
				byte[] carriageReturn = new byte[1];
				carriageReturn[0] = 13;
				MainWindow.Envia(carriageReturn, 0, 1);
			}

			/// <summary>
			/// Registers the TrueType name of a text that is not sent as an image, and the
			/// settings of a variable field (by atri5) or a counter (by atri6).
			/// </summary>
			public void RellenaListas()
			{
				// A font is listed once, and only while the list is below maxfonts.
				if (font == byte.MaxValue && !(clase == 0 && gfont == 1))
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
				if (clase == 1 || clase == 2)
				{
					// Fields are indexed by atri5 and counters by atri6; haycc counts each element
					// registered.
					MainWindow.camposvar[atri5].titulo = textofijo;
					MainWindow.camposvar[atri5].imptitulo = atri2 != 0;
					MainWindow.camposvar[atri5].numerico = atri6 != 0;
					MainWindow.camposvar[atri5].longitud = atri3;
					MainWindow.camposvar[atri5].decimales = atri4;
					MainWindow.camposvar[atri5].fgrid = -1;
					MainWindow.haycc++;
				}
				else if (clase == 5)
				{
					MainWindow.contadores[atri6].titulo = textofijo;
					MainWindow.contadores[atri6].imptitulo = atri2 != 0;
					MainWindow.contadores[atri6].creciente = atri1 != 0;
					MainWindow.contadores[atri6].longitud = atri5;
					MainWindow.contadores[atri6].fgrid = -1;
					MainWindow.haycc++;
				}
			}

			public string CompruebaFont()
			{
				if (font == byte.MaxValue)
				{
					string fileName = NombreTTF(namefont);
					// An empty name means the file was not found. The element falls back to font
					// 1, and the missing name is returned so it can be reported.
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
		}
	}
}
