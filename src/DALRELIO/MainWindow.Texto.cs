using System;
using System.Drawing;

namespace DALRELIO
{
	public partial class MainWindow
	{
		public partial class texto : IShape
		{
			public void Draw(Graphics g, bool isnew) { throw new NotImplementedException("issue 6: Texts on the label"); }
			public void CambiaEndpoint(Point endpoint) { throw new NotImplementedException("issue 6: Texts on the label"); }
			public void CambiaX(int X) { throw new NotImplementedException("issue 6: Texts on the label"); }
			public void CambiaY(int Y) { throw new NotImplementedException("issue 6: Texts on the label"); }
			public void CambiaWidth(int W) { throw new NotImplementedException("issue 6: Texts on the label"); }
			public void CambiaHeight(int H) { throw new NotImplementedException("issue 6: Texts on the label"); }
			public void Mueve(Point movepoint) { throw new NotImplementedException("issue 6: Texts on the label"); }
			public void Rotate() { throw new NotImplementedException("issue 6: Texts on the label"); }
			public void Selecciona(bool sel) { throw new NotImplementedException("issue 6: Texts on the label"); }
			public void Selecciona_M(bool sel) { throw new NotImplementedException("issue 6: Texts on the label"); }
			public bool Seleccionado() { throw new NotImplementedException("issue 6: Texts on the label"); }
			public bool Seleccionado_M() { throw new NotImplementedException("issue 6: Texts on the label"); }
			public Rectangle Area() { throw new NotImplementedException("issue 6: Texts on the label"); }
			public IShape Copia(int dX, int dY) { throw new NotImplementedException("issue 6: Texts on the label"); }
			public void RellenaObj() { throw new NotImplementedException("issue 6: Texts on the label"); }
			public void ModificaObj() { throw new NotImplementedException("issue 6: Texts on the label"); }
			public void SeEnvia() { throw new NotImplementedException("issue 6: Texts on the label"); }
			public void RellenaListas() { throw new NotImplementedException("issue 6: Texts on the label"); }
			public string CompruebaFont() { throw new NotImplementedException("issue 6: Texts on the label"); }
			public bool CompruebaGraf() { throw new NotImplementedException("issue 6: Texts on the label"); }
			private byte clase, font, Reversed;
			private string namefont, textofijo;
			private int altura, anchura;
			public texto(Point p, rec_texto t) { throw new NotImplementedException("issue 6: Texts on the label"); }
		}
	}
}
