using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Text.RegularExpressions;

namespace DALRELIO
{
	public partial class MainWindow
	{
		/// <summary>
		/// Imports a label of the older program (JDS4, .frm) into a .jds. Nothing in the tree
		/// describes the .frm layout, so the file is read as the record language that this program
		/// itself writes for these printers (the .imp, one record per shape's SeEnvia, each ended
		/// by CR): the header record gives parametros (its layout tells the machine family, as
		/// parametros.SeEnvia writes it: 15 for "0,h,n;", 14 otherwise), and each L, T, B and G
		/// record, with the D/F/H, W and K definitions, gives back the shape that writes it. What
		/// a record does not carry (titles and lengths of fields, the names of TrueType fonts,
		/// hidden elements' positions) takes the values of a new element. The shapes go to a list
		/// of its own (not the open label's shapes), written to jdsPath exactly as Save writes a
		/// .jds (BinaryFormatter of the shapes list). Returns 0; a record it can't map, or a file
		/// it can't read, gives 1 and no .jds.
		/// </summary>
		public static int ImportaFRM53LT(string frmPath, string jdsPath)
		{
			ArrayList lista = new ArrayList();
			try
			{
				byte[] b = File.ReadAllBytes(frmPath);
				Hashtable defs = new Hashtable();	// definiciones D/F/H, W y K por número
				Pendiente pend = null;				// fecha, hora o turno esperando su definición
				int i = 0;
				while (i < b.Length)
				{
					if (b[i] == 13 || b[i] == 10) { i++; continue; }
					string r;
					byte[] pcx = null;
					if (b[i] == 'G')
					{
						// G,x,y,dir,longitud, y los bytes PCX en crudo (pueden contener CR).
						int k = i, comas = 0;
						while (comas < 5) if (b[k++] == ',') comas++;
						r = Encoding.ASCII.GetString(b, i, k - i);
						pcx = new byte[int.Parse(r.Split(',')[4])];
						Array.Copy(b, k, pcx, 0, pcx.Length);
						i = k + pcx.Length;
					}
					else
					{
						int k = Array.IndexOf(b, (byte)13, i);
						if (k < 0) k = b.Length;
						r = Encoding.UTF8.GetString(b, i, k - i);
						i = k;
					}
					char letra = r[0];
					string[] f = r.Split(';')[0].Split(',');
					if ("DFHWK".IndexOf(letra) >= 0 && r.Length > 1 && r[1] == ',')
					{
						// Una definición: completa el elemento que la envió o, si no lo hay, uno
						// oculto (los ocultos solo envían su definición).
						string clave = ("DFH".IndexOf(letra) >= 0 ? "F" : letra.ToString()) + f[1];
						defs[clave] = r;
						if (pend != null && pend.clave == clave)
							lista.Add(pend.Crea(r));
						else
						{
							if (pend != null)
								lista.Add(pend.Crea((string)defs[pend.clave]));
							lista.Add(new Pendiente(clave, new Point(0, 0), CabeceraNueva(0)).Crea(r));
						}
						pend = null;
						continue;
					}
					if (pend != null)
					{
						lista.Add(pend.Crea((string)defs[pend.clave]));
						pend = null;
					}
					if (char.IsDigit(letra))
					{
						// Cabecera: alto, ancho, 0000, 0000, y luego "0,c0,c1;" (máquinas 15 y 17) o "c0,0,c1;".
						ushort[] c = new ushort[12];
						ushort maq = 14;
						if (f[4] == "0" && f[5] != "0")
						{
							maq = 15;
							c[0] = (ushort)(int.Parse(f[5]) / 10);
						}
						else
							c[0] = (ushort)(int.Parse(f[4]) / 10);
						c[1] = ushort.Parse(f[6]);
						lista.Add(new parametros((ushort)(int.Parse(f[1]) / 10), (ushort)(int.Parse(f[0]) / 10), c, maq));
					}
					else if (letra == 'L')
					{
						rec_linrec lr = new rec_linrec();
						lr.grosor = byte.Parse(f[4]);
						int x = int.Parse(f[1]) / 10, y = int.Parse(f[2]) / 10, lon = int.Parse(f[5]) / 10, alto = int.Parse(f[6]) / 10;
						if (alto != 0)			// recuadro: Y de su borde inferior, ancho y alto
							lista.Add(new recuadro(new Point(x, y - alto), new Point(lon, alto), lr));
						else if (f[3] == "2")	// línea vertical
							lista.Add(new linea(new Point(x, y), new Point(0, lon), lr));
						else
							lista.Add(new linea(new Point(x, y), new Point(lon, 0), lr));
					}
					else if (letra == 'T')
					{
						Point sp = new Point(int.Parse(f[1]) / 10, int.Parse(f[2]) / 10);
						cabecera_texto cab = CabeceraNueva(1);
						cab.dir = ushort.Parse(f[3]);
						cab.font = ushort.Parse(f[4]);
						if (cab.font >= 8)		// TrueType: el registro solo lleva su número
							cab.font = 255;
						cab.altura = ushort.Parse(f[5]);
						cab.anchura = ushort.Parse(f[6]);
						cab.rev = ushort.Parse(f[7]);
						string s = r.Substring(r.IndexOf(';') + 1);
						Match m = Regex.Match(s, @"^\[\|([DHWK]),(\d+)\|\]$|^\[\|F,(\d+),([01]),1\|\]$");
						if (m.Success)
						{
							string l = m.Groups[1].Value;	// las fechas D, F y H comparten número
							pend = new Pendiente((l == "W" || l == "K" ? l : "F") + m.Groups[2].Value + m.Groups[3].Value, sp, cab);
							pend.imptit = m.Groups[4].Value == "1";
						}
						else
							lista.Add(TextoImportado(sp, cab, s));
					}
					else if (letra == 'B')
						lista.Add(BarrasImportado(f, r.Substring(r.IndexOf(';') + 1)));
					else if (letra == 'G')
						lista.Add(GraficoImportado(f, pcx, jdsPath, lista.Count));
					else
						return 1;	// registro desconocido
				}
				if (pend != null)
					lista.Add(pend.Crea((string)defs[pend.clave]));
				if (lista.Count == 0 || !(lista[0] is parametros))
					return 1;
			}
			catch
			{
				return 1;
			}
			Stream stream = File.OpenWrite(jdsPath);
			IFormatter formatter = new BinaryFormatter();
			formatter.Serialize(stream, lista);
			stream.Close();
			return 0;
		}

