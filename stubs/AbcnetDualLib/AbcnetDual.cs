// Stand-in for the AbcnetDual barcode component (AbcnetDualLib), which can't be had on these machines.
// It holds only the members the program uses and hands the encoding on to ZXing.Net: ITF and DUN-14,
// Code 93, UPC-A, EAN-8, EAN-13, Code 39, Code 128, GS1-128, Data Matrix and GS1 Data Matrix.
// ZXing has no GS1 DataBar encoder: the five DataBar types (Omnidirectional, Truncated, Limited,
// Stacked, Stacked Omnidirectional) check their data and draw only a plain hatched placeholder of
// the symbol's size, not a real symbol. The composite data (CCData) is not drawn.
// Units as the callers use them: Xunit in hundredths of a mm, bar height BarcodeHeight / 2.5 mm,
// ImageWidth/ImageHeight in tenths of a mm after the clockwise Orientation. The image is drawn at
// 12 pixels per mm (one printer dot per pixel).
// SerialNo is only stored: this stand-in makes no key and grants nothing.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using ZXing;
using ZXing.Common;

namespace AbcnetDualLib
{
	public class AbcnetDual : Component
	{
		// Only the values the program casts in TipoCB.
		public enum bCode
		{
			Code39 = 0, I2of5 = 4, Code93 = 7, Code128 = 8, EAN128 = 9, EAN13 = 12, EAN8 = 15, UPCA = 18,
			ITF14 = 40, Ninguno = 51, DataBarTruncated = 55, DataBarLimited = 56, DataMatrix = 81,
			DataBar = 85, DataBarStacked = 114, DataBarStackedOmni = 115
		}

		const float PxMm = 12F;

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
		public Color ForeColor = Color.Black, BackColor = Color.White;
		public bool AutoCheckdigit, ShowCheckdigit, GS1_Flag, BothBearers;
		public string Status = "";
		public float ImageWidth, ImageHeight;

		Bitmap imagen;

		/// <summary>
		/// Encodes Caption and renders the image. On data it can't encode it sets Status to the
		/// reason and throws; otherwise Status is "OK".
		/// </summary>
		public void doBarcode()
		{
			Status = "";
			try
			{
				Bitmap b = Dibuja();
				if (Orientation % 360 != 0)
					b = Gira(b, Orientation % 360);
				if (imagen != null)
					imagen.Dispose();
				imagen = b;
				ImageWidth = imagen.Width / PxMm * 10F;
				ImageHeight = imagen.Height / PxMm * 10F;
				Status = "OK";
			}
			catch (Exception ex)
			{
				Status = ex.Message;
				if (Status == "" || Status == "OK")
					Status = "Error";
				throw;
			}
		}

		public Image Barcode(Graphics g)
		{
			return imagen;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && imagen != null)
			{
				imagen.Dispose();
				imagen = null;
			}
			base.Dispose(disposing);
		}

		Bitmap Dibuja()
		{
			string datos = Caption;
			string texto;
			if (datos == null || datos == "")
				throw new ArgumentException("Sin datos");
			int modulo = Math.Max(1, (int)Math.Round(Xunit / 100F * PxMm));
			int alto = Math.Max(1, (int)Math.Round(BarcodeHeight / 2.5F * PxMm));
			BarcodeFormat formato;
			var hints = new Dictionary<EncodeHintType, object>();
			hints[EncodeHintType.MARGIN] = 0;

			switch (CodeType)
			{
				case bCode.I2of5:
				case bCode.ITF14:
					Digitos(datos);
					if (AutoCheckdigit)
						datos += Control(datos);
					if (CodeType == bCode.ITF14 && datos.Length != 14)
						throw new ArgumentException("DUN-14: 13 digitos");
					if (datos.Length % 2 != 0)
						datos = "0" + datos;
					texto = ShowCheckdigit ? datos : Caption;
					formato = BarcodeFormat.ITF;
					break;
				case bCode.Code93: formato = BarcodeFormat.CODE_93; texto = datos; break;
				case bCode.Code39: formato = BarcodeFormat.CODE_39; texto = datos; break;
				case bCode.Code128: formato = BarcodeFormat.CODE_128; texto = datos; break;
				case bCode.EAN128:
					formato = BarcodeFormat.CODE_128;
					texto = datos;
					datos = datos.Replace("(", "").Replace(")", "");
					hints[EncodeHintType.GS1_FORMAT] = true;
					break;
				case bCode.UPCA:
				case bCode.EAN8:
				case bCode.EAN13:
					formato = CodeType == bCode.UPCA ? BarcodeFormat.UPC_A : CodeType == bCode.EAN8 ? BarcodeFormat.EAN_8 : BarcodeFormat.EAN_13;
					int n = CodeType == bCode.UPCA ? 12 : CodeType == bCode.EAN8 ? 8 : 13;
					Digitos(datos);
					if (datos.Length == n - 1)
						datos += Control(datos);
					texto = datos;
					break;
				case bCode.DataMatrix:
					if (GS1_Flag)
						datos = "\u001d" + datos.Replace("(", "").Replace(")", "");
					BitMatrix m = new MultiFormatWriter().encode(datos, BarcodeFormat.DATA_MATRIX, 0, 0, hints);
					return Pinta(m.Width * modulo, m.Height * modulo, null, (g, br) =>
					{
						for (int y = 0; y < m.Height; y++)
							for (int x = 0; x < m.Width; x++)
								if (m[x, y])
									g.FillRectangle(br, x * modulo, y * modulo, modulo, modulo);
					});
				case bCode.DataBar:
				case bCode.DataBarTruncated:
				case bCode.DataBarLimited:
				case bCode.DataBarStacked:
				case bCode.DataBarStackedOmni:
					// Placeholder only (see the top of the file): the data are checked, the size is
					// the symbol's width in modules by the bar height.
					if (datos.StartsWith("(01)"))
						datos = datos.Substring(4);
					Digitos(datos);
					if (AutoCheckdigit && datos.Length == 13)
						datos += Control(datos);
					if (datos.Length != 14 || Control(datos.Substring(0, 13)) != datos.Substring(13))
						throw new ArgumentException("GS1 DataBar: (01) + 13 digitos");
					int ancho = modulo * (CodeType == bCode.DataBarLimited ? 74 : CodeType == bCode.DataBarStacked || CodeType == bCode.DataBarStackedOmni ? 50 : 96);
					return Pinta(ancho, alto, "(01)" + datos, (g, br) =>
					{
						using (var hb = new HatchBrush(HatchStyle.WideUpwardDiagonal, ForeColor, BackColor))
							g.FillRectangle(hb, 0, 0, ancho, alto);
						using (var p = new Pen(ForeColor, modulo))
							g.DrawRectangle(p, modulo / 2F, modulo / 2F, ancho - modulo, alto - modulo);
					});
				default:
					throw new ArgumentException("Tipo de codigo no disponible: " + CodeType);
			}

			// Linear codes: one matrix column per module. ITF, DUN-14 and Code 39 draw their wide
			// elements BarRatio times the narrow one.
			BitMatrix fila = new MultiFormatWriter().encode(datos, formato, 0, 0, hints);
			bool ratio = (CodeType == bCode.I2of5 || CodeType == bCode.ITF14 || CodeType == bCode.Code39) && BarRatio > 0;
			var barras = new List<int[]>();
			int total = 0;
			for (int x = 0; x < fila.Width; )
			{
				int r = x;
				while (r < fila.Width && fila[r, 0] == fila[x, 0])
					r++;
				int w = (ratio && r - x > 1) ? (int)Math.Round(BarRatio * modulo) : (r - x) * modulo;
				if (fila[x, 0])
					barras.Add(new int[] { total, w });
				total += w;
				x = r;
			}
			return Pinta(total, alto, texto, (g, br) =>
			{
				foreach (int[] b in barras)
					g.FillRectangle(br, b[0], 0, b[1], alto);
			});
		}

