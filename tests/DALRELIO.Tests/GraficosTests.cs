using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DALRELIO.Tests
{
	/// <summary>
	/// Lines, frames and logos on a new label, drawn and edited through the canvas handlers.
	/// </summary>
	public class GraficosTests
	{
		static readonly string Capturas = Path.Combine(Path.GetTempPath(), "dalrelio-graficos");

		// A 120 x 60 px logo (10 x 5 mm): black on the left half, transparent on the right.
		static string Logo()
		{
			Directory.CreateDirectory(Capturas);
			string p = Path.Combine(Capturas, "logo.png");
			using (Bitmap b = new Bitmap(120, 60))
			{
				using (Graphics g = Graphics.FromImage(b))
				{
					g.Clear(Color.Transparent);
					g.FillRectangle(Brushes.Black, 0, 0, 60, 60);
				}
				b.Save(p, ImageFormat.Png);
			}
			return p;
		}

		// Screen pixel of a label mm at zoom 2 (8 px/mm) with no scroll.
		static int Px(int mm) { return MainWindow.regla + mm * 8; }

		static void Raton(MainWindow w, string evento, int mmX, int mmY)
		{
			Ventana.Llama(w, evento, null, new MouseEventArgs(MouseButtons.Left, 1, Px(mmX), Px(mmY), 0));
		}

		static void Arrastra(MainWindow w, int x1, int y1, int x2, int y2)
		{
			Raton(w, "pDib_MouseDown", x1, y1);
			Raton(w, "pDib_MouseMove", x2, y2);
			Raton(w, "pDib_MouseUp", x2, y2);
		}

		static void Boton(MainWindow w, string handler)
		{
			Ventana.Llama(w, handler, null, EventArgs.Empty);
		}

		static void Pon(MainWindow w, string campo, object valor)
		{
			w.GetType().GetField(campo, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(w, valor);
		}

		static MainWindow.IShape Forma(int i) { return (MainWindow.IShape)MainWindow.shapes[i]; }

		internal static Bitmap Lienzo(MainWindow w, string nombre)
		{
			Directory.CreateDirectory(Capturas);
			Bitmap b = new Bitmap(1000, 800);
			using (Graphics g = Graphics.FromImage(b))
			{
				g.Clear(Color.White);
				Ventana.Llama(w, "pDib_Paint", null, new PaintEventArgs(g, new Rectangle(0, 0, 1000, 800)));
			}
			b.Save(Path.Combine(Capturas, nombre + ".png"), ImageFormat.Png);
			return b;
		}

		// A new 100 x 60 mm label with a horizontal and a vertical line, a frame and the logo,
		// each drawn with its tool.
		static MainWindow Dibuja()
		{
			MainWindow w = Ventana.Abre();
			Ventana.NuevaEtiqueta(w, 100, 60);
			MainWindow.zoom = 2;
			Boton(w, "lineB_Click");
			Arrastra(w, 10, 10, 50, 10);
			Boton(w, "lineB_Click");
			Arrastra(w, 60, 5, 60, 40);
			Boton(w, "frameB_Click");
			Arrastra(w, 5, 20, 45, 50);
			// What logoB_Click keeps from its file dialog.
			Pon(w, "pathimg", Logo());
			Pon(w, "graphicwidth", 120);
			Pon(w, "graphicheight", 60);
			Pon(w, "comando", (byte)3);
			Raton(w, "pDib_MouseDown", 70, 45);
			Raton(w, "pDib_MouseUp", 70, 45);
			return w;
		}

		// Closing asks to save when something changed: nothing to save here.
		static void Cierra(MainWindow w)
		{
			MainWindow.haycambios = false;
			w.Close();
		}

		static void Clic(MainWindow w, int x, int y)
		{
			Raton(w, "pDib_MouseDown", x, y);
			Raton(w, "pDib_MouseUp", x, y);
		}

		[Fact]
		public void DibujaLineasRecuadroYLogo()
		{
			MainWindow w = Dibuja();
			Assert.Equal(5, MainWindow.shapes.Count);
			Assert.Equal(new Rectangle(10, 10, 40, 0), Forma(1).Area());
			Assert.Equal(new Rectangle(60, 5, 0, 35), Forma(2).Area());
			Assert.Equal(new Rectangle(5, 20, 40, 30), Forma(3).Area());
			Assert.IsType<MainWindow.grafico>(Forma(4));
			Assert.Equal(new Rectangle(70, 45, 10, 5), Forma(4).Area());
			Bitmap b = Lienzo(w, "dibujo");
			// The logo's black half and its transparent half, and the frame's edge.
			Assert.Equal(Color.Black.ToArgb(), b.GetPixel(Px(72), Px(47)).ToArgb());
			Assert.Equal(Color.White.ToArgb(), b.GetPixel(Px(78), Px(47)).ToArgb());
			Assert.Equal(Color.Black.ToArgb(), b.GetPixel(Px(20), Px(50)).ToArgb());
			Cierra(w);
		}

		[Fact]
		public void ElDobleClicCambiaElGrosor()
		{
			MainWindow w = Dibuja();
			int valor = 0;
			DialogResult respuesta = DialogResult.Cancel;
			EventHandler cierra = (s, e) =>
			{
				foreach (Form f in Application.OpenForms)
					if (f is Grosor)
					{
						Ventana.Campo<NumericUpDown>(f, "nGrosor").Value = 12;
						Button b = Ventana.Campo<Button>(f, respuesta == DialogResult.OK ? "button1" : "button2");
						b.PerformClick();
						return;
					}
			};
			Application.Idle += cierra;
			foreach (DialogResult r in new[] { DialogResult.Cancel, DialogResult.OK })
			{
				respuesta = r;
				Clic(w, 30, 10);
				Ventana.Llama(w, "pDib_MouseDoubleClick", null, new MouseEventArgs(MouseButtons.Left, 2, Px(30), Px(10), 0));
				valor = Ventana.Campo<byte>(Forma(1), "grosor");
				Assert.Equal(r == DialogResult.OK ? 12 : 5, valor);
			}
			Application.Idle -= cierra;
			Lienzo(w, "grosor");
			Cierra(w);
		}

		[Fact]
		public void SeleccionaMueveYRedimensiona()
		{
			MainWindow w = Dibuja();
			// Click on the frame's edge selects it alone; a drag moves it by 5 mm.
			Clic(w, 5, 35);
			Assert.True(Forma(3).Seleccionado());
			Assert.False(Forma(1).Seleccionado());
			Arrastra(w, 5, 35, 10, 40);
			Assert.Equal(new Rectangle(10, 25, 40, 30), Forma(3).Area());
			// The logo's lower right handle makes it larger, keeping its proportion; below the
			// logo its left edge has no handle.
			Clic(w, 75, 47);
			Raton(w, "pDib_MouseMove", 70, 55);
			Assert.Equal(Cursors.Default, Ventana.Campo<PictureBox>(w, "canvasBox").Cursor);
			Raton(w, "pDib_MouseMove", 80, 50);
			Arrastra(w, 80, 50, 84, 54);
			Assert.Equal(new Rectangle(70, 45, 18, 9), Forma(4).Area());
			// The rubber band takes both lines and nothing else; with Ctrl a click adds the logo.
			Arrastra(w, 8, 3, 62, 42);
			Assert.True(Forma(1).Seleccionado_M() && Forma(2).Seleccionado_M());
			Assert.False(Forma(3).Seleccionado_M() || Forma(4).Seleccionado_M());
			Pon(w, "lineX1", 75);
			Pon(w, "lineY1", 47);
			Assert.True((bool)Ventana.Llama(w, "Seleccion", true));
			Assert.True(Forma(4).Seleccionado() && Forma(1).Seleccionado_M());
			Lienzo(w, "seleccion");
			Cierra(w);
		}

		// A barcode taken by the rubber band goes along when the frame's left edge is dragged:
		// where it is drawn and sent (its start point) with its box.
		[Fact]
		public void UnCodigoSeleccionadoSigueAlBordeDelRecuadro()
		{
			MainWindow w = Dibuja();
			Ventana.Llama(w, "Inicializa_Barras");
			MainWindow.barras_obj.tipo = 4;
			MainWindow.barras_obj.textofijo = "590123412345";
			Pon(w, "comando", (byte)8);
			Clic(w, 50, 52);
			Lienzo(w, "codigo");
			Arrastra(w, 48, 51, 80, 70);
			Clic(w, 5, 35);
			Raton(w, "pDib_MouseMove", 5, 35);
			Arrastra(w, 5, 35, 3, 35);
			Assert.Equal(new Rectangle(3, 20, 42, 30), Forma(3).Area());
			Assert.Equal(48, Forma(5).Area().X);
			Assert.Equal(48, Forma(5).Copia(0, 0).Area().X);
			Cierra(w);
		}

		[Fact]
		public void RotaDeshaceYRehace()
		{
			MainWindow w = Dibuja();
			Clic(w, 75, 47);
			Boton(w, "rotateB_Click");
			// The logo turns inside the label: x = 100 - (45 + 5), y = 70, and it is now 5 x 10.
			Assert.Equal(new Rectangle(50, 70, 5, 10), Forma(4).Area());
			Bitmap b = Lienzo(w, "rota");
			// Turned a quarter, its black half is now the upper one.
			Assert.Equal(Color.Black.ToArgb(), b.GetPixel(Px(52), Px(72)).ToArgb());
			Assert.Equal(Color.White.ToArgb(), b.GetPixel(Px(52), Px(78)).ToArgb());
			Boton(w, "undoB_Click");
			Assert.Equal(new Rectangle(70, 45, 10, 5), Forma(4).Area());
			Boton(w, "redoB_Click");
			Assert.Equal(new Rectangle(50, 70, 5, 10), Forma(4).Area());
			Boton(w, "undoB_Click");
			// Rotating the label turns every shape: it is now 60 x 100.
			Boton(w, "rotateLB_Click");
			Assert.Equal(60, MainWindow.labelwidth);
			Assert.Equal(new Rectangle(50, 10, 0, 40), Forma(1).Area());
			Assert.Equal(new Rectangle(20, 60, 35, 0), Forma(2).Area());
			Assert.Equal(new Rectangle(10, 5, 30, 40), Forma(3).Area());
			Assert.Equal(new Rectangle(10, 70, 5, 10), Forma(4).Area());
			Lienzo(w, "rotaetiqueta");
			Cierra(w);
		}

		[Fact]
		public void CortaCopiaPegaYBorra()
		{
			MainWindow w = Dibuja();
			// Cut takes the logo out; paste brings it back 1 mm right and down, with its size.
			Clic(w, 75, 47);
			Boton(w, "cutB_Click");
			Assert.Equal(4, MainWindow.shapes.Count);
			Assert.DoesNotContain(MainWindow.shapes.ToArray(), s => s is MainWindow.grafico);
			Boton(w, "pasteB_Click");
			Assert.Equal(new Rectangle(71, 46, 10, 5), Forma(4).Area());
			// All copied and pasted: the copies come selected; delete takes them away.
			Boton(w, "selectAllM_Click");
			Boton(w, "copyB_Click");
			Boton(w, "pasteB_Click");
			Assert.Equal(9, MainWindow.shapes.Count);
			Assert.Equal(new Rectangle(6, 21, 40, 30), Forma(7).Area());
			Assert.Equal(new Rectangle(72, 47, 10, 5), Forma(8).Area());
			Assert.True(Forma(8).Seleccionado_M() && !Forma(4).Seleccionado_M());
			Lienzo(w, "pega");
			Boton(w, "deleteB_Click");
			Assert.Equal(5, MainWindow.shapes.Count);
			Assert.Equal(new Rectangle(71, 46, 10, 5), Forma(4).Area());
			Cierra(w);
		}

		[Fact]
		public void ZoomYDesplazamiento()
		{
			MainWindow w = Dibuja();
			Boton(w, "zoominB_Click");
			Boton(w, "zoominB_Click");
			Assert.Equal(4, MainWindow.zoom);
			// At 12 px/mm the logo's black half starts at 32 + 70 * 12.
			Bitmap b = Lienzo(w, "zoom");
			Assert.Equal(Color.Black.ToArgb(), b.GetPixel(32 + 71 * 12, 32 + 46 * 12).ToArgb());
			Boton(w, "zoomoutB_Click");
			Boton(w, "zoomoutB_Click");
			// Scrolled 1 (10 mm) to the right, the frame's left edge is at 5 - 10 mm: off screen,
			// and the vertical line at 60 mm is at 50 mm.
			Ventana.Campo<HScrollBar>(w, "hScroll").Value = 1;
			Ventana.Llama(w, "vScroll_ValueChanged", null, EventArgs.Empty);
			b = Lienzo(w, "scroll");
			Assert.Equal(Color.Black.ToArgb(), b.GetPixel(Px(50), Px(20)).ToArgb());
			Assert.NotEqual(Color.Black.ToArgb(), b.GetPixel(Px(60), Px(20)).ToArgb());
			Ventana.Campo<HScrollBar>(w, "hScroll").Value = 0;
			Ventana.Llama(w, "vScroll_ValueChanged", null, EventArgs.Empty);
			Cierra(w);
		}

		[Fact]
		public void ElLogoSeImprimeASuTamanoYSinFicheroNoVale()
		{
			MainWindow.grafico g = new MainWindow.grafico(new Point(0, 0), Logo(), 120, 60, 1);
			Assert.True(g.CompruebaGraf());
			// 10 x 5 mm at 12 dots per mm: a PCX window of 120 x 60 dots.
			Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "/jds7");
			Assert.True(g.GeneraPCX());
			string pcx = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "/jds7/jds7aux.pcx";
			byte[] p = File.ReadAllBytes(pcx);
			File.Delete(pcx);
			Assert.Equal(new byte[] { 119, 0, 59, 0 }, p.Skip(8).Take(4).ToArray());
			File.Delete(Path.Combine(Capturas, "logo.png"));
			Assert.False(g.CompruebaGraf());
			Assert.False(g.GeneraPCX());
		}

		[Fact]
		public void UnMapaDeBitsConocidoDaSuPCX()
		{
			// 10 x 2 px: row 0 black in its first 3 pixels, row 1 white; the rest transparent.
			Bitmap b = new Bitmap(10, 2);
			using (Graphics g = Graphics.FromImage(b))
			{
				g.Clear(Color.Transparent);
				g.FillRectangle(Brushes.Black, 0, 0, 3, 1);
			}
			Directory.CreateDirectory(Capturas);
			string bmp = Path.Combine(Capturas, "aux.bmp"), pcx = Path.Combine(Capturas, "aux.pcx");
			Bitmap m = GDIPlus.CopyTo1pp(MainWindow.ResizeBitmap(b, 10, 2));
			Assert.Equal(PixelFormat.Format1bppIndexed, m.PixelFormat);
			m.Save(bmp, ImageFormat.Bmp);
			MainWindow.Grabar_PCX(bmp, pcx);
			byte[] p = File.ReadAllBytes(pcx);
			Assert.Equal(new byte[] { 0x0A, 5, 1, 1, 0, 0, 0, 0, 9, 0, 1, 0 }, p.Take(12).ToArray());
			Assert.Equal(new byte[] { 1, 2, 0, 1, 0 }, new[] { p[65], p[66], p[67], p[68], p[69] });
			// Bit 1 is white: 000111111|1 and 11 padded to 2 bytes per line, then a white line.
			Assert.Equal(new byte[] { 0x1F, 0xC1, 0xFF, 0xC2, 0xFF }, p.Skip(128).ToArray());
		}
	}
}
