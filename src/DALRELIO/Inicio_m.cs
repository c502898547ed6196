using System;
using System.Resources;
using System.Windows.Forms;

namespace DALRELIO
{
	/// <summary>
	/// Diálogo de inicio: impresora para una etiqueta nueva, o una etiqueta existente para abrir.
	/// </summary>
	public partial class Inicio : System.Windows.Forms.Form
	{
		public Inicio()
		{
			InitializeComponent();
		}

		private void Lee_Mensajes()
		{
			ResourceManager rm = new ResourceManager(MainWindow.idiomaRM(), typeof(MainWindow).Assembly);
			label1.Text = rm.GetString("Inicio1");
			button1.Text = rm.GetString("File1");
			label2.Text = rm.GetString("Last");
			button2.Text = rm.GetString("File2");
			serror = rm.GetString("GoSetup");
		}

		/// <summary>
		/// Hides Form.ShowDialog, as Import does. Returns -1 without opening the dialog when no
		/// printer is configured (the caller opens Setup); otherwise the machine type of the chosen
		/// printer. To open a label it sets MainWindow.filename to its path, and leaves it "" for a
		/// new label.
		/// </summary>
		public new int ShowDialog()
		{
			Lee_Mensajes();
			if (MainWindow.nmarcadores == 0)
			{
				Aviso a = new Aviso();
				a.textBox1.Text = serror;
				a.ShowDialog();
				return -1;
			}
			for (int i = 0; i < MainWindow.nmarcadores; i++)
			{
				listBox1.Items.Add(MainWindow.marcadores[i].nombre + "  (" + MainWindow.Modelo(MainWindow.marcadores[i].tipomaq) + ")");
				if (MainWindow.marcadores[i].predet == true)
					listBox1.SelectedIndex = i;
			}
			if (listBox1.SelectedIndex < 0)
				listBox1.SelectedIndex = 0;
			for (int i = 0; i < MainWindow.nlastJDS; i++)
			{
				listBox2.Items.Add(MainWindow.lastJDS[i]);
			}
			// File > New does not clear filename, and Llamada_Inicio reopens any name left here.
			MainWindow.filename = "";
			base.ShowDialog();
			return MainWindow.marcadores[listBox1.SelectedIndex].tipomaq;
		}

		// Abre la etiqueta reciente elegida.
		private void button2_Click(object sender, EventArgs e)
		{
			if (listBox2.SelectedIndex < 0)
				return;
			MainWindow.filename = MainWindow.lastJDS[listBox2.SelectedIndex];
			DialogResult = DialogResult.OK;
		}

		// Busca una etiqueta .jds para abrir.
		private void button3_Click(object sender, EventArgs e)
		{
			OpenFileDialog ofd = new OpenFileDialog();
			ofd.Filter = "JDS (*.jds)|*.jds";
			if (ofd.ShowDialog() == DialogResult.OK)
			{
				MainWindow.filename = ofd.FileName;
				DialogResult = DialogResult.OK;
			}
		}
	}
}
