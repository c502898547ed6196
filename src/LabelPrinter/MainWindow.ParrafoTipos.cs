/*
 * Holds the shape contract for label elements and the paragraph shape's members that sync it with
 * its edit record, list its TrueType font, check that font and send it to the printer. A paragraph
 * with a named font and gfont 1 is rendered by GeneraPCX into a monochrome PCX file, which SeEnvia
 * streams byte by byte and then deletes. Any other paragraph goes out as one text command per
 * non-empty line. Alongside sit packed TrueType header layouts, the record structs that shapes are
 * edited through, a shape-kind enum and the binder used when reading saved label files.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace DALRELIO
{
	public partial class MainWindow : Form
	{
		/// <summary>
		/// Contract for a label element, covering drawing, geometry edits, single and multiple
		/// selection, offset copies, syncing with its edit record, font and graphic checks, and
		/// sending to the printer.
		/// </summary>
		public interface IShape
		{
		    void Draw( System.Drawing.Graphics g, bool isnew );
		    void CambiaEndpoint( System.Drawing.Point endpoint );
		    void CambiaX( int X );
		    void CambiaY( int Y );
		    void CambiaWidth( int W );
		    void CambiaHeight( int H );
		    void Mueve( System.Drawing.Point movepoint);
		    void Rotate( );
	    	void Selecciona( bool sel );
	    	void Selecciona_M( bool sel );
	    	bool Seleccionado();
	    	bool Seleccionado_M();
	    	System.Drawing.Rectangle Area();
	    	IShape Copia( int dX, int dY);
	    	void RellenaObj();
	    	void ModificaObj();
	    	void SeEnvia();
	    	void RellenaListas();
	    	string CompruebaFont();
	    	bool CompruebaGraf();
	    	bool GeneraPCX();
		}

		public partial class parrafo : IShape
		{
			/// <summary>
			/// Copies every value from parrafo_obj back into the shape's own fields, so edits made
			/// on that record take effect. Header values come from its cab, and the paragraph
			/// values come from the record itself.
			/// </summary>
			public void ModificaObj()
			{
				altura = parrafo_obj.cab.altura;
				anchura = parrafo_obj.cab.anchura;
				atri1 = parrafo_obj.atri1;
				atri2 = parrafo_obj.atri2;
				atri3 = parrafo_obj.atri3;
				atri4 = parrafo_obj.atri4;
				atri5 = parrafo_obj.atri5;
				atri6 = parrafo_obj.atri6;
				interlin = parrafo_obj.interlin;
				alineado = parrafo_obj.alineado;
		        gfont = parrafo_obj.cab.gfont;
		        dir = parrafo_obj.cab.dir;
		        font = parrafo_obj.cab.font;
		        namefont = parrafo_obj.cab.namefont;
		        rev = parrafo_obj.cab.rev;
		        visible = parrafo_obj.cab.visible;
		        textofijo = parrafo_obj.textofijo;
		        tparrafo = parrafo_obj.tparrafo;
			}

	        /// <summary>
	        /// Writes nothing for an invisible paragraph. Positions are sent multiplied by 10, and
	        /// each command block is closed by a carriage return byte.
	        /// </summary>
	        public void SeEnvia()
	        {
	        	if (visible == 0)
	        	{
	        		return;
	        	}
	        	Font lfont;
	        	int ascent;
	        	int descend;
	        	float taline;
	        	float tlinel;
	        	SizeF tsize;
	        	int linew;
	        	const string muestra = "ab";
	        	int x;
	        	int y;
	        	int fontNumber;
	        	// A named font (255) with gfont 1 is sent as a bitmap; every other case is sent as
	        	// printer text.
	        	if (font == 255 && gfont == 1)
	        	{
	        		// Picks the anchor corner for the rotation: top-left for dir 1, top-right for
	        		// 2, bottom-right for 3 and bottom-left for 4. With Rect (5,8,20,10) and dir 3
	        		// the header is "G,250,180,3,".
	        		switch (dir)
	        		{
	        			case 1	:
	        				Envia("G," + (Rect.X * 10).ToString() + "," + (Rect.Y * 10).ToString() + "," + dir.ToString() + ",");
	        				break;
	        			case 2	:
	        				Envia("G," + ((Rect.X + Rect.Width) * 10).ToString() + "," + (Rect.Y * 10).ToString() + "," + dir.ToString() + ",");
	        				break;
	        			case 3	:
	        				Envia("G," + ((Rect.X + Rect.Width) * 10).ToString() + "," + ((Rect.Y + Rect.Height) * 10).ToString() + "," + dir.ToString() + ",");
	        				break;
	        			case 4	:
	        				Envia("G," + (Rect.X * 10).ToString() + "," + ((Rect.Y + Rect.Height) * 10).ToString() + "," + dir.ToString() + ",");
	        				break;
	        		}
					// Creates the PCX file that the next lines open, measure, stream and delete,
					// so it must run first.
					this.GeneraPCX();
					string autopath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\jds7\\jds7aux.pcx";
					FileInfo bajada = new FileInfo(autopath);
					FileStream fscodes = new FileStream(autopath, FileMode.Open);
					Envia(bajada.Length.ToString() + ",");
					byte[] fichero = new byte[1];
					int longfich = (int)(bajada.Length);
					int nbytes = 0;
					// Sends the file one byte at a time and pauses 100 ms each time the counter
					// passes 1000, so once per 1001 bytes. The length goes out first, followed by
					// a comma.
					while (longfich > 0) 
					{
						fichero[0] = (byte)(fscodes.ReadByte());
						Envia(fichero, 0, 1);
						longfich--;
						nbytes++;
						if (nbytes > 1000)
						{
							System.Threading.Thread.Sleep(100);
							nbytes = 0;
						}
					}
					if (grabaimp == false)
					{
						EsperaBuffer();
					}
					fscodes.Close();
					File.Delete(autopath);
					byte[] buff0 = new byte[1];
					buff0[0] = 13;
					Envia(buff0, 0, 1);
				}
				else
				{
	        		if (font != 255)
	        		{
	        			// Font 3 is rewritten to 1 on the field itself, so the change persists.
	        			// Font 2 shares family 1 but keeps its own entry in style.
	        			if (font == 3) font = 1;
	        			ushort fnt = font;
	        			if (fnt == 2) fnt = 1;
	        			lfont = new Font(PrivateFonts.Families[fnt], altura * 2, style[font]);
	        		}
	        		else
	        		{
	        			// If the constructor rejects a style, Bold and then Italic are tried, at
	        			// twice altura.
	        			try
	        			{
							lfont = new Font(namefont, altura * 2, FontStyle.Regular);
						}
						catch
						{
							try
							{
								lfont = new Font(namefont, altura * 2, FontStyle.Bold);
							}
							catch
							{
								lfont = new Font(namefont, altura * 2, FontStyle.Italic);
							}
						}
	        		}
			        tsize = TextRenderer.MeasureText(muestra, lfont);
			        ascent = lfont.FontFamily.GetCellAscent(lfont.Style);
			        descend = lfont.FontFamily.GetCellDescent(lfont.Style);
			        taline = ascent * (float)tsize.Height / (ascent + descend);
			        tlinel = descend * (float)tsize.Height / (ascent + descend);
			        x = 0;
			        y = 0;
					linew = 0;
					for (int j = 0; j < lmax; j++)
					{
						if (tparrafo[j] != null) linew++;
					}
					for (int j = 0; j < lmax; j++)
					{
						// Null and empty lines send nothing, but j still advances, so an empty
						// line leaves a gap of one interlin step.
						if (tparrafo[j] != null && tparrafo[j] != "")
						{
							// Each line moves interlin per index along the direction. With
							// startpoint (10,20), interlin 5, dir 1 and j 2, x is 100 and y is
							// (20+10)*10 = 300. Dir 2 steps x down, 3 steps y down and 4 steps x
							// up.
							switch (dir)
							{
								case 1	:
									x = startpoint.X * 10;
									y = (startpoint.Y + (j * interlin)) * 10;
									break;
								case 2	:
									x = (startpoint.X - (j * interlin)) * 10;
									y = startpoint.Y * 10;
									break;
								case 3	:
									x = startpoint.X * 10;
									y = (startpoint.Y - (j * interlin)) * 10;
									break;
								case 4	:
									x = (startpoint.X + (j * interlin)) * 10;
									y = startpoint.Y * 10;
									break;
							}
		        			Envia("T" + "," + x.ToString() + "," + y.ToString() + "," + dir.ToString() + ",");
			        		if (font == 255)
			        		{
			        			// A named font is sent as the index NumeroFont gives plus 8;
			        			// built-in fonts send their own number.
			        			fontNumber = NumeroFont(namefont);
				                fontNumber = fontNumber + 8;
								Envia("" + fontNumber.ToString() + "," + altura.ToString() + "," + anchura.ToString() + "," + rev.ToString() + ";");
							}
							else
							{
								Envia("" + font.ToString() + "," + altura.ToString() + "," + anchura.ToString() + "," + rev.ToString() + ";");
					        }
							// The line's text follows the header as UTF-8, then a carriage return
							// ends the command.
							Envia_UTF8(tparrafo[j]);
							byte[] buf = new byte[1];
							buf[0] = 13;
							Envia(buf, 0, 1);
						}
					}
				}
	        }

	        /// <summary>
	        /// Adds namefont to ttfs only for a named font sent as text (gfont 0). The whole array
	        /// is scanned so a name is stored once, and no entry is added once fontFileCount
	        /// reaches CargaFont.maxfonts.
	        /// </summary>
	        public void RellenaListas()
	        {
	        	if (font == 255 && gfont == 0)
	        	{
	        		bool es = false;
	        		for (int i = 0; i < CargaFont.maxfonts; i++)
	        		{
	        			if (namefont == ttfs[i])
	        			{
	        				es = true;
	        			}
	        		}
	        		if (es == false && fontFileCount < CargaFont.maxfonts)
	        		{
	        			ttfs[fontFileCount] = namefont;
	        			fontFileCount++;
	        		}
	        	}
	        }

	        /// <summary>
	        /// For a named font, an empty path from NombreTTF sets font to 1 and returns namefont
	        /// to the caller. Every other case returns an empty string and leaves font as it was.
	        /// </summary>
	        public string CompruebaFont()
	        {
	        	if (font == 255)
	        	{
	        		string path = NombreTTF(namefont);
	        		if (path == "")
					{
						font = 1;
						return (namefont);
					}
					else
					{
						return ("");
					}
				}
				else
				{
					return("");
				}
	        }

	        public bool CompruebaGraf()
	        {
	        	return(true);
	        }

	        /// <summary>
	        /// Returns false unless the font is named (255). Otherwise it renders the paragraph at
	        /// three times altura and writes it as jds7aux.pcx under CommonApplicationData\jds7,
	        /// returning true.
	        /// </summary>
	        public bool GeneraPCX()
	        {
	        	if (font != 255 )
				{
					return false;
				}
	        	PrivateFontCollection fontcoll = new PrivateFontCollection();
				Font tfont;
	        	fontcoll.AddFontFile(NombreTTF(namefont));
			    bool reg = fontcoll.Families[0].IsStyleAvailable(System.Drawing.FontStyle.Regular);
			    bool bld = fontcoll.Families[0].IsStyleAvailable(System.Drawing.FontStyle.Bold);
			    bool itc = fontcoll.Families[0].IsStyleAvailable(System.Drawing.FontStyle.Italic);
			    bool str = fontcoll.Families[0].IsStyleAvailable(System.Drawing.FontStyle.Strikeout);
			    bool und = fontcoll.Families[0].IsStyleAvailable(System.Drawing.FontStyle.Underline);
			    // Uses the first style the font file offers, in the order Regular, Bold, Italic,
			    // Strikeout, Underline. Failing all of those it tries Bold|Italic, then the first
			    // PrivateFonts family.
			    if (reg == true)
			    {
			    	tfont = new Font(fontcoll.Families[0], altura * 3, FontStyle.Regular);
			    }
			    else if (bld == true)
			    {
			    	tfont = new Font(fontcoll.Families[0], altura * 3, FontStyle.Bold);
			    }
			    else if (itc == true)
			    {
			    	tfont = new Font(fontcoll.Families[0], altura * 3, FontStyle.Italic);
			    }
			    else if (str == true)
			    {
			    	tfont = new Font(fontcoll.Families[0], altura * 3, FontStyle.Strikeout);
			    }
			    else if (und == true)
			    {
			    	tfont = new Font(fontcoll.Families[0], altura * 3, FontStyle.Underline);
			    }
			    else
			    {
					try
					{
						tfont = new Font(fontcoll.Families[0], (float)altura * 3,  FontStyle.Bold | FontStyle.Italic);
					}
					catch
					{
						tfont = new Font(PrivateFonts.Families[0], (float)altura * 3, FontStyle.Bold | FontStyle.Italic);
					}
				}
				Brush tbrush;
				// A reversed paragraph draws white text. Otherwise the text is light gray when
				// selected, black when visible and green when hidden.
				if (rev != 0)
				{
					tbrush = new SolidBrush(Color.White);
				}
				else if (selected == true || selected_M == true)
				{
					tbrush = new SolidBrush(Color.LightGray);
				}
				else if (visible != 0)
				{
					tbrush = new SolidBrush(Color.Black);
				}
				else
				{
					tbrush = new SolidBrush(Color.Green);
				}
	            Point tpoint = new Point(MmToScreenX(startpoint.X), MmToScreenY(startpoint.Y));
	        	Size tsize;
	        	tsize = TextRenderer.MeasureText("ab", tfont);
		        int ascent = tfont.FontFamily.GetCellAscent(tfont.Style);
		        int descend = tfont.FontFamily.GetCellDescent(tfont.Style);
		        float taline = (float)ascent * tsize.Height / (ascent + descend);
		        float tlinel = (float)descend * tsize.Height / (ascent + descend);
				int ancho = 0;
				int alto = 0;
				int nlineas = 0;
				for (int j = 0; j < lmax; j++)
				{
					if (tparrafo[j] != null)
					{
						tsize = TextRenderer.MeasureText(tparrafo[j], tfont);
						alto = tsize.Height;
						if (tsize.Width > ancho)
						{
							ancho = tsize.Width;
						}
						nlineas++;
					}
				}
				// Drops trailing empty lines from the count, stopping at index 0 or at the first
				// non-empty line. With "A","B","","" and lmax 4, nlineas goes from 4 to 2.
				for (int j = lmax - 1; j > 0 && tparrafo[j] == ""; j--)
				{
					nlineas--;
				}
				// Width is the widest measured line, passed through redondea_mm, plus 8 px.
				ancho = redondea_mm(ancho);
				ancho += 8;
				// Height is one interline step more than the line count, but never less than one
				// line of text. With nlineas 2, interlin 4 and DivisionsPerZoom[4] at 10, that gives
				// 120 px.
				alto = (nlineas + 1) * interlin * DivisionsPerZoom[4];
		        if (alto < tsize.Height)
		        {
		        	alto = tsize.Height;
		        }
				Image img = new Bitmap( ancho, alto );
				Graphics g = Graphics.FromImage(img);
				// A reversed paragraph fills its background with the colour a normal one would use
				// for text. Any other paragraph stays transparent.
				if (rev != 0)
				{
					if (selected == true || selected_M == true)
					{
						g.Clear(Color.LightGray);
					}
					else if (visible != 0)
					{
						g.Clear(Color.Black);
					}
					else
					{
						g.Clear(Color.Green);
					}
				}
				else
				{
					g.Clear(Color.Transparent);
				}
				g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
				for (int j = 0; j < nlineas; j++)
				{
					// Line j is drawn j*interlin*DivisionsPerZoom[4] px down, shifted left by half
					// of altura. With altura 10 the x offset is -5.
					g.DrawString(tparrafo[j], tfont, tbrush, tpoint = new Point(-(altura / 2), j * interlin * DivisionsPerZoom[4]));
				}
				Bitmap bimg = new Bitmap(img);
				// anchura is a width percentage, and the height is kept. A 200 px image at 50
				// becomes 100 px wide.
				if (anchura != 100)
				{
					bimg = ResizeBitmap(bimg, (bimg.Width * anchura) / 100, bimg.Height);
				}
				string autopath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\jds7";
				// The image is reduced to 1 bit per pixel, saved as a temporary BMP and converted
				// to the PCX file, and the BMP is then deleted.
				Bitmap tbmp = GDIPlus.CopyTo1pp(bimg);
				string auxpath1 = autopath + "\\jds7aux.bmp";
				using (FileStream bmpFile = File.Create(auxpath1)) tbmp.Save(bmpFile, System.Drawing.Imaging.ImageFormat.Bmp);
				Grabar_PCX(auxpath1, autopath + "\\jds7aux.pcx");
				File.Delete(auxpath1);
				tbmp.Dispose();
				bimg.Dispose();
				g.Dispose();
				img.Dispose();
				tbrush.Dispose();
				tfont.Dispose();
				fontcoll.Dispose();

	 			return true;
			}
		}

  		/// <summary>
  		/// Pack = 1 with sequential layout keeps these fields back to back with no padding, in the
  		/// order of the TrueType headers they mirror. TrueType stores these fields big-endian.
  		/// </summary>
  		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		private struct TT_OFFSET_TABLE
		{
		    public ushort uMajorVersion;
		    public ushort uMinorVersion;
		    public ushort uNumOfTables;
		    public ushort uSearchRange;
		    public ushort uEntrySelector;
		    public ushort uRangeShift;
		};

		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		private struct TT_TABLE_DIRECTORY
		{
		    public char szTag1;
		    public char szTag2;
		    public char szTag3;
		    public char szTag4;
		    public uint uCheckSum;
		    public uint uOffset;
		    public uint uLength;
		};

		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		private struct TT_NAME_TABLE_HEADER
		{
		    public ushort uFSelector;
		    public ushort uNRCount;
		    public ushort uStorageOffset;
		};

		[StructLayout(LayoutKind.Sequential, Pack = 1)] 
		private struct TT_NAME_RECORD
		{
		    public ushort uPlatformID;
		    public ushort uEncodingID;
		    public ushort uLanguageID;
		    public ushort uNameID;
		    public ushort uStringLength;
		    public ushort uStringOffset;
		};

		/// <summary>
		/// Header shared by the text-like records (rec_fecha, rec_hora, rec_texto, rec_shift,
		/// rec_parrafo), holding direction, font choice, size, reverse and visibility.
		/// </summary>
		public struct cabecera_texto
		{
			public ushort dir;
			public ushort font;
			public string namefont;
			public ushort gfont;
			public ushort altura;
			public ushort anchura;
			public ushort rev;
			public ushort visible;
		}

		public struct eFecha
		{
			/// <summary>
			/// Read-only instance with every field at its default value.
			/// </summary>
			public static readonly eFecha NoDateDDMMYY = new eFecha();
			public bool seven;
			public bool variable;
			public string titulo;
			public bool imptitulo;
			public int fgrid;
			public bool enviado;
			public string contenido;
		}

		public struct eConta
		{
			public static readonly eConta NoContador = new eConta();
			public bool creciente;
			public int inicio;
			public int longitud;
			public bool imptitulo;
			public string titulo;
			public int fgrid;
			public bool enviado;
			public string contenido;
		}

		public struct eCVar
		{
			public static readonly eCVar NoVable = new eCVar();
			public bool numerico;
			public bool imptitulo;
			public string titulo;
			public ushort longitud;
			public ushort decimales;
			public int fgrid;
			public bool enviado;
			public string contenido;
		}

		public struct rec_fecha
		{
			public cabecera_texto cab;
			public string titulo;
			public bool variable;
			public bool imptit;
			public bool seven;
			public bool vhoraria;
			public byte separador;
			public byte tablai;
			public ushort addD;
			public ushort addM;
			public ushort addY;
			public ushort nfecha;
			public byte[] contenido;
		}

		public struct rec_hora
		{
			public cabecera_texto cab;
			public byte[] contenido;
			public byte separador;
			public ushort nhora;
		}

		public struct rec_linrec
		{
			public byte grosor;
		}

		public struct rec_texto
		{
			public cabecera_texto cab;
			public int clase;
			public ushort atri1;
			public ushort atri2;
			public ushort atri3;
			public ushort atri4;
			public ushort atri5;
			public ushort atri6;
			public ushort atri7;
			public string textofijo;
		}

		public struct rec_graf
		{
			public string pathbmp;
			public string nombre;
			public ushort dir;
		}

		public struct rec_shift
		{
			public cabecera_texto cab;
			public bool semanal;
			public ushort nshift;
			public int[] dias;
			public string[] datos;
			public ushort[] inicios;
			public ushort[] finales;
		}

		/// <summary>
		/// Edit record for a paragraph. ModificaObj copies it into the shape, and tparrafo holds
		/// the lines, read up to lmax entries.
		/// </summary>
		public struct rec_parrafo
		{
			public cabecera_texto cab;
	        public ushort atri1;
	        public ushort atri2;
	        public ushort atri3;
	        public ushort atri4;
	        public ushort atri5;
	        public ushort atri6;
	        public ushort interlin;
	        public ushort alineado;
			public string textofijo;
			public string[] tparrafo;
		}
		
		public struct rec_barras
		{
			public ushort tipo;
			public ushort altura;
			public ushort bfina;
			public ushort ratio;
			public ushort contenido;
			public string textofijo;
			public bool tbajo;
			public ushort dir;
			public ushort rev;
			public ushort atri1;
			public ushort atri2;
			public string composite;
			public bool numerico;
			public bool autocheck;
			public ushort align;
			public ushort ndigitos;
		}

		public struct ePrinter
		{
			public bool predet;
			public string nombre;
			public byte tipomaq;
			public byte tipocon;
			public string ipaddress;
			public int velocidad;
			public int puerto;
			public int ncom;
			public string sconexion;
		}

		public struct rec_tabla
		{
			public string[] dias;
			public string[] meses;
		}

		public struct rec_status
		{
			public int stat;
			public int error;
			public int cambiosBD;
		}

		/// <summary>
		/// Values follow declaration order, from parametros 0 to shiftcode 9.
		/// </summary>
		enum shapeType {parametros, grafico, linea, recuadro, barras, texto, fecha, hora, parrafo, shiftcode};
		
		
		/// <summary>
		/// Any recorded assembly name is replaced by the running assembly, so data saved under
		/// another assembly version still binds to its types. A .jds holds only this assembly's
		/// shapes, in an ArrayList, with Rectangle and Point fields; any other type, or one built from
		/// other types, is refused.
		/// </summary>
		private sealed class AllowAllAssemblyVersionsDeserializationBinder : SerializationBinder
		{
		    public override Type BindToType(string assemblyName, string typeName)
		    {
		        Type typeToDeserialize = null;
		        String currentAssembly = Assembly.GetExecutingAssembly().FullName;
		        assemblyName = currentAssembly;
		        // Looks up the name only in the running assembly. Type.GetType returns null rather
		        // than throwing when the name is not found there.
		        typeToDeserialize = Type.GetType(String.Format("{0}, {1}", typeName, assemblyName));
		        if (typeToDeserialize == null)
		            typeToDeserialize = Array.Find(new Type[] { typeof(System.Collections.ArrayList), typeof(Rectangle), typeof(Point) }, t => t.FullName == typeName);
		        // A name containing "[" is refused even when a type was found, which blocks
		        // generic and array names such as a List`1[[...]].
		        if (typeToDeserialize == null || typeName.Contains("["))
		            throw new SerializationException(typeName);
		        return typeToDeserialize;
		    }
		}

    }
}
