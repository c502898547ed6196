using System;
using System.Drawing;
using System.IO;

namespace DALRELIO
{
	public partial class MainWindow
	{
		/// <summary>
		/// Logo: an image file placed on the label. Rect is in label mm; the image is drawn
		/// stretched into it and turned by dir (1 to 4, a quarter turn each).
		/// </summary>
		public partial class grafico : IShape
		{
			// The tool passes the image's size in pixels; at the printer's DivisionsPerZoom[4]
			// dots per mm (as parrafo prints its images) the logo prints at its own size.
			public grafico(Point startpoint, string pathimg, int width, int height, ushort dir)
			{
				Rect = new Rectangle(startpoint.X, startpoint.Y, width / DivisionsPerZoom[4], height / DivisionsPerZoom[4]);
				this.pathimg = pathimg;
				nombre = Path.GetFileNameWithoutExtension(pathimg);
				this.dir = dir;
				selected = false;
				selected_M = false;
				reserva = 0;
			}

			/// <summary>
			/// Reads the image and turns it by dir. The copy is a 32-bit bitmap, because turning a
			/// 24-bit one crashes libgdiplus under Mono.
			/// </summary>
			private Bitmap Imagen()
			{
				Bitmap b;
				using (FileStream fs = File.OpenRead(pathimg)) using (Image im = Image.FromStream(fs))
				{
					b = new Bitmap(im);
				}
				if (dir == 2) b.RotateFlip(RotateFlipType.Rotate90FlipNone);
				else if (dir == 3) b.RotateFlip(RotateFlipType.Rotate180FlipNone);
				else if (dir == 4) b.RotateFlip(RotateFlipType.Rotate270FlipNone);
				return b;
			}

