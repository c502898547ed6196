using System;
using System.Windows.Forms;

namespace DALRELIO
{
	public partial class MainWindow : Form
	{
		/// <summary>
		/// Base name of the language resources for idioma: "DALRELIO.Idioma" plus the help suffix
		/// of the language. A language without a set of its own (6, 7 or unknown) reads English.
		/// </summary>
		public static string idiomaRM()
		{
			switch (idioma)
			{
				case 0:
				case 1:
				case 2:
				case 3:
				case 4:
				case 5:
				case 8:
					return "DALRELIO.Idioma" + sufix_help[idioma];
				default:
					return "DALRELIO.Idioma_eng";
			}
		}

		/// <summary>
		/// Shows a message in an information box.
		/// </summary>
		public static void ShowMessage(string msg)
		{
			Aviso aviso = new Aviso();
			aviso.textBox1.Text = msg;
			aviso.ShowDialog();
		}
	}
}
