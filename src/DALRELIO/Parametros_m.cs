using System;
using System.Resources;
using System.Windows.Forms;

namespace DALRELIO
{
	/// <summary>
	/// Parámetros de la etiqueta: ancho, alto y cabecera para la impresora quemaquina.
	/// </summary>
	public partial class Parametros : System.Windows.Forms.Form
	{
		public Parametros()
		{
			InitializeComponent();
		}

		private void Lee_Mensajes()
		{
			ResourceManager rm = new ResourceManager(MainWindow.idiomaRM(), typeof(MainWindow).Assembly);
			this.Text = rm.GetString("Param0");
			label1.Text = rm.GetString("Param1");
			label2.Text = rm.GetString("Param2");
			label3.Text = rm.GetString("Param3");
			label4.Text = rm.GetString("Param4");
			button1.Text = rm.GetString("OK");
			button2.Text = rm.GetString("Cancel");
		}

		private void Parametros_Load(object sender, EventArgs e)
		{
			Lee_Mensajes();
			label5.Text = MainWindow.Modelo((byte)MainWindow.quemaquina);
			nUDancho.Value = MainWindow.labelwidth;
			nUDalto.Value = MainWindow.labelheight;
			nUDlong.Value = MainWindow.cabecera[0];
			nUDcodigo.Value = MainWindow.cabecera[1];
		}

		// The callers ignore the result, so the values are written only here: Cancel leaves them
		// as they were.
		private void button1_Click(object sender, EventArgs e)
		{
			MainWindow.labelwidth = (ushort)nUDancho.Value;
			MainWindow.labelheight = (ushort)nUDalto.Value;
			MainWindow.cabecera[0] = (ushort)nUDlong.Value;
			MainWindow.cabecera[1] = (ushort)nUDcodigo.Value;
		}
	}
}
