using System;
using System.Resources;
using System.Windows.Forms;

namespace DALRELIO
{
	static class Program
	{
		/// <summary>
		/// Start: the program runs only with the licence key present.
		/// </summary>
		[STAThread]
		static void Main()
		{
			if (!MainWindow.Inicializa_LlaveSentinel())
			{
				ResourceManager rm = new ResourceManager(MainWindow.idiomaRM(), typeof(MainWindow).Assembly);
				MainWindow.ShowMessage(rm.GetString("Key1"));
				return;
			}
			Application.Run(new MainWindow());
		}
	}
}
