/*
 * Tests of the Textos dialog that drive it modally with a timer: Abre opens ShowDialog, waits
 * until the dialog is visible, runs the test's edits on its controls and presses Ok or Cancel.
 * Each test first resets the MainWindow static records with Registros and optionally fills shift
 * rows with Turno. After the dialog closes, it asserts what Ok wrote into those records, or that
 * Cancel left them unchanged. Controls are reached by their field names through reflection.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DALRELIO.Tests
{
	// The Textos dialog, opened modally as MainWindow opens it and driven from a timer.
	public class TextosTests
	{
		/// <summary>
		/// Reads any field by name, public or not, through Ventana.Campo; a misspelt name makes
		/// GetField return null, so the test fails with a NullReferenceException.
		/// </summary>
		static T C<T>(Textos t, string nombre)
		{
			return Ventana.Campo<T>(t, nombre);
		}

		// A click as the user makes it: a check box toggles itself, then Click is raised.
		static void Clic(Textos t, string nombre)
		{
			// OnClick is protected, so it is invoked by reflection; the MethodInfo comes from
			// Control, but Invoke dispatches virtually to the control's own override.
			typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(C<Control>(t, nombre), new object[] { EventArgs.Empty });
		}

		/// <summary>
		/// Starting header values that the tests compare against, for example altura 10 before a
		/// test sets 24 and dir 1 before list index 1 yields 2.
		/// </summary>
		static MainWindow.cabecera_texto Cab()
		{
			return new MainWindow.cabecera_texto { dir = 1, font = 0, namefont = "", altura = 10, anchura = 100, visible = 1 };
		}

		// Fresh records, as the dialog accepts them, with the text record set to clase.
		static void Registros(int clase)
		{
			// Every record is replaced, so state from an earlier test never leaks in; the shift
			// record is weekly only for clase 9. The date and time contents are filled with 255,
			// and the tests expect the slot after the last written entry to still hold 255.
			MainWindow.texto_obj = new MainWindow.rec_texto { clase = clase, textofijo = "", cab = Cab(), atri1 = 1, atri3 = 5, atri5 = 1, atri6 = 1 };
			MainWindow.parrafo_obj = new MainWindow.rec_parrafo { cab = Cab(), interlin = 1, alineado = 1, textofijo = "", tparrafo = new string[MainWindow.lmax] };
			MainWindow.shift_obj = new MainWindow.rec_shift { cab = Cab(), nshift = 1, semanal = clase == 9,
				dias = new int[96], datos = Enumerable.Repeat("", 96).ToArray(), inicios = new ushort[96], finales = new ushort[96] };
			MainWindow.fecha_obj = new MainWindow.rec_fecha { cab = Cab(), titulo = "", nfecha = 1, contenido = Enumerable.Repeat((byte)255, 20).ToArray() };
			MainWindow.hora_obj = new MainWindow.rec_hora { cab = Cab(), nhora = 1, contenido = Enumerable.Repeat((byte)255, 10).ToArray() };
		}

		/// <summary>
		/// Writes row i across the four parallel shift arrays; times are minutes of the day, so 360
		/// is 6:00 and 839 is 13:59.
		/// </summary>
		static void Turno(int i, int dia, ushort inicio, ushort final, string dato)
		{
			MainWindow.shift_obj.dias[i] = dia;
			MainWindow.shift_obj.inicios[i] = inicio;
			MainWindow.shift_obj.finales[i] = final;
			MainWindow.shift_obj.datos[i] = dato;
		}

		// Opens ShowDialog(clase), runs edita once the dialog shows, then presses Ok or Cancel.
		static DialogResult Abre(int clase, Action<Textos> edita, bool ok = true)
		{
			Textos t = new Textos();
			Exception fallo = null;
			Timer timer = new Timer { Interval = 20 };
			timer.Tick += (s, e) =>
			{
				// The first ticks can come before the modal window is shown.
				if (!t.Visible) return;
				// Stopping first makes the edits run exactly once.
				timer.Stop();
				try { edita(t); } catch (Exception ex) { fallo = ex; }
				// If the edits threw, Cancel is pressed instead, so nothing is written and
				// ShowDialog still returns instead of blocking the test.
				C<Button>(t, ok && fallo == null ? "button1" : "button2").PerformClick();
			};
			timer.Start();
			DialogResult r = t.ShowDialog(clase);
			timer.Dispose();
			t.Dispose();
			// Rethrown only after the dialog has closed and been disposed.
			if (fallo != null) throw new Exception("in the dialog", fallo);
			return r;
		}

		[Fact]
		public void TextoFijoNuevoYAspecto()
		{
			Registros(-1);
			Assert.Equal(DialogResult.OK, Abre(-1, t =>
			{
				// A new record (clase -1) offers only the fixed-text and aspect tabs.
				Assert.Equal(new[] { "tFijo", "tAspecto" }, C<TabControl>(t, "tabControl1").TabPages.Cast<TabPage>().Select(p => p.Name));
				C<RichTextBox>(t, "tBTexto").Text = "Hola";
				C<ComboBox>(t, "cBAltura").Text = "24";
				C<ListBox>(t, "lBDir").SelectedIndex = 1;
				C<CheckBox>(t, "cBReverse").Checked = true;
			}));
			// On Ok a new single-line text becomes clase 0, and list index 1 is stored as dir 2.
			Assert.Equal(0, MainWindow.texto_obj.clase);
			Assert.Equal("Hola", MainWindow.texto_obj.textofijo);
			Assert.Equal(24, MainWindow.texto_obj.cab.altura);
			Assert.Equal(2, MainWindow.texto_obj.cab.dir);
			Assert.Equal(1, MainWindow.texto_obj.cab.rev);
		}

		[Fact]
		public void ParrafoNuevoYVueltaATitulo()
		{
			Registros(-1);
			Abre(-1, t =>
			{
				C<RadioButton>(t, "ParagraphRadio").Checked = true;
				// Expected on Ok: CRLF becomes LF, the trailing empty lines are dropped and one
				// final newline is kept, giving "uno\ndos\n". List index 2 becomes alineado 3, and
				// the paragraph is stored as clase 13.
				C<TextBox>(t, "tBparrafo").Text = "uno\r\ndos\r\n\r\n";
				C<TextBox>(t, "tBinterlin").Text = "3";
				C<ListBox>(t, "listBox1").SelectedIndex = 2;
			});
			Assert.Equal(13, MainWindow.texto_obj.clase);
			Assert.Equal("uno\ndos\n", MainWindow.parrafo_obj.textofijo);
			Assert.Equal(3, MainWindow.parrafo_obj.interlin);
			Assert.Equal(3, MainWindow.parrafo_obj.alineado);

			// Paragraph, then Title again: a fixed text, not a paragraph.
			Registros(-1);
			Abre(-1, t =>
			{
				C<RadioButton>(t, "ParagraphRadio").Checked = true;
				C<RadioButton>(t, "SingleLineRadio").Checked = true;
			});
			Assert.Equal(0, MainWindow.texto_obj.clase);
		}

		[Fact]
		public void ParrafoSinSaltoFinal()
		{
			Registros(0);
			// The stored paragraph has no final newline; alineado 2 shows as list index 1, and Ok
			// writes the text back with a newline added.
			MainWindow.parrafo_obj.textofijo = "ab\ncd";
			MainWindow.parrafo_obj.alineado = 2;
			Abre(13, t =>
			{
				Assert.Equal(new[] { "ab", "cd" }, C<TextBox>(t, "tBparrafo").Lines);
				Assert.Equal(1, C<ListBox>(t, "listBox1").SelectedIndex);
			});
			Assert.Equal("ab\ncd\n", MainWindow.parrafo_obj.textofijo);
		}

		[Fact]
		public void LaFuenteTrueTypeElegidaSeMuestra()
		{
			// The main window's Load reads the TrueType fonts that the dialog lists.
			MainWindow w = Ventana.Abre();
			Registros(-1);
			Bitmap muestra = null;
			Abre(-1, t =>
			{
				C<RadioButton>(t, "rBtrue").Checked = true;
				C<ListBox>(t, "lBtrue").SelectedIndex = 0;
				PictureBox vista = C<PictureBox>(t, "pictureBox1");
				muestra = new Bitmap(vista.Width, vista.Height);
				vista.DrawToBitmap(muestra, new Rectangle(Point.Empty, vista.Size));
			});
			w.Dispose();
			// Index i walks the bitmap row by row, at x = i % width and y = i / width; the sample
			// must contain at least one DarkRed pixel.
			Assert.Contains(Enumerable.Range(0, muestra.Width * muestra.Height), i => muestra.GetPixel(i % muestra.Width, i / muestra.Width).ToArgb() == Color.DarkRed.ToArgb());
		}

		[Theory]
		[InlineData(1, "tBlong", "8", 3)]
		[InlineData(3, "tBncamp", "5", 1)]
		[InlineData(4, "tBlonRS", "4", 2)]
		[InlineData(6, "tBlinaudit", "2", 1)]
		[InlineData(7, "tBdgen", "4", 1)]
		public void CamposVariables(int clase, string caja, string valor, int atri)
		{
			// The value typed into each variable's box must land in the atri field named by the
			// last parameter, and the clase must stay unchanged.
			Registros(clase);
			Abre(clase, t =>
			{
				Assert.Equal(new[] { "tVariable", "tAspecto" }, C<TabControl>(t, "tabControl1").TabPages.Cast<TabPage>().Select(p => p.Name));
				Assert.True(C<TextBox>(t, caja).Enabled);
				C<TextBox>(t, caja).Text = valor;
			});
			object r = MainWindow.texto_obj;
			Assert.Equal(ushort.Parse(valor), typeof(MainWindow.rec_texto).GetField("atri" + atri).GetValue(r));
			Assert.Equal(clase, MainWindow.texto_obj.clase);
		}

		[Fact]
		public void Contador()
		{
			Registros(5);
			Abre(5, t =>
			{
				// A counter starts with space padding; choosing zeros is stored as atri7 2.
				Assert.True(C<RadioButton>(t, "rBspaces").Checked);
				C<CheckBox>(t, "creciente").Checked = true;
				C<TextBox>(t, "tBncont").Text = "3";
				C<RadioButton>(t, "rBzeros").Checked = true;
			});
			Assert.Equal(1, MainWindow.texto_obj.atri1);
			Assert.Equal(3, MainWindow.texto_obj.atri6);
			Assert.Equal(2, MainWindow.texto_obj.atri7);
		}

		[Fact]
		public void TurnosSeMuestranYSeEditan()
		{
			Registros(8);
			Turno(0, 255, 360, 839, "A");
			Turno(1, 255, 840, 1319, "B");
			Abre(8, t =>
			{
				// Loading the rows must not write into the table.
				Assert.Equal(17, C<DomainUpDown>(t, "StartHour1").SelectedIndex);
				Assert.Equal("B", C<TextBox>(t, "tBimp2").Text);
				Assert.False(C<TextBox>(t, "tBimp3").Enabled);
				Assert.Equal(2, C<NumericUpDown>(t, "ndiv").Value);
				C<TextBox>(t, "tBimp2").Text = "C";
				C<DomainUpDown>(t, "EndMinute1").SelectedIndex = 59 - 30;
				C<TextBox>(t, "tBnshift").Text = "7";
			});
			Assert.Equal(new ushort[] { 360, 840 }, MainWindow.shift_obj.inicios.Take(2));
			// Minute index 59 - 30 selects minute 30, and the hour 13 of 839 is kept: 13 * 60 + 30
			// = 810.
			Assert.Equal(13 * 60 + 30, MainWindow.shift_obj.finales[0]);
			Assert.Equal("C", MainWindow.shift_obj.datos[1]);
			Assert.Equal(7, MainWindow.shift_obj.nshift);
		}

		[Fact]
		public void AplicarGeneraYLaBarraDesplaza()
		{
			Registros(8);
			Abre(8, t =>
			{
				// Six shifts from 6:00, four hours apart, start at 6, 10, 14, 18, 22 and 2.
				// Scrolled to the end, the first visible row is shift 2 (hour 14, index 23 - 14 =
				// 9), so the fourth row edits shift 5.
				C<NumericUpDown>(t, "ndiv").Value = 6;
				C<DomainUpDown>(t, "hini").SelectedIndex = 23 - 6;
				C<DomainUpDown>(t, "hinter").SelectedIndex = 23 - 4;
				C<Button>(t, "bAplicar").PerformClick();
				VScrollBar b = C<VScrollBar>(t, "vSB1");
				Assert.True(b.Enabled);
				b.Value = b.Maximum;
				Assert.Equal(23 - 14, C<DomainUpDown>(t, "StartHour1").SelectedIndex);
				C<TextBox>(t, "tBimp4").Text = "F";
			});
			Assert.Equal(22 * 60, MainWindow.shift_obj.inicios[4]);
			// The last shift wraps to end one minute before the first starts: 6 * 60 - 1 = 359;
			// slot 6, past the six shifts, stays 0.
			Assert.Equal(6 * 60 - 1, MainWindow.shift_obj.finales[5]);
			Assert.Equal("F", MainWindow.shift_obj.datos[5]);
			Assert.Equal(0, MainWindow.shift_obj.finales[6]);
		}

		[Fact]
		public void TurnosSemanalesPorDia()
		{
			Registros(9);
			// Two rows for day 1 and one for day 2; day 1 is shown first, so D2 appears in its
			// second row.
			Turno(0, 1, 0 * 60 + 1, 719, "D1");
			Turno(1, 2, 60, 600, "L1");
			Turno(2, 1, 720, 1439, "D2");
			Abre(9, t =>
			{
				Assert.Equal("D2", C<TextBox>(t, "tBimp2").Text);
				C<ListBox>(t, "lBdias").SelectedIndex = 1;
				Assert.Equal("L1", C<TextBox>(t, "tBimp1").Text);
				Assert.False(C<TextBox>(t, "tBimp2").Enabled);
				C<TextBox>(t, "tBimp1").Text = "L";
			});
			MainWindow.rec_shift s = MainWindow.shift_obj;
			// After day 2 is edited, Ok stores its row first, followed by the day 1 rows in their
			// original order.
			Assert.Equal(new[] { "L", "D1", "D2" }, s.datos.Take(3));
			Assert.Equal(new[] { 2, 1, 1 }, s.dias.Take(3));
			Assert.Equal(0, s.finales[3]);
		}

		[Fact]
		public void FechaFormatoYOpciones()
		{
			Registros(11);
			MainWindow.fecha_obj.contenido[0] = 0;
			MainWindow.fecha_obj.contenido[1] = 6;
			MainWindow.fecha_obj.separador = 2;
			MainWindow.fecha_obj.seven = true;
			Abre(11, t =>
			{
				// A date also gets the tTabla tab.
				Assert.Equal(new[] { "tFecha", "tAspecto", "tTabla" }, C<TabControl>(t, "tabControl1").TabPages.Cast<TabPage>().Select(p => p.Name));
				Assert.Equal("D/M", C<Label>(t, "label1").Text);
				Assert.False(C<Button>(t, "d2").Enabled);
				// y4 appends code 13 after the two existing entries, giving 0, 6, 13 and then the
				// untouched 255.
				C<Button>(t, "y4").PerformClick();
				C<ComboBox>(t, "cBseparador").SelectedIndex = 3;
				Assert.Equal("D-M-YYYY", C<Label>(t, "label1").Text);
				// Unchecking the seven-day box must clear its flag.
				Clic(t, "cBsem");
				Clic(t, "cBotra");
				C<TextBox>(t, "tBntabla").Text = "4";
				C<TextBox>(t, "tBad").Text = "30";
			});
			MainWindow.rec_fecha f = MainWindow.fecha_obj;
			Assert.Equal(new byte[] { 0, 6, 13, 255 }, f.contenido.Take(4));
			Assert.Equal(3, f.separador);
			Assert.False(f.seven);
			Assert.Equal(4, f.tablai);
			Assert.Equal(30, f.addD);
		}

		[Fact]
		public void Hora()
		{
			Registros(12);
			MainWindow.hora_obj.contenido[0] = 1;
			Abre(12, t =>
			{
				Assert.False(C<Button>(t, "h124").Enabled);
				C<ComboBox>(t, "cBhseparador").SelectedIndex = 5;
				C<Button>(t, "min2").PerformClick();
				C<TextBox>(t, "tBnhora").Text = "2";
			});
			Assert.Equal(new byte[] { 1, 5, 255 }, MainWindow.hora_obj.contenido.Take(3));
			Assert.Equal(5, MainWindow.hora_obj.separador);
			Assert.Equal(2, MainWindow.hora_obj.nhora);
			// The stored separator index selects its string from the static separa table.
			Assert.Equal(":", Textos.separa[MainWindow.hora_obj.separador]);
		}

		[Fact]
		public void CancelarNoCambiaNada()
		{
			Registros(11);
			MainWindow.rec_fecha antes = MainWindow.fecha_obj;
			Assert.Equal(DialogResult.Cancel, Abre(11, t =>
			{
				// Cancel must discard button presses as well as typed values.
				C<Button>(t, "d1").PerformClick();
				C<TextBox>(t, "tBad").Text = "5";
			}, false));
			Assert.Equal(255, MainWindow.fecha_obj.contenido[0]);
			Assert.Equal(antes.addD, MainWindow.fecha_obj.addD);

			Registros(8);
			Turno(0, 255, 360, 839, "A");
			Abre(8, t =>
			{
				C<TextBox>(t, "tBimp1").Text = "Z";
				// Even shifts generated by Aplicar reach shift_obj only on Ok.
				C<Button>(t, "bAplicar").PerformClick();
			}, false);
			Assert.Equal("A", MainWindow.shift_obj.datos[0]);
			Assert.Equal(839, MainWindow.shift_obj.finales[0]);
		}
	}
}
