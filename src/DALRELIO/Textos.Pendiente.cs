using System;

namespace DALRELIO
{
	// Placeholders: issue 5: The text dialog Textos
	public partial class Textos
	{
		void InitializeComponent() { throw new NotImplementedException("issue 5: The text dialog Textos"); }
		void Display_S(int fila, int indice, ushort inicio, ushort final, string datos) { throw new NotImplementedException("issue 5: The text dialog Textos"); }
		void Desactiva(int fila) { throw new NotImplementedException("issue 5: The text dialog Textos"); }
		void Traspaso_Semanal(int d) { throw new NotImplementedException("issue 5: The text dialog Textos"); }
		void Prepara_ShiftCodeS() { throw new NotImplementedException("issue 5: The text dialog Textos"); }
		void Prepara_Fecha() { throw new NotImplementedException("issue 5: The text dialog Textos"); }
		void Prepara_Hora() { throw new NotImplementedException("issue 5: The text dialog Textos"); }
	}
}
