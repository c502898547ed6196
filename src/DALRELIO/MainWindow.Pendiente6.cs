using System;
using System.Drawing;
using System.Windows.Forms;

namespace DALRELIO
{
	// Placeholders: issue 6: Texts on the label
	public partial class MainWindow
	{
		void Inicializa_Texto(int clase) { throw new NotImplementedException("issue 6: Texts on the label"); }
		void Inicializa_Parrafo() { throw new NotImplementedException("issue 6: Texts on the label"); }
		void Inicializa_Shift(bool semanal) { throw new NotImplementedException("issue 6: Texts on the label"); }
		void Inicializa_Fecha() { throw new NotImplementedException("issue 6: Texts on the label"); }
		void Inicializa_Hora() { throw new NotImplementedException("issue 6: Texts on the label"); }
	}
}
