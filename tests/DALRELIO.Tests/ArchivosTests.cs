using System;
using System.Drawing;
using System.IO;
using System.Text;
using Xunit;

namespace DALRELIO.Tests
{
	public class ArchivosTests
	{
		// Una etiqueta nueva como la hace Llamada_Inicio, con una línea, un recuadro y una fecha.
		internal static void Etiqueta()
		{
			MainWindow.shapes.Clear();
			MainWindow.quemaquina = 1;
			MainWindow.labelwidth = 60;
			MainWindow.labelheight = 40;
			MainWindow.cabecera = new ushort[12];
			MainWindow.cabecera[0] = 2;
			MainWindow.cabecera[1] = 3;
			MainWindow.shapes.Add(new MainWindow.parametros(60, 40, MainWindow.cabecera, 1));
			MainWindow.rec_linrec g = new MainWindow.rec_linrec();
			g.grosor = 4;
			MainWindow.shapes.Add(new MainWindow.linea(new Point(5, 5), new Point(30, 5), g));
			MainWindow.shapes.Add(new MainWindow.recuadro(new Point(2, 10), new Point(20, 30), g));
			MainWindow.rec_fecha f = new MainWindow.rec_fecha();
			f.cab.font = 1; f.cab.altura = 3; f.cab.anchura = 3; f.cab.visible = 1; f.cab.dir = 1;
			Textos.separa = new string[] { "/" };
			f.titulo = "Fecha"; f.tablai = 0; f.contenido = new byte[20];
			for (int i = 0; i < 20; i++) f.contenido[i] = 255;
			f.contenido[0] = 0; f.contenido[1] = 6; f.contenido[2] = 12;
			MainWindow.shapes.Add(new MainWindow.fecha(new Point(10, 20), f));
		}

		[Fact]
		public void GrabaImpEscribeLaCabeceraPrimero()
		{
			Etiqueta();
			string imp = Path.Combine(Path.GetTempPath(), "h89.imp");
			uint bitmask = 0;
			MainWindow.RellenaListasCCF();
			MainWindow.Graba_IMP(imp, ref bitmask);
			string s = Encoding.UTF8.GetString(File.ReadAllBytes(imp));
			Console.WriteLine(s.Replace("\r", "\\r\n"));
			Assert.StartsWith("400,600,0000,0000,20,0,3;\r", s);
		}
	}
}
