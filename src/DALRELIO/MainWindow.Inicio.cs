using System;
using System.IO;

namespace DALRELIO
{
	public partial class MainWindow
	{
		/// <summary>
		/// Crea las 10 tablas de nombres de días y meses del usuario, vacías ("").
		/// </summary>
		void Inicializa_TablasFechas()
		{
			for(int i=0;i<tablas.Length;i++)
			{
				tablas[i].dias = new string[7];
				tablas[i].meses = new string[12];
				for(int j=0;j<7;j++) tablas[i].dias[j] = "";
				for(int j=0;j<12;j++) tablas[i].meses[j] = "";
			}
		}

		/// <summary>
		/// Fichero de las tablas de días y meses, junto a jds7.xml: una línea por nombre,
		/// 7 días y 12 meses por tabla.
		/// </summary>
		static string FicheroTablas()
		{
			return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\jds7\\tablas.txt";
		}

		/// <summary>
		/// Lee las tablas grabadas por Graba_Tablas_DiasMeses. Sin fichero quedan vacías.
		/// </summary>
		void Lee_Tablas_DiasMeses()
		{
			try
			{
				StreamReader sr = new StreamReader(FicheroTablas(), System.Text.Encoding.UTF8);
				string s;
				for(int i=0;i<tablas.Length;i++)
				{
					for(int j=0;j<7;j++)
						if((s = sr.ReadLine()) != null) tablas[i].dias[j] = s;
					for(int j=0;j<12;j++)
						if((s = sr.ReadLine()) != null) tablas[i].meses[j] = s;
				}
				sr.Close();
			}
			catch{}
		}

		/// <summary>
		/// Graba las tablas al salir (la carpeta ya la crea GrabaArchivoXml).
		/// </summary>
		void Graba_Tablas_DiasMeses()
		{
			StreamWriter sw = new StreamWriter(FicheroTablas(), false, System.Text.Encoding.UTF8);
			for(int i=0;i<tablas.Length;i++)
			{
				for(int j=0;j<7;j++) sw.WriteLine(tablas[i].dias[j]);
				for(int j=0;j<12;j++) sw.WriteLine(tablas[i].meses[j]);
			}
			sw.Close();
		}

		/// <summary>
		/// Valores por defecto de una etiqueta nueva para quemaquina. La cabecera es un array
		/// nuevo, porque parametros guarda la referencia.
		/// </summary>
		void Inicializa_Parametros()
		{
			labelwidth = 100;
			labelheight = 50;
			cabecera = new ushort[12];
		}
	}
}
