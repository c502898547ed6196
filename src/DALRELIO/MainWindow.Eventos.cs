/*
 * Event handlers and helpers for the editor's main window: rulers, scrolling and zoom, the XML
 * settings file, saving and opening drawings, selection, and mouse-driven creation of shapes.
 * Every drawing element lives in the shared shapes list. pDib_Paint draws that list in order, Save
 * and OpenDocument serialize it as a whole, and the mouse handlers append to it or select from it.
 * The field comando carries the current tool from MouseDown to MouseUp: 0 selects, 1 to 9 create
 * shapes and 100 moves or extends a selection. Ruler and status text derive from zoom, the scroll
 * values and the pointer position pos.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization;
using System.IO;
using Microsoft.Win32;
using System.Xml;

using System.Drawing.Drawing2D;

namespace DALRELIO
{
	public partial class MainWindow : System.Windows.Forms.Form
	{
	#region variables
		private System.Collections.ArrayList shapes_undo=new ArrayList();
		private System.Collections.ArrayList shapes_redo=new ArrayList();
		private System.Collections.ArrayList shapes_ccp=new ArrayList();

		/// <summary>
		/// Scroll bar maxima indexed by zoom; the six entries cover levels 0 to 5, the range the
		/// zoom buttons keep to.
		/// </summary>
		public byte[] maxH = {0,3,5,7,9,11};//Coordenadas máximas de las reglas
		public byte[] maxV = {38,42,45,45,48,48};

		/// <summary>
		/// Start and end points in millimetres of the shape being drawn, set on MouseDown and read
		/// again on MouseUp to finish or discard it.
		/// </summary>
		private System.Drawing.Point startpoint = new Point(0,0);
		private System.Drawing.Point endpoint = new Point(0,0);
		
		/// <summary>
		/// Created once and reused for every delete-file confirmation.
		/// </summary>
		private Aviso2 deleteDialog = new Aviso2();
		
		private Pen penBlack = new Pen(System.Drawing.Color.Black);
		private Pen penWhite = new Pen(System.Drawing.Color.FloralWhite);
	#endregion
	#region constructor
		public MainWindow()
		{
			InitializeComponent();
			
			// Zoom starts at level 2, matching the combo box index set below; the scroll maxima
			// set here are replaced by maxH/maxV on the next zoom change.
			zoom = 2;
			idioma = 3;
			hScroll.Maximum = 8;
			vScroll.Maximum = 15;
			zoomComboBox.SelectedIndex=2;
			toolSDefault();
		}
	#endregion
	#region eventos PictureBox1
		private void pBX_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Horizontal ruler: d is the screen step per unit at this zoom. It draws a tick each
			// unit, a longer one every 5 units and a red labelled one every 10. p is the screen x
			// starting at regla, and p1 is the same position shifted by the scroll offset of
			// hScrollValue*10 units.
			int d = DivisionsPerZoom[zoom]; //factor zoom
			int m=d*5;
			int m1=d*10;
			int p=regla;
			int p1=hScrollValue*d*10;
			
			Pen CoordLines1 = new Pen(System.Drawing.Color.Blue,1.0f);
			Pen CoordLines2 = new Pen(System.Drawing.Color.Red,1.0f);
			SolidBrush drawBrush = new SolidBrush(System.Drawing.Color.Blue);
			
			e.Graphics.DrawLine(CoordLines1,regla,regla-1,rulerXBox.ClientSize.Width,regla-1);
			System.Drawing.Font drawFont = new System.Drawing.Font("Arial", 8);
			
			while (p <= rulerXBox.ClientSize.Width)
			{
				p = p + d;
				p1 = p1 + d;
	 
				// With d=4 and hScrollValue=1, p1 starts at 40 and grows by 4. 60 is a multiple of
				// m=20 only, so its tick reaches y=20, while 80 is a multiple of m1=40 and gets a
				// red tick labelled 80/4=20.
				if (p1%m1 == 0)
				{
	 				e.Graphics.DrawLine(CoordLines2,p,regla,p,regla/2);
					e.Graphics.DrawString((p1/d).ToString(), drawFont, drawBrush, p-4, 0);
				}
				else if (p1%m == 0)
					e.Graphics.DrawLine(CoordLines1,p, regla, p, 20); 
				else
					e.Graphics.DrawLine(CoordLines1,p, regla, p, 25);
			}
 
			// draw the notch mark on the horizontal ruler
			Pen notchPen = new Pen(System.Drawing.Color.Red,1.0f);
			e.Graphics.DrawLine(notchPen, pos.X, 0, pos.X,regla);
			// Pens, brush and font are created on each paint and disposed here, so nothing is held
			// between paints.
			CoordLines1.Dispose(); CoordLines2.Dispose(); drawBrush.Dispose(); drawFont.Dispose(); notchPen.Dispose();
			
			// Converts the pointer back to ruler units: with d=4, hScrollValue=2 and
			// pos.X=regla+40 it shows X = 20+10 = 30.
			toolStripStatusLabel1.Text = "X = " + (hScrollValue*10 + (pos.X-regla)/DivisionsPerZoom[zoom]).ToString();	
			
			// The horizontal ruler's paint also refreshes the default-printer status text.
			toolStripStatusLabel3.Text=spredeterminado+" "+spconexion;
		}
	#endregion
	#region Eventos barras de desplazamiento
		/// <summary>
		/// Copies both scroll values, so the stored offsets match the bars whichever one changed,
		/// then repaints the canvas and both rulers that depend on them.
		/// </summary>
		private void vScroll_ValueChanged(object sender, System.EventArgs e)
		{
			vScrollValue = vScroll.Value;
			hScrollValue = hScroll.Value;
			canvasBox.Invalidate();
			rulerXBox.Invalidate();
			rulerYBox.Invalidate();
		}
		#endregion
	#region eventos PictureBox2
		private void pBY_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Same tick scheme as the horizontal ruler, but along y, starting at 0 and offset by
			// vScrollValue*10 units.
			int d = DivisionsPerZoom[zoom];// factor zoom
			int m=d*5;
			int m1=d*10;
			int p=0;
			int p1=vScrollValue*d*10;

			Pen CoordLines1 = new Pen(System.Drawing.Color.Blue,1.0f);
			Pen CoordLines2 = new Pen(System.Drawing.Color.Red,1.0f);
			
			e.Graphics.DrawLine(CoordLines1,regla-1,0,regla-1,rulerYBox.ClientSize.Height);
			
			SolidBrush drawBrush= new SolidBrush(System.Drawing.Color.Blue);
			
			System.Drawing.Font drawFont = new System.Drawing.Font("Arial", 8);
			
			while (p <= rulerYBox.ClientSize.Height)
			{
				p = p + d;
				p1 = p1 + d;
	 
				if (p1%m1 == 0)
				{
	 				e.Graphics.DrawLine(CoordLines2,regla,p,20,p);
					e.Graphics.DrawString((p1/d).ToString(), drawFont, drawBrush,0,p-8);
				}
				else if (p1%m == 0)
					e.Graphics.DrawLine(CoordLines1,regla, p, 20,p); 
				else
					e.Graphics.DrawLine(CoordLines1,regla, p, 25,p);
			}
 
			// draw the notch mark on the vertical ruler
			Pen notchPen = new Pen(System.Drawing.Color.Red,1.0f);
			// The marker and the Y status value both subtract regla from pos.Y, so pos includes
			// the ruler width.
			e.Graphics.DrawLine(notchPen,  0,pos.Y-regla,regla,pos.Y-regla);
			CoordLines1.Dispose(); CoordLines2.Dispose(); drawBrush.Dispose(); drawFont.Dispose(); notchPen.Dispose();
			
			toolStripStatusLabel2.Text = "Y = " + (vScrollValue*10 + (pos.Y-regla)/DivisionsPerZoom[zoom]).ToString();	
		}
	#endregion
	#region Eventos
		/// <summary>
		/// Takes the maxima from the zoom field, which must already hold the new level.
		/// </summary>
		private void Scrolls_Maximos(byte cual)
		{
			hScroll.Maximum = maxH[zoom];
			vScroll.Maximum = maxV[zoom];
		}
	#endregion

	#region eventos en ToolStrips
		private void zoomToolStripComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The combo index becomes the zoom level and must stay within the range of maxH and
			// maxV.
			zoom = (byte)zoomComboBox.SelectedIndex;
			Scrolls_Maximos(zoom);
			rulerXBox.Invalidate();
			rulerYBox.Invalidate();
			this.canvasBox.Focus();
		}

		private void zoomoutB_Click(object sender, System.EventArgs e)
		{
			// Zoom is kept within 0..5, and the combo box is moved to match so both controls show
			// the same level.
			if(zoom>0)
			{
				zoom --;
				zoomComboBox.SelectedIndex = zoom;
				Scrolls_Maximos(zoom);
				rulerXBox.Invalidate ();rulerYBox.Invalidate ();
			}
		}
		
		private void zoominB_Click(object sender, System.EventArgs e)
		{
			if(zoom<5)
			{
				zoom ++;
				zoomComboBox.SelectedIndex = zoom;
				Scrolls_Maximos(zoom);
				rulerXBox.Invalidate ();rulerYBox.Invalidate ();
			}
		}
	#endregion
	#region eventos barra de menú
		/// <summary>
		/// Loads settings from jds7.xml under the common application data folder: language, recent
		/// files, the printers (marcadores) and the default printer's name. Elements are handled by
		/// name, whatever their nesting. Any exception, including a missing file, is swallowed
		/// after closing the reader. Values read so far stay in place, and the printer count and
		/// BuscaPredet are skipped.
		/// </summary>
		private void LeeArchivoXml()
		{
			//Funciones automáticas de inicialización
			
			//---------Acceso a fichero de configuración
			int idesti=0;
			// Index of the current printer. Each marcador element advances it, so the first one
			// gets 0, and nombre, tipo and sconexion fill the printer read last. A nombre before
			// any marcador indexes -1 and ends reading through the catch.
			int i=-1;
			spredeterminado = "";
			string filexml = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\jds7\\jds7.xml";//Se debe crear una carpeta (jds7) en ProgramData
			XmlTextReader reader = null;
			try
			{
				reader = new XmlTextReader(filexml);
				// With no resolver, external resources referenced by the document are not fetched.
				reader.XmlResolver = null;

				//Read Xml file
				while (reader.Read())
				{
					switch (reader.NodeType)
					{
						case XmlNodeType.Element: // The node is an element.
							switch(reader.Name)
							{
								case "idioma":
									idioma = byte.Parse(reader.ReadString());
									break;
										
								case "reciente":
									// Recent files are stored in document order, and each is
									// passed to actListaJDS as it is read.
									lastJDS[idesti] = reader.ReadString();//leer el siguiente texto
									actListaJDS(lastJDS[idesti]);idesti++;
									break;

								case "marcador":
									i++;
									marcadores[i] = new ePrinter();
									break;
										
								case "nombre":
									marcadores[i].nombre = reader.ReadString();
									marcadores[i].predet = false;
									break;
										
								case "tipo":
									marcadores[i].tipomaq=ConvTipoMaquina(byte.Parse(reader.ReadString()));//leer el siguiente texto
									break;

								case "sconexion":
									marcadores[i].sconexion= reader.ReadString();//leer el siguiente texto
									TraduceSConexion(i);
									break;
		
								case "predeterminado":
									spredeterminado = reader.ReadString();//leer el siguiente texto
									break;
										
							}
						break;
					}
				}
				
				// Count is the last index plus one, so a file with no marcador elements gives 0
				// printers.
				nmarcadores=i+1;
				
				BuscaPredet();
				reader.Close();	
			}
			catch{ if(reader != null) reader.Close(); }
			
		}
		
		/// <summary>
		/// Writes the settings back, creating the jds7 folder if needed and overwriting the file.
		/// The root General holds idioma and the reciente entries, then Marcadores holds one
		/// marcador per printer followed by predeterminado. The reader matches elements by name, so
		/// this nesting reads back.
		/// </summary>
		private void GrabaArchivoXml()
		{
			//Para escribir...
			string spredet="";
			string filexml = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\jds7\\jds7.xml";
			string directory = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\jds7";
			if(!Directory.Exists(directory)){Directory.CreateDirectory(directory);}
			
			// Recent files are written from index nlastJDS-1 down to 0, the reverse of their order
			// in lastJDS.
			XmlTextWriter writer = new XmlTextWriter(filexml,System.Text.Encoding.UTF8);
			writer.WriteStartDocument();

			// writing root node
			writer.WriteStartElement("General");

			// write element  with some text
			writer.WriteElementString("idioma", idioma.ToString());
			
			// write element  with some text
			if(nlastJDS!=0)
				for(int i=nlastJDS-1;i>-1;i--)
					writer.WriteElementString("reciente", lastJDS[i]);

			//Escribe nodo de marcadores
			writer.WriteStartElement("Marcadores");

			for(int i=0;i<nmarcadores;i++)
			{
				//Escribir nodo marcador
				writer.WriteStartElement("marcador");
				writer.WriteElementString("nombre", marcadores[i].nombre);	
				writer.WriteElementString("tipo", marcadores[i].tipomaq.ToString());	
				writer.WriteElementString("sconexion", marcadores[i].sconexion);
				writer.WriteEndElement();
				
				// If several printers are marked default, the last one in the array wins; with
				// none, predeterminado is left out.
				if(marcadores[i].predet==true)
					spredet=marcadores[i].nombre;
			}
			

			// write element  with some text
			if(spredet!="")
				writer.WriteElementString("predeterminado", spredet);
					
			//Termina nodo de marcadores
			writer.WriteEndElement();
			
			//Termina nodo de raiz
			writer.WriteEndElement();

			writer.WriteEndDocument();
			writer.Close();
		}
	#endregion
	#region eventos de la aplicación
		/// <summary>
		/// Checks for the licence key through the Superpro object kept in the static oSuperpro.
		/// Returns true only when initialization returns status 0 and the first unit for the
		/// product code is also found with 0, after which the licence is released. Every other
		/// status returns false.
		/// </summary>
		public static bool Inicializa_LlaveSentinel()
        {
            //Inicializa la Llave
            oSuperpro = new Superpro();
            ushort Status;
            Status = oSuperpro.RNBOsproInitialize();
            

            if (Status == 0)
            {
                ushort ProductCode = (ushort)59029;                    	//Código del producto
                ushort LicenseProfile = oSuperpro.RNBOsproFindFirstUnit(ProductCode);
                if( LicenseProfile == 0 )   
				{
				    ushort Port = (ushort)0;
					oSuperpro.RNBOsproReleaseLicense((ushort)0,ref Port);   //Libera la licencia del puerto USB
					return true;
				}
				else {return false;}
            }
            else
			{
				return false;
			}
        } 

		private void MW_Load(object sender, System.EventArgs e)
		{
			// The settings file is read before anything that uses idioma, such as the titles table
			// and the help path below.
			timer1.Enabled=true;
			LeeArchivoXml();
			LeeTablaTitulos();
        			CargaFuentes();

			LeeFuentesTrueType();
			Inicializa_TablasFechas();
			Lee_Tablas_DiasMeses();
			
			// Twelve-entry header array, later passed to each new parametros shape.
			cabecera=new ushort[12];

			jdsname="NONAME";
			helpProvider1 = new HelpProvider();
			string path_help = Path.GetDirectoryName(Application.ExecutablePath);//Directorio del ejecutable y ayuda .chm
			// The help file is the executable's folder plus "\jds7", the language suffix and
			// ".chm"; idioma must be a valid index into sufix_help.
			path_help = path_help+"\\jds7"+ sufix_help[idioma]+".chm";
			helpProvider1.HelpNamespace = path_help;
		}

		private void cambioidioma_Click(object sender, System.EventArgs e)
		{
			// Each language menu item keeps its language number as text in Tag; the titles and the
			// help path are then reloaded for it.
			idioma = System.Convert.ToByte(((ToolStripMenuItem)sender).Tag.ToString());
			LeeTablaTitulos();
			
			string path_help=Path.GetDirectoryName(Application.ExecutablePath);//Directorio del ejecutable y ayuda .chm
			path_help = path_help + "\\jds7" + sufix_help[idioma] + ".chm";
			helpProvider1.HelpNamespace = path_help;
		}
		private void MW_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Repainting the form forces an immediate repaint of the canvas too.
			canvasBox.Refresh();
		}
	#endregion

	#region funciones en pDib
		/// <summary>
		/// Draws every shape in list order; only the last one gets true, and only while isnew is
		/// set, which marks the line or frame being dragged out. When seleccion_roja or
		/// recuadro_parrafo is set, it then draws the band between the press point and the current
		/// end and stores its millimetre bounds in selectionRect.
		/// </summary>
		private void pDib_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			IEnumerator x = shapes.GetEnumerator();
			int i=1;
			while (x.MoveNext () == true)
			{
				IShape shape = (IShape)x.Current;
				// i counts from 1, so it equals shapes.Count on the last element.
				if(i==shapes.Count)
				{
					if(isnew){shape.Draw(g,true);}
					else {shape.Draw(g,false);}
				}
				else {shape.Draw(g,false);}
				i++;
			}

			if(seleccion_roja==true || recuadro_parrafo ==true)
			{
				// Red dotted pen for a selection band, black dashed for a paragraph frame.
				Pen penrojo = new Pen(Color.Black);
				if(seleccion_roja)
				{
					penrojo.Color = Color.Red;
					penrojo.DashStyle = DashStyle.Dot;
				}
				else
					penrojo.DashStyle = DashStyle.Dash;
				
				// The top-left corner is the smaller of each pair: for lineX1=30 and endX=10 the
				// band starts at x=10 and is 20 wide.
				Point aux = new Point(lineX1,lineY1);

				if(lineX1>endX){aux.X = endX;}
				
				if(lineY1>endY){aux.Y = endY;}

				g.DrawRectangle(penrojo,MmToScreenX(aux.X),MmToScreenY(aux.Y),Math.Abs(ToPixels(endX-lineX1)),Math.Abs(ToPixels(endY-lineY1)));
				penrojo.Dispose();
			
				// selectionRect is updated only here, so MouseDown tests clicks against the band
				// from the last paint.
				selectionRect.X=aux.X;
				selectionRect.Y=aux.Y;
				selectionRect.Width =Math.Abs(endX-lineX1);
				selectionRect.Height=Math.Abs(endY-lineY1);

			}

		}
	#endregion

	#region eventos de la barra de herramientas
		private void newM_Click(object sender, System.EventArgs e)
		{
			DesactivaTools();
			// DesactivaTools runs before the list is cleared; Llamada_Inicio then sets up the new
			// drawing.
			shapes.Clear();
			Llamada_Inicio();
		}

		private void openM_Click(object sender, System.EventArgs e)
		{
			OpenDocument();
		}

		private void saveM_Click(object sender, System.EventArgs e)
		{
			Save();
		}

		/// <summary>
		/// With no file name this defers to SaveAs, which sets one and calls back here. Otherwise
		/// it clears the selection and serializes the whole shapes list into the file, overwriting
		/// it. It then updates the title and recent list and has Graba_IMP write a companion file
		/// with the same path and extension "imp". On success it returns true and clears
		/// haycambios.
		/// </summary>
		private bool Save()
		{
			if(filename == null || filename=="")
			{
				return(SaveAs());
			}
			else
			{
				Borra_Seleccion();
				Stream stream= File.Create(filename);
				if(stream != null)
				{
					IFormatter formatter= new BinaryFormatter();
					formatter.Serialize(stream,shapes);
					stream.Close();
					this.Text = "JDS7 - "+filename;
					actListaJDS(filename);

					jdsname = Path.GetFileNameWithoutExtension(filename);
					
					uint bitmask=0;
					// RellenaListasCCF has to run before Graba_IMP writes the companion file.
					RellenaListasCCF();

					Graba_IMP(Path.ChangeExtension(filename, "imp"),ref bitmask);
					haycambios = false;
					return true;
				}
				else
					return false;
			}
		}

		/// <summary>
		/// Rejects any path containing a comma, directory part included, and tells the user with
		/// msginvalid.
		/// </summary>
		private bool Valid_Name(string aux)
		{
			if(aux.IndexOf(',') != -1)//Comprobar caracter inválido coma , 0x2c
			{
				Aviso aviso= new Aviso();
				aviso.textBox1.Text=msginvalid;
				aviso.ShowDialog();				
				return false;
			}
			else return true;
		}

		private bool SaveAs()
		{
			// An empty drawing is not saved.
			if (shapes.Count==0){return false;}
			SaveFileDialog savefiledlg= new SaveFileDialog();
			savefiledlg.DefaultExt=".jds";
			savefiledlg.AddExtension=true;
			savefiledlg.Filter="JDS files (*.jds)|*.jds";
			savefiledlg.InitialDirectory = Path.GetDirectoryName(filename);
			savefiledlg.FileName = jdsname;
			if(savefiledlg.ShowDialog()==DialogResult.OK)
			{
				// The check runs on the full chosen path before any shortening.
				if (!Valid_Name(savefiledlg.FileName)){ return false;}
				
				Borra_Seleccion();

				filename = savefiledlg.FileName;
				string auxname= Path.GetFileNameWithoutExtension(filename);
				// The base name is cut to 35 characters and the extension forced to .jds, so a
				// 40-character name keeps its first 35 characters.
				if(auxname.Length>35)
				{
					auxname = auxname.Substring(0, 35);
				}
				filename = Path.GetDirectoryName(filename)+"\\"+auxname+".jds";
				this.Text = "JDS7 - "+filename;

				jdsname = Path.GetFileNameWithoutExtension(filename);
				return Save();
			}
			else {return false;}
		}

		private void saveassM_Click(object sender, System.EventArgs e)
		{
			SaveAs();
		}

		/// <summary>
		/// Replaces shapes with the list deserialized from the chosen .jds file, then checks each
		/// element. parametros rebuilds its data, text-like shapes report missing fonts, and
		/// graphics whose image check fails are reported and removed. On any exception the user is
		/// told, and the document is reset to a single parametros shape with no file name.
		/// </summary>
		private void OpenDocument()
		{
			// Indices of graphics to remove, collected during the loop because the list cannot
			// change while foreach walks it; holds up to 1024 entries.
			int[] todelete=new int[1024];
			int todeletecont=0;

			OpenFileDialog openfiledlg= new OpenFileDialog();
			openfiledlg.DefaultExt=".jds";
			openfiledlg.AddExtension=true;
			openfiledlg.Filter="JDS files (*.jds)|*.jds";
			if(openfiledlg.ShowDialog()== DialogResult.OK)
			{
				filename=openfiledlg.FileName;
				jdsname = Path.GetFileNameWithoutExtension(filename);
				
				Stream stream=openfiledlg.OpenFile();
				if(stream != null)
				{
					try
					{
						IFormatter formatter = new BinaryFormatter();
						formatter.Binder = new AllowAllAssemblyVersionsDeserializationBinder();
						shapes = (ArrayList)formatter.Deserialize (stream);
						foreach(object forma in shapes)
						{
							// The element is fetched again through IndexOf, which returns the
							// first equal item.
							IShape shape=(IShape)shapes[shapes.IndexOf(forma)];
							if(shape is parametros)
							{
								shape.RellenaObj();
							}
							else if(shape is texto ||shape is fecha || shape is shiftcode || shape is ClockShape || shape is parrafo)
							{
								// A non-empty result names fonts, which are reported together with
								// replacemsg.
								string str = shape.CompruebaFont();

								if(str!="")
								{
									Aviso aviso= new Aviso();
									aviso.textBox1.Text= str+" "+replacemsg;
									aviso.ShowDialog();
								}
							}
							else if(shape is grafico)
							{
								if(!shape.CompruebaGraf())
								{
									shape.RellenaObj();

									Aviso aviso= new Aviso();
									aviso.textBox1.Text= errorlogo+" "+graf_obj.pathbmp;
									aviso.ShowDialog();
									
									// The graphic is reported with graf_obj.pathbmp, and its index
									// is queued for removal after the loop.
									todelete[todeletecont]=shapes.IndexOf(forma);
									todeletecont++;
								}
							}
						}
						
						// Removing from the highest index down keeps the lower stored indices
						// valid: with 2 and 5 queued, 5 goes first, then 2.
						for(int i=todeletecont-1;i>=0;i--)
						{
							shapes.RemoveAt(todelete[i]);
						}
						
						this.Text = "JDS7 - "+filename;
						stream.Close();

						actListaJDS(filename);
						ActivaTools();
						haycambios = false;
						canvasBox.Refresh();
					}
					catch
					{
						Aviso aviso= new Aviso();
						aviso.textBox1.Text= formaterrormsg;
						aviso.ShowDialog();
						stream.Close();
						
						// The failed list is discarded and replaced by a fresh parametros shape
						// built from Inicializa_Parametros values.
						shapes.Clear();
						 Inicializa_Parametros();
						shapes.Add(new parametros(labelwidth,labelheight,cabecera,(ushort)quemaquina));
						filename = null;
						
						this.Text = "JDS7";
						this.Refresh();
						
						}
				}
			}
		}
		
		/// <summary>
		/// Point selection at (lineX1, lineY1) after saving an undo state. Without the modifier,
		/// every shape is deselected first, and the first hit in list order is selected and
		/// returned. With it, earlier selections stay and every unselected hit is added. The
		/// parametros element is never selectable. Returns whether anything was hit.
		/// </summary>
		private bool Seleccion(bool tecla_control)
		{
			UpdateUndo();
			bool sel = false;
			IEnumerator x = shapes.GetEnumerator();
			x.Reset();

			if (tecla_control==false)
			while (x.MoveNext () == true)
			{
				IShape shape = (IShape)x.Current;
				shape.Selecciona(false);
			}

			x.Reset();
			while (x.MoveNext () == true)
			{
				IShape shape = (IShape)x.Current;
				if (!(shape is parametros))//Comprobar si no es el objeto de parámetros
				  if (shape.Seleccionado() == false)//Comprobar si no está ya seleccionado
				  {
						
						Rectangle rect = shape.Area();
						ushort th;//threshold
						if(shape is recuadro || shape is linea){th=1;}
						else{th=0;}
						
						if(Contiene(rect,new Point(lineX1,lineY1),th))
						{
							shape.Selecciona(true);
							obj_sel = 1;
							Original = shape.Area();//rectángulo al seleccionar objeto
							algo_sel = true;
							sel = true;
							if(tecla_control ==false) {return sel;}  
						}
						else
						{
							shape.Selecciona(false);
						}
				  }
			}
			return sel;
		}

		/// <summary>
		/// Band selection after saving an undo state. It clears all selections, then marks with
		/// Selecciona_M every non-parametros shape that Contiene_Rojo accepts for the normalized
		/// band from (lineX1, lineY1) to (endX, endY). Within this method algo_sel is only set,
		/// never cleared.
		/// </summary>
		private void Seleccion_Multiple()
		{
			UpdateUndo();
			IEnumerator x = shapes.GetEnumerator();
			x.Reset();

			while (x.MoveNext () == true)
			{
				IShape shape = (IShape)x.Current;
				shape.Selecciona(false);
			}

			x.Reset();
			while (x.MoveNext () == true)
			{
				IShape shape = (IShape)x.Current;
				if (!(shape is parametros))//Comprobar si no es el objeto de parámetros
					if (shape.Seleccionado() == false)//Comprobar si no está ya seleccionado
					{
					
					Rectangle rect= shape.Area();
					
					//Calcula rectángulo rojo
					Point aux = new Point(lineX1,lineY1);
						if(lineX1>endX){aux.X = endX;}
						if(lineY1>endY){aux.Y = endY;}

						Rectangle rect1= new Rectangle(aux.X,aux.Y,Math.Abs(endX-lineX1),Math.Abs(endY-lineY1));

					if(Contiene_Rojo(rect1,rect))
					{
						shape.Selecciona_M(true);
						algo_sel = true;
					}
					else
					{
						shape.Selecciona_M(false);

					}
					obj_sel=0;
				}
				
			}	
			
		}		

		/// <summary>
		/// Clears both single and multiple selection flags on every shape and resets the selection
		/// state. selectionRect is moved far off to 9999 with zero size, so clicks no longer fall
		/// inside an old band.
		/// </summary>
		private void Borra_Seleccion()
		{
			IEnumerator x = shapes.GetEnumerator();
			x.Reset();
			while (x.MoveNext() == true)
			{
				IShape shape = (IShape)x.Current;
				shape.Selecciona(false);
				shape.Selecciona_M(false);
			}
			algo_sel = false;
			obj_sel = 0;
			
			selectionRect.X=9999;
			selectionRect.Y=9999;
			selectionRect.Width=0;
			selectionRect.Height=0;
		}

		private void deletefileM_Click(object sender, System.EventArgs e)
		{
			if(filename != null && filename !="")
			{
				deleteDialog.mensaje.Text = this.borrar+" "+filename;
				if(deleteDialog.ShowDialog()==DialogResult.OK)
				{
					// The name is kept before filename is cleared, so the right file is deleted
					// after the document is reset.
					string file = filename;
					
					shapes.Clear();
					Inicializa_Parametros();
					shapes.Add(new parametros(labelwidth,labelheight,cabecera,(ushort)quemaquina));
					filename = null;
					
					this.Text = "JDS7";
					this.Refresh();
					File.Delete(file);
					delListaJDS();
				}
			}
		}

	#endregion



	#region eventos en el picture box
		/// <summary>
		/// A left press starts the action for the current tool, using millimetre coordinates from
		/// ajusta_mmX/Y. In mode 0, a press inside the current band with something selected
		/// switches to moving (100). A hit on a shape selects it and also switches to 100, and a
		/// miss starts a selection band. Tools 1 to 8 add their shape at the press point, and tool
		/// 9 only records the start of a paragraph frame.
		/// </summary>
		private void pDib_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button==MouseButtons.Left)
			{
				lineX1 = ajusta_mmX(e.X);
				lineY1 = ajusta_mmY(e.Y);
				
				bool tecla_control = false;

				switch(comando)
				{
					case(0):
						// Ctrl or Shift both add to the selection instead of replacing it.
						if(((Control.ModifierKeys & Keys.Control) == Keys.Control) || ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)){tecla_control = true;}

						//Si se está realizando un movimiento
						if ((algo_sel == true) & (tecla_control==false))
						{
							//Cambiar el cursor para indicar el movimiento
							if(tipo_mov==0){canvasBox.Cursor = new System.Windows.Forms.Cursor(GetType(),"Mano.cur");}

							//Se pulsa dentro de la selección roja
							if(Contiene(selectionRect,new Point(lineX1,lineY1),2))
							{
								// With the press inside the band, the existing selection is kept
								// and Seleccion is skipped.
								comando = 100;
								break;
							}
						}
						
						if(Seleccion(tecla_control))//Comprobar si alg0 es seleccionado
						{
							//Cambiar el cursor para indicar el movimiento
							if(tipo_mov==0){canvasBox.Cursor = new System.Windows.Forms.Cursor(GetType(),"Mano.cur");}

							comando=100;
							hubo_mov = false;
							canvasBox.Invalidate();
						}
						else
						{
							// A miss sets buttonDown, and MouseUp in mode 0 then completes a band
							// selection.
							buttonDown=true;
						}
						break;

					// Mode 50 only moves on to 100.
					case(50):
						comando = 100;
						break;

					// In mode 100 a modified press adds to the selection, while a plain press with
					// something selected and no move running sets buttonDown.
					case(100):
						if(((Control.ModifierKeys & Keys.Control) == Keys.Control) || ((Control.ModifierKeys & Keys.Shift) == Keys.Shift))  
						{
							tecla_control = true;
							if (Seleccion(tecla_control)){
								
							hubo_mov = false;
							canvasBox.Invalidate();
							}
						  	
						}
						else
						{
						//Si se está realizando un movimiento
						if (algo_sel == true && mover == false)
						{
							buttonDown=true;
						}}
						break;

					case(1)://Dibujar linea
						endX = lineX1;
						endY = lineY1;
						buttonDown=true;
						startpoint.X=lineX1;
						startpoint.Y=lineY1;
						UpdateUndo();
						// The line starts with zero length at the press point; isnew makes paint
						// draw it as the one being created, and MouseUp sets its end.
						shapes.Add(new linea(startpoint,startpoint,linrec_obj));
						isnew = true;
						break;

					case(2)://Dibujar recuadro
						endX = lineX1;
						endY = lineY1;
						buttonDown=true;
						startpoint.X = lineX1;
						startpoint.Y = lineY1;
						UpdateUndo();
						shapes.Add(new recuadro(startpoint,startpoint,linrec_obj));
						isnew = true;
						break;
								
					case(3)://Dibujar gráfico
						endX = lineX1;
						endY = lineY1;
						buttonDown=true;
						startpoint.X=lineX1;
						startpoint.Y=lineY1;
						UpdateUndo();
						// A graphic is placed at the press point with the chosen image and size;
						// isnew is not set for it.
						shapes.Add(new grafico(startpoint,pathimg,graphicwidth,graphicheight,1));
						break;

					case(4)://Dibujar texto
						endX = lineX1;
						endY = lineY1;
						buttonDown=true;
						startpoint.X=lineX1;
						startpoint.Y=lineY1;
						// Text is only added when it has fixed content or a non-zero clase.
						if(texto_obj.textofijo != "" || texto_obj.clase != 0)
						{
							UpdateUndo();
							shapes.Add(new texto(startpoint,texto_obj));
						}
						break;

					case(5):
						endX = lineX1;
						endY = lineY1;
						buttonDown=true;
						startpoint.X = lineX1;
						startpoint.Y = lineY1;
						UpdateUndo();
						shapes.Add(new shiftcode(startpoint,shift_obj));
						break;

					case(6):
						endX = lineX1;
						endY = lineY1;
						buttonDown=true;
						startpoint.X = lineX1;
						startpoint.Y = lineY1;
						UpdateUndo();
						shapes.Add(new fecha(startpoint,fecha_obj));
						break;

					case(7):
						endX = lineX1;
						endY = lineY1;
						buttonDown=true;
						startpoint.X = lineX1;
						startpoint.Y = lineY1;
						UpdateUndo();
						shapes.Add(new ClockShape(startpoint,hora_obj));
						break;

					case(8):
						endX = lineX1;
						endY = lineY1;
						buttonDown=true;
						startpoint.X = lineX1;
						startpoint.Y = lineY1;
						UpdateUndo();
						shapes.Add(new barras(startpoint,barras_obj));
						break;

					// Paragraph: no shape yet, as MouseUp builds it from the dragged frame.
					case(9):
						endX = lineX1;
						endY = lineY1;
						buttonDown=true;
						startpoint.X = lineX1;
						startpoint.Y = lineY1;
						buttonDown=true;
						break;
				}
			}
		}
		
		/// <summary>
		/// A left release finishes the current tool. Then, except for an empty paragraph, it resets
		/// to mode 0 with the default cursor and tools and repaints.
		/// </summary>
		private void pDib_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button==MouseButtons.Left)
			{
				switch(comando)
				{
					case (0):
					endX = ajusta_mmX(e.X);
					endY = ajusta_mmY(e.Y);
					seleccion_roja = false;
					// Ends the band and marks what it covers.
					Seleccion_Multiple();
					break;

					case(9)://Parrafo
						endX = ajusta_mmX(e.X);
						endY = ajusta_mmY(e.Y);
						
						recuadro_parrafo = false;
						
						int tempx;
						// Swaps so that lineX1/lineY1 is the top-left and endX/endY the
						// bottom-right, moving startpoint with them.
						if(endX<lineX1){tempx=endX;endX=lineX1;lineX1=tempx;startpoint.X=lineX1;}//en mm
						
						int tempy;
						if(endY<lineY1){tempy=endY;endY=lineY1;lineY1=tempy;startpoint.Y=lineY1;}//en mm

						// A frame with no size is refused; returning here skips the final reset,
						// so comando stays 9 for another try.
						if(endX == lineX1 & endY == lineY1)
						{
							Aviso aviso= new Aviso();
							aviso.textBox1.Text= parrafoerrormsg;
							aviso.ShowDialog();
							buttonDown=false;
							return;
						}
						else
						{
							Point aux = new Point(lineX1,lineY1);
						if(lineX1>endX){aux.X = endX;}
						if(lineY1>endY){aux.Y = endY;}

						Rectangle rect= new Rectangle(aux.X,aux.Y,Math.Abs(endX-lineX1),Math.Abs(endY-lineY1));

						int width;
						// The run length is the frame width for directions 1 and 3, otherwise its
						// height. anchura is a percentage, so a run of 50 with anchura 80 gives
						// 50*100/80 = 62 in integer arithmetic.
						if(parrafo_obj.cab.dir==1 || parrafo_obj.cab.dir==3){width = rect.Width;}
						else{width=rect.Height;}
						if(parrafo_obj.cab.anchura!=100){width=width*100/parrafo_obj.cab.anchura;}

						CalculaParrafo(width);
						CentroDerecha(width, parrafo_obj.alineado);

						UpdateUndo();
						
						// The start corner follows the direction: 2 uses the top-right, 3 the
						// bottom-right, 4 the bottom-left, and any other value keeps the top-left.
						switch(parrafo_obj.cab.dir)
						{
						case(2):startpoint.X=startpoint.X+rect.Width;break;
						case(3):startpoint.X=startpoint.X+rect.Width;startpoint.Y=startpoint.Y+rect.Height;break;
						case(4):startpoint.Y=startpoint.Y+rect.Height;break;
						}

						shapes.Add(new parrafo(startpoint,parrafo_obj));
						
						endpoint.X=endX;
						endpoint.Y=endY;

						((IShape)shapes[shapes.Count-1]).CambiaEndpoint(endpoint);
						}break;

					case(1):
					
					endX = ajusta_mmX(e.X);
					endY = ajusta_mmY(e.Y);

					// Ends left of or above the origin are clamped to 0.
					if(endX<0){endX=0;}
					if(endY<0){endY=0;}

					IShape s = (IShape)shapes[shapes.Count-1];

					// The line snaps to horizontal when the horizontal drag is larger, otherwise
					// to vertical (ties included); the other end coordinate is pinned to the
					// start.
					if(Math.Abs(endX-lineX1)>Math.Abs(endY-lineY1))//Comparar el desplazamiento en vertical y en horizontal
					{
						endY = lineY1;
						
						if(endX<lineX1)
						{
							// When dragged left or up, the shape is shifted by the negative
							// distance and given twice that distance as size: lineX1=40 and
							// endX=25 give CambiaX(-15) and CambiaWidth(30).
							s.CambiaX(endX-lineX1);
							s.CambiaWidth(2*Math.Abs(endX-lineX1));
						}
					}
					else
					{
						endX = lineX1;

						if(endY<lineY1)
						{
							s.CambiaY(endY-lineY1);
							s.CambiaHeight(2*Math.Abs(endY-lineY1));
						}
					}

					

					endpoint.X=endX;
					endpoint.Y=endY;

					// A line that ends where it started is removed; it is the last list element,
					// added on MouseDown.
					if(endpoint==startpoint){shapes.RemoveAt(shapes.Count-1);}
					lineB.Checked = false;
					break;
					
					case (2)://Recuadro

						endX = ajusta_mmX(e.X);
						endY = ajusta_mmY(e.Y);

						if(endX<0){endX=0;}
						if(endY<0){endY=0;}

						endpoint.X=endX;
						endpoint.Y=endY;

						IShape s1 = (IShape)shapes[shapes.Count-1];	

						// Same left and up handling as for lines, but on each axis independently
						// and without snapping.
						if(endX<lineX1)
						{
							s1.CambiaX(endX-lineX1);
							s1.CambiaWidth(2*Math.Abs(endX-lineX1));
						}
		
						if(endY<lineY1)
						{
							s1.CambiaY(endY-lineY1);
							s1.CambiaHeight(2*Math.Abs(endY-lineY1));
						}

						// A frame is removed only when both end coordinates equal the start.
						if(startpoint == endpoint){shapes.RemoveAt(shapes.Count-1);}
						frameB.Checked = false;
					break;
							
					case (3):
						logoB.Checked = false;
					break;

					case (8)://Barras
						barcodeB.Checked = false;
					break;

					case (100):
						// After a move, the selection is dropped and the move state reset.
						if (hubo_mov)
						{
							Borra_Seleccion();
							mover = false;
							tipo_mov=0;
						}
					break;
			
					case (4):break;
					case (5):break;
					case (6):break;
					case (7):break;
				}
				
				// The reset is skipped only for the graphic tool with no press recorded; every
				// other case returns to mode 0 and repaints.
				if(comando == 3 && buttonDown == false){}
				else
				{
					isnew = false;
					comando=0;
					canvasBox.Cursor = System.Windows.Forms.Cursors.Default;
					buttonDown=false;
					canvasBox.Invalidate();
					toolSDefault();
				}
			}
		}
		#endregion
			
		}
	}
