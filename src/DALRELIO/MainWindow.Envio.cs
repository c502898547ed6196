using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace DALRELIO
{
	public partial class MainWindow : Form
	{
		/// <summary>
		/// Rehace las listas de la etiqueta antes de cada envío: tipos de letra True Type,
		/// tablas, turnos, fechas, campos variables y contadores, y lo que cada figura usa.
		/// </summary>
		public static void RellenaListasCCF()
		{
			ttfs = new string[CargaFont.maxfonts];
			fontFileCount = 0;
			haycc = 0;
			for (int i = 0; i < cargartablas.Length; i++) cargartablas[i] = false;
			for (int i = 0; i < shiftcodes.Length; i++) shiftcodes[i] = false;
			for (int i = 0; i < fechas.Length; i++)
			{
				fechas[i] = eFecha.NoDateDDMMYY;
				camposvar[i] = eCVar.NoVable;
				contadores[i] = eConta.NoContador;
			}
			foreach (IShape s in shapes)
			{
				s.RellenaListas();
			}
		}

		/// <summary>
		/// Graba en path la etiqueta en el lenguaje de la impresora: lo que cada figura envía
		/// (parametros la primera) va al fichero en vez de al puerto.
		/// </summary>
		public static void Graba_IMP(string path, ref uint bitmask)
		{
			fimp = new FileStream(path, FileMode.Create);
			grabaimp = true;
			try
			{
				foreach (IShape s in shapes)
				{
					s.SeEnvia();
				}
			}
			finally
			{
				grabaimp = false;
				fimp.Close();
			}
		}

		/// <summary>
		/// Envía el texto, un byte por carácter.
		/// </summary>
		public static void Envia(string s)
		{
			byte[] buffer = MiStringToByteArray(s);
			Envia(buffer, 0, buffer.Length);
		}

		/// <summary>
		/// Envía count bytes de buffer al fichero .imp mientras se graba, si no al puerto de la
		/// impresora actual (serie o TCP).
		/// </summary>
		public static void Envia(byte[] buffer, int offset, int count)
		{
			if (grabaimp)
				fimp.Write(buffer, offset, count);
			else if (marcadores[currentMarkerIndex].tipocon == 1)
				SerialPort1.Write(buffer, offset, count);
			else
				networkStream.Write(buffer, offset, count);
		}

		/// <summary>
		/// Envía el texto en UTF-8.
		/// </summary>
		public static void Envia_UTF8(string s)
		{
			byte[] buffer = StringToByteArrayUnicode(s);
			Envia(buffer, 0, buffer.Length);
		}

		/// <summary>
		/// Número de bytes del texto en UTF-8.
		/// </summary>
		public static int NumeroBytes(string s)
		{
			return StringToByteArrayUnicode(s).Length;
		}

		/// <summary>
		/// Posición del tipo de letra True Type en la lista de la etiqueta (0 si no está).
		/// </summary>
		public static int NumeroFont(string name)
		{
			for (int i = 0; i < fontFileCount; i++)
			{
				if (ttfs[i] == name) return i;
			}
			return 0;
		}

		/// <summary>
		/// Lee una respuesta de la impresora, desde '&lt;' hasta '&gt;' incluidos, esperando como
		/// mucho primero + total milisegundos. Devuelve "" si no llega entera.
		/// </summary>
		public static string LeeLinea(int first, int total)
		{
			DateTime limite = DateTime.Now.AddMilliseconds(first + total);
			ibuf = 0;
			try
			{
				while (DateTime.Now < limite)
				{
					int b = ByteRecibido();
					if (b == -1)
					{
						Thread.Sleep(10);
						continue;
					}
					if (ibuf == 0 && b != '<') continue;
					if (ibuf < readBuffer.Length) readBuffer[ibuf++] = (byte)b;
					if (b == '>') return Encoding.UTF8.GetString(readBuffer, 0, ibuf);
				}
			}
			catch
			{
			}
			return "";
		}

		/// <summary>
		/// Lee la respuesta al estado "C00": &lt;stat,error,cambiosBD&gt;. Sin respuesta todo es -1.
		/// </summary>
		public static rec_status Status()
		{
			string r = LeeLinea(100, 3000);
			rec_status st = new rec_status();
			st.stat = (int)ExtraeValor(r, 1);
			st.error = (int)ExtraeValor(r, 2);
			st.cambiosBD = (int)ExtraeValor(r, 3);
			return st;
		}

		/// <summary>
		/// Espera hasta ms milisegundos a que la impresora conteste 'Y'.
		/// </summary>
		public static void Espera_Y(int ms)
		{
			DateTime limite = DateTime.Now.AddMilliseconds(ms);
			try
			{
				while (DateTime.Now < limite)
				{
					int b = ByteRecibido();
					if (b == 'Y') return;
					if (b == -1) Thread.Sleep(10);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Lee un byte de la impresora.
		/// </summary>
		public static byte LeeByte()
		{
			if (marcadores[currentMarkerIndex].tipocon == 1)
				return (byte)SerialPort1.ReadByte();
			return (byte)networkStream.ReadByte();
		}

		/// <summary>
		/// Espera a que salga todo lo enviado a la impresora.
		/// </summary>
		public static void EsperaBuffer()
		{
			if (marcadores[currentMarkerIndex].tipocon == 1)
			{
				while (SerialPort1.BytesToWrite > 0) Thread.Sleep(10);
			}
			else
				networkStream.Flush();
		}

		// Un byte ya recibido de la impresora, o -1 si no hay ninguno.
		static int ByteRecibido()
		{
			if (marcadores[currentMarkerIndex].tipocon == 1)
				return SerialPort1.BytesToRead > 0 ? SerialPort1.ReadByte() : -1;
			return networkStream.DataAvailable ? networkStream.ReadByte() : -1;
		}
	}
}
