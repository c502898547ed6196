/*
 * Tests for saving, opening, recent files, save-as checks, deleting and quitting with unsaved
 * changes. Each test builds a label with Etiqueta and saves it into a new temporary folder with
 * Guarda, then reads the .imp written beside the .jds as CR-terminated records. Menu handlers that
 * open modal boxes run inside Dialogos.Con, whose Application.Idle handler answers each box so the
 * handler returns without a user; Fichero types a path into a file dialog. All tests share
 * MainWindow's static state (shapes, filename, haycambios, cabecera), so each one sets what it
 * relies on before acting.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace DALRELIO.Tests
{
	/// <summary>
	/// Answers the modal boxes that open while a job runs: each box's texts are kept, and the box
	/// is handed to responde (true: it has been dealt with) or else accepted with OK.
	/// </summary>
	static class Dialogos
	{
		public static List<string> Con(Action accion, Func<Form, bool> responde = null)
		{
			// Each answered box is recorded as its title, " | ", then its controls' texts joined
			// by spaces, so callers can look for a message in the returned list.
			List<string> vistos = new List<string>();
			// Holds boxes that responde has handled itself; they are skipped while still visible,
			// so the same box is not answered twice before its own answer closes it.
			HashSet<Form> hechos = new HashSet<Form>();
			EventHandler idle = (s, e) =>
			{
				hechos.RemoveWhere(f => !f.Visible);
				// The open forms are copied first because setting DialogResult closes a modal
				// form, which changes Application.OpenForms during the loop.
				foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
				{
					// A box shown again (the same Aviso2) is answered again.
					if (f is MainWindow || !f.Visible || !f.Modal || hechos.Contains(f) || f.DialogResult != DialogResult.None) continue;
					// The text is recorded before answering, so boxes that responde handles also
					// appear in the result.
					vistos.Add(f.Text + " | " + string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text)));
					// With no responde, or when it returns false, the box gets OK, which ends its
					// ShowDialog.
					if (responde == null || !responde(f))
						f.DialogResult = DialogResult.OK;
					else
						hechos.Add(f);
				}
			};
			// Idle keeps firing inside the nested loop of each ShowDialog that accion opens, which
			// is what lets the handler reach the boxes; the finally removes it even when accion
			// throws, so later tests are not affected.
			Application.Idle += idle;
			try { accion(); }
			finally { Application.Idle -= idle; }
			return vistos;
		}

		/// <summary>Types name into a file dialog and presses its Open/Save button.</summary>
		public static bool Fichero(Form f, string nombre)
		{
			List<Control> todos = new List<Control>();
			Action<Control> recorre = null;
			// The walk is recursive because the name box may sit inside nested containers.
			recorre = c => { todos.Add(c); foreach (Control h in c.Controls) recorre(h); };
			recorre(f);
			// Only an editable box whose type is exactly ComboBox qualifies, so subclasses of
			// ComboBox are passed over.
			ComboBox nombreBox = todos.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown && c.GetType() == typeof(ComboBox));
			// Returning false makes Con accept the box with OK instead.
			if (nombreBox == null) return false;
			nombreBox.Text = nombre;
			// First throws when no button reads "Save" or "Open".
			todos.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
			return true;
		}
	}

	public class ArchivosTests
	{
		internal static string Carpeta()
		{
			// A GUID-named folder per call keeps each test's files apart; the folder is not
			// deleted afterwards.
			string d = Path.Combine(Path.GetTempPath(), "h89-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(d);
			return d;
		}

		/// <summary>A new label with a line, a frame and a date, as the tools leave them.</summary>
		internal static MainWindow Etiqueta()
		{
			MainWindow w = Ventana.Abre();
			Ventana.NuevaEtiqueta(w, 60, 40);
			MainWindow.cabecera[0] = 2;
			MainWindow.cabecera[1] = 3;
			MainWindow.rec_linrec g = new MainWindow.rec_linrec();
			g.grosor = 4;
			MainWindow.shapes.Add(new MainWindow.linea(new Point(5, 5), new Point(30, 5), g));
			MainWindow.shapes.Add(new MainWindow.recuadro(new Point(2, 10), new Point(20, 30), g));
			MainWindow.rec_fecha f = new MainWindow.rec_fecha();
			f.cab.font = 255; f.cab.namefont = "DejaVu Sans"; f.cab.altura = 3; f.cab.anchura = 3; f.cab.visible = 1; f.cab.dir = 1;
			f.titulo = "Fecha"; f.contenido = Enumerable.Repeat((byte)255, 20).ToArray();
			// The other 17 bytes of contenido stay 255.
			f.contenido[0] = 0; f.contenido[1] = 6; f.contenido[2] = 12;
			MainWindow.shapes.Add(new MainWindow.fecha(new Point(10, 20), f));
			return w;
		}

		internal static string Guarda(MainWindow w, string carpeta, string nombre)
		{
			// Save writes to MainWindow.filename, and the path returned is used as the .jds path,
			// with the .imp found through Path.ChangeExtension.
			MainWindow.filename = Path.Combine(carpeta, nombre);
			Assert.True((bool)Ventana.Llama(w, "Save"));
			return MainWindow.filename;
		}

		internal static string[] Registros(string imp)
		{
			string s = Encoding.UTF8.GetString(File.ReadAllBytes(imp));
			Assert.EndsWith("\r", s);
			// The file must end in CR; that CR is cut before splitting so no empty last record
			// appears, e.g. "A\rB\r" gives ["A", "B"].
			return s.Substring(0, s.Length - 1).Split('\r');
		}

		[Fact]
		public void GrabarDaJdsEImpConLaCabeceraPrimero()
		{
			MainWindow w = Etiqueta();
			string a = Guarda(w, Carpeta(), "a.jds");
			Assert.True(File.Exists(a));
			Assert.Equal(new[] { "400,600,0000,0000,20,0,3;", "L,50,50,1,4,300,0,1" },
				Registros(Path.ChangeExtension(a, "imp")).Take(2));
			// Five records in all: the header plus one record for each of the remaining ones.
			Assert.Equal(5, Registros(Path.ChangeExtension(a, "imp")).Length);
			// A successful save clears haycambios.
			Assert.False(MainWindow.haycambios);
			w.Close();
		}

		[Fact]
		public void AbrirDevuelveLaMismaEtiqueta()
		{
			MainWindow w = Etiqueta();
			string a = Guarda(w, Carpeta(), "a.jds");
			string[] antes = Registros(Path.ChangeExtension(a, "imp"));
			// The label is replaced first, so that opening a gives back shapes that can be told
			// apart from the empty label.
			Ventana.NuevaEtiqueta(w, 30, 20);
			Dialogos.Con(() => Ventana.Llama(w, "openM_Click", null, EventArgs.Empty), f => Dialogos.Fichero(f, a));
			Assert.Equal(a, MainWindow.filename);
			Assert.Equal(4, MainWindow.shapes.Count);
			Ventana.Llama(w, "Save");
			// Saving again after opening gives the same records: the file round-trips.
			Assert.Equal(antes, Registros(Path.ChangeExtension(a, "imp")));
			w.Close();
		}

		[Fact]
		public void UnJdsConOtroTipoSeRehusaYLaEtiquetaQueda()
		{
			MainWindow w = Etiqueta();
			string a = Path.Combine(Carpeta(), "x.jds");
			using (FileStream fs = File.Create(a))
				new BinaryFormatter().Serialize(fs, new ArrayList(MainWindow.shapes) { new Version(1, 0) });
			// The stored list holds the shapes plus a Version object; opening it must throw
			// SerializationException and leave the four current shapes as they were.
			Assert.Throws<SerializationException>(() => w.lastJDS_Click(a, EventArgs.Empty));
			Assert.Equal(4, MainWindow.shapes.Count);
			w.Close();
		}

		[Fact]
		public void LosRecientesListanYReabren()
		{
			MainWindow w = Etiqueta();
			string a = Guarda(w, Carpeta(), "a.jds");
			ToolStripMenuItem recientes = Ventana.Campo<ToolStripMenuItem>(w, "recientesM");
			// The file just saved is the first recent entry.
			Assert.Equal(a, recientes.DropDownItems[0].Text);
			Ventana.NuevaEtiqueta(w, 30, 20);
			recientes.DropDownItems[0].PerformClick();
			Assert.Equal(a, MainWindow.filename);
			Assert.Equal(4, MainWindow.shapes.Count);
			w.Close();
		}

		[Fact]
		public void GuardarComoRehusaUnaComa()
		{
			MainWindow w = Etiqueta();
			string d = Carpeta();
			List<string> vistos = Dialogos.Con(() => Ventana.Llama(w, "saveassM_Click", null, EventArgs.Empty),
				f => f is Aviso ? false : Dialogos.Fichero(f, Path.Combine(d, "b,c.jds")));
			Assert.Contains(vistos, v => v.Contains(MainWindow.msginvalid));
			// The comma is refused: msginvalid is shown and nothing is written to the folder.
			Assert.Empty(Directory.GetFiles(d));
			Dialogos.Con(() => Ventana.Llama(w, "saveassM_Click", null, EventArgs.Empty), f => Dialogos.Fichero(f, Path.Combine(d, "b.jds")));
			Assert.True(File.Exists(Path.Combine(d, "b.jds")));
			Assert.True(File.Exists(Path.Combine(d, "b.imp")));
			w.Close();
		}

		[Fact]
		public void BorrarQuitaElFicheroYSuRecienteYDejaElMenu()
		{
			MainWindow w = Etiqueta();
			string d = Carpeta();
			string a = Guarda(w, d, "a.jds");
			string b = Guarda(w, d, "b.jds");
			ToolStripMenuItem archivo = Ventana.Campo<ToolStripMenuItem>(w, "fileM");
			ToolStripMenuItem recientes = Ventana.Campo<ToolStripMenuItem>(w, "recientesM");
			// The File menu's item names are taken before deleting, to check afterwards that
			// deleting leaves the menu as it was.
			string[] menu = archivo.DropDownItems.Cast<ToolStripItem>().Select(i => i.Name).ToArray();
			// No responde is given, so each box is accepted with OK; b is the current filename
			// after the second save.
			Dialogos.Con(() => Ventana.Llama(w, "deletefileM_Click", null, EventArgs.Empty));
			Assert.False(File.Exists(b));
			Assert.Equal(menu, archivo.DropDownItems.Cast<ToolStripItem>().Select(i => i.Name).ToArray());
			// Exactly one of a and b is left in the recent list, and it is a.
			Assert.Equal(a, recientes.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == a || i.Text == b).Text);
			w.Close();
		}

		[Fact]
		public void SalirConCambiosPreguntaSiGuardar()
		{
			MainWindow w = Etiqueta();
			string a = Path.Combine(Carpeta(), "a.jds");
			MainWindow.filename = a;
			MainWindow.haycambios = true;
			// haycambios is true, so quitting asks msgcambios; accepting it with OK saves to
			// filename a, which does not exist until then.
			List<string> vistos = Dialogos.Con(() => Ventana.Llama(w, "salirM_Click", null, EventArgs.Empty));
			Assert.Contains(vistos, v => v.Contains(MainWindow.msgcambios));
			Assert.True(File.Exists(a));
			Assert.True(w.IsDisposed || !w.Visible);
		}
	}
}
