using System;
using System.Resources;
using System.Windows.Forms;

namespace DALRELIO
{
	/// <summary>
	/// Configuración de las impresoras (marcadores): añadir, modificar, eliminar y elegir la
	/// predeterminada. La lista se graba en jds7.xml al salir del programa.
	/// </summary>
	public partial class Setup : System.Windows.Forms.Form
	{
		public Setup()
		{
			InitializeComponent();
		}

		private void Lee_Mensajes()
		{
			ResourceManager rm = new ResourceManager(MainWindow.idiomaRM(), typeof(MainWindow).Assembly);
			this.Text = rm.GetString("Setup");
			label1.Text = rm.GetString("SOpc0");
			label2.Text = rm.GetString("SOpc1");
			label3.Text = rm.GetString("SOpc2");
			groupBox1.Text = rm.GetString("SOpc3");
			rBcom.Text = rm.GetString("SOpc4");
			label4.Text = rm.GetString("SOpc5");
			rBtcp.Text = rm.GetString("SOpc6");
			bAdd.Text = rm.GetString("SOpc7");
			bModifica.Text = rm.GetString("SOpc8");
			bRemove.Text = rm.GetString("SOpc9");
			bPredet.Text = rm.GetString("SOpc10");
			bFonts.Text = rm.GetString("SOpc11");
			msgfonts = rm.GetString("SOpc12");
			bExit.Text = rm.GetString("Exit");
		}

		private void Setup_Load(object sender, EventArgs e)
		{
			// CreaSConexion and BuscaPredet are instance methods of the main window.
			foreach (Form f in Application.OpenForms)
			{
				if (f is MainWindow)
					mw = (MainWindow)f;
			}
			Lee_Mensajes();
			for (byte t = 14; t <= 18; t++)
				cBmodelo.Items.Add(MainWindow.Modelo(t));
			cBmodelo.SelectedIndex = 0;
			cBvelocidad.Items.AddRange(MainWindow.sbaudrate);
			cBvelocidad.SelectedIndex = 0;
			nUDpuerto.Value = 9100;
			Rellena_Lista();
			for (int i = 0; i < MainWindow.nmarcadores; i++)
			{
				if (MainWindow.marcadores[i].predet == true)
					lista.SelectedIndex = i;
			}
		}

		private void Rellena_Lista()
		{
			lista.Items.Clear();
			for (int i = 0; i < MainWindow.nmarcadores; i++)
			{
				string s = MainWindow.marcadores[i].nombre + "  " + MainWindow.Modelo(MainWindow.marcadores[i].tipomaq) + "  " + MainWindow.marcadores[i].sconexion;
				if (MainWindow.marcadores[i].predet == true)
					s = s + "  *";
				lista.Items.Add(s);
			}
		}

		// La impresora elegida pasa a los campos y es la impresora actual (currentMarkerIndex),
		// que usan CargaFont y AbrePuerto.
		private void lista_SelectedIndexChanged(object sender, EventArgs e)
		{
			int i = lista.SelectedIndex;
			if (i < 0)
				return;
			MainWindow.currentMarkerIndex = i;
			tBnombre.Text = MainWindow.marcadores[i].nombre;
			byte t = MainWindow.marcadores[i].tipomaq;
			cBmodelo.SelectedIndex = (t >= 14 && t <= 18) ? t - 14 : 0;
			if (MainWindow.marcadores[i].tipocon == 1)
			{
				rBcom.Checked = true;
				nUDcom.Value = MainWindow.marcadores[i].ncom;
				cBvelocidad.SelectedIndex = MainWindow.marcadores[i].velocidad;
			}
			else
			{
				rBtcp.Checked = true;
				tBip.Text = MainWindow.marcadores[i].ipaddress;
				nUDpuerto.Value = MainWindow.marcadores[i].puerto;
			}
		}

		// Copia los campos en la impresora i y compone su cadena de conexión.
		private void Pasa_Campos(int i)
		{
			MainWindow.marcadores[i].nombre = tBnombre.Text;
			MainWindow.marcadores[i].tipomaq = (byte)(14 + cBmodelo.SelectedIndex);
			MainWindow.marcadores[i].tipocon = (byte)(rBcom.Checked ? 1 : 2);
			MainWindow.marcadores[i].ncom = (int)nUDcom.Value;
			MainWindow.marcadores[i].velocidad = cBvelocidad.SelectedIndex;
			MainWindow.marcadores[i].ipaddress = tBip.Text;
			MainWindow.marcadores[i].puerto = (int)nUDpuerto.Value;
			mw.CreaSConexion(i);
		}

		// Hace predeterminada la impresora i: spredeterminado, y BuscaPredet la marca y la
		// muestra en la barra de estado.
		private void Predeterminada(int i)
		{
			for (int a = 0; a < MainWindow.nmarcadores; a++)
				MainWindow.marcadores[a].predet = false;
			MainWindow.spredeterminado = MainWindow.marcadores[i].nombre;
			mw.BuscaPredet();
		}

		private void bAdd_Click(object sender, EventArgs e)
		{
			if (tBnombre.Text == "" || MainWindow.nmarcadores >= MainWindow.marcadores.Length)
				return;
			int i = MainWindow.nmarcadores;
			MainWindow.marcadores[i] = new MainWindow.ePrinter();
			Pasa_Campos(i);
			MainWindow.nmarcadores++;
			Rellena_Lista();
			lista.SelectedIndex = i;
		}

		private void bModifica_Click(object sender, EventArgs e)
		{
			int i = lista.SelectedIndex;
			if (i < 0 || tBnombre.Text == "")
				return;
			Pasa_Campos(i);
			if (MainWindow.marcadores[i].predet == true)
				Predeterminada(i);
			Rellena_Lista();
			lista.SelectedIndex = i;
		}

		private void bRemove_Click(object sender, EventArgs e)
		{
			int i = lista.SelectedIndex;
			if (i < 0)
				return;
			if (MainWindow.marcadores[i].predet == true)
			{
				MainWindow.spredeterminado = "";
				MainWindow.spconexion = "";
				mw.Invalidate(true);
			}
			for (int a = i; a < MainWindow.nmarcadores - 1; a++)
				MainWindow.marcadores[a] = MainWindow.marcadores[a + 1];
			MainWindow.nmarcadores--;
			MainWindow.marcadores[MainWindow.nmarcadores] = new MainWindow.ePrinter();
			Rellena_Lista();
			if (MainWindow.nmarcadores > 0)
				lista.SelectedIndex = Math.Min(i, MainWindow.nmarcadores - 1);
		}

		private void bPredet_Click(object sender, EventArgs e)
		{
			int i = lista.SelectedIndex;
			if (i < 0)
				return;
			Predeterminada(i);
			Rellena_Lista();
			lista.SelectedIndex = i;
		}

		// Fuentes cargadas en la impresora elegida (currentMarkerIndex).
		private void bFonts_Click(object sender, EventArgs e)
		{
			if (lista.SelectedIndex < 0)
				return;
			int r = new CargaFont().ShowDialog();
			if (r != 0)
				MainWindow.ShowMessage(msgfonts + " " + r.ToString());
		}
	}
}