		/// <summary>
		/// The position of a sent value in the table it was sent from; a value not there can't be
		/// mapped.
		/// </summary>
		static int Indice<T>(T[] tabla, T valor)
		{
			int n = Array.IndexOf(tabla, valor);
			if (n < 0)
				throw new FormatException(valor.ToString());
			return n;
		}

		static cabecera_texto CabeceraNueva(ushort visible)
		{
			cabecera_texto cab = new cabecera_texto();
			cab.dir = 1;
			cab.namefont = "";
			cab.altura = 10;
			cab.anchura = 100;
			cab.visible = visible;
			return cab;
		}

		/// <summary>
		/// A date, clock or shift code read from its T record (or, for a hidden one, only from its
		/// definition), built once its definition is known.
		/// </summary>
		class Pendiente
		{
			public string clave;
			public Point sp;
			public cabecera_texto cab;
			public bool imptit;

			public Pendiente(string clave, Point sp, cabecera_texto cab)
			{
				this.clave = clave;
				this.sp = sp;
				this.cab = cab;
			}

			public IShape Crea(string def)
			{
				// "D,n,addD,addM,addY,vhoraria,tabla,separador;códigos[;título,d,m,a]",
				// "W,n,0,separador;códigos" o "K,n{,día,dato,inicio,fin};"
				string[] f = def.Split(',');
				string[] p = def.Split(';');
				if (def[0] == 'K')
				{
					rec_shift s = new rec_shift();
					s.cab = cab;
					s.nshift = ushort.Parse(f[1].TrimEnd(';'));
					s.dias = new int[96];
					s.datos = new string[96];
					s.inicios = new ushort[96];
					s.finales = new ushort[96];
					for (int j = 0; j < 96; j++)
						s.datos[j] = "";
					for (int j = 0; 2 + j * 4 + 3 < f.Length; j++)
					{
						// El registro manda como día 0 el turno de todos los días (255).
						s.dias[j] = f[2 + j * 4] == "0" ? 255 : int.Parse(f[2 + j * 4]);
						s.datos[j] = f[3 + j * 4];
						s.inicios[j] = ushort.Parse(f[4 + j * 4]);
						s.finales[j] = ushort.Parse(f[5 + j * 4].TrimEnd(';'));
						if (s.dias[j] != 255) s.semanal = true;
					}
					return new shiftcode(sp, s);
				}
				// El separador sigue a la 7ª coma de una fecha o a la 3ª de una hora.
				string sep = p[0];
				for (int j = 0; j < (def[0] == 'W' ? 3 : 7); j++)
					sep = sep.Substring(sep.IndexOf(',') + 1);
				string[] codigos = p.Length > 1 && p[1] != "" ? p[1].Split(',') : new string[0];
				if (def[0] == 'W')
				{
					rec_hora h = new rec_hora();
					h.cab = cab;
					h.nhora = ushort.Parse(f[1]);
					h.separador = Separador(sep);
					h.contenido = new byte[10];
					for (int j = 0; j < 10; j++)
						h.contenido[j] = (byte)(j < codigos.Length ? Indice(dhora, codigos[j]) : 255);
					return new ClockShape(sp, h);
				}
				rec_fecha fe = new rec_fecha();
				fe.cab = cab;
				fe.seven = def[0] == 'H';
				fe.variable = def[0] == 'F';
				fe.imptit = imptit;
				fe.nfecha = ushort.Parse(f[1]);
				fe.addD = ushort.Parse(f[2]);
				fe.addM = ushort.Parse(f[3]);
				fe.addY = ushort.Parse(f[4]);
				fe.vhoraria = f[5] == "1";
				fe.tablai = byte.Parse(f[6]);
				fe.separador = Separador(sep);
				fe.titulo = "";
				if (fe.variable)	// el título va delante de día, mes y año
				{
					string t = def.Substring(def.IndexOf(';', def.IndexOf(';') + 1) + 1);
					fe.titulo = t.Substring(0, t.LastIndexOf(',', t.LastIndexOf(',', t.LastIndexOf(',') - 1) - 1));
				}
				fe.contenido = new byte[20];
				for (int j = 0; j < 20; j++)
					fe.contenido[j] = (byte)(j < codigos.Length ? Indice(dfecha, codigos[j]) : 255);
				return new fecha(sp, fe);
			}

