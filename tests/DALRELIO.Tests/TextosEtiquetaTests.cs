using System.Drawing;
using System.Linq;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace DALRELIO.Tests
{
	/// <summary>
	/// Text elements of every kind placed on a new label with the tool's defaults and the values
	/// its dialog would give, through the canvas mouse handlers, and their printer records.
	/// </summary>
	public class TextosEtiquetaTests
	{
		// Sets the tool's objects as the tool and its dialog leave them; returns the comando.
		static byte Prepara(MainWindow w, string tipo)
		{
			switch (tipo)
			{
				case "turno":
				case "turnoS":
					MainWindow.texto_obj.clase = tipo == "turno" ? 8 : 9;
					Ventana.Llama(w, "Inicializa_Shift", tipo == "turnoS");
					MainWindow.shift_obj.datos[0] = "A";
					MainWindow.shift_obj.dias[0] = tipo == "turno" ? 0 : 255;
					MainWindow.shift_obj.finales[0] = 1439;
					return 5;
				case "fecha":
					MainWindow.texto_obj.clase = 11;
					Ventana.Llama(w, "Inicializa_Fecha");
					MainWindow.fecha_obj.contenido[0] = 13;
					return 6;
				case "hora":
					MainWindow.texto_obj.clase = 12;
					Ventana.Llama(w, "Inicializa_Hora");
					MainWindow.hora_obj.contenido[0] = 1;
					return 7;
				case "barras":
					Ventana.Llama(w, "Inicializa_Barras");
					MainWindow.barras_obj.tipo = 4;
					MainWindow.barras_obj.textofijo = "590123412345";
					return 8;
			}
			int clase = Clase(tipo);
			Ventana.Llama(w, "Inicializa_Texto", clase == 0 || clase == 13 ? -1 : clase);
			Ventana.Llama(w, "Inicializa_Parrafo");
			MainWindow.texto_obj.clase = clase;
			if (clase == 13)
			{
				MainWindow.parrafo_obj.textofijo = "uno dos\n";
				return 9;
			}
			if (clase == 0 || clase == 1 || clase == 5)
				MainWindow.texto_obj.textofijo = clase == 0 ? "Fijo" : "Tit";
			if (tipo == "fijoTTF")
			{
				MainWindow.texto_obj.cab.font = 255;
				MainWindow.texto_obj.cab.namefont = MainWindow.nameTTF[0];
			}
			if (clase == 1)
				MainWindow.texto_obj.atri2 = 1;
			if (clase == 4)
			{
				MainWindow.texto_obj.atri1 = 5;
				MainWindow.texto_obj.atri2 = 3;
			}
			return 4;
		}

		static int Clase(string tipo)
		{
			switch (tipo)
			{
				case "campo": return 1;
				case "multiple": return 3;
				case "rs": return 4;
				case "contador": return 5;
				case "auditoria": return 6;
				case "dgeneral": return 7;
				case "parrafo": return 13;
			}
			return 0;
		}

		// Closes without the save question: nothing of these tests is to be kept.
		static void Cierra(MainWindow w)
		{
			MainWindow.haycambios = false;
			w.Dispose();
		}

		static void Raton(MainWindow w, string handler, int xmm, int ymm)
		{
			Point p = new Point(MainWindow.regla + xmm * 8, MainWindow.regla + ymm * 8);
			Ventana.Llama(w, handler, w, new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
		}

		// Places the element at (10 mm, 20 mm) as the program does; a paragraph with the text given.
		static MainWindow.IShape Coloca(MainWindow w, string tipo, string parrafo = null)
		{
			typeof(MainWindow).GetField("comando", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(w, Prepara(w, tipo));
			if (parrafo != null)
				MainWindow.parrafo_obj.textofijo = parrafo;
			Raton(w, "pDib_MouseDown", 10, 20);
			Raton(w, "pDib_MouseUp", 70, 30);
			return (MainWindow.IShape)MainWindow.shapes[MainWindow.shapes.Count - 1];
		}

		public static TheoryData<string, string> Tipos = new TheoryData<string, string>
		{
			{ "fijo", "texto" }, { "fijoTTF", "texto" }, { "parrafo", "parrafo" }, { "campo", "texto" },
			{ "multiple", "texto" }, { "rs", "texto" }, { "contador", "texto" }, { "auditoria", "texto" },
			{ "dgeneral", "texto" }, { "turno", "shiftcode" }, { "turnoS", "shiftcode" }, { "fecha", "fecha" },
			{ "hora", "ClockShape" },
		};

		[Theory, MemberData(nameof(Tipos))]
		public void CadaTipoSeColocaYSeVe(string tipo, string clase)
		{
			MainWindow w = Ventana.Abre();
			Ventana.NuevaEtiqueta(w, 100, 60);
			MainWindow.IShape s = Coloca(w, tipo);
			Assert.Equal(2, MainWindow.shapes.Count);
			Assert.Equal(clase, s.GetType().Name);
			Assert.Equal(new Point(10, 20), s.Area().Location);
			if (s is MainWindow.texto)
			{
				s.RellenaObj();
				Assert.Equal(Clase(tipo), MainWindow.texto_obj.clase);
			}
			// Painted, the element's box on the canvas holds ink: neither the label's white nor
			// the red guide lines of a new element.
			Bitmap b = GraficosTests.Lienzo(w, "texto-" + tipo);
			Rectangle r = s.Area();
			int x0 = Pantalla(w, "MmToScreenX", r.Left), x1 = Pantalla(w, "MmToScreenX", r.Right);
			int y0 = Pantalla(w, "MmToScreenY", r.Top), y1 = Pantalla(w, "MmToScreenY", r.Bottom);
			int[] fondo = { Color.White.ToArgb(), Color.Red.ToArgb() };
			Assert.Contains(Enumerable.Range(x0, x1 - x0).SelectMany(x => Enumerable.Range(y0, y1 - y0).Select(y => b.GetPixel(x, y).ToArgb())),
				c => !fondo.Contains(c));
			Cierra(w);
		}

		static int Pantalla(MainWindow w, string conversion, int mm)
		{
			return (int)Ventana.Llama(w, conversion, mm);
		}

		public static TheoryData<string, string> Registros = new TheoryData<string, string>
		{
			{ "fijo", "T,100,200,1,0,12,100,0;Fijo\r" }, { "fijoTTF", "T,100,200,1,8,12,100,0;Fijo\r" },
			{ "campo", "T,100,200,1,0,12,100,0;[|A,1,1,1|]\r" }, { "rs", "T,100,200,1,0,12,100,0;\u00025,3\u0002\r" },
			{ "contador", "T,100,200,1,0,12,100,0;[|C,1|]\r" }, { "auditoria", "T,100,200,1,0,12,100,0;XXXXX\r" },
			{ "dgeneral", "T,100,200,1,0,12,100,0;[|V,1|]\r" }, { "turno", "T,100,200,1,0,12,100,0;[|K,1|]\r" },
			{ "turnoS", "T,100,200,1,0,12,100,0;[|K,1|]\r" }, { "fecha", "T,100,200,1,0,12,100,0;[|D,1|]\r" },
			{ "hora", "T,100,200,1,0,12,100,0;[|W,1|]\r" },
		};

		[Theory, MemberData(nameof(Registros))]
		public void CadaTipoGrabaSuRegistro(string tipo, string registro)
		{
			Assert.Contains(registro, Graba(tipo));
		}

		[Fact]
		public void ElMultipleGrabaSuCombinado()
		{
			Assert.Contains("T,100,200,1,0,12,100,0;" + new CMult().RellenaStCmult(0) + "\r", Graba("multiple"));
		}

		// The label with this one element, saved to an .imp file as Save does.
		static string Graba(string tipo)
		{
			MainWindow w = Ventana.Abre();
			Ventana.NuevaEtiqueta(w, 100, 60);
			Coloca(w, tipo);
			string r = Graba(w);
			Cierra(w);
			return r;
		}

		static string Graba(MainWindow w)
		{
			string imp = Path.GetTempFileName();
			Ventana.Llama(w, "RellenaListasCCF");
			Ventana.Llama(w, "Graba_IMP", imp, 0u);
			string r = Encoding.GetEncoding(28591).GetString(File.ReadAllBytes(imp));
			File.Delete(imp);
			return r;
		}

		// A two-line paragraph whose alignment is chosen by the word the list shows, placed 60 mm
		// wide as the program places it: Left pads its short line with nothing, Right up to the
		// full width, Centre with half of that.
		[Fact]
		public void ElParrafoSeAlineaComoDiceLaLista()
		{
			Assert.Equal(0, Relleno("Left"));
			int derecha = Relleno("Right");
			Assert.True(derecha > 10);
			Assert.Equal(derecha / 2, Relleno("Centre"));
		}

		// The spaces before the short line in the saved .imp.
		static int Relleno(string alineacion)
		{
			MainWindow w = Ventana.Abre();
			Ventana.NuevaEtiqueta(w, 100, 60);
			ToolStripItem fijo = Ventana.Campo<ContextMenuStrip>(w, "menuTextos").Items[0];
			Dialogos.Con(() => Ventana.Llama(w, "menuTextos_ItemClicked", w, new ToolStripItemClickedEventArgs(fijo)), t =>
			{
				Ventana.Campo<RadioButton>(t, "ParagraphRadio").Checked = true;
				Ventana.Campo<TextBox>(t, "tBparrafo").Text = "AB\r\nCDEFGHIJKL\r\n";
				ListBox lista = Ventana.Campo<ListBox>(t, "listBox1");
				lista.SelectedIndex = lista.Items.IndexOf(alineacion);
				Ventana.Campo<Button>(t, "button1").PerformClick();
				return true;
			});
			Raton(w, "pDib_MouseDown", 10, 20);
			Raton(w, "pDib_MouseUp", 70, 30);
			string r = Graba(w);
			Cierra(w);
			return System.Text.RegularExpressions.Regex.Match(r, ";( *)AB\r").Groups[1].Length;
		}

		[Theory, InlineData("fijo"), InlineData("fecha"), InlineData("hora"), InlineData("turno"), InlineData("parrafo"), InlineData("barras")]
		public void MoverContraElBordeSeParaEnCero(string tipo)
		{
			MainWindow w = Ventana.Abre();
			Ventana.NuevaEtiqueta(w, 100, 60);
			MainWindow.IShape s = Coloca(w, tipo);
			Ventana.Llama(w, "selectAllM_Click", w, System.EventArgs.Empty);
			Raton(w, "pDib_MouseDown", 12, 22);
			Raton(w, "pDib_MouseMove", -4, 22);
			Assert.Equal(new Point(0, 20), s.Area().Location);
			Cierra(w);
		}

		// An empty paragraph, a word wider than the box with no '\n' after it, and exactly lmax
		// lines: each is placed and painted, its last line kept.
		public static TheoryData<string, int, string> Parrafos = new TheoryData<string, int, string>
		{
			{ "", 0, "" }, { new string('W', 40), 0, new string('W', 40) },
			{ string.Concat(Enumerable.Range(1, MainWindow.lmax).Select(i => i + "\n")), MainWindow.lmax - 1, MainWindow.lmax.ToString() },
		};

		[Theory, MemberData(nameof(Parrafos))]
		public void ElParrafoGuardaCadaLinea(string texto, int linea, string esperada)
		{
			MainWindow w = Ventana.Abre();
			Ventana.NuevaEtiqueta(w, 100, 60);
			Coloca(w, "parrafo", texto).RellenaObj();
			GraficosTests.Lienzo(w, "parrafo-" + linea);
			Assert.Equal(esperada, MainWindow.parrafo_obj.tparrafo[linea]);
			Cierra(w);
		}

		[Fact]
		public void DobleClicAbreSusValoresYLosCambia()
		{
			MainWindow w = Ventana.Abre();
			Ventana.NuevaEtiqueta(w, 100, 60);
			Coloca(w, "rs");
			Raton(w, "pDib_MouseDown", 10, 20);
			Raton(w, "pDib_MouseUp", 10, 20);
			string visto = null;
			Timer timer = new Timer { Interval = 20 };
			timer.Tick += (o, e) =>
			{
				Textos t = Application.OpenForms.OfType<Textos>().FirstOrDefault(f => f.Visible);
				if (t == null) return;
				timer.Stop();
				try
				{
					visto = Ventana.Campo<TextBox>(t, "tBposRS").Text;
					Ventana.Campo<TextBox>(t, "tBposRS").Text = "7";
				}
				finally
				{
					Ventana.Campo<Button>(t, "button1").PerformClick();
				}
			};
			timer.Start();
			Ventana.Llama(w, "pDib_MouseDoubleClick", w, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
			timer.Dispose();
			Assert.Equal("5", visto);
			Assert.Contains("T,100,200,1,0,12,100,0;\u00027,3\u0002\r", Graba(w));
			Cierra(w);
		}
	}
}
