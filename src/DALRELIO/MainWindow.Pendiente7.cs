using System;
using System.Drawing;
using System.Windows.Forms;

namespace DALRELIO
{
	// Placeholders: issue 7: Barcodes
	public partial class MainWindow
	{
		void Inicializa_Barras() { throw new NotImplementedException("issue 7: Barcodes"); }
	}
}