			static byte Separador(string sep)
			{
				return (byte)(Textos.separa == null ? 0 : Math.Max(0, Array.IndexOf(Textos.separa, sep)));
			}
		}

		/// <summary>
		/// Finds the multiple-field combination (1 to 20) whose printer string is s, or 0.
		/// </summary>
		static ushort CombinacionMultiple(string s)
		{
			CMult c = new CMult();
			ushort n = 0;
			for (int k = 0; k < 20 && n == 0; k++)
			{
				try
				{
					if (s != "" && c.RellenaStCmult(k) == s)
						n = (ushort)(k + 1);
				}
				catch { }
			}
			c.Dispose();
			return n;
		}

		/// <summary>
		/// A texto from the content of its T record, by the forms texto.SeEnvia sends per clase;
		/// any other content is a fixed text, which the printer gets unchanged.
		/// </summary>
		static IShape TextoImportado(Point sp, cabecera_texto cab, string s)
		{
			rec_texto t = new rec_texto();
			t.cab = cab;
			t.textofijo = "";
			Match m;
			if ((m = Regex.Match(s, @"^\[\|([NA]),(\d+),([01]),1\|\]$")).Success)
			{
				t.clase = 1;
				t.atri5 = ushort.Parse(m.Groups[2].Value);
				t.atri2 = ushort.Parse(m.Groups[3].Value);
				t.atri6 = (ushort)(m.Groups[1].Value == "N" ? 1 : 0);
			}
			else if ((m = Regex.Match(s, @"^\x02(\d+),(\d+)\x02$")).Success)
			{
				t.clase = 4;
				t.atri1 = ushort.Parse(m.Groups[1].Value);
				t.atri2 = ushort.Parse(m.Groups[2].Value);
			}
			else if ((m = Regex.Match(s, @"^\[\|C,(\d+)\|\]$")).Success)
			{
				t.clase = 5;
				t.atri6 = ushort.Parse(m.Groups[1].Value);
			}
			else if ((m = Regex.Match(s, @"^\[\|V,(\d+)\|\]$")).Success)
			{
				t.clase = 7;
				t.atri1 = ushort.Parse(m.Groups[1].Value);
			}
			else if ((t.atri1 = CombinacionMultiple(s)) != 0)
				t.clase = 3;
			else
				t.textofijo = s;
			return new texto(sp, t);
		}

