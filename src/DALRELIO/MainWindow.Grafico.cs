using System;
using System.Drawing;

namespace DALRELIO
{
	public partial class MainWindow
	{
		public partial class grafico : IShape
		{
			public void Draw(Graphics g, bool isnew) { throw new NotImplementedException("issue 4: Lines, frames and logos"); }
			public void CambiaEndpoint(Point endpoint) { throw new NotImplementedException("issue 4: Lines, frames and logos"); }
			public void CambiaX(int X) { throw new NotImplementedException("issue 4: Lines, frames and logos"); }
			public void CambiaY(int Y) { throw new NotImplementedException("issue 4: Lines, frames and logos"); }
			public void CambiaWidth(int W) { throw new NotImplementedException("issue 4: Lines, frames and logos"); }
			public void CambiaHeight(int H) { throw new NotImplementedException("issue 4: Lines, frames and logos"); }
			public void Mueve(Point movepoint) { throw new NotImplementedException("issue 4: Lines, frames and logos"); }
			public void Rotate() { throw new NotImplementedException("issue 4: Lines, frames and logos"); }
			public void Selecciona(bool sel) { throw new NotImplementedException("issue 4: Lines, frames and logos"); }
			public void Selecciona_M(bool sel) { throw new NotImplementedException("issue 4: Lines, frames and logos"); }
			public bool Seleccionado() { throw new NotImplementedException("issue 4: Lines, frames and logos"); }
			public bool Seleccionado_M() { throw new NotImplementedException("issue 4: Lines, frames and logos"); }
			public Rectangle Area() { throw new NotImplementedException("issue 4: Lines, frames and logos"); }
			public IShape Copia(int dX, int dY) { throw new NotImplementedException("issue 4: Lines, frames and logos"); }
			public void RellenaObj() { throw new NotImplementedException("issue 4: Lines, frames and logos"); }
			public void ModificaObj() { throw new NotImplementedException("issue 4: Lines, frames and logos"); }
			public void SeEnvia() { throw new NotImplementedException("issue 4: Lines, frames and logos"); }
			public void RellenaListas() { throw new NotImplementedException("issue 4: Lines, frames and logos"); }
			public string CompruebaFont() { throw new NotImplementedException("issue 4: Lines, frames and logos"); }
			public bool CompruebaGraf() { throw new NotImplementedException("issue 4: Lines, frames and logos"); }
			public bool GeneraPCX() { throw new NotImplementedException("issue 4: Lines, frames and logos"); }
			public grafico(Point p, string pathimg, int width, int height, ushort dir) { throw new NotImplementedException("issue 4: Lines, frames and logos"); }
		}
	}
}
