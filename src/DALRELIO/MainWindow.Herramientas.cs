/*
 * Handles mouse-driven drawing, moving and resizing of shapes on the label canvas, the toolbar and
 * menu handlers that choose the current command, and copy, cut, paste, undo, redo and delete over
 * the shared `shapes` list. The field `comando` decides what a mouse move does: 0 hovers or drags
 * a selection rectangle, 1 and 2 stretch the last added shape, 4 and 5 reposition it, 9 drags a
 * paragraph frame, and 100 moves or resizes every selected shape using `tipo_mov`,
 * `lineX1`/`lineY1` and `Original`. Tool handlers usually open a dialog, then set `comando` and a
 * custom cursor, or call `toolSDefault` when cancelled. Undo, redo and the clipboard hold copies
 * returned by `Copia` rather than the live shapes. Opening a file deserializes the whole list,
 * warns about fonts and images, and drops graphics whose image check fails.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;
using System.Drawing.Printing;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace DALRELIO
{
	public partial class MainWindow : System.Windows.Forms.Form
	{
		/// <summary>
		/// Converts the pointer through ajusta_mmX/ajusta_mmY, then acts according to comando;
		/// after the switch it always records the raw pixel position and repaints both rulers and
		/// the canvas so they follow the pointer.
		/// </summary>
		private void pDib_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			switch(comando)
			{
				case 0:
				{					
					if(buttonDown)
					{
						// While the button is held in select mode, the end corner of the selection
						// rectangle follows the pointer, clamped to zero, and seleccion_roja tells
						// the paint code to draw it.
						endX = ajusta_mmX(e.X);
						endY = ajusta_mmY(e.Y);
						if(endX<0) endX = 0;
						if(endY<0) endY = 0;
						seleccion_roja = true;
						canvasBox.Invalidate();						
					}
					else
					{
						// With no button held, only the cursor changes, so it shows which edge or
						// corner of a selected shape the pointer is over.
						endX = ajusta_mmX(e.X);
						endY = ajusta_mmY(e.Y);
						if(endX<0) endX = 0;
						if(endY<0) endY = 0;
						canvasBox.Cursor = Cursors.Default;
						foreach(IShape sh in shapes)
						{
							if(!(sh is parametros))
							{
								ushort activa = 0;
								Rectangle Org = sh.Area();
								if(sh.Seleccionado())
								{
									// activa tells Extremos what kind of shape is under test: 2
									// for lines, 3 for paragraphs and 1 for frames and graphics;
									// other types keep the default cursor. The returned tipo_mov
									// is kept and drives the resize in case 100.
									if(sh is recuadro || sh is linea || sh is grafico || sh is parrafo)
									{
										if(sh is linea)
										{
											activa = 2;
										}
										else if(sh is parrafo)
										{
											activa = 3;
										}
										else
										{
											activa = 1;
										}
										tipo_mov = Extremos(Org, new Point(endX, endY), activa);
										// Each pair (1/10, 2/20, 3/30, 4/40) shares a cursor
										// because both ends of one axis look alike; case 100
										// treats 1/10 as top/bottom edge, 2/20 as left/right edge,
										// 4/40 as top-left/bottom-right and 3/30 as
										// top-right/bottom-left corner.
										if(tipo_mov == 1 || tipo_mov == 10)
										{
											canvasBox.Cursor = Cursors.SizeNS;
										}
										else if(tipo_mov == 2 || tipo_mov == 20)
										{
											canvasBox.Cursor = Cursors.SizeWE;
										}
										else if(tipo_mov == 3 || tipo_mov == 30)
										{
											canvasBox.Cursor = Cursors.SizeNESW;
										}
										else if(tipo_mov == 4 || tipo_mov == 40)
										{
											canvasBox.Cursor = Cursors.SizeNWSE;
										}								
									}
								}
							}
						}
					}
				}
					break;
				case 1:
				{					
					if(buttonDown)
					{
						endX = ajusta_mmX(e.X);
						endY = ajusta_mmY(e.Y);
						if(endX<0) endX = 0;
						if(endY<0) endY = 0;
						// Lines snap to horizontal or vertical: the axis that moved farther from
						// the start wins and the other coordinate is pinned. From (10,10) to
						// pointer (30,14), |20| > |4|, so endY becomes 10 and the line ends at
						// (30,10).
						if(Math.Abs(endX-lineX1)>Math.Abs(endY-lineY1))
						{
							endY = lineY1;
						}
						else
						{
							endX = lineX1;
						}
						endpoint.X= endX;
						endpoint.Y= endY;
						
						((IShape)shapes[shapes.Count-1]).CambiaEndpoint(endpoint);
					}
				}
					break;
				case 2:
				{					
					// Frames follow the pointer freely, with no axis snapping.
					if(buttonDown)
					{
						endX = ajusta_mmX(e.X);
						endY = ajusta_mmY(e.Y);
						if(endX<0) endX = 0;
						if(endY<0) endY = 0;
						endpoint.X= endX;
						endpoint.Y= endY;
						
						((IShape)shapes[shapes.Count-1]).CambiaEndpoint(endpoint);
					}
				}
					break;
				case 4:
				case 5:
				{					
					if(buttonDown)
					{
						// Text placement moves the last shape's origin to the pointer; unlike the
						// other cases there is no clamp to zero here.
						endX = ajusta_mmX(e.X);
						endY = ajusta_mmY(e.Y);
					
						endpoint.X= endX;
						endpoint.Y= endY;
						IShape sh = (IShape)shapes[shapes.Count-1];
						sh.CambiaX(endX);
						sh.CambiaY(endY);
					}
				}
					break;
				case 100:
				{
					// This branch does not test buttonDown; every move while comando is 100
					// applies to all selected shapes.
					endX = ajusta_mmX(e.X);
					endY = ajusta_mmY(e.Y);
					if(endX<0) endX = 0;
					if(endY<0) endY = 0;
					foreach(IShape sh in shapes)
					{
						if(sh.Seleccionado() || sh.Seleccionado_M())
						{
							// The paragraph branches below read parrafo_obj.cab.dir, which they do
							// after this call.
							sh.RellenaObj();
							// Graphics dragged by a corner keep a 45-degree path. With lineX1 =
							// lineY1 = 50 and the pointer at x = 55 on corner 3, endY becomes 45,
							// so the corner moves up as far as it moves right.
							if(sh is grafico)
							{
								switch(tipo_mov)
								{
									case 3:
									case 30:
										endY = lineY1-(endX-lineX1);
										break;
									case 4:
									case 40:
										endX = lineX1+(endY-lineY1);
										break;
								}
							}
							switch(tipo_mov)
							{
								// Values passed below are increments since the previous event,
								// because lineX1/lineY1 are reset to the pointer at the end of
								// each move.
								case 0:
									sh.Mueve(new Point(endX-lineX1, endY-lineY1));
									break;					
								case 4:
								{
									int relacion;
									// Top-left corner: accepted only while the pointer stays above
									// and left of Original's bottom-right, otherwise endX/endY
									// snap back so the anchor does not drift. relacion scales the
									// delta along the longer side; for Original 40x10 it is 4, and
									// a move of (-2,-1) gives X -8, width +8, Y -1, height +1.
									if(endX<Original.Right && endY<Original.Bottom)
									{
										if(Original.Width>Original.Height)
										{
											relacion = Original.Width/Original.Height;
											if(relacion==0)
											{
												relacion = 1;
											}
											sh.CambiaX((endX-lineX1)*relacion);
											sh.CambiaY((endY-lineY1));
											sh.CambiaWidth((lineX1-endX)*relacion);
											sh.CambiaHeight((lineY1-endY));
										}
										else
										{
											relacion = Original.Height/Original.Width;
											if(relacion==0)
											{
												relacion = 1;
											}
											sh.CambiaX((endX-lineX1));
											sh.CambiaY((endY-lineY1)*relacion);
											sh.CambiaWidth((lineX1-endX));
											sh.CambiaHeight((lineY1-endY)*relacion);
										}
									}
									else
									{
										endX = lineX1;
										endY = lineY1;
									}
								}						
									break;
								case 2:
								{
									// Left edge: a paragraph with dir 1 moves its left side, dir 3
									// only changes width by the opposite amount, and any other dir
									// ignores horizontal drags.
									if(sh is parrafo)
									{		
										if(parrafo_obj.cab.dir == 1)
										{
											sh.CambiaX((endX-lineX1));
											sh.CambiaWidth((lineX1-endX));
										}
										else if(parrafo_obj.cab.dir == 3)
										{
											sh.CambiaWidth((lineX1-endX));
										}
									}
									else
									{
										// Other shapes may move their left edge only while it
										// stays left of Original's right side.
										if(endX<Original.Right)
										{
											sh.CambiaX((endX-lineX1));
											sh.CambiaWidth((lineX1-endX));
										}
										else
										{
											endX = lineX1;
											endY = lineY1;
										}
									}
								}
									break;
								case 1:
								{									
									// Top edge, bounded by Original's bottom; paragraphs with dir
									// 2 move the top, dir 4 change height only, and other dir
									// values ignore the drag.
									if(endY<Original.Bottom)
									{
										if(sh is parrafo)
										{											
											if(parrafo_obj.cab.dir == 2)
											{
												sh.CambiaY((endY-lineY1));
												sh.CambiaHeight((lineY1-endY));
											}
											else if(parrafo_obj.cab.dir == 4)
											{
												sh.CambiaHeight((lineY1-endY));
											}
										}
										else
										{
											sh.CambiaY((endY-lineY1));
											sh.CambiaHeight((lineY1-endY));
										}
									}
									else
									{
										endX = lineX1;
										endY = lineY1;
									}
									break;
								}
								case 3:
								{
									int relacion;
									// Top-right corner, valid while the pointer stays right of
									// Original's left and above its bottom; Y and height move
									// oppositely, width grows with the pointer.
									if(endX>Original.X && endY<Original.Bottom)
									{
										if(Original.Width>Original.Height)
										{
											relacion = Original.Width/Original.Height;
											if(relacion==0)
											{
												relacion = 1;
											}
											sh.CambiaY((endY-lineY1));
											sh.CambiaWidth((endX-lineX1)*relacion);
											sh.CambiaHeight((lineY1-endY));
										}
										else
										{
											relacion = Original.Height/Original.Width;
											if(relacion==0)
											{
												relacion = 1;
											}
											sh.CambiaY((endY-lineY1)*relacion);
											sh.CambiaWidth((endX-lineX1));
											sh.CambiaHeight((lineY1-endY)*relacion);
											
										}
									}
									else
									{
										endX = lineX1;
										endY = lineY1;
									}
								}
									break;
								case 20:
								{
									// Right edge, valid while right of Original's left side;
									// paragraphs with dir 3 shift X and width by the same delta,
									// dir 1 only grow width.
									if(endX>Original.X)
									{
										if(sh is parrafo)
										{											
											if(parrafo_obj.cab.dir == 3)
											{
												sh.CambiaX((endX-lineX1));
												sh.CambiaWidth((endX-lineX1));
											}
											else if(parrafo_obj.cab.dir == 1)
											{
												sh.CambiaWidth((endX-lineX1));
											}
										}
										else
										{
											sh.CambiaWidth((endX-lineX1));
										}
									}
									else
									{
										endX = lineX1;
										endY = lineY1;
									}
								}
									break;
								case 40:
								{
									int relacion;
									// Bottom-right corner: only width and height change, scaled by
									// relacion along the longer side of Original.
									if(endX>Original.X && endY>Original.Y)
									{
										if(Original.Width>Original.Height)
										{
											relacion = Original.Width/Original.Height;
											if(relacion==0)
											{
												relacion = 1;
											}
											sh.CambiaWidth((endX-lineX1)*relacion);
											sh.CambiaHeight((endY-lineY1));
										}
										else
										{
											relacion = Original.Height/Original.Width;
											if(relacion==0)
											{
												relacion = 1;
											}
											sh.CambiaWidth((endX-lineX1));
											sh.CambiaHeight((endY-lineY1)*relacion);
										}
									}
									else
									{
										endX = lineX1;
										endY = lineY1;
									}
								}
									break;
								case 10:
								{
									// Bottom edge, valid while below Original's top; paragraphs
									// with dir 4 shift Y and height together, dir 2 only change
									// height.
									if(endY>Original.Y)
									{
										if(sh is parrafo)
										{											
											if(parrafo_obj.cab.dir == 4)
											{
												sh.CambiaY((endY-lineY1));
												sh.CambiaHeight((endY-lineY1));
											}
											else if(parrafo_obj.cab.dir == 2)
											{
												sh.CambiaHeight((endY-lineY1));
											}
										}
										else
										{
											sh.CambiaHeight((endY-lineY1));
										}
									}
									else
									{
										endX = lineX1;
										endY = lineY1;
									}
								}
									break;
								case 30:
								{
									int relacion;
									// Bottom-left corner: X moves with the pointer, width shrinks
									// by the same amount, height grows with the downward delta.
									if(endX<Original.Right && endY>Original.Y)
									{
										if(Original.Width>Original.Height)
										{
											relacion = Original.Width/Original.Height;
											if(relacion==0)
											{
												relacion = 1;
											}
											sh.CambiaX((endX-lineX1)*relacion);
											sh.CambiaWidth((lineX1-endX)*relacion);
											sh.CambiaHeight((endY-lineY1));
										}
										else
										{
											relacion = Original.Height/Original.Width;
											if(relacion==0)
											{
												relacion = 1;
											}
											sh.CambiaX((endX-lineX1));
											sh.CambiaWidth((lineX1-endX));
											sh.CambiaHeight((endY-lineY1)*relacion);
											
										}
									}
									else
									{
										endX = lineX1;
										endY = lineY1;
									}
								}
									break;
							} // end switch
							mover = true;
						}
					}
					// Storing the current point makes the next event's delta incremental; in
					// refused cases endX/endY were already reset to the old point, so the anchor
					// stays where it was.
					lineX1 = endX;
					lineY1 = endY;
					hubo_mov = true;
				}
					break;
				case 9:
				{					
					if(buttonDown)
					{
						endX = ajusta_mmX(e.X);
						endY = ajusta_mmY(e.Y);
						if(endX<0) endX = 0;
						if(endY<0) endY = 0;

						// recuadro_parrafo makes the paint code draw the paragraph frame being
						// dragged.
						recuadro_parrafo = true;
						canvasBox.Invalidate();						
					}
				}
					break;
				// Graphics, barcode, date and time commands do nothing on move.
				case 3:
					break;
				case 8:
					break;
				case 6:
					break;
				case 7:
					break;
			
			} // end switch

			// pos keeps raw pixel coordinates, not the adjusted ones, for the ruler painting.
			pos.X = e.X;
			pos.Y = e.Y;
			rulerXBox.Invalidate();
			rulerYBox.Invalidate();
			canvasBox.Invalidate();
		}

		private void textB_Click(object sender, System.EventArgs e)
		{
			// Only opens the text-type menu; the actual tool is chosen in menuTextos_ItemClicked.
			menuTextos.Show(canvasBox, 5, 80);
			selectB.Checked = false;
			Borra_Seleccion();
		}

		private void lineB_Click(object sender, System.EventArgs e)
		{	
			selectB.Checked = false;
			Borra_Seleccion();
			Inicializa_LinRec();
			comando = 1;
			startpoint.X = 0;
			startpoint.Y = 0;
			// The cursor is read from an embedded resource resolved relative to this form's type.
			Cursor c = new Cursor(this.GetType(), "Lin.cur");
			canvasBox.Cursor = c;
		}

		private void frameB_Click(object sender, System.EventArgs e)
		{
			selectB.Checked = false;
			Borra_Seleccion();
			Inicializa_LinRec();
			comando = 2;
			startpoint.X = 0;
			startpoint.Y = 0;
			Cursor c = new Cursor(this.GetType(), "Rec.cur");
			canvasBox.Cursor = c;
		}

		private void logoB_Click(object sender, System.EventArgs e)
		{
			Borra_Seleccion();
			selectB.Checked = false;
			OpenFileDialog ofd = new OpenFileDialog();			
			ofd.DefaultExt = ".bmp";
			ofd.AddExtension= true;
			ofd.Filter = "Images (*.BMP;*.JPG;*.GIF;*.PNG)|*.BMP;*.JPG;*.GIF;*.PNG";
			if(ofd.ShowDialog() == DialogResult.OK)
			{
				pathimg = ofd.FileName;
				try
				{
					img = Image.FromFile(ofd.FileName);
					// The Bitmap copy is used here only to read the image's width and height.
					Bitmap b = new Bitmap(img);
					graphicwidth = b.Width;
					graphicheight = b.Height;
					comando = 3;
					startpoint.X = 0;
					startpoint.Y = 0;
					Cursor c = new Cursor(this.GetType(), "Graf.cur");
					canvasBox.Cursor = c;
				}
				catch
				{
					Aviso msg = new Aviso();
					msg.textBox1.Text = formaterrormsg;       
					msg.ShowDialog();
					toolSDefault();				
				}
			}
			else
			{
				toolSDefault();
			}
		}

		/// <summary>
		/// Only resets toolbar check states; comando is left unchanged, so callers that need select
		/// mode set it themselves.
		/// </summary>
		private void toolSDefault()
		{
			selectB.Checked = true;
			textB.Checked = false;
			barcodeB.Checked = false;
			lineB.Checked = false;
			frameB.Checked = false;
			logoB.Checked = false;
			dateB.Checked = false;
			timeB.Checked = false;
		}

		private void selectB_Click(object sender, System.EventArgs e)
		{
			Borra_Seleccion();
			comando = 0;
			toolSDefault();
		}		
		
		/// <summary>
		/// Keeps a single undo level: each call replaces the previous snapshot with copies of every
		/// shape. Cut, paste and rotate call it before changing the list.
		/// </summary>
		private void UpdateUndo()
		{
			shapes_undo.Clear();
			foreach(object o in shapes)
			{
				IShape sh = (IShape)shapes[shapes.IndexOf(o)];
				shapes_undo.Add(sh.Copia(0,0));
				
			}				
		}
		
		private void undoB_Click(object sender, System.EventArgs e)
		{				
			// Current shapes go to the redo list before the snapshot is restored; the undo list
			// itself is kept, so a second undo returns the same snapshot. Selection is cleared
			// even when there is nothing to undo.
			if(shapes_undo.Count!=0)
			{
				shapes_redo.Clear();
				foreach(object o in shapes)
				{
					IShape sh = (IShape)shapes[shapes.IndexOf(o)];
					shapes_redo.Add(sh.Copia(0,0));					
				}				
				shapes.Clear();
				foreach(object o2 in shapes_undo)
				{
					IShape sh = (IShape)shapes_undo[shapes_undo.IndexOf(o2)];
					shapes.Add(sh.Copia(0,0));					
				}								
			}	
			Borra_Seleccion();
			canvasBox.Invalidate();
		}
		
		private void redoB_Click(object sender, System.EventArgs e)
		{				
			// Restores copies of the redo list, which is kept, so redo can be repeated.
			if(shapes_redo.Count!=0)
			{
				shapes.Clear();			
				foreach(object o2 in shapes_redo)
				{
					IShape sh = (IShape)shapes_redo[shapes_redo.IndexOf(o2)];
					shapes.Add(sh.Copia(0,0));					
				}							
				Borra_Seleccion();
				canvasBox.Invalidate();
			}	
		}

		private void deleteB_Click(object sender, System.EventArgs e)
		{
			// Indices are gathered in ascending order and removed from the highest down, so
			// earlier removals don't shift pending ones: for selected indices 1 and 3, index 3
			// goes first, then 1. No undo snapshot is taken here.
			int[] index_to_delete = new int[1024];
			int cont_index = 0;
			foreach(object o in shapes)
			{
				IShape sh = (IShape)shapes[shapes.IndexOf(o)];
				if(sh.Seleccionado() || sh.Seleccionado_M())
				{
					index_to_delete[cont_index] = shapes.IndexOf(o);					
					cont_index++;
				}
			}
			for(int z=cont_index-1;z>=0;z--)
			{
				shapes.RemoveAt(index_to_delete[z]);
			}
		}


		/// <summary>
		/// Replaces the clipboard with copies of all shapes selected singly or in a multiple
		/// selection.
		/// </summary>
		private void UpdateCCP()
		{
			shapes_ccp.Clear();
			foreach(object o in shapes)
			{
				IShape sh = (IShape)shapes[shapes.IndexOf(o)];
				if(sh.Seleccionado() || sh.Seleccionado_M())
				{
					shapes_ccp.Add(sh.Copia(0,0));					
				}
			}
		}

		/// <summary>
		/// Removes the selected shapes the same way as deleteB_Click, highest index first.
		/// </summary>
		private void DeleteCCP()
		{
			int[] index_to_delete = new int[1024];
			int cont_index = 0;
			foreach(object o in shapes)
			{
				IShape sh = (IShape)shapes[shapes.IndexOf(o)];
				if(sh.Seleccionado() || sh.Seleccionado_M())
				{
					index_to_delete[cont_index] = shapes.IndexOf(o);					
					cont_index++;
				}
			}
			for(int z=cont_index-1;z>=0;z--)
			{
				shapes.RemoveAt(index_to_delete[z]);
			}
		}

		private void RotateCCP()
		{
			foreach(object o in shapes)
			{
				IShape sh = (IShape)shapes[shapes.IndexOf(o)];
				if(sh.Seleccionado() || sh.Seleccionado_M())
				{
					sh.Rotate();					
				}
			}
		}

		private void copyB_Click(object sender, System.EventArgs e)
		{
			UpdateCCP();
			Borra_Seleccion();
		}

		private void cutB_Click(object sender, System.EventArgs e)
		{
			// The undo snapshot is taken before copying and removing, so undo brings the cut
			// shapes back.
			UpdateUndo();
			UpdateCCP();
			DeleteCCP();
		}

		private void pasteB_Click(object sender, System.EventArgs e)
		{	
			UpdateUndo();
			foreach(object o in shapes_ccp)
			{
				IShape sh = (IShape)shapes_ccp[shapes_ccp.IndexOf(o)];
				// Pasted shapes come from Copia(1,1), unlike the (0,0) copies used elsewhere.
				// algo_sel and comando 50 are set only when the clipboard held at least one shape.
				shapes.Add(sh.Copia(1,1));
				algo_sel = true;
				comando = 50;
			}
			// Emptying the clipboard means each copy or cut can be pasted only once.
			shapes_ccp.Clear();
		}

		private void rotateB_Click(object sender, System.EventArgs e)
		{	
			UpdateUndo();
			RotateCCP();
		}

		private void MW_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{			
			// With Ctrl held, a letter arrives as its position in the alphabet, so Ctrl+C is 0x03.
			// Keys with empty cases are consumed with no action.
			switch(e.KeyChar)
			{
				case '\u0003': // Ctrl+C
				{
					copyB_Click(sender, e);
					break;
				}
				case '\u0016': // Ctrl+V
				{
					pasteB_Click(sender, e);
					break;
				}
				case '\u0018': // Ctrl+X
				{
					cutB_Click(sender, e);
					break;
				}
				case '\u001A': // Ctrl+Z
				{
					undoB_Click(sender, e);
					break;
				}
				case '\u0019': // Ctrl+Y
				{
					redoB_Click(sender, e);
					break;
				}
				case '\u0001': // Ctrl+A
				{
					selectAllM_Click(sender, e);
					break;
				}
				case '\u000E': // Ctrl+N
				{
					newM_Click(sender, e);
					break;
				}
				case '\u000F': // Ctrl+O
				{
					openM_Click(sender, e);
					break;
				}
				case '\u0013': // Ctrl+S
				{
					Save();
					break;
				}
				case '\u0012': // Ctrl+R
				{
					break;
				}												
				case '\u0011': // Ctrl+Q
				{					
					break;
				}
				case '\u0010': // Ctrl+P
				{
					break;
				}
				case '\u0002': // Ctrl+B
				{
					break;
				}
				case '\u0015': // Ctrl+U
				{
					break;
				}
				case '\u0014': // Ctrl+T
				{
					break;
				}	
				case '\u0017': // Ctrl+W
				{
					break;
				}																	    
			}
			canvasBox.Invalidate();
			// Every character is marked handled, including plain letters.
			e.Handled = true;
		}

		private void MW_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == (Keys.Delete))
			{
				deleteB_Click(sender, e);
				e.Handled = true;
			}
			canvasBox.Invalidate();
		}
		private void selectAllM_Click(object sender, System.EventArgs e)
		{
			// Multi-selects every shape except parametros, which is never selectable.
			foreach(object o in shapes)
			{
				IShape sh = (IShape)shapes[shapes.IndexOf(o)];
				if(!(sh is parametros))
				{
					sh.Selecciona_M(true);
				}
			}
			algo_sel = true;
			comando = 50;
		}

		/// <summary>
		/// Defaults for a new barcode: fixed-content 2/5 Inter, 10 mm tall, text below, 0°.
		/// numerico, autocheck, align and ndigitos are set by the dialog from the type.
		/// </summary>
		void Inicializa_Barras()
		{
			barras_obj = new rec_barras();
			barras_obj.tipo = 0;
			barras_obj.altura = 10;
			barras_obj.bfina = 2;
			barras_obj.ratio = 0;
			barras_obj.contenido = 0;
			barras_obj.textofijo = "";
			barras_obj.composite = "";
			barras_obj.tbajo = true;
			barras_obj.dir = 1;
			barras_obj.rev = 0;
			barras_obj.atri1 = 1;
			barras_obj.atri2 = 1;
		}

		private void barcodeB_Click(object sender, System.EventArgs e)
		{
			selectB.Checked = false;
			Inicializa_Barras();
			// barras_obj has just been reset to defaults before the dialog opens; on OK, comando 8
			// waits for the barcode to be placed.
			Barras b = new Barras();
			if (b.ShowDialog() == DialogResult.OK)
			{
				comando = 8;
				startpoint.X = 0;
				startpoint.Y = 0;
				Cursor c = new Cursor(this.GetType(), "Barr.cur");
				canvasBox.Cursor = c;
			}
			else
			{
				toolSDefault();
			}
			Borra_Seleccion();

		}
		
		private void pDib_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{			
			// With something selected, each selected shape is edited through the dialog for its
			// type; otherwise a double click opens the label parameters.
			if(obj_sel != 0)
			{
				foreach(object o in shapes)
				{
					IShape sh = (IShape)shapes[shapes.IndexOf(o)];
					if(sh.Seleccionado())
					{
						if(sh is texto)
						{
							sh.RellenaObj();
							Textos t = new Textos();
							// Pattern for every type: RellenaObj before the dialog, ModificaObj
							// only on OK.
							if (t.ShowDialog(texto_obj.clase) == DialogResult.OK)
							{
								sh.ModificaObj();
							}
							Borra_Seleccion();
						}
						else if(sh is parrafo)
						{
							sh.RellenaObj();
							Textos t = new Textos();
							if (t.ShowDialog(13) == DialogResult.OK)
							{
								sh.ModificaObj();
								int anchura;
								Rectangle Org = sh.Area();
								// Paragraph layout width is the area's width for dir 1 or 3 and
								// its height otherwise, scaled by cab.anchura as a percentage: a
								// width of 80 with anchura 50 gives 160. This branch does not
								// clear the selection.
								if(parrafo_obj.cab.dir==1 || parrafo_obj.cab.dir==3)
								{
									anchura = Org.Width;
								}
								else
								{
									anchura = Org.Height;
								}
								if(parrafo_obj.cab.anchura !=100)
								{
									anchura = anchura*100/parrafo_obj.cab.anchura;
								}			
								CalculaParrafo(anchura);
								CentroDerecha(anchura, parrafo_obj.alineado);
								sh.ModificaObj();
							}							
						}
						else if(sh is barras)
						{
							sh.RellenaObj();
							Barras b = new Barras();
							if (b.ShowDialog() == DialogResult.OK)
							{
								sh.ModificaObj();
							}	
							Borra_Seleccion();						
						}
						else if(sh is shiftcode)
						{
							sh.RellenaObj();
							// A shiftcode opens as text class 9 when semanal is set, otherwise as
							// class 8.
							if(!shift_obj.semanal)
							{
								texto_obj.clase = 8;
							}
							else
							{
								texto_obj.clase = 9;
							}
							Textos t = new Textos();
							if (t.ShowDialog(texto_obj.clase) == DialogResult.OK)
							{
								sh.ModificaObj();
							}
							Borra_Seleccion();
						}
						else if(sh is fecha)
						{
							sh.RellenaObj();
							texto_obj.clase = 11;
							Textos t = new Textos();
							if (t.ShowDialog(texto_obj.clase) == DialogResult.OK)
							{
								sh.ModificaObj();
							}					
							Borra_Seleccion();
						}
						else if(sh is ClockShape)
						{
							sh.RellenaObj();
							texto_obj.clase = 12;
							Textos t = new Textos();
							if (t.ShowDialog(texto_obj.clase) == DialogResult.OK)
							{
								sh.ModificaObj();
							}							
							Borra_Seleccion();
						}
						else if(sh is linea || sh is recuadro )
						{
							sh.RellenaObj();
							Grosor g1 = new Grosor();
							// The line-width dialog's result is not checked; ModificaObj runs
							// whether or not it was confirmed.
							g1.ShowDialog();
							sh.ModificaObj();	
							Borra_Seleccion();					
						}
					}				
				}
			}
			else
			{
				labelparametersM_Click(sender, e);
			}
		}

		private void menuTextos_ItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
		{
			// Menu positions 0 and 1 map to the same clase, positions 2 and up shift by one, so
			// item 5 gives clase 6 and item 8 gives 9. If no item matches, clase keeps its
			// previous value.
			for(ushort i = 0; i < 9; i++)
			{
				if (e.ClickedItem.Text == menuTextos.Items[i].ToString())
				{
					texto_obj.clase = i;
					if(i>1)
					{
						texto_obj.clase = i+1;
					}
				}
			}
			menuTextos.Close(ToolStripDropDownCloseReason.ItemClicked);
			selectB.Checked = false;
			Borra_Seleccion();
			
			// Class 0 is turned into -1 before initialisation and the dialog.
			if(texto_obj.clase == 0)
			{			
				texto_obj.clase = -1;			
			}
			if(texto_obj.clase == 8)
			{
				Inicializa_Shift(false);				
			}
			else if(texto_obj.clase == 9)
			{
				Inicializa_Shift(true);				
			}
			else
			{
				Inicializa_Texto(texto_obj.clase);
				Inicializa_Parrafo();
			}

			Textos t = new Textos();
			if (t.ShowDialog(texto_obj.clase) == DialogResult.OK)
			{
				// Class 13 starts a paragraph frame (comando 9), classes below 8 (including -1)
				// place text (comando 4), and the rest use comando 5.
				if(texto_obj.clase == 13)
				{
					comando = 9;
				}
				else if(texto_obj.clase  < 8)
				{
					comando = 4;
				}
				else
				{
					comando = 5;
				}
				startpoint.X = 0;
				startpoint.Y = 0;
				Cursor c;
				if(comando == 9)
				{
					c = new Cursor(this.GetType(), "Parr.cur");
				}
				else
				{
					c = new Cursor(this.GetType(), "Text.cur");
				}
				canvasBox.Cursor = c;
			}
			else
			{
				toolSDefault();
			}
		}

		private void dateB_Click(object sender, System.EventArgs e)
		{
			selectB.Checked = false;
			// Date fields use text class 11 and are placed with comando 6.
			texto_obj.clase = 11;
			Inicializa_Fecha();
			Textos t = new Textos();
			if (t.ShowDialog(texto_obj.clase) == DialogResult.OK)
			{
				comando = 6;
				startpoint.X = 0;
				startpoint.Y = 0;
				Cursor c = new Cursor(this.GetType(), "Text.cur");
				canvasBox.Cursor = c;
			}
			else
			{
				toolSDefault();
			}
		}

		private void timeB_Click(object sender, System.EventArgs e)
		{
			selectB.Checked = false;
			// Time fields use text class 12 and are placed with comando 7.
			texto_obj.clase = 12;
			Inicializa_Hora();
			Textos t = new Textos();
			if (t.ShowDialog(texto_obj.clase) == DialogResult.OK)
			{
				comando = 7;
				startpoint.X = 0;
				startpoint.Y = 0;
				Cursor c = new Cursor(this.GetType(), "Text.cur");
				canvasBox.Cursor = c;
			}
			else
			{
				toolSDefault();
			}
		}
		private void multiplefieldsM_Click(object sender, System.EventArgs e)
		{			
			CMult cm = new CMult();
			cm.ShowDialog();	
		}

		public void lastJDS_Click(object sender, System.EventArgs e)
		{
            int[] index_to_delete = new int[1024];
            int cont_index = 0;
            // The file path is the sender's text, as from a recent-files menu item.
            string file = sender.ToString();
            Stream openfile;
            try
            {
                openfile = File.Open(file, FileMode.Open);
            }
            catch
            {
                openfile = null;
            }
            if (openfile != null)
            using (openfile)
            {
                filename = file;
                IFormatter formatter = new BinaryFormatter();
                formatter.Binder = new AllowAllAssemblyVersionsDeserializationBinder();
                // The whole shape list is replaced by the deserialized ArrayList.
                shapes = (ArrayList)formatter.Deserialize(openfile);

                foreach (object o in shapes)
                {
                    IShape sh = (IShape)shapes[shapes.IndexOf(o)];
                    if (sh is parametros)
                    {
                        sh.RellenaObj();
                    }
                    if (sh is texto || sh is fecha || sh is shiftcode || sh is ClockShape || sh is parrafo)
                    {
                        // A non-empty result names a font, shown together with replacemsg.
                        string retorno = sh.CompruebaFont();
                        if (retorno != "")
                        {
                            Aviso msg = new Aviso();
                            msg.textBox1.Text = retorno + " " + replacemsg;
                            msg.ShowDialog();
                        }
                    }
                    if (sh is grafico)
                    {
                        if (!sh.CompruebaGraf())
                        {
                            // RellenaObj fills graf_obj so the warning can show the image path;
                            // the shape is queued for removal.
                            sh.RellenaObj();
                            Aviso msg = new Aviso();
                            msg.textBox1.Text = errorlogo + " " + graf_obj.pathbmp;
                            msg.ShowDialog();
                            index_to_delete[cont_index] = shapes.IndexOf(o);
                            cont_index++;
                        }
                    }
                }
                // Failed graphics are removed from the highest index down so the stored indices
                // stay valid.
                for (int z = cont_index - 1; z >= 0; z--)
                {
                    shapes.RemoveAt(index_to_delete[z]);
                }

                this.Text = "JDS7 - " + filename;
                jdsname = Path.GetFileNameWithoutExtension(filename);
                actListaJDS(filename);
                ActivaTools();
                // A freshly opened file counts as unchanged.
                haycambios = false;
                canvasBox.Refresh();
                openfile.Close();
            }
            else
            {
                Aviso msg = new Aviso();
                msg.textBox1.Text = filenotfound;
                msg.ShowDialog();
            }
        }

		private void MW_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// If the user declines saving, closing still proceeds; the settings XML and day/month
			// tables are written in every case.
			if(haycambios)
			{
				Aviso2 msgCambios = new Aviso2();
				msgCambios.mensaje.Text = msgcambios;
				if(msgCambios.ShowDialog()==DialogResult.OK)
				{
					Save();
				}
			}
			GrabaArchivoXml();
			Graba_Tablas_DiasMeses();
		}

		private void setupM_Click(object sender, System.EventArgs e)
		{
			Setup st = new Setup();
			st.ShowDialog();	
		}

		private void printM_Click(object sender, System.EventArgs e)
		{
			Impresion pt = new Impresion();
			pt.ShowDialog();	
		}

		private void labelparametersM_Click(object sender, System.EventArgs e)
		{			
			Parametros pm = new Parametros();
			// The dialog result is ignored; every parametros shape is updated afterwards.
			pm.ShowDialog();			
			foreach(object o in shapes)
			{
				IShape sh = (IShape)shapes[shapes.IndexOf(o)];
				if(sh is parametros )
				{
					sh.ModificaObj();
				}				
			}	
			canvasBox.Refresh();		
		}

		private void importarM_Click(object sender, System.EventArgs e)
		{
			// Import's ShowDialog returns an int here; -1 opens the setup dialog.
			if(new Import().ShowDialog()==-1)
			{
				Setup st = new Setup();
				st.ShowDialog();		
			}			
		}

		/// <summary>
		/// Enables every item on toolS, as done after a file is opened or a new label is created.
		/// </summary>
		private void ActivaTools()
		{
			for(int i=0;i<toolS.Items.Count;i++)
			{
				toolS.Items[i].Enabled = true;
			}
		}

		private void DesactivaTools()
		{
			for(int i=0;i<toolS.Items.Count;i++)
			{
				toolS.Items[i].Enabled = false;
			}
		}

		private void Llamada_Inicio()
		{
			int[] index_to_delete = new int[1024];
			int cont_index = 0;
			Inicio inicio = new Inicio();
			int retorno = inicio.ShowDialog();
			// A start-dialog result of -1 opens setup instead of loading or creating a label.
			if(retorno==-1)
			{
				Setup st = new Setup();
				st.ShowDialog();
			}
			else
			{
			   	// If filename is set, it is loaded the same way as in lastJDS_Click, except that
			   	// haycambios is not reset.
			   	if(filename != "" && filename != null)
			   	{					
					Stream openfile;
					try
					{
						openfile = File.Open(filename, FileMode.Open);
					}
					catch
					{
						openfile = null;
					}
					if(openfile!=null)
					using(openfile)
					{					
						IFormatter formatter = new BinaryFormatter();
						formatter.Binder = new AllowAllAssemblyVersionsDeserializationBinder();
						shapes = (ArrayList)formatter.Deserialize(openfile);

						foreach(object o in shapes)
						{
							IShape sh = (IShape)shapes[shapes.IndexOf(o)];
							if(sh is parametros )
							{
								sh.RellenaObj();
							}
							if(sh is texto || sh is fecha || sh is shiftcode || sh is ClockShape || sh is parrafo)
							{
								string retorno1 = sh.CompruebaFont();
								if(retorno1!="")
								{
									Aviso msg = new Aviso();
									msg.textBox1.Text = retorno1 + " " + replacemsg;       
									msg.ShowDialog();
								}
							}
							if(sh is grafico)
							{
								if(!sh.CompruebaGraf())
								{
									sh.RellenaObj();
									Aviso msg = new Aviso();
									msg.textBox1.Text = errorlogo + " " + graf_obj.pathbmp ;       
									msg.ShowDialog();
									index_to_delete[cont_index] = shapes.IndexOf(o);					
									cont_index++;
								}
							}												
						}
						for(int z=cont_index-1;z>=0;z--)
						{
							shapes.RemoveAt(index_to_delete[z]);
						}
						ActivaTools();
						this.Text = "JDS7 - " + filename;
						jdsname = Path.GetFileNameWithoutExtension(filename);
						actListaJDS(filename);
						canvasBox.Refresh();
						openfile.Close();
					}
			   	}
			   	else
			   	{
					// Otherwise a new label is created: the start-dialog result is kept in
					// quemaquina, and a parametros shape is built from labelwidth, labelheight,
					// cabecera and quemaquina.
					quemaquina = retorno;
					Inicializa_Parametros();
					Parametros pm = new Parametros();
					pm.ShowDialog();
					shapes.Add(new parametros(labelwidth,labelheight,cabecera,(ushort)quemaquina));
					filename = null;
					ActivaTools();
					jdsname = "NONAME";				
					// filename is null here, so the title shows only the prefix.
					this.Text = "JDS7 - " + filename;
					canvasBox.Refresh();
				}
			}
			
		}
	}
}
