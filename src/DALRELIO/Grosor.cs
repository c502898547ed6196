using System;
using System.Drawing;
using System.Windows.Forms;

namespace DALRELIO
{
	// Placeholder: issue 4: Lines, frames and logos
	public class Grosor : Form
	{
		public Grosor() { throw new NotImplementedException("issue 4: Lines, frames and logos"); }
	}
}
