/*
 * Drives printing and the font dialog CargaFont against an ImpresoraSimulada that listens on a
 * loopback port. xUnit builds a new instance of the class for each test, so each test gets its own
 * printer, started in the constructor and stopped in Dispose. Configura points the static printer
 * table at that port before anything is sent. Modal dialogs are answered inside Dialogos.Con
 * callbacks, and WinForms timers answer the message boxes those dialogs open in turn, because a
 * modal loop still runs timer ticks. Espera waits on results that arrive after a background send.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using Impresora;
using Xunit;

namespace DALRELIO.Tests
{
	/// <summary>Printing and the printer fonts, against the stand-in printer on a loopback port.</summary>
	public class ImpresionTests : IDisposable
	{
		/// <summary>
		/// Created with the instance, so the port it gets is known before the test body runs.
		/// </summary>
		readonly ImpresoraSimulada impresora = new ImpresoraSimulada(0, 2000000, TextWriter.Null);

		public ImpresionTests()
		{
			impresora.Arranca();
		}

		/// <summary>The window opened by abre, with the stand-in as its only printer, as Setup leaves it.</summary>
		MainWindow Configura(MainWindow w)
		{
			int p = impresora.Puerto;
			MainWindow.marcadores[0] = new MainWindow.ePrinter { predet = true, nombre = "Prueba", tipomaq = 14, tipocon = 2, ipaddress = "127.0.0.1", puerto = p, sconexion = "127.0.0.1:" + p };
			MainWindow.nmarcadores = 1;
			MainWindow.currentMarkerIndex = 0;
			return w;
		}

		public void Dispose()
		{
			impresora.Para();
		}

		static T Campo<T>(Form f, string nombre) { return Ventana.Campo<T>(f, nombre); }

		/// <summary>
		/// Pumps the message loop between checks so that worker completions and list updates can
		/// run; after 15 s it returns without failing and leaves the verdict to the caller's
		/// assertion.
		/// </summary>
		static void Espera(Func<bool> hecho)
		{
			Stopwatch sw = Stopwatch.StartNew();
			while (!hecho() && sw.ElapsedMilliseconds < 15000)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(20);
			}
		}

		/// <summary>File > Print, the Print button pressed; the dialog's result text.</summary>
		static string Imprime(MainWindow w, out System.Collections.Generic.List<string> vistos)
		{
			// Answers only the Impresion dialog. It presses button1, reads the result text after
			// the print has run, and then closes the dialog with OK.
			string resultado = null;
			vistos = Dialogos.Con(() => Ventana.Llama(w, "printM_Click", null, EventArgs.Empty), f =>
			{
				if (!(f is Impresion)) return false;
				Campo<Button>(f, "button1").PerformClick();
				resultado = Campo<TextBox>(f, "textBox1").Text;
				f.DialogResult = DialogResult.OK;
				return true;
			});
			return resultado;
		}

		[Fact]
		public void ImprimirLlegaRegistroARegistroComoEnElImp()
		{
			MainWindow w = Configura(ArchivosTests.Etiqueta());
			string a = ArchivosTests.Guarda(w, ArchivosTests.Carpeta(), "a.jds");
			System.Collections.Generic.List<string> vistos;
			string resultado = Imprime(w, out vistos);
			// The records the printer received must match, one by one, those of the .imp file
			// written next to the saved label.
			Assert.Equal(ArchivosTests.Registros(Path.ChangeExtension(a, "imp")), impresora.Etiqueta);
			Assert.Contains("Prueba", resultado);
			w.Close();
		}

		[Fact]
		public void ImprimirConLaImpresoraParadaDaElMensajeYSigue()
		{
			MainWindow w = Configura(ArchivosTests.Etiqueta());
			// Read before stopping the printer, since the failure text is expected to name this
			// connection.
			string conexion = MainWindow.marcadores[0].sconexion;
			impresora.Para();
			System.Collections.Generic.List<string> vistos;
			string resultado = Imprime(w, out vistos);
			Assert.Contains(conexion, resultado);
			// The same failure text must also be among the texts Dialogos.Con collected.
			Assert.Contains(vistos, v => v.Contains(resultado));
			Assert.False(w.IsDisposed);
			// After the failed print the window must still save normally, here into the test
			// folder.
			MainWindow.filename = Path.Combine(ArchivosTests.Carpeta(), "a.jds");
			Assert.True((bool)Ventana.Llama(w, "Save"));
			w.Close();
		}

		static string[] Lista(Form cf)
		{
			return Campo<ListBox>(cf, "listBox1").Items.Cast<object>().Select(o => o.ToString()).ToArray();
		}

		static long Libre(Form cf)
		{
			// Keeps only the digits of label3, so any words or separators in the free-memory text
			// drop out before parsing.
			return long.Parse(new string(Campo<Label>(cf, "label3").Text.Where(char.IsDigit).ToArray()));
		}

		[Fact]
		public void CargarUnaFuenteLaListaYBajaLaMemoriaLibre()
		{
			MainWindow w = Configura(Ventana.Abre());
			string[] antes = null, despues = null;
			long libreAntes = 0, libreDespues = 0;
			int r = 0;
			Bitmap muestra = null;
			Dialogos.Con(() => { using (CargaFont cf = new CargaFont()) r = cf.ShowDialog(); }, f =>
			{
				if (!(f is CargaFont)) return false;
				antes = Lista(f);
				libreAntes = Libre(f);
				// Add shows the TrueType list; the click on a font paints its sample in the preview.
				Ventana.Llama(f, "bAdd_Click", null, EventArgs.Empty);
				// The font list is taken to follow the order of MainWindow.fileTTF, so the index
				// of the file name selects that font.
				Campo<ListBox>(f, "lBfont").SelectedIndex = Array.IndexOf(MainWindow.fileTTF, "DejaVuSans");
				PictureBox vista = Campo<PictureBox>(f, "pictureBox1");
				// The preview is captured right after the selection and before any load, so the
				// DarkRed check below tests the sample painted on selection.
				muestra = new Bitmap(vista.Width, vista.Height);
				vista.DrawToBitmap(muestra, new Rectangle(Point.Empty, vista.Size));
				Ventana.Llama(f, "button2_Click", null, EventArgs.Empty);
				// The load runs in the background, so the test waits until the list shows the one
				// loaded font.
				Espera(() => Lista(f).Length == 1);
				despues = Lista(f);
				libreDespues = Libre(f);
				f.DialogResult = DialogResult.OK;
				return true;
			});
			Assert.Equal(0, r);
			Assert.Contains(Enumerable.Range(0, muestra.Width * muestra.Height), i => muestra.GetPixel(i % muestra.Width, i / muestra.Width).ToArgb() == Color.DarkRed.ToArgb());
			Assert.Empty(antes);
			Assert.Equal(new[] { "DejaVu Sans" }, despues);
			long tam = new FileInfo(Path.Combine(Environment.GetEnvironmentVariable("SystemRoot"), "fonts", "DejaVuSans.ttf")).Length;
			// The free memory must drop by exactly the size of DejaVuSans.ttf in the system fonts
			// folder.
			Assert.Equal(tam, libreAntes - libreDespues);
			w.Close();
		}

		[Fact]
		public void UnaFuenteDeNombreLargoSeVuelveACargar()
		{
			MainWindow w = Configura(Ventana.Abre());
			int k = Array.IndexOf(MainWindow.fileTTF, "DejaVuSans");
			// The replacement name is 45 characters, and the printer is expected to receive its
			// first 36: "DejaVu Sans with a display name over".
			string nombre = MainWindow.nameTTF[k], largo = "DejaVu Sans with a display name over 36 chars";
			MainWindow.nameTTF[k] = largo;
			int r = -1;
			Dialogos.Con(() => { using (CargaFont cf = new CargaFont()) r = cf.ShowDialog(); }, f =>
			{
				if (!(f is CargaFont)) return false;
				Ventana.Llama(f, "bAdd_Click", null, EventArgs.Empty);
				Campo<ListBox>(f, "lBfont").SelectedIndex = k;
				// The second load reads the font file again by the name chosen.
				Ventana.Llama(f, "button2_Click", null, EventArgs.Empty);
				Ventana.Llama(f, "button2_Click", null, EventArgs.Empty);
				f.DialogResult = DialogResult.OK;
				return true;
			});
			// Restored before the assertions, so that a failing assertion does not leave the
			// shared name table changed for other tests.
			MainWindow.nameTTF[k] = nombre;
			Assert.Equal(0, r);
			// Both loads reach the printer, and both are sent under the same 36-character name.
			Assert.Equal(new[] { largo.Substring(0, 36), largo.Substring(0, 36) }, impresora.Fuentes.Select(f => f.Nombre));
			w.Close();
		}

		[Fact]
		public void UnFalloAlCargarLaFuenteSeAvisaYDevuelveLosBotones()
		{
			MainWindow w = Configura(Ventana.Abre());
			bool activo = false;
			string aviso = null;
			Dialogos.Con(() => { using (CargaFont cf = new CargaFont()) cf.ShowDialog(); }, f =>
			{
				if (!(f is CargaFont)) return false;
				// As button2_Click leaves the dialog while the worker sends, which then throws.
				Campo<Button>(f, "button2").Enabled = false;
				typeof(CargaFont).GetField("antesdeenviar", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(f, true);
				typeof(CargaFont).GetField("backgroundWorker1", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(f, new System.ComponentModel.BackgroundWorker());
				// The completion handler opens a modal Aviso. This timer ticks inside that modal
				// loop, saves the box's text and closes it.
				Timer si = new Timer { Interval = 200 };
				si.Tick += delegate
				{
					foreach (Aviso a in Application.OpenForms.OfType<Aviso>().Where(a => a.Visible).ToList())
					{
						aviso = Campo<TextBox>(a, "textBox1").Text;
						a.DialogResult = DialogResult.OK;
					}
				};
				si.Start();
				// Raises the completion directly with an IOException as the error, as if the
				// worker had thrown during the send.
				Ventana.Llama(f, "backgroundWorker1_RunWorkerCompleted", null, new System.ComponentModel.RunWorkerCompletedEventArgs(null, new IOException("cut"), false));
				si.Dispose();
				activo = Campo<Button>(f, "button2").Enabled;
				f.DialogResult = DialogResult.OK;
				return true;
			});
			// After the error the load button must be usable again.
			Assert.True(activo);
			Assert.Contains(MainWindow.marcadores[0].sconexion, aviso);
			w.Close();
		}

		[Fact]
		public void BorrarVaciaLaListaDeFuentes()
		{
			// Stores one font in the printer by a raw record over TCP and waits for its 'Y' reply,
			// so the font is there before the dialog reads the list.
			using (TcpClient c = new TcpClient("127.0.0.1", impresora.Puerto))
			{
				byte[] b = Encoding.ASCII.GetBytes("<YI,Una,una,3,abc>");
				c.GetStream().Write(b, 0, b.Length);
				Assert.Equal('Y', c.GetStream().ReadByte());
			}
			MainWindow w = Configura(Ventana.Abre());
			string[] antes = null, despues = null;
			Dialogos.Con(() => { using (CargaFont cf = new CargaFont()) cf.ShowDialog(); }, f =>
			{
				if (!(f is CargaFont)) return false;
				antes = Lista(f);
				// Clearing asks twice (Aviso2); a timer answers both boxes.
				Timer si = new Timer { Interval = 200 };
				si.Tick += delegate
				{
					foreach (Aviso2 a in Application.OpenForms.OfType<Aviso2>().Where(a => a.Visible).ToList())
						a.DialogResult = DialogResult.OK;
				};
				si.Start();
				// bRemove_Click returns only after both confirmation boxes have been answered by
				// the timer, and the list then empties in the background.
				Ventana.Llama(f, "bRemove_Click", null, EventArgs.Empty);
				si.Dispose();
				Espera(() => Lista(f).Length == 0);
				despues = Lista(f);
				f.DialogResult = DialogResult.OK;
				return true;
			});
			Assert.Equal(new[] { "Una" }, antes);
			Assert.Empty(despues);
			// The printer's own font store must be empty too, not only the dialog's list.
			Assert.Empty(impresora.Fuentes);
			w.Close();
		}
	}
}
