using System;
using System.Drawing;
using System.Windows.Forms;

namespace DALRELIO
{
	// Placeholders: issue 9: Printing and printer fonts
	public partial class MainWindow
	{
		public static string LeeLinea(int first, int total) { throw new NotImplementedException("issue 9: Printing and printer fonts"); }
		public static rec_status Status() { throw new NotImplementedException("issue 9: Printing and printer fonts"); }
		public static void Espera_Y(int ms) { throw new NotImplementedException("issue 9: Printing and printer fonts"); }
		public static byte LeeByte() { throw new NotImplementedException("issue 9: Printing and printer fonts"); }
		public static void EsperaBuffer() { throw new NotImplementedException("issue 9: Printing and printer fonts"); }
	}
}
