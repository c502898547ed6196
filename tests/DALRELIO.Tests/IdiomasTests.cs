/*
 * Checks the resource sets behind the Language menu and what a language change reaches. The first
 * test checks that every string key the source asks for exists in each set. The second checks that
 * a change updates menus, tool tips and dialogs opened afterwards, and that a restart reads it
 * back. The third checks that F1 and a dialog's help button start the help viewer with the
 * language's file. MainWindow.idioma is static and shared by every test, so each test ends by
 * putting a language back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DALRELIO.Tests
{
	public class IdiomasTests
	{
		// The Tags of the Language menu, and 6 (no set of its own: English).
		static readonly byte[] idiomas = { 0, 1, 2, 3, 4, 5, 8, 6 };

		/// <summary>
		/// Walks up from the test binaries' folder, one parent at a time, until it reaches the
		/// folder that holds "stubs", which is also where "src" is looked for.
		/// </summary>
		static string Raiz()
		{
			string d = AppDomain.CurrentDomain.BaseDirectory;
			while (!Directory.Exists(Path.Combine(d, "stubs")))
				d = Path.GetDirectoryName(d);
			return d;
		}

		/// <summary>
		/// Calls the private click handler with the menu item found by its field name, so the
		/// change goes through the same path as a click on that item.
		/// </summary>
		static void Idioma(MainWindow w, string item)
		{
			Ventana.Llama(w, "cambioidioma_Click", Ventana.Campo<ToolStripMenuItem>(w, item), EventArgs.Empty);
		}

		[Fact]
		public void CadaIdiomaTieneTodasLasClavesQuePideElCodigo()
		{
			// Every key of a GetString in the source, with "Dia"+i and "Mes"+i expanded.
			var claves = new SortedSet<string>();
			// The pattern only catches a literal first argument, so GetString("Dia" + i) yields
			// the bare key "Dia", and keys built any other way are not seen.
			foreach (string f in Directory.GetFiles(Path.Combine(Raiz(), "src"), "*.cs", SearchOption.AllDirectories))
				foreach (Match m in Regex.Matches(File.ReadAllText(f), "GetString\\s*\\(\\s*\"(\\w+)\""))
					claves.Add(m.Groups[1].Value);
			// The bare prefixes are not real keys; they are replaced by Dia0..Dia6 and
			// Mes0..Mes11, which adds 19 keys.
			claves.Remove("Dia");
			claves.Remove("Mes");
			for (int i = 0; i < 7; i++)
				claves.Add("Dia" + i);
			for (int i = 0; i < 12; i++)
				claves.Add("Mes" + i);
			// A floor on the count, so that a pattern or folder that finds nothing cannot pass the
			// loop below with nothing checked.
			Assert.True(claves.Count >= 204);
			byte antes = MainWindow.idioma;
			try
			{
				foreach (byte idioma in idiomas)
				{
					MainWindow.idioma = idioma;
					// idiomaRM gives the base name of the set for the current idioma, so idioma is
					// set first and each language gets its own manager.
					ResourceManager rm = new ResourceManager(MainWindow.idiomaRM(), typeof(MainWindow).Assembly);
					var faltan = new List<string>();
					foreach (string k in claves)
						if (string.IsNullOrEmpty(rm.GetString(k)))
							faltan.Add(k);
					Assert.True(faltan.Count == 0, MainWindow.idiomaRM() + " lacks " + string.Join(", ", faltan));
				}
			}
			finally
			{
				MainWindow.idioma = antes;
			}
		}

		[Fact]
		public void ElIdiomaCambiaLosTextosYSobreviveAlReinicio()
		{
			MainWindow w = Ventana.Abre();
			Idioma(w, "lang9");
			// Menus, tool tips and the texts menu, and a dialog opened afterwards.
			Assert.Equal("Arkiv", Ventana.Campo<ToolStripMenuItem>(w, "fileM").Text);
			Assert.Equal("Streckkod", Ventana.Campo<ToolStripButton>(w, "barcodeB").ToolTipText);
			Assert.Equal("Veckoskiftkod", Ventana.Campo<ContextMenuStrip>(w, "menuTextos").Items[8].Text);
			CMult c = new CMult();
			Ventana.Llama(c, "Lee_Mensajes");
			Assert.Equal("Sammansatta fält", c.Text);
			c.Dispose();
			// The menu item's name and the Tag it leaves differ: lang5 sets idioma to 4, and the
			// restart below expects 4.
			Idioma(w, "lang5");
			Assert.Equal("Datei", Ventana.Campo<ToolStripMenuItem>(w, "fileM").Text);
			w.Close();
			// A new start reads the language back from jds7.xml.
			w = Ventana.Abre();
			try
			{
				Assert.Equal(4, MainWindow.idioma);
				Assert.Equal("Datei", Ventana.Campo<ToolStripMenuItem>(w, "fileM").Text);
			}
			finally
			{
				Idioma(w, "lang4");
				w.Close();
			}
		}

		[Fact]
		public void LaAyudaLlegaAlVisorConElFicheroDelIdiomaYElTema()
		{
			string log = Path.GetTempFileName();
			// Points the help launch at the jds7help program under stubs/help, which writes each
			// call it gets to the log file.
			Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", Path.Combine(Raiz(), "stubs", "help", "jds7help"));
			Environment.SetEnvironmentVariable("JDS7_HELP_LOG", log);
			MainWindow w = Ventana.Abre();
			try
			{
				Idioma(w, "lang2");
				// F1 opens the help file of the language; a dialog's help button adds its topic.
				Ventana.Llama(w, "MW_KeyUp", w, new KeyEventArgs(Keys.F1));
				CMult c = new CMult();
				Ventana.Llama(c, "button3_Click", c, EventArgs.Empty);
				c.Dispose();
				string[] lineas = new string[0];
				// The log lines appear after the calls have returned, so it polls every 100 ms for
				// up to 10 s until two lines are there.
				for (int i = 0; i < 100 && lineas.Length < 2; i++)
				{
					Thread.Sleep(100);
					lineas = File.ReadAllLines(log);
				}
				// The two launches can finish in either order. After sorting, the F1 line ending
				// in "chm\t" comes before the line with topic 370, because it is a prefix of it.
				Array.Sort(lineas);
				Assert.Equal(2, lineas.Length);
				Assert.EndsWith("/jds7_fre.chm\t", lineas[0]);
				Assert.EndsWith("/jds7_fre.chm\t370", lineas[1]);
			}
			finally
			{
				Idioma(w, "lang4");
				w.Close();
				File.Delete(log);
			}
		}
	}
}
