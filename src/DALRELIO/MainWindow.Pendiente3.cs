using System;
using System.Drawing;
using System.Windows.Forms;

namespace DALRELIO
{
	// Placeholders: issue 3: From the start to a new label
	public partial class MainWindow
	{
		void Inicializa_TablasFechas() { throw new NotImplementedException("issue 3: From the start to a new label"); }
		void Lee_Tablas_DiasMeses() { throw new NotImplementedException("issue 3: From the start to a new label"); }
		void Graba_Tablas_DiasMeses() { throw new NotImplementedException("issue 3: From the start to a new label"); }
		void Inicializa_Parametros() { throw new NotImplementedException("issue 3: From the start to a new label"); }
	}
}
