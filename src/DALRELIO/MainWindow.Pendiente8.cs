using System;
using System.Drawing;
using System.Windows.Forms;

namespace DALRELIO
{
	// Placeholders: issue 8: Label files
	public partial class MainWindow
	{
		void RellenaListasCCF() { throw new NotImplementedException("issue 8: Label files"); }
		void Graba_IMP(string path, ref uint bitmask) { throw new NotImplementedException("issue 8: Label files"); }
		public static void Envia(string s) { throw new NotImplementedException("issue 8: Label files"); }
		public static void Envia(byte[] buffer, int offset, int count) { throw new NotImplementedException("issue 8: Label files"); }
		public static void Envia_UTF8(string s) { throw new NotImplementedException("issue 8: Label files"); }
		public static int NumeroBytes(string s) { throw new NotImplementedException("issue 8: Label files"); }
		public static int NumeroFont(string name) { throw new NotImplementedException("issue 8: Label files"); }
	}
}
