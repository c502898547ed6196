using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace DALRELIO
{
	public partial class MainWindow
	{
		/// <summary>
		/// Default thickness of a new line or frame, in tenths of a mm (GetGrosSize): 0.5 mm.
		/// </summary>
		void Inicializa_LinRec()
		{
			linrec_obj.grosor = 5;
		}

		/// <summary>
		/// Returns a new width x height bitmap with b drawn stretched into it.
		/// </summary>
		public static Bitmap ResizeBitmap(Bitmap b, int width, int height)
		{
			Bitmap result = new Bitmap(width, height);
			using (Graphics g = Graphics.FromImage(result))
			{
				g.DrawImage(b, new Rectangle(0, 0, width, height));
			}
			return result;
		}

		/// <summary>
		/// Converts a 1 bit per pixel BMP into a monochrome PCX (ZSoft version 5, RLE): 128-byte
		/// header, then the rows top to bottom, bit 1 white and bit 0 black, whatever the BMP's
		/// palette order.
		/// </summary>
		public static void Grabar_PCX(string bmp, string pcx)
		{
			byte[] f = File.ReadAllBytes(bmp);
			int offbits = BitConverter.ToInt32(f, 10);
			int biSize = BitConverter.ToInt32(f, 14);
			int width = BitConverter.ToInt32(f, 18);
			int height = BitConverter.ToInt32(f, 22);
			// A negative height marks a BMP stored top-down.
			bool bottomup = height > 0;
			height = Math.Abs(height);
			// Palette entries are B,G,R,0; if entry 0 is the lighter one, the bits are inverted.
			int pal = 14 + biSize;
			bool invierte = (f[pal] + f[pal + 1] + f[pal + 2]) > (f[pal + 4] + f[pal + 5] + f[pal + 6]);
			int stride = ((width + 31) / 32) * 4;
			int bytesline = (width + 7) / 8;
			if (EsImpar(bytesline)) bytesline++;

			byte[] cab = new byte[128];
			cab[0] = 0x0A;	// ZSoft
			cab[1] = 5;		// version
			cab[2] = 1;		// RLE
			cab[3] = 1;		// bits por pixel
			cab[8] = LoByte((UInt16)(width - 1)); cab[9] = HiByte((UInt16)(width - 1));
			cab[10] = LoByte((UInt16)(height - 1)); cab[11] = HiByte((UInt16)(height - 1));
			cab[12] = LoByte(300); cab[13] = HiByte(300);
			cab[14] = LoByte(300); cab[15] = HiByte(300);
			cab[19] = 255; cab[20] = 255; cab[21] = 255;	// paleta: 0 negro, 1 blanco
			cab[65] = 1;	// planos
			cab[66] = LoByte((UInt16)bytesline); cab[67] = HiByte((UInt16)bytesline);
			cab[68] = 1;	// paleta monocroma

			pcxFileStream = new FileStream(pcx, FileMode.Create);
			pcxFileStream.Write(cab, 0, 128);
			byte[] linea = new byte[bytesline];
			for (int y = 0; y < height; y++)
			{
				int fila = offbits + (bottomup ? height - 1 - y : y) * stride;
				for (int i = 0; i < bytesline; i++)
				{
					byte v = f[fila + i];
					if (invierte) v = (byte)~v;
					// The bits past the image width are white.
					int sobra = (i + 1) * 8 - width;
					if (sobra > 0) v |= (byte)(sobra >= 8 ? 0xFF : (1 << sobra) - 1);
					linea[i] = v;
				}
				// Runs of up to 63 equal bytes go as 0xC0|n, byte; a single byte of 0xC0 or more
				// goes as a run of one.
				int j = 0;
				while (j < bytesline)
				{
					int n = 1;
					while (j + n < bytesline && n < 63 && linea[j + n] == linea[j]) n++;
					if (n > 1 || linea[j] >= 0xC0)
					{
						pcxFileStream.WriteByte((byte)(0xC0 | n));
					}
					pcxFileStream.WriteByte(linea[j]);
					j += n;
				}
			}
			pcxFileStream.Close();
		}
	}

	/// <summary>
	/// Image helpers of the program (System.Drawing's own GDIPlus class is internal).
	/// </summary>
	public class GDIPlus
	{
		/// <summary>
		/// Returns a 1 bit per pixel copy of b, black ink on white. Each pixel is laid over white
		/// by its alpha first, so transparent counts as white; then anything at least half
		/// bright is white.
		/// </summary>
		public static Bitmap CopyTo1pp(Bitmap b)
		{
			int w = b.Width;
			int h = b.Height;
			Rectangle r = new Rectangle(0, 0, w, h);
			BitmapData src = b.LockBits(r, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
			int[] pix = new int[w * h];
			for (int y = 0; y < h; y++)
			{
				Marshal.Copy(new IntPtr(src.Scan0.ToInt64() + (long)y * src.Stride), pix, y * w, w);
			}
			b.UnlockBits(src);

			Bitmap res = new Bitmap(w, h, PixelFormat.Format1bppIndexed);
			ColorPalette paleta = res.Palette;
			paleta.Entries[0] = Color.Black;
			paleta.Entries[1] = Color.White;
			res.Palette = paleta;
			BitmapData dst = res.LockBits(r, ImageLockMode.WriteOnly, PixelFormat.Format1bppIndexed);
			byte[] fila = new byte[dst.Stride];
			for (int y = 0; y < h; y++)
			{
				Array.Clear(fila, 0, fila.Length);
				for (int x = 0; x < w; x++)
				{
					int c = pix[y * w + x];
					int a = (c >> 24) & 0xFF;
					int lum = (299 * ((c >> 16) & 0xFF) + 587 * ((c >> 8) & 0xFF) + 114 * (c & 0xFF)) / 1000;
					lum = (a * lum + (255 - a) * 255) / 255;
					if (lum >= 128) fila[x >> 3] |= (byte)(0x80 >> (x & 7));
				}
				Marshal.Copy(fila, 0, new IntPtr(dst.Scan0.ToInt64() + (long)y * dst.Stride), fila.Length);
			}
			res.UnlockBits(dst);
			return res;
		}
	}
}
