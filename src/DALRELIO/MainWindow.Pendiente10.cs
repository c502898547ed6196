using System;
using System.Drawing;
using System.Windows.Forms;

namespace DALRELIO
{
	// Placeholders: issue 10: Multiple fields and import
	public partial class MainWindow
	{
		public static int ImportaFRM53LT(string frmPath, string jdsPath) { throw new NotImplementedException("issue 10: Multiple fields and import"); }
	}
}
