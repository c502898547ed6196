/*
 * Round trip through the import of an old .frm file: a label with one shape of each kind is saved,
 * its .imp is moved in as old.frm and imported to a .jds, that .jds is opened and saved again, and
 * the second .imp must equal the first byte for byte. A second test feeds a record the import does
 * not know and expects a nonzero result and no .jds. Each test works in its own temporary folder,
 * deleted at the end.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using Xunit;

namespace DALRELIO.Tests
{
	public class ImportTests
	{
		static string Carpeta()
		{
			// Format "N" gives 32 hex digits with no dashes, so each call makes a folder of its
			// own and tests running together never share files.
			string d = Path.Combine(Path.GetTempPath(), "import" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(d);
			return d;
		}

		[Fact]
		public void ImportarElImpDeUnaEtiquetaDaLaMismaEtiqueta()
		{
			MainWindow w = Ventana.Abre();
			string d = Carpeta();
			try
			{
				Ventana.NuevaEtiqueta(w, 100, 60);
				MainWindow.cabecera[0] = 3;
				MainWindow.cabecera[1] = 2;
				Ventana.Llama(w, "Inicializa_LinRec");
				MainWindow.shapes.Add(new MainWindow.linea(new Point(5, 5), new Point(40, 0), MainWindow.linrec_obj));
				MainWindow.shapes.Add(new MainWindow.recuadro(new Point(2, 3), new Point(90, 50), MainWindow.linrec_obj));
				Ventana.Llama(w, "Inicializa_Texto", 0);
				MainWindow.texto_obj.clase = 0;
				MainWindow.texto_obj.textofijo = "Lote ñ";
				MainWindow.shapes.Add(new MainWindow.texto(new Point(10, 20), MainWindow.texto_obj));
				Ventana.Llama(w, "Inicializa_Fecha");
				MainWindow.fecha_obj.contenido[0] = 0;
				MainWindow.fecha_obj.contenido[1] = 6;
				MainWindow.fecha_obj.nfecha = 2;
				MainWindow.fecha_obj.addD = 3;
				MainWindow.shapes.Add(new MainWindow.fecha(new Point(10, 30), MainWindow.fecha_obj));
				Ventana.Llama(w, "Inicializa_Hora");
				MainWindow.hora_obj.contenido[0] = 0;
				MainWindow.shapes.Add(new MainWindow.ClockShape(new Point(40, 30), MainWindow.hora_obj));
				Ventana.Llama(w, "Inicializa_Shift", false);
				MainWindow.shift_obj.datos[0] = "M";
				MainWindow.shift_obj.dias[0] = 255;
				MainWindow.shift_obj.finales[0] = 480;
				MainWindow.shapes.Add(new MainWindow.shiftcode(new Point(60, 30), MainWindow.shift_obj));
				Ventana.Llama(w, "Inicializa_Barras");
				MainWindow.barras_obj.tipo = 4;
				MainWindow.barras_obj.textofijo = "590123412345";
				MainWindow.shapes.Add(new MainWindow.barras(new Point(10, 40), MainWindow.barras_obj));
				// A logo of 10 x 5 mm (120 x 60 dots), its left half black: a G record.
				using (Bitmap logo = new Bitmap(120, 60))
				{
					using (Graphics g = Graphics.FromImage(logo))
						g.FillRectangle(Brushes.Black, 0, 0, 60, 60);
					logo.Save(Path.Combine(d, "logo.bmp"));
				}
				MainWindow.shapes.Add(new MainWindow.grafico(new Point(60, 40), Path.Combine(d, "logo.bmp"), 120, 60, 1));
				MainWindow.filename = Path.Combine(d, "etiqueta.jds");
				Ventana.Llama(w, "Save");

				Directory.CreateDirectory(Path.Combine(d, "in"));
				Directory.CreateDirectory(Path.Combine(d, "out"));
				// Save wrote etiqueta.imp beside etiqueta.jds; that .imp becomes the file the
				// import reads.
				File.Move(Path.Combine(d, "etiqueta.imp"), Path.Combine(d, "in", "old.frm"));
				// The .jds path as the Import dialog builds it, with a Windows separator.
				string jds = Path.Combine(d, "out") + "\\" + "old.jds";
				Assert.Equal(0, MainWindow.ImportaFRM53LT(Path.Combine(d, "in", "old.frm"), jds));

				// Opened as the program opens a .jds, and saved again: the same shapes send the
				// same records, the logo's among them, read from the image the import wrote.
				Assert.Empty(Dialogos.Con(() => w.lastJDS_Click(jds, EventArgs.Empty)));
				// The new label's first shape plus the eight added above: 1 + 8 = 9.
				Assert.Equal(9, MainWindow.shapes.Count);
				// The shift of every day comes back as one (day 255), not as a day of the week.
				MainWindow.shapes.OfType<MainWindow.shiftcode>().Single().RellenaObj();
				Assert.Equal(255, MainWindow.shift_obj.dias[0]);
				MainWindow.filename = Path.Combine(d, "otra.jds");
				Ventana.Llama(w, "Save");
				// The first save's output is the reference, so any field the import loses or
				// changes shows as a byte difference.
				Assert.Equal(File.ReadAllBytes(Path.Combine(d, "in", "old.frm")), File.ReadAllBytes(Path.Combine(d, "otra.imp")));
			}
			finally
			{
				// Cleared so that disposing the window does not ask to save.
				MainWindow.haycambios = false;
				w.Dispose();
				Directory.Delete(d, true);
			}
		}

		[Fact]
		public void UnRegistroDesconocidoDaErrorYNingunJds()
		{
			string d = Carpeta();
			// The first record is a label header; X is not a record letter, so the import must
			// fail on the second record.
			File.WriteAllText(Path.Combine(d, "x.frm"), "600,1000,0000,0000,0,0,0;\rX,10,20\r");
			Assert.NotEqual(0, MainWindow.ImportaFRM53LT(Path.Combine(d, "x.frm"), Path.Combine(d, "x.jds")));
			// A failed import writes no .jds.
			Assert.False(File.Exists(Path.Combine(d, "x.jds")));
			Directory.Delete(d, true);
		}
	}
}
