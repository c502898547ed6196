/*
 * Tests for the barcode tool and its dialog: placing an EAN-13 with the tool and reopening its
 * values by double-click, drawing a variable ITF turned a quarter, and refusing bad input. Because
 * ShowDialog blocks, Cuando arms a Windows Forms timer before the call that opens the dialog; the
 * timer ticks inside the dialog's message loop, finds the shown form, stops itself and runs the
 * action on it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace DALRELIO.Tests
{
	public class BarrasTests
	{
		/// <summary>
		/// Runs accion on the first open form of type T once it is shown (a modal dialog).
		/// </summary>
		static void Cuando<T>(Action<T> accion) where T : Form
		{
			// This Timer ticks on the UI thread's message loop, which keeps running while a modal
			// dialog is open.
			Timer t = new Timer { Interval = 50 };
			t.Tick += (s, e) =>
			{
				foreach (Form f in Application.OpenForms)
					if (f is T && f.Visible)
					{
						// The timer is stopped and disposed before the action, so the action runs
						// once even if it opens another modal loop.
						t.Stop();
						t.Dispose();
						accion((T)f);
						return;
					}
			};
			t.Start();
		}

		static void Pon(Barras b, int tipo, string texto)
		{
			Ventana.Campo<ListBox>(b, "lBtipo").SelectedIndex = tipo;
			Ventana.Campo<TextBox>(b, "tBtexto").Text = texto;
		}

		static void Pulsa(MainWindow w, string metodo, int x, int y)
		{
			Ventana.Llama(w, metodo, Ventana.Campo<PictureBox>(w, "canvasBox"), new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
		}

		[Fact]
		public void LaHerramientaColocaYDibujaUnCodigo()
		{
			MainWindow w = Ventana.Abre();
			Ventana.NuevaEtiqueta(w, 100, 60);
			Cuando<Barras>(b => { Pon(b, 4, "590123412345"); Ventana.Campo<Button>(b, "button1").PerformClick(); });
			Ventana.Llama(w, "barcodeB_Click", null, EventArgs.Empty);
			// Down and up at the same point place the code there.
			Pulsa(w, "pDib_MouseDown", 100, 100);
			Pulsa(w, "pDib_MouseUp", 100, 100);
			PictureBox canvas = Ventana.Campo<PictureBox>(w, "canvasBox");
			using (Bitmap bm = new Bitmap(canvas.Width, canvas.Height))
				canvas.DrawToBitmap(bm, new Rectangle(0, 0, bm.Width, bm.Height));
			// The new code is the second shape; shapes[0] comes with the new label.
			Assert.Equal(2, MainWindow.shapes.Count);
			// EAN-13: 95 modules of 3 dots (1/12 mm) = 23.75 mm; 10 mm of bars and the text below.
			Rectangle r = ((MainWindow.IShape)MainWindow.shapes[1]).Area();
			// 23.75 mm gives a Width of 23, so the area is cut to whole mm rather than rounded.
			Assert.Equal(23, r.Width);
			Assert.True(r.Height > 10 && r.Height < 15, r.ToString());

			// Double-click reopens the dialog with the element's values.
			((MainWindow.IShape)MainWindow.shapes[1]).Selecciona(true);
			// obj_sel is set by reflection to 1 so the double-click acts on shapes[1].
			w.GetType().GetField("obj_sel", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static).SetValue(w, 1);
			string leido = null;
			// Type index and text are read before button2 closes the dialog.
			Cuando<Barras>(b => { leido = Ventana.Campo<ListBox>(b, "lBtipo").SelectedIndex + " " + Ventana.Campo<TextBox>(b, "tBtexto").Text; Ventana.Campo<Button>(b, "button2").PerformClick(); });
			Pulsa(w, "pDib_MouseDoubleClick", 100, 100);
			Assert.Equal("4 590123412345", leido);
			// Cleared so Close does not ask to save.
			MainWindow.haycambios = false;
			w.Close();
		}

		[Fact]
		public void UnItfVariableMuestraSuMarcadorYGira()
		{
			// Variable content draws the placeholder "11111": an odd ITF without check digit.
			MainWindow.rec_barras r = new MainWindow.rec_barras { tipo = 0, altura = 10, bfina = 2, contenido = 1, tbajo = true, textofijo = "", composite = "", atri1 = 1 };
			Rectangle[] a = new Rectangle[2];
			for (ushort dir = 1; dir <= 2; dir++)
			{
				r.dir = dir;
				MainWindow.barras b = new MainWindow.barras(new Point(5, 5), r);
				using (Bitmap bm = new Bitmap(400, 400))
				using (Graphics g = Graphics.FromImage(bm))
					b.Draw(g, false);
				a[dir - 1] = b.Area();
			}
			Assert.True(a[0].Width > 10 && a[0].Height > 10, a[0].ToString());
			// dir 2 swaps width and height: the code is turned a quarter.
			Assert.Equal(new Size(a[0].Height, a[0].Width), a[1].Size);
		}

		[Theory]
		[InlineData("10", "59012341234A")]	// EAN-13 with a letter
		[InlineData("", "590123412345")]	// height box cleared
		[InlineData("70000", "590123412345")]	// height over 65535
		public void ElDialogoRehusaLosDatosMalos(string altura, string texto)
		{
			// barras_obj gets valid values, so only the field under test is bad.
			MainWindow.barras_obj = new MainWindow.rec_barras { altura = 10, dir = 1, textofijo = "", composite = "", atri1 = 1, atri2 = 1 };
			string aviso = null;
			bool abierto = false;
			Cuando<Barras>(b =>
			{
				Pon(b, 4, texto);
				Ventana.Campo<TextBox>(b, "tBaltura").Text = altura;
				// Armed before button1 is pressed, so the Aviso it opens is read and closed.
				Cuando<Aviso>(a => { aviso = Ventana.Campo<TextBox>(a, "textBox1").Text; a.Close(); });
				Ventana.Campo<Button>(b, "button1").PerformClick();
				// Still visible after button1 means the dialog refused the data.
				abierto = b.Visible;
				Ventana.Campo<Button>(b, "button2").PerformClick();
			});
			Assert.NotEqual(DialogResult.OK, new Barras().ShowDialog());
			Assert.True(abierto);
			// The expected text is ErrorDatos from the resources of the current language.
			Assert.Equal(new System.Resources.ResourceManager(MainWindow.idiomaRM(), typeof(MainWindow).Assembly).GetString("ErrorDatos"), aviso);
		}
	}
}
