using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Xunit;

// The main window and its statics are one program: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DALRELIO.Tests
{
	/// <summary>
	/// The main window as the start creates it, behind the licence check.
	/// </summary>
	static class Ventana
	{
		/// <summary>
		/// An exception that reaches the window's message loop is thrown on, so the test that
		/// caused it fails: without a handler WinForms would stop the run with a modal error box.
		/// </summary>
		static Ventana()
		{
			Application.ThreadException += delegate (object s, System.Threading.ThreadExceptionEventArgs e) { ExceptionDispatchInfo.Capture(e.Exception).Throw(); };
		}

		public static T Campo<T>(object o, string nombre)
		{
			return (T)o.GetType().GetField(nombre, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).GetValue(o);
		}

		public static object Llama(object o, string metodo, params object[] args)
		{
			return o.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).Invoke(o, args);
		}

		/// <summary>
		/// Creates and shows the main window (its Load runs); the start sequence that timer1
		/// begins (splash, start dialog) is stopped unless inicio is true.
		/// </summary>
		public static MainWindow Abre(bool inicio = false)
		{
			MainWindow.shapes.Clear();
			MainWindow w = new MainWindow();
			if (!inicio)
				w.Load += delegate { Campo<Timer>(w, "timer1").Enabled = false; };
			w.Show();
			Application.DoEvents();
			return w;
		}

		/// <summary>
		/// A new label of the given size, as Llamada_Inicio makes it after Parametros.
		/// </summary>
		public static void NuevaEtiqueta(MainWindow w, ushort ancho, ushort alto, int maquina = 14)
		{
			MainWindow.shapes.Clear();
			MainWindow.quemaquina = maquina;
			MainWindow.labelwidth = ancho;
			MainWindow.labelheight = alto;
			MainWindow.cabecera = new ushort[12];
			MainWindow.shapes.Add(new MainWindow.parametros(ancho, alto, MainWindow.cabecera, (ushort)maquina));
			MainWindow.filename = null;
			Llama(w, "ActivaTools");
		}
	}
}
