using System;

namespace DALRELIO
{
	public partial class MainWindow
	{
		// Cabecera de un texto nuevo: fuente residente 0, altura 12, anchura 100 %, dirección 1,
		// sin inversión y visible.
		cabecera_texto Inicializa_Cabecera()
		{
			cabecera_texto cab = new cabecera_texto();
			cab.dir = 1;
			cab.font = 0;
			cab.namefont = "";
			cab.gfont = 0;
			cab.altura = 12;
			cab.anchura = 100;
			cab.rev = 0;
			cab.visible = 1;
			return cab;
		}

		// Valores iniciales de un texto de la clase indicada (-1 = texto fijo nuevo). Los números
		// de campo, combinado, posición, longitud, contador, paso, frecuencia, línea y dato
		// empiezan en 1; las marcas en 0.
		void Inicializa_Texto(int clase)
		{
			texto_obj = new rec_texto();
			texto_obj.cab = Inicializa_Cabecera();
			texto_obj.clase = clase;
			texto_obj.textofijo = "";
			switch (clase)
			{
				case 1:
				case 2:
					texto_obj.atri3 = 1;
					texto_obj.atri5 = 1;
					break;
				case 3:
				case 6:
				case 7:
					texto_obj.atri1 = 1;
					break;
				case 4:
					texto_obj.atri1 = 1;
					texto_obj.atri2 = 1;
					break;
				case 5:
					texto_obj.atri1 = 1;
					texto_obj.atri3 = 1;
					texto_obj.atri4 = 1;
					texto_obj.atri5 = 1;
					texto_obj.atri6 = 1;
					break;
			}
		}

		void Inicializa_Parrafo()
		{
			parrafo_obj = new rec_parrafo();
			parrafo_obj.cab = Inicializa_Cabecera();
			parrafo_obj.textofijo = "";
			parrafo_obj.tparrafo = new string[lmax];
			parrafo_obj.interlin = 4;
			parrafo_obj.alineado = 1;
		}

		// Las tablas de turnos tienen 96 entradas vacías (datos "", inicio y final 0).
		void Inicializa_Shift(bool semanal)
		{
			shift_obj = new rec_shift();
			shift_obj.cab = Inicializa_Cabecera();
			shift_obj.semanal = semanal;
			shift_obj.nshift = 1;
			shift_obj.dias = new int[96];
			shift_obj.datos = new string[96];
			shift_obj.inicios = new ushort[96];
			shift_obj.finales = new ushort[96];
			for (int i = 0; i < 96; i++)
			{
				shift_obj.datos[i] = "";
			}
		}

		// contenido lleva 255 en las casillas vacías.
		void Inicializa_Fecha()
		{
			fecha_obj = new rec_fecha();
			fecha_obj.cab = Inicializa_Cabecera();
			fecha_obj.titulo = "";
			fecha_obj.nfecha = 1;
			fecha_obj.contenido = new byte[20];
			for (int i = 0; i < 20; i++)
			{
				fecha_obj.contenido[i] = 255;
			}
		}

		void Inicializa_Hora()
		{
			hora_obj = new rec_hora();
			hora_obj.cab = Inicializa_Cabecera();
			hora_obj.nhora = 1;
			hora_obj.contenido = new byte[10];
			for (int i = 0; i < 10; i++)
			{
				hora_obj.contenido[i] = 255;
			}
		}
	}
}
