using System;
using System.Windows.Forms;

namespace DALRELIO
{
	/// <summary>
	/// Pantalla de presentación y "Acerca de": nombre y versión del programa.
	/// </summary>
	public partial class Splash : System.Windows.Forms.Form
	{
		public Splash()
		{
			InitializeComponent();
		}

		private void Splash_Load(object sender, EventArgs e)
		{
			label2.Text = typeof(Splash).Assembly.GetName().Version.ToString();
			timer1.Enabled = true;
		}

		// The splash runs on its own thread (MainWindow.DoSplash); closing itself ends its modal
		// loop, so the thread ends before MainWindow.timer1_Tick aborts it.
		private void timer1_Tick(object sender, EventArgs e)
		{
			timer1.Enabled = false;
			Close();
		}
	}
}
