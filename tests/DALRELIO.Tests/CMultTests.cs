/*
 * Tests for multiple-field combinations. GuardaCombinacion3 drives a CMult dialog through its own
 * controls to store combination 3; one test reads it back from a new dialog, and another checks
 * that a barcode using it writes the combined string into the saved .imp. The dialog is driven
 * from a one-shot Application.Idle handler because ShowDialog blocks.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace DALRELIO.Tests
{
	public class CMultTests
	{
		/// <summary>
		/// Stores combination 3 = counter 1 + fixed text ABC + date 2 through the dialog's own
		/// controls and its OK button.
		/// </summary>
		internal static void GuardaCombinacion3()
		{
			CMult c = new CMult();
			EventHandler h = null;
			h = (s, e) => {
				// The handler detaches first: Idle fires again and again while the dialog is open,
				// and the steps must run once.
				Application.Idle -= h;
				Ventana.Campo<NumericUpDown>(c, "ncampo").Value = 3;
				// bRAll_Click runs before the fields are added.
				Ventana.Llama(c, "bRAll_Click", null, EventArgs.Empty);
				Anade(c, 0, "1");								// contador 1
				Ventana.Campo<TextBox>(c, "tb2").Text = "ABC";
				Anade(c, 10, "1");								// texto fijo
				Anade(c, 3, "2");								// fecha 2
				Ventana.Campo<Button>(c, "button1").PerformClick();
			};
			Application.Idle += h;
			c.ShowDialog();
			c.Dispose();
		}

		static void Anade(CMult c, int clase, string n)
		{
			Ventana.Campo<ListBox>(c, "lcampos").SelectedIndex = clase;
			Ventana.Campo<TextBox>(c, "tB").Text = n;
			Ventana.Llama(c, "bAdd_Click", null, EventArgs.Empty);
		}

		[Fact]
		public void LaCombinacionGuardadaSobreviveAlReinicio()
		{
			// Date 2 is set first, so the stored combination does not depend on a value left by
			// another test.
			MainWindow.fechas[2] = MainWindow.eFecha.NoDateDDMMYY;
			GuardaCombinacion3();
			// A new dialog reads jds7.cm again, as after a restart.
			Assert.Equal("[|C,1|]ABC[|D,2|]", new CMult().RellenaStCmult(2));
		}

		[Fact]
		public void UnCodigoDeBarrasMultipleEnviaSuCadena()
		{
			MainWindow w = Ventana.Abre();
			try
			{
				GuardaCombinacion3();
				Ventana.NuevaEtiqueta(w, 100, 60);
				Ventana.Llama(w, "Inicializa_Barras");
				MainWindow.rec_barras rb = MainWindow.barras_obj;
				rb.tipo = 1;
				rb.contenido = 2;
				rb.atri1 = 3;
				MainWindow.shapes.Add(new MainWindow.barras(new Point(10, 10), rb));
				string dir = Path.Combine(Path.GetTempPath(), "cmult" + Guid.NewGuid().ToString("N"));
				Directory.CreateDirectory(dir);
				MainWindow.filename = Path.Combine(dir, "m.jds");
				Ventana.Llama(w, "Save");
				// The string is followed by CR, ending its record in the .imp.
				Assert.Contains("[|C,1|]ABC[|D,2|]\r", File.ReadAllText(Path.Combine(dir, "m.imp")));
				Directory.Delete(dir, true);
			}
			finally
			{
				// In the finally block, so a failing assertion still leaves no pending changes for
				// the next test.
				MainWindow.haycambios = false;
				w.Dispose();
			}
		}
	}
}
