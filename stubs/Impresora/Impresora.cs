// Stand-in for the label printer ("marcador") reached over TCP, a device these machines lack.
// It listens on 127.0.0.1 at the port given on its command line and plays the device's part from
// what it receives: it parses the record stream (label header, L, T, B, G with its PCX bytes, the
// D/F/H, W and K definitions), keeps the last label's records and the fonts it is sent (they
// survive reconnects), answers C00 with its status, <YL> with its fonts, <Y?> with its capacity
// less what the fonts take, <YD> and <YI,...> with 'Y', and writes each record it takes to its log.
// Usage: Impresora.exe port [capacity-in-bytes]
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Impresora
{
	public class Fuente
	{
		public string Nombre;
		public string Fichero;
		public int Tamano;
	}

	public class ImpresoraSimulada
	{
		readonly object cerrojo = new object();
		readonly TcpListener escucha;
		readonly TextWriter log;
		readonly long capacidad;
		readonly List<Fuente> fuentes = new List<Fuente>();
		List<string> etiqueta = new List<string>();
		int errorProtocolo;
		int cambios;
		bool ocupada;
		volatile bool parada;

		public ImpresoraSimulada(int puerto, long capacidad, TextWriter log)
		{
			this.capacidad = capacidad;
			this.log = log;
			escucha = new TcpListener(IPAddress.Loopback, puerto);
		}

		/// <summary>The port it listens on (useful when started on port 0).</summary>
		public int Puerto { get { return ((IPEndPoint)escucha.LocalEndpoint).Port; } }

		/// <summary>The records of the last label received, without their CR.</summary>
		public List<string> Etiqueta { get { lock (cerrojo) return new List<string>(etiqueta); } }

		public List<Fuente> Fuentes { get { lock (cerrojo) return new List<Fuente>(fuentes); } }

		public void Arranca()
		{
			escucha.Start();
			Thread t = new Thread(Acepta);
			t.IsBackground = true;
			t.Start();
		}

		public void Para()
		{
			parada = true;
			escucha.Stop();
		}

		void Acepta()
		{
			while (!parada)
			{
				TcpClient c;
				try { c = escucha.AcceptTcpClient(); }
				catch { return; }
				Thread t = new Thread(() => Atiende(c));
				t.IsBackground = true;
				t.Start();
			}
		}

		void Escribe(string linea)
		{
			lock (cerrojo) { log.WriteLine(linea); log.Flush(); }
		}

		void Atiende(TcpClient c)
		{
			Escribe("connection from " + c.Client.RemoteEndPoint);
			try
			{
				using (c)
				{
					Stream s = c.GetStream();
					int b;
					while ((b = s.ReadByte()) != -1)
					{
						if (b == '\r' || b == '\n') continue;
						if (b == '<') Comando(s);
						else if (b == 'C' && Mira(s, '0')) Estado(s);
						else if (b == 'G') Grafico(s);
						else Registro(s, b);
					}
				}
			}
			catch (IOException) { }
			Escribe("connection closed");
		}

		// C00: the next byte was '0'; one more '0' follows.
		bool Mira(Stream s, char esperado)
		{
			int b = s.ReadByte();
			if (b == esperado) return true;
			Registro(s, 'C', b);
			return false;
		}

		void Estado(Stream s)
		{
			s.ReadByte();
			string r;
			lock (cerrojo)
			{
				r = "<" + (ocupada ? 1 : 0) + "," + errorProtocolo + "," + cambios + ">";
				errorProtocolo = 0;
				cambios = 0;
			}
			Escribe("C00 -> " + r);
			Responde(s, r);
		}

		void Responde(Stream s, string r)
		{
			byte[] b = Encoding.UTF8.GetBytes(r);
			s.Write(b, 0, b.Length);
			s.Flush();
		}

		static string Hasta(Stream s, char fin)
		{
			List<byte> l = new List<byte>();
			int b;
			while ((b = s.ReadByte()) != -1 && b != fin) l.Add((byte)b);
			if (b == -1) throw new IOException("cut");
			return Encoding.UTF8.GetString(l.ToArray());
		}

		static string Latin1(Stream s, char fin)
		{
			StringBuilder sb = new StringBuilder();
			int b;
			while ((b = s.ReadByte()) != -1 && b != fin) sb.Append((char)b);
			if (b == -1) throw new IOException("cut");
			return sb.ToString();
		}

		void Comando(Stream s)
		{
			int y = s.ReadByte();
			int op = s.ReadByte();
			if (y != 'Y')
			{
				string resto = ((char)y).ToString() + (char)op + Hasta(s, '>');
				Escribe("unknown command <" + resto + ">");
				lock (cerrojo) errorProtocolo = 2;
				return;
			}
			if (op == 'I')
			{
				s.ReadByte(); // ','
				Fuente f = new Fuente();
				f.Nombre = Latin1(s, ',');
				f.Fichero = Latin1(s, ',');
				f.Tamano = int.Parse(Latin1(s, ','));
				lock (cerrojo) ocupada = true;
				byte[] datos = new byte[f.Tamano];
				int n = 0;
				while (n < f.Tamano)
				{
					int r = s.Read(datos, n, f.Tamano - n);
					if (r <= 0) throw new IOException("cut");
					n += r;
				}
				Hasta(s, '>');
				lock (cerrojo)
				{
					fuentes.Add(f);
					cambios++;
					ocupada = false;
				}
				Escribe("<YI," + f.Nombre + "," + f.Fichero + "," + f.Tamano + ",...> -> Y");
				Responde(s, "Y");
				return;
			}
			Hasta(s, '>');
			string resp;
			lock (cerrojo)
			{
				if (op == 'L')
				{
					resp = "<" + fuentes.Count;
					foreach (Fuente f in fuentes) resp += "," + f.Nombre + "," + f.Fichero;
					resp += ">";
				}
				else if (op == '?')
				{
					long libre = capacidad;
					foreach (Fuente f in fuentes) libre -= f.Tamano;
					resp = "<" + libre + ">";
				}
				else if (op == 'D')
				{
					fuentes.Clear();
					cambios++;
					resp = "Y";
				}
				else
				{
					errorProtocolo = 2;
					resp = "";
				}
			}
			Escribe("<Y" + (char)op + "> -> " + resp);
			if (resp != "") Responde(s, resp);
		}

		// G,x,y,dir,length, then length raw PCX bytes, then CR.
		void Grafico(Stream s)
		{
			string cab = "G";
			for (int i = 0; i < 4; i++) cab += Latin1(s, ',') + ",";
			int largo = int.Parse(Latin1(s, ','));
			int n = 0;
			while (n < largo)
			{
				if (s.ReadByte() == -1) throw new IOException("cut");
				n++;
			}
			Hasta(s, '\r');
			Guarda(cab + largo + ",<" + largo + " PCX bytes>");
		}

		void Registro(Stream s, int primero, int segundo = -2)
		{
			string r = ((char)primero).ToString();
			if (segundo == '\r') { Guarda(r); return; }
			List<byte> l = new List<byte>();
			l.Add((byte)primero);
			if (segundo >= 0) l.Add((byte)segundo);
			int b;
			while ((b = s.ReadByte()) != -1 && b != '\r') l.Add((byte)b);
			if (b == -1) throw new IOException("cut");
			Guarda(Encoding.UTF8.GetString(l.ToArray()));
		}

		void Guarda(string r)
		{
			char t = r[0];
			string clase;
			if (char.IsDigit(t)) clase = "header";
			else if ("LTBGDFHWK".IndexOf(t) >= 0) clase = t.ToString();
			else clase = "unknown";
			lock (cerrojo)
			{
				if (clase == "header")
				{
					etiqueta = new List<string>();
					cambios++;
				}
				if (clase == "unknown") errorProtocolo = 1;
				etiqueta.Add(r);
			}
			Escribe(clase + ": " + r);
		}

		public static int Main(string[] args)
		{
			if (args.Length < 1)
			{
				Console.Error.WriteLine("usage: Impresora.exe port [capacity-in-bytes]");
				return 1;
			}
			long cap = args.Length > 1 ? long.Parse(args[1]) : 2000000;
			ImpresoraSimulada imp = new ImpresoraSimulada(int.Parse(args[0]), cap, Console.Out);
			imp.Arranca();
			Console.WriteLine("printer stand-in listening on 127.0.0.1:" + imp.Puerto);
			Thread.Sleep(Timeout.Infinite);
			return 0;
		}
	}
}
