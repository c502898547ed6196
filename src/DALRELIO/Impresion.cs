using System;
using System.Drawing;
using System.Windows.Forms;

namespace DALRELIO
{
	// Placeholder: issue 9: Printing and printer fonts
	public class Impresion : Form
	{
		public Impresion() { throw new NotImplementedException("issue 9: Printing and printer fonts"); }
	}
}