		/// <summary>
		/// A barras from its B record, by the forms barras.SeEnvia sends per contenido.
		/// </summary>
		static IShape BarrasImportado(string[] f, string s)
		{
			rec_barras rb = new rec_barras();
			rb.dir = ushort.Parse(f[3]);
			rb.tbajo = f[5] == "1";
			rb.rev = ushort.Parse(f[6]);
			rb.tipo = (ushort)Indice(tcbTable, byte.Parse(f[7]));
			// Los tipos 8 y 15 comparten número con el 7 y el 14, y los distingue su prefijo.
			if (s != "" && ((rb.tipo == 7 && s[0] == '\u0086') || (rb.tipo == 14 && s[0] == '\u00e8')))
			{
				rb.tipo++;
				s = s.Substring(1);
			}
			rb.bfina = (ushort)(int.Parse(f[8]) - (rb.tipo < 9 || rb.tipo == 14 || rb.tipo == 15 ? 1 : 3));
			rb.ratio = (ushort)Indice(ratios, f[9]);
			rb.altura = (ushort)(int.Parse(f[10]) / 10);
			rb.textofijo = "";
			rb.composite = "";
			rb.atri1 = 1;
			rb.atri2 = 1;
			Match m;
			if ((m = Regex.Match(s, @"\[\|[NA],(\d+),[01],1\|\]$")).Success)
			{
				rb.contenido = 1;
				rb.atri1 = ushort.Parse(m.Groups[1].Value);
			}
			else if ((m = Regex.Match(s, @"^\x02(\d+),(\d+)\x02$")).Success)
			{
				rb.contenido = 3;
				rb.atri1 = ushort.Parse(m.Groups[1].Value);
				rb.atri2 = ushort.Parse(m.Groups[2].Value);
			}
			else if ((m = Regex.Match(s, @"\[\|C,(\d+)\|\]$")).Success)
			{
				rb.contenido = 4;
				rb.atri1 = ushort.Parse(m.Groups[1].Value);
			}
			else if ((m = Regex.Match(s, @"^\[\|([KDHW]),(\d+)\|\]$|^\[\|F,(\d+),[01],1\|\]$")).Success)
			{
				rb.contenido = (ushort)(m.Groups[1].Value == "K" ? 6 : m.Groups[1].Value == "W" ? 8 : 7);
				rb.atri1 = ushort.Parse(m.Groups[1].Success ? m.Groups[2].Value : m.Groups[3].Value);
			}
			else if ((rb.atri1 = CombinacionMultiple(s)) != 0)
				rb.contenido = 2;
			else
			{
				rb.atri1 = 1;
				rb.textofijo = s.Split('|')[0];
				if (s.IndexOf('|') >= 0)
					rb.composite = s.Substring(s.IndexOf('|') + 1);
			}
			// Lo que el diálogo Barras fija al elegir el tipo.
			rb.numerico = rb.tipo != 1 && rb.tipo != 5 && rb.tipo != 7 && rb.tipo != 8 && rb.tipo < 14;
			rb.autocheck = rb.tipo <= 4 || rb.tipo == 6 || rb.tipo >= 9;
			if (rb.tipo == 0 && rb.contenido == 0)
				rb.autocheck = rb.textofijo.Length % 2 != 0;
			rb.ndigitos = (ushort)(rb.tipo <= 1 ? 255 : rb.tipo == 2 ? 11 : rb.tipo == 3 ? 7 : rb.tipo == 4 ? 12 : rb.tipo == 6 || (rb.tipo >= 9 && rb.tipo <= 13) ? 13 : 0);
			rb.align = (ushort)((rb.tipo >= 1 && rb.tipo <= 4) || (rb.tipo >= 9 && rb.tipo <= 13 && rb.tipo != 11) ? 1 : 0);
			// El registro lleva la base de las barras (tipos lineales), que en las direcciones 2 a 4
			// depende del tamaño dibujado: se dibuja una vez para conocerlo.
			int x = int.Parse(f[1]) / 10, y = int.Parse(f[2]) / 10;
			barras prueba = new barras(new Point(0, 0), rb);
			using (Bitmap bmp = new Bitmap(1, 1))
			using (Graphics g = Graphics.FromImage(bmp))
				prueba.Draw(g, false);
			Rectangle a = prueba.Area();
			Point sp = new Point(x, y);
			if (rb.tipo < 14)
			{
				switch (rb.dir)
				{
					case 1: sp = new Point(x, y - rb.altura); break;
					case 2: sp = new Point(x - a.Width + rb.altura, y); break;
					case 3: sp = new Point(x - a.Width, y - a.Height + rb.altura); break;
					case 4: sp = new Point(x - rb.altura, y - a.Height); break;
				}
			}
			return new barras(sp, rb);
		}

