using System;
using System.Drawing;
using System.Windows.Forms;

namespace DALRELIO
{
	// Placeholders: issue 4: Lines, frames and logos
	public partial class MainWindow
	{
		void Inicializa_LinRec() { throw new NotImplementedException("issue 4: Lines, frames and logos"); }
		public static Bitmap ResizeBitmap(Bitmap b, int width, int height) { throw new NotImplementedException("issue 4: Lines, frames and logos"); }
		public static void Grabar_PCX(string bmp, string pcx) { throw new NotImplementedException("issue 4: Lines, frames and logos"); }
	}

	public class GDIPlus
	{
		public static Bitmap CopyTo1pp(Bitmap b) { throw new NotImplementedException("issue 4: Lines, frames and logos"); }
	}
}