		/// <summary>
		/// Makes a 32-bit image: the symbol of the given size and, when ShowText, the text below it
		/// in Font, shrunk to the symbol's width.
		/// </summary>
		Bitmap Pinta(int ancho, int alto, string texto, Action<Graphics, Brush> simbolo)
		{
			Font f = null;
			int altoTexto = 0;
			var sf = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip);
			sf.Alignment = TextAlign;
			if (ShowText && Font != null && texto != null)
			{
				float px = Font.SizeInPoints / 72F * 25.4F * PxMm;
				using (var bm = new Bitmap(1, 1))
				using (var gm = Graphics.FromImage(bm))
				using (var f0 = new Font(Font.FontFamily, px, Font.Style, GraphicsUnit.Pixel))
				{
					float w = gm.MeasureString(texto, f0, PointF.Empty, sf).Width;
					if (w > ancho)
						px = px * ancho / w;
				}
				f = new Font(Font.FontFamily, Math.Max(px, 1F), Font.Style, GraphicsUnit.Pixel);
				altoTexto = (int)Math.Ceiling(f.GetHeight());
			}
			var b = new Bitmap(ancho, alto + altoTexto, PixelFormat.Format32bppArgb);
			using (var g = Graphics.FromImage(b))
			using (var br = new SolidBrush(ForeColor))
			{
				g.Clear(BackColor);
				simbolo(g, br);
				if (f != null)
				{
					g.DrawString(texto, f, br, new RectangleF(0, alto, ancho, altoTexto), sf);
					f.Dispose();
				}
			}
			return b;
		}

		/// <summary>
		/// Rotates clockwise by drawing into a new 32-bit bitmap (Bitmap.RotateFlip on the 24-bit
		/// bitmaps crashes libgdiplus under Mono).
		/// </summary>
		static Bitmap Gira(Bitmap b, int grados)
		{
			bool lado = grados == 90 || grados == 270;
			var r = new Bitmap(lado ? b.Height : b.Width, lado ? b.Width : b.Height, PixelFormat.Format32bppArgb);
			using (var g = Graphics.FromImage(r))
			{
				g.InterpolationMode = InterpolationMode.NearestNeighbor;
				g.PixelOffsetMode = PixelOffsetMode.Half;
				if (grados == 90)
					g.TranslateTransform(b.Height, 0);
				else if (grados == 180)
					g.TranslateTransform(b.Width, b.Height);
				else if (grados == 270)
					g.TranslateTransform(0, b.Width);
				g.RotateTransform(grados);
				g.DrawImage(b, new Rectangle(0, 0, b.Width, b.Height));
			}
			b.Dispose();
			return r;
		}

		static void Digitos(string s)
		{
			foreach (char c in s)
				if (c < '0' || c > '9')
					throw new ArgumentException("Solo digitos: " + s);
		}

		/// <summary>
		/// GS1 mod-10 check digit: weights 3 and 1 from the right.
		/// </summary>
		static string Control(string s)
		{
			int suma = 0;
			for (int i = 0; i < s.Length; i++)
				suma += (s[s.Length - 1 - i] - '0') * (i % 2 == 0 ? 3 : 1);
			return ((10 - suma % 10) % 10).ToString();
		}
	}
}
