// Stand-in for the AbcnetDual barcode component, which can't be had on these machines.
// Skeleton: the encoding is the issue "Barcodes".
using System;
using System.ComponentModel;
using System.Drawing;

namespace AbcnetDualLib
{
	public class AbcnetDual : Component
	{
		public enum bCode { }

		public string SerialNo;
		public string Caption;
		public string CCData;
		public string LinData;
		public bCode CodeType;
		public float Xunit;
		public float BarRatio;
		public int Orientation;
		public float BarcodeHeight;
		public float Ymultiplier;
		public bool ShowText;
		public StringAlignment TextAlign;
		public Font Font;
		public Color ForeColor, BackColor;
		public bool AutoCheckdigit, ShowCheckdigit, GS1_Flag, BothBearers;
		public string Status = "";
		public float ImageWidth, ImageHeight;

		public void doBarcode()
		{
			throw new NotImplementedException("issue 7: Barcodes");
		}

		public Image Barcode(Graphics g)
		{
			throw new NotImplementedException("issue 7: Barcodes");
		}
	}
}
