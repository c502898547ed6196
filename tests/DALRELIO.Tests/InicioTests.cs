/*
 * Follows the start of the program and its setup dialogs by calling MainWindow's private handlers
 * directly. Each modal form is answered in a callback, and the names of the forms are recorded in
 * the order they open. The printer table, default printer name, language and file name are static
 * on MainWindow, so each test sets what it depends on after the window opens and closes the window
 * at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DALRELIO.Tests
{
	/// <summary>
	/// From the start to a new label: splash, Inicio, Setup, Parametros, and jds7.xml.
	/// </summary>
	public class InicioTests
	{
		/// <summary>
		/// Runs accion answering its dialogs with responde; returns their names in order.
		/// </summary>
		static List<string> ConDialogos(Action accion, Action<Form> responde)
		{
			// The callback records every form's Name before answering it, and returns true for
			// every form.
			List<string> vistos = new List<string>();
			Dialogos.Con(accion, f => { vistos.Add(f.Name); responde(f); return true; });
			return vistos;
		}

		static void Pulsa(Form f, string boton)
		{
			Ventana.Campo<Button>(f, boton).PerformClick();
		}

		/// <summary>
		/// Replaces the static table with a single TCP printer named L1, also set as the default
		/// name.
		/// </summary>
		static void UnaImpresora()
		{
			MainWindow.nmarcadores = 1;
			MainWindow.marcadores[0] = new MainWindow.ePrinter { nombre = "L1", tipomaq = 14, tipocon = 2, ipaddress = "127.0.0.1", puerto = 9100, sconexion = "127.0.0.1:9100", predet = true };
			MainWindow.spredeterminado = "L1";
		}

		// Inicio: New; Parametros: 60 x 40, OK; the splash (its own thread) closes itself;
		// anything else is closed.
		static void Responde(Form f)
		{
			if (f is Splash)
				return;
			if (f is Parametros)
			{
				Ventana.Campo<NumericUpDown>(f, "nUDancho").Value = 60;
				Ventana.Campo<NumericUpDown>(f, "nUDalto").Value = 40;
				Pulsa(f, "button1");
			}
			else if (f is Inicio)
				Pulsa(f, "button1");
			else
				f.Close();
		}

		[Fact]
		public void ElArranqueSinImpresorasLlevaASetup()
		{
			MainWindow w = Ventana.Abre();
			try
			{
				// Zeroed after Abre, so timer1_Tick runs the start with an empty printer table.
				MainWindow.nmarcadores = 0;
				// The start sequence runs in timer1_Tick, so it is called directly rather than
				// waiting for the timer to fire.
				List<string> vistos = ConDialogos(() => Ventana.Llama(w, "timer1_Tick", null, EventArgs.Empty), Responde);
				// Inicio warns (GoSetup) and returns -1, and Setup opens; no label is made.
				Assert.Equal(new[] { "Splash", "Aviso", "Setup" }, vistos);
				Assert.Empty(MainWindow.shapes);
				// The splash closed itself: its thread ended and the window is usable.
				Assert.True(w.Enabled);
				Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is Splash);
			}
			finally { w.Close(); }
		}

		[Fact]
		public void SetupAnadeUnaImpresoraTcpYLaHacePredeterminada()
		{
			MainWindow w = Ventana.Abre();
			try
			{
				MainWindow.nmarcadores = 0;
				// Cleared first, so the checks below show that bPredet set the default name.
				MainWindow.spredeterminado = "";
				ConDialogos(() => Ventana.Llama(w, "setupM_Click", null, EventArgs.Empty), f =>
				{
					Ventana.Campo<TextBox>(f, "tBnombre").Text = "Linea 1";
					// Model index 0 is expected to map, through Modelo, to "53XL40".
					Ventana.Campo<ComboBox>(f, "cBmodelo").SelectedIndex = 0;
					Ventana.Campo<RadioButton>(f, "rBtcp").Checked = true;
					Ventana.Campo<TextBox>(f, "tBip").Text = "127.0.0.1";
					Ventana.Campo<NumericUpDown>(f, "nUDpuerto").Value = 9100;
					Pulsa(f, "bAdd");
					// The printer must be added before it can be made the default; bExit then
					// closes Setup.
					Pulsa(f, "bPredet");
					Pulsa(f, "bExit");
				});
				Assert.Equal(1, MainWindow.nmarcadores);
				MainWindow.ePrinter p = MainWindow.marcadores[0];
				Assert.Equal("53XL40", MainWindow.Modelo(p.tipomaq));
				Assert.Equal("127.0.0.1:9100", p.sconexion);
				Assert.True(p.predet);
				Assert.Equal(0, MainWindow.currentMarkerIndex);
				Assert.Equal("Linea 1", MainWindow.spredeterminado);
				// The status bar shows the default printer's name, a space, then its connection
				// text.
				Assert.Equal("Linea 1 127.0.0.1:9100", Ventana.Campo<ToolStripStatusLabel>(w, "toolStripStatusLabel3").Text);
			}
			finally { w.Close(); }
		}

		[Fact]
		public void SetupQuitaLaPredeterminada()
		{
			MainWindow w = Ventana.Abre();
			try
			{
				UnaImpresora();
				ConDialogos(() => Ventana.Llama(w, "setupM_Click", null, EventArgs.Empty), f =>
				{
					Pulsa(f, "bRemove");
					Pulsa(f, "bExit");
				});
				Assert.Equal(0, MainWindow.nmarcadores);
				// Removing the default printer also clears the default name.
				Assert.Equal("", MainWindow.spredeterminado);
			}
			finally { w.Close(); }
		}

		[Fact]
		public void ParametrosHaceLaEtiquetaDe60x40()
		{
			MainWindow w = Ventana.Abre();
			try
			{
				UnaImpresora();
				List<string> vistos = ConDialogos(() => Ventana.Llama(w, "timer1_Tick", null, EventArgs.Empty), Responde);
				Assert.Equal(new[] { "Splash", "Inicio", "Parametros" }, vistos);
				// The new label holds exactly one shape, its parameters, sized 60 by 40 mm at the
				// origin.
				MainWindow.parametros p = Assert.IsType<MainWindow.parametros>(Assert.Single(MainWindow.shapes));
				Assert.Equal(new System.Drawing.Rectangle(0, 0, 60, 40), p.Area());
				Assert.Equal(14, MainWindow.quemaquina);
				Assert.StartsWith("JDS7", w.Text);
				// Cancel leaves the label as it was.
				ConDialogos(() => Ventana.Llama(w, "labelparametersM_Click", null, EventArgs.Empty), f =>
				{
					Ventana.Campo<NumericUpDown>(f, "nUDancho").Value = 90;
					// button2 cancels, so the 90 typed into the width must not reach the label.
					Pulsa(f, "button2");
				});
				Assert.Equal(new System.Drawing.Rectangle(0, 0, 60, 40), p.Area());
			}
			finally { w.Close(); }
		}

		[Fact]
		public void NuevoConImpresoraNoPasaPorSetupNiReabreLaEtiqueta()
		{
			MainWindow w = Ventana.Abre();
			try
			{
				UnaImpresora();
				// A file name is set first so that the test can show New clears it back to null.
				MainWindow.filename = "/nonexistent/abierta.jds";
				List<string> vistos = ConDialogos(() => Ventana.Llama(w, "newM_Click", null, EventArgs.Empty), Responde);
				// With a printer present, New goes straight to Inicio and Parametros, without the
				// splash or Setup.
				Assert.Equal(new[] { "Inicio", "Parametros" }, vistos);
				Assert.IsType<MainWindow.parametros>(Assert.Single(MainWindow.shapes));
				Assert.Null(MainWindow.filename);
			}
			finally { w.Close(); }
		}

		[Fact]
		public void Jds7XmlGuardaLaImpresoraYElIdiomaDeUnArranqueAlSiguiente()
		{
			MainWindow w = Ventana.Abre();
			UnaImpresora();
			// Set before exiting so that salirM_Click writes these values to jds7.xml. haycambios
			// is false, so no save question is asked on the way out.
			MainWindow.idioma = 0;
			MainWindow.haycambios = false;
			MainWindow.tablas[2].dias[1] = "Lun";
			Ventana.Llama(w, "salirM_Click", null, EventArgs.Empty);

			// Wipes the same static values, so the asserts below only pass if the second start
			// reloads them from jds7.xml.
			MainWindow.nmarcadores = 0;
			MainWindow.marcadores[0] = new MainWindow.ePrinter();
			MainWindow.spredeterminado = "";
			MainWindow.tablas[2].dias[1] = "";
			w = Ventana.Abre();
			try
			{
				Assert.Equal(0, MainWindow.idioma);
				Assert.Equal(1, MainWindow.nmarcadores);
				Assert.Equal("L1", MainWindow.marcadores[0].nombre);
				Assert.Equal(14, MainWindow.marcadores[0].tipomaq);
				Assert.Equal(9100, MainWindow.marcadores[0].puerto);
				Assert.True(MainWindow.marcadores[0].predet);
				Assert.Equal("Lun", MainWindow.tablas[2].dias[1]);
			}
			finally
			{
				// Set before Close, so that the jds7.xml written on exit carries language 3 for
				// later tests.
				MainWindow.idioma = 3;
				w.Close();
			}
		}

		[Fact]
		public void AcercaDeMuestraLaPresentacionYLaVentanaSigueUsable()
		{
			MainWindow w = Ventana.Abre();
			try
			{
				UnaImpresora();
				// Called before the start sequence so that only the splash is shown. The flag it
				// uses must then be cleared, as the deacerca check shows.
				Ventana.Llama(w, "aboutM_Click", null, EventArgs.Empty);
				List<string> vistos = ConDialogos(() => Ventana.Llama(w, "timer1_Tick", null, EventArgs.Empty), Responde);
				// Only the splash, on its own thread: no start dialog.
				Assert.Equal(new[] { "Splash" }, vistos);
				Assert.True(w.Enabled);
				Assert.False(MainWindow.deacerca);
				Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is Splash);
			}
			finally { w.Close(); }
		}
	}
}