			public void Draw(Graphics g, bool isnew)
			{
				Rectangle r = new Rectangle(MmToScreenX(Rect.X), MmToScreenY(Rect.Y), ToPixels(Rect.Width), ToPixels(Rect.Height));
				if (File.Exists(pathimg))
				{
					using (Bitmap b = Imagen())
					{
						g.DrawImage(b, r);
					}
				}
				if (isnew || selected || selected_M)
				{
					g.DrawRectangle(Pens.LightGray, r);
				}
				if (isnew || selected)
				{
					g.DrawLine(Pens.Red, r.X, regla, r.X, 800);
					g.DrawLine(Pens.Red, regla, r.Y, 1200, r.Y);
				}
			}
			public void CambiaEndpoint(Point endpoint)
			{
				Rect.Width = endpoint.X - Rect.X;
				Rect.Height = endpoint.Y - Rect.Y;
			}
			public void CambiaX(int X)
			{
				Rect.X += X;
			}
			public void CambiaY(int Y)
			{
				Rect.Y += Y;
			}
			public void CambiaWidth(int W)
			{
				Rect.Width += W;
			}
			public void CambiaHeight(int H)
			{
				Rect.Height += H;
			}
			public void Mueve(Point movepoint)
			{
				if (selected || selected_M)
				{
					Rect.X += movepoint.X; if (Rect.X < 0) Rect.X = 0;
					Rect.Y += movepoint.Y; if (Rect.Y < 0) Rect.Y = 0;
				}
			}
			// As recuadro: a quarter turn inside the label, and the image turns with it.
			public void Rotate()
			{
				dir++;
				if (dir > 4) dir = 1;
				int tmp = Rect.X;
				Rect.X = labelwidth - (Rect.Y + Rect.Height);
				if (Rect.X < 0) Rect.X = 0;
				Rect.Y = tmp;
				tmp = Rect.Width;
				Rect.Width = Rect.Height;
				Rect.Height = tmp;
			}
			public void Selecciona(bool sel)
			{
				selected = sel;
			}
			public void Selecciona_M(bool sel)
			{
				selected_M = sel;
			}
			public bool Seleccionado()
			{
				return selected;
			}
			public bool Seleccionado_M()
			{
				return selected_M;
			}
			public Rectangle Area()
			{
				return Rect;
			}
			// The copy keeps the current size in mm, not the image's pixel size: undo and redo
			// copy every shape.
			public IShape Copia(int dX, int dY)
			{
				grafico gr = new grafico(new Point(Rect.X + dX, Rect.Y + dY), pathimg, 0, 0, dir);
				gr.Rect.Width = Rect.Width;
				gr.Rect.Height = Rect.Height;
				gr.nombre = nombre;
				if (0 != dX) gr.selected_M = true;
				return gr;
			}
			public void RellenaObj()
			{
				haycambios = true;
				graf_obj.pathbmp = pathimg;
				graf_obj.nombre = nombre;
				graf_obj.dir = dir;
			}
			public void ModificaObj()
			{
				pathimg = graf_obj.pathbmp;
				nombre = graf_obj.nombre;
				dir = graf_obj.dir;
			}
			/// <summary>
			/// The same G record as parrafo's image: the anchor corner follows dir, then the PCX
			/// length and its bytes, then CR.
			/// </summary>
			public void SeEnvia()
			{
				if (!GeneraPCX()) return;
				switch (dir)
				{
					case 1:
						Envia("G," + (Rect.X * 10).ToString() + "," + (Rect.Y * 10).ToString() + "," + dir.ToString() + ",");
						break;
					case 2:
						Envia("G," + ((Rect.X + Rect.Width) * 10).ToString() + "," + (Rect.Y * 10).ToString() + "," + dir.ToString() + ",");
						break;
					case 3:
						Envia("G," + ((Rect.X + Rect.Width) * 10).ToString() + "," + ((Rect.Y + Rect.Height) * 10).ToString() + "," + dir.ToString() + ",");
						break;
					case 4:
						Envia("G," + (Rect.X * 10).ToString() + "," + ((Rect.Y + Rect.Height) * 10).ToString() + "," + dir.ToString() + ",");
						break;
				}
				string autopath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "jds7", "jds7aux.pcx");
				FileInfo bajada = new FileInfo(autopath);
				FileStream fscodes = new FileStream(autopath, FileMode.Open);
				Envia(bajada.Length.ToString() + ",");
				byte[] fichero = new byte[1];
				int longfich = (int)(bajada.Length);
				int nbytes = 0;
				while (longfich > 0)
				{
					fichero[0] = (byte)(fscodes.ReadByte());
					Envia(fichero, 0, 1);
					longfich--;
					nbytes++;
					if (nbytes > 1000)
					{
						System.Threading.Thread.Sleep(100);
						nbytes = 0;
					}
				}
				if (grabaimp == false)
				{
					EsperaBuffer();
				}
				fscodes.Close();
				File.Delete(autopath);
				Envia(new byte[] { 13 }, 0, 1);
			}
			public void RellenaListas()
			{
			}
			public string CompruebaFont()
			{
				return "";
			}
			public bool CompruebaGraf()
			{
				return File.Exists(pathimg);
			}
			/// <summary>
			/// Writes jds7aux.pcx: the image at its printed size in dots, 1 bit per pixel. The
			/// printer turns it by dir, so for dir 2 and 4 the width and height are swapped back.
			/// </summary>
			public bool GeneraPCX()
			{
				if (!File.Exists(pathimg)) return false;
				int w = Rect.Width * DivisionsPerZoom[4];
				int h = Rect.Height * DivisionsPerZoom[4];
				if (dir == 2 || dir == 4)
				{
					int tmp = w; w = h; h = tmp;
				}
				Bitmap bimg;
				using (FileStream fs = File.OpenRead(pathimg)) using (Image im = Image.FromStream(fs))
				{
					bimg = ResizeBitmap(new Bitmap(im), w, h);
				}
				// Path.Combine: Image.Save hands the path to GDI+ as it is, with no Mono mapping
				// of the Windows separator.
				string autopath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "jds7");
				Bitmap tbmp = GDIPlus.CopyTo1pp(bimg);
				string auxpath1 = Path.Combine(autopath, "jds7aux.bmp");
				using (FileStream bmpFile = File.Create(auxpath1)) tbmp.Save(bmpFile, System.Drawing.Imaging.ImageFormat.Bmp);
				Grabar_PCX(auxpath1, Path.Combine(autopath, "jds7aux.pcx"));
				File.Delete(auxpath1);
				return true;
			}
		}
	}
}