		/// <summary>
		/// A grafico from its G record: the PCX it carries is kept as a .bmp beside the .jds (a
		/// logo is a file the label refers to), and the anchor corner that follows dir gives
		/// back its position.
		/// </summary>
		static IShape GraficoImportado(string[] f, byte[] pcx, string jdsPath, int n)
		{
			int ancho = pcx[8] + pcx[9] * 256 - (pcx[4] + pcx[5] * 256) + 1;
			int alto = pcx[10] + pcx[11] * 256 - (pcx[6] + pcx[7] * 256) + 1;
			int bpl = pcx[66] + pcx[67] * 256;
			Color[] paleta = { Color.FromArgb(pcx[16], pcx[17], pcx[18]), Color.FromArgb(pcx[19], pcx[20], pcx[21]) };
			byte[] filas = new byte[bpl * alto];
			for (int i = 128, j = 0; j < filas.Length && i < pcx.Length; i++)
			{
				int cuenta = 1;
				if ((pcx[i] & 0xC0) == 0xC0)
					cuenta = pcx[i++] & 0x3F;
				for (; cuenta > 0 && j < filas.Length; cuenta--)
					filas[j++] = pcx[i];
			}
			Bitmap bmp = new Bitmap(ancho, alto);
			for (int y = 0; y < alto; y++)
				for (int x = 0; x < ancho; x++)
					bmp.SetPixel(x, y, paleta[(filas[y * bpl + x / 8] >> (7 - x % 8)) & 1]);
			string pathimg = Path.ChangeExtension(jdsPath, null) + "_" + n + ".bmp";
			using (FileStream bmpFile = File.Create(pathimg)) bmp.Save(bmpFile, System.Drawing.Imaging.ImageFormat.Bmp);
			bmp.Dispose();
			// El PCX va sin girar (la impresora lo gira según dir), y en la etiqueta ocupa su
			// tamaño girado.
			ushort dir = ushort.Parse(f[3]);
			if (dir == 2 || dir == 4)
			{
				int tmp = ancho; ancho = alto; alto = tmp;
			}
			grafico gr = new grafico(new Point(0, 0), pathimg, ancho, alto, dir);
			Rectangle a = gr.Area();
			int ax = int.Parse(f[1]) / 10, ay = int.Parse(f[2]) / 10;
			Point sp = new Point(ax - (dir == 2 || dir == 3 ? a.Width : 0), ay - (dir == 3 || dir == 4 ? a.Height : 0));
			return new grafico(sp, pathimg, ancho, alto, dir);
		}
	}
}
