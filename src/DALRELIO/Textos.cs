/*
 * Event handlers of the Textos dialog, which edits the element records tobj, pobj, sobj, fobj and
 * hobj and their shared HeaderInfo, and on Ok writes them into static fields of MainWindow. The
 * shift page works on sobj's parallel arrays dias, datos, inicios and finales, with times in
 * minutes since midnight; the table ends at the first entry whose end time is 0, and
 * bAplicar_Click treats it as 96 entries long. For a weekly table the chosen day's shifts are
 * first moved to the front, so that four screen rows, offset by binicial and the scroll bar vSB1,
 * can address them from index 0. The inicializa flag gates the control handlers, so that filling
 * the controls from the table does not write back into it. The date and time pages build field
 * lists in contenido using one counter, ncampos, disable a group's buttons once it is used, and
 * show a preview; many boxes share one validating handler that checks numeric ranges.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace DALRELIO
{
	public partial class Textos : System.Windows.Forms.Form
	{

		/// <summary>
		/// Each of the four row boxes writes its text into the shift shown in that row, index
		/// binicial plus the row. It does so only while inicializa is true, so text set by
		/// Display_S or Desactiva is not written back.
		/// </summary>
		private void tBimp1_TextChanged(object sender, System.EventArgs e)
		{
			if(inicializa) sobj.datos[binicial]=tBimp1.Text;
		}

		private void tBimp2_TextChanged(object sender, System.EventArgs e)
		{
			if(inicializa) sobj.datos[binicial+1]=tBimp2.Text;
		}

		private void tBimp3_TextChanged(object sender, System.EventArgs e)
		{
			if(inicializa) sobj.datos[binicial+2]=tBimp3.Text;
		}

		private void tBimp4_TextChanged(object sender, System.EventArgs e)
		{
			if(inicializa) sobj.datos[binicial+3]=tBimp4.Text;
		}

		/// <summary>
		/// The spinner's Tag holds its screen row. The hour list runs downward, so the hour is 23
		/// minus the index, and the stored minutes are kept: index 15 over a start of 630 (10:30)
		/// gives 8*60+30=510. The edited shift is also given the current day.
		/// </summary>
		private void hi1_SelectedItemChanged(object sender, System.EventArgs e)
		{
			int icount = int.Parse((sender as DomainUpDown).Tag.ToString());
			int porMinutos = (sobj.inicios[binicial + icount]) % 60;
			UInt16 porHoras = (UInt16)(23 - (sender as DomainUpDown).SelectedIndex);
			if(inicializa) {
				sobj.inicios[binicial+icount]=(ushort)(porHoras*60+porMinutos);
				sobj.dias[binicial+icount]=dia;
			}
		}

		/// <summary>
		/// Same as the start-hour handler, but on the shift's end time in finales.
		/// </summary>
		private void hf1_SelectedItemChanged(object sender, System.EventArgs e)
		{
			int icount = int.Parse((sender as DomainUpDown).Tag.ToString());
			int porMinutos = (sobj.finales[binicial + icount]) % 60;
			UInt16 porHoras = (UInt16)(23 - (sender as DomainUpDown).SelectedIndex);
			if(inicializa) 
			{
				sobj.finales[binicial+icount]=(ushort)(porHoras*60+porMinutos);
				sobj.dias[binicial+icount]=dia;
			}
		}

		/// <summary>
		/// The minute is 59 minus the index, and the stored hours are kept: index 44 over a start
		/// of 510 (8:30) gives 8*60+15=495.
		/// </summary>
		private void mi1_SelectedItemChanged(object sender, System.EventArgs e)
		{
			int icount = int.Parse((sender as DomainUpDown).Tag.ToString());
			int porHoras = (sobj.inicios[binicial + icount]) / 60;
			UInt16 porMinutos = (UInt16)(59 - (sender as DomainUpDown).SelectedIndex);
			if(inicializa) {
				sobj.inicios[binicial+icount]=(ushort)(porHoras*60+porMinutos);
				sobj.dias[binicial+icount]=dia;
			}
		}

		/// <summary>
		/// Same as the start-minute handler, but on the end time.
		/// </summary>
		private void mf1_SelectedItemChanged(object sender, System.EventArgs e)
		{
			int icount = int.Parse((sender as DomainUpDown).Tag.ToString());
			int porHoras = (sobj.finales[binicial + icount]) / 60;
			UInt16 porMinutos = (UInt16)(59 - (sender as DomainUpDown).SelectedIndex);
			if(inicializa) {
				sobj.finales[binicial+icount]=(ushort)(porHoras*60+porMinutos);
				sobj.dias[binicial+icount]=dia;
			}
		}

		/// <summary>
		/// The day number is the list index plus one. The day's shifts are moved to the front, the
		/// four rows are cleared with writes off, and the first four of the day are shown. ndiv is
		/// then set to the day's count, and the scroll bar runs only when there are more than four,
		/// with its maximum at the count minus four.
		/// </summary>
		private void lBdias_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			vSB1.Value=0;
			dia = lBdias.SelectedIndex+1;
			Traspaso_Semanal(dia);
			inicializa=false;
			for(int icount=0;icount<4;icount++) Desactiva(icount);
			inicializa=true;
			int i=0;
			int k=0;
			// Because Traspaso_Semanal put the day's shifts first, k equals i for each shown one,
			// so Display_S sets binicial to 0.
			while(sobj.finales[i]!=0)
			{
				if(sobj.dias[i]==dia)
				{
					if(k<4) Display_S(k, i, sobj.inicios[i], sobj.finales[i], sobj.datos[i]);
					k++;
				}
				i++;
			}
			// bAplicar_Click later reads ndiv as the number of shifts to make.
			ndiv.Value=k;
			if(ndiv.Value>4)
			{
				vSB1.Enabled=true;
				vSB1.Maximum=(int)ndiv.Value-4;
			}
			else vSB1.Enabled=false;
		}
		/// <summary>
		/// Shows the shift at sobj index indice in screen row fila (0 to 3) and enables the row.
		/// Writes are suppressed while the spinners are set, and binicial is set so that edits of
		/// the row go back to indice.
		/// </summary>
		void Display_S(int fila, int indice, ushort inicio, ushort final, string datos)
		{
			// The caller's flag is kept and restored, because vSB1_ValueChanged calls this with
			// writes already off, while lBdias_SelectedIndexChanged calls it with writes on.
			bool escribe=inicializa;
			inicializa=false;
			binicial=indice-fila;
			DomainUpDown[] hi={StartHour1,StartHour2,StartHour3,StartHour4};
			DomainUpDown[] mi={StartMinute1,StartMinute2,StartMinute3,StartMinute4};
			DomainUpDown[] hf={EndHour1,EndHour2,EndHour3,EndHour4};
			DomainUpDown[] mf={EndMinute1,EndMinute2,EndMinute3,EndMinute4};
			TextBox[] imp={tBimp1,tBimp2,tBimp3,tBimp4};
			// The lists run downward, so hour h is index 23-h and minute m is index 59-m.
			hi[fila].SelectedIndex=23-inicio/60;
			mi[fila].SelectedIndex=59-inicio%60;
			hf[fila].SelectedIndex=23-final/60;
			mf[fila].SelectedIndex=59-final%60;
			imp[fila].Text=datos;
			hi[fila].Enabled=mi[fila].Enabled=hf[fila].Enabled=mf[fila].Enabled=imp[fila].Enabled=true;
			inicializa=escribe;
		}

		/// <summary>
		/// Clears screen row fila back to 00:00 with no text and disables it. The callers suppress
		/// writes first.
		/// </summary>
		void Desactiva(int fila)
		{
			DomainUpDown[] hi={StartHour1,StartHour2,StartHour3,StartHour4};
			DomainUpDown[] mi={StartMinute1,StartMinute2,StartMinute3,StartMinute4};
			DomainUpDown[] hf={EndHour1,EndHour2,EndHour3,EndHour4};
			DomainUpDown[] mf={EndMinute1,EndMinute2,EndMinute3,EndMinute4};
			TextBox[] imp={tBimp1,tBimp2,tBimp3,tBimp4};
			hi[fila].SelectedIndex=hf[fila].SelectedIndex=23;
			mi[fila].SelectedIndex=mf[fila].SelectedIndex=59;
			imp[fila].Text="";
			hi[fila].Enabled=mi[fila].Enabled=hf[fila].Enabled=mf[fila].Enabled=imp[fila].Enabled=false;
		}

		/// <summary>
		/// Moves the shifts of day d to the front of the table, in their order, followed by the
		/// other days' shifts, also in their order, so that the rows and the scroll bar can address
		/// the day's shifts from index 0. sobjaux holds the table as it was.
		/// </summary>
		void Traspaso_Semanal(int d)
		{
			// The copies are taken first because the loop overwrites sobj while it reads; the
			// second pass must read entries that the first pass has already written over.
			sobjaux.dias=(int[])sobj.dias.Clone();
			sobjaux.datos=(string[])sobj.datos.Clone();
			sobjaux.inicios=(ushort[])sobj.inicios.Clone();
			sobjaux.finales=(ushort[])sobj.finales.Clone();
			int j=0;
			// Pass 0 takes the entries whose day equals d and pass 1 takes the rest, by comparing
			// the two booleans. For days [2,1,2,3] with d=2 the order becomes 2,2,1,3. j ends at
			// the old count, so the 0 end time after the table stays in place.
			for(int pasada=0;pasada<2;pasada++)
				for(int i=0;sobjaux.finales[i]!=0;i++)
					if((sobjaux.dias[i]==d)==(pasada==0))
					{
						sobj.dias[j]=sobjaux.dias[i];
						sobj.datos[j]=sobjaux.datos[i];
						sobj.inicios[j]=sobjaux.inicios[i];
						sobj.finales[j]=sobjaux.finales[i];
						j++;
					}
		}

		/// <summary>
		/// Number of shifts shown for the current day from index 0: every shift of a non-weekly
		/// table (dia 255), or those of dia, which Traspaso_Semanal put first.
		/// </summary>
		int Turnos()
		{
			int k=0;
			while(sobj.finales[k]!=0 && (dia==0xff || sobj.dias[k]==dia)) k++;
			return k;
		}

		/// <summary>
		/// binicial becomes the first index shown, and the four rows are redrawn with writes off;
		/// rows past the day's count are cleared and disabled. With 6 shifts and value 2, the rows
		/// show indices 2 to 5; with 3 shifts and value 0, row 3 is cleared.
		/// </summary>
		private void vSB1_ValueChanged(object sender, System.EventArgs e)
		{
			binicial=vSB1.Value;
			int k=Turnos();
			inicializa=false;
			for(int fila=0;fila<4;fila++)
			{
				int i=binicial+fila;
				if(i<k) Display_S(fila, i, sobj.inicios[i], sobj.finales[i], sobj.datos[i]);
				else Desactiva(fila);
			}
			inicializa=true;
		}

		/// <summary>
		/// Replaces the current day's shifts with ndiv shifts, the first starting at hini:mini and
		/// each lasting hinter:minter; each one ends a minute before the next starts. The other
		/// days' shifts are kept after them.
		/// </summary>
		private void bAplicar_Click(object sender, System.EventArgs e)
		{
			// Both values come from the downward lists: indices 17 and 29 give 6*60+30=390.
			int inicio=(23-hini.SelectedIndex)*60+(59-mini.SelectedIndex);
			int intervalo=(23-hinter.SelectedIndex)*60+(59-minter.SelectedIndex);
			// Only a weekly table is partitioned; with dia 255 every shift counts as the day's.
			if(dia!=0xff) Traspaso_Semanal(dia);
			// k counts the day's shifts at the front, and m counts the other days' shifts that
			// follow them.
			int k=Turnos();
			int m=0;
			while(sobj.finales[k+m]!=0) m++;
			int n=(int)ndiv.Value;
			// The cap keeps the table within 95 shifts: with m=90 and ndiv at 10, only 5 shifts
			// are made.
			if(n+m>95) n=95-m;
			// The other days' block moves from index k to index n, left or right depending on
			// whether n is below or above k; Array.Copy handles the overlap within one array.
			Array.Copy(sobj.dias,k,sobj.dias,n,m);
			Array.Copy(sobj.datos,k,sobj.datos,n,m);
			Array.Copy(sobj.inicios,k,sobj.inicios,n,m);
			Array.Copy(sobj.finales,k,sobj.finales,n,m);
			for(int i=0;i<n;i++)
			{
				// Adding 1439 subtracts one minute modulo a day. With inicio 360 and intervalo 480
				// the shifts are 360-839, 840-1319, then 1320 to 359, wrapping past midnight.
				sobj.inicios[i]=(ushort)((inicio+i*intervalo)%1440);
				sobj.finales[i]=(ushort)((inicio+(i+1)*intervalo+1439)%1440);
				sobj.dias[i]=dia;
				// A shift that takes the place of one of the day's old shifts keeps its text.
				if(i>=k) sobj.datos[i]="";
			}
			// Clearing from n+m up to 95 removes stale entries left when the day now has fewer
			// shifts, and puts a 0 end time after the last shift.
			for(int i=n+m;i<96;i++)
			{
				sobj.datos[i]="";
				sobj.inicios[i]=sobj.finales[i]=0;
			}
			ndiv.Value=n;
			vSB1.Enabled=n>4;
			if(n>4) vSB1.Maximum=n-4;
			// The handler is also called directly, because setting Value to the value it already
			// holds raises no ValueChanged event.
			vSB1.Value=0;
			vSB1_ValueChanged(vSB1, EventArgs.Empty);
		}

		/// <summary>
		/// Reads a number from a box; text that does not parse keeps the value it had.
		/// </summary>
		static ushort Valor(string texto, ushort actual)
		{
			try 
			{
				// Any failure falls to the catch, including an empty box or an overflow such as
				// "70000".
				return UInt16.Parse(texto);
			}
			catch { return actual; }
		}

		/// <summary>
		/// Ok: the records are copies, so the controls are written back into them here and then
		/// into the MainWindow record of the class being edited.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			// A resident font is stored as its list index, while 255 marks a TrueType font named
			// by namefont.
			if(rBresi.Checked) HeaderInfo.font=(ushort)lBTipo.SelectedIndex;
			else
			{
				HeaderInfo.font=255;
				HeaderInfo.namefont=lBtrue.Text;
			}
			HeaderInfo.altura=Valor(cBAltura.Text,HeaderInfo.altura);
			HeaderInfo.anchura=Valor(cBAnchura.Text,HeaderInfo.anchura);
			// Direction, like paragraph alignment below, is stored one-based as the list index
			// plus one, and the check boxes are stored as 1 or 0.
			HeaderInfo.dir=(ushort)(lBDir.SelectedIndex+1);
			HeaderInfo.rev=(ushort)(cBReverse.Checked ? 1 : 0);
			HeaderInfo.visible=(ushort)(cBVisible.Checked ? 1 : 0);
			HeaderInfo.gfont=(ushort)(cBgrafico.Checked ? 1 : 0);
			// Each case reads only the boxes that belong to that class of element.
			switch(tobj.clase)
			{
				case 0:
					tobj.textofijo=tBTexto.Text;
					break;
				case 13:
					// One '\n' ends every line, which is what Setup_Parrafo splits on; blank
					// lines at the end are dropped.
					string[] lineas=tBparrafo.Lines;
					int n=lineas.Length;
					while(n>0 && lineas[n-1]=="") n--;
					pobj.textofijo="";
					for(int i=0;i<n;i++) pobj.textofijo+=lineas[i]+"\n";
					pobj.interlin=Valor(tBinterlin.Text,pobj.interlin);
					pobj.alineado=(ushort)(listBox1.SelectedIndex+1);
					pobj.cab=HeaderInfo;
					MainWindow.parrafo_obj=pobj;
					break;
				case 1:
				case 2:
					tobj.textofijo=tBtit.Text;
					tobj.atri2=(ushort)(imptit.Checked ? 1 : 0);
					tobj.atri5=Valor(tBncamp2.Text,tobj.atri5);
					tobj.atri6=(ushort)(numerico.Checked ? 1 : 0);
					tobj.atri3=Valor(tBlong.Text,tobj.atri3);
					tobj.atri4=Valor(tBdec.Text,tobj.atri4);
					break;
				case 3:
					tobj.atri1=Valor(tBncamp.Text,tobj.atri1);
					break;
				case 4:
					tobj.atri1=Valor(tBposRS.Text,tobj.atri1);
					tobj.atri2=Valor(tBlonRS.Text,tobj.atri2);
					break;
				case 5:
					tobj.textofijo=tBtitc.Text;
					tobj.atri1=(ushort)(creciente.Checked ? 1 : 0);
					tobj.atri2=(ushort)(imptitc.Checked ? 1 : 0);
					tobj.atri5=Valor(tBlongc.Text,tobj.atri5);
					tobj.atri3=Valor(tBsalto.Text,tobj.atri3);
					tobj.atri4=Valor(tBfrec.Text,tobj.atri4);
					tobj.atri6=Valor(tBncont.Text,tobj.atri6);
					if(rBspaces.Checked) tobj.atri7=0;
					else if(rBcut.Checked) tobj.atri7=1;
					else if(rBzeros.Checked) tobj.atri7=2;
					break;
				case 6:
					tobj.atri1=Valor(tBlinaudit.Text,tobj.atri1);
					break;
				case 7:
					tobj.atri1=Valor(tBdgen.Text,tobj.atri1);
					break;
				case 8:
				case 9:
					// Classes 8 and 9 both edit the shift record, whose table the handlers above
					// have already changed in place.
					sobj.nshift=Valor(tBnshift.Text,sobj.nshift);
					sobj.cab=HeaderInfo;
					MainWindow.shift_obj=sobj;
					break;
				case 11:
					fobj.nfecha=Valor(tBnfecha.Text,fobj.nfecha);
					fobj.addD=Valor(tBad.Text,fobj.addD);
					fobj.addM=Valor(tBam.Text,fobj.addM);
					fobj.addY=Valor(tBay.Text,fobj.addY);
					fobj.titulo=tBtitulo.Text;
					fobj.imptit=cBimptit.Checked;
					// The Click handlers only ever set these flags, so they are taken from the
					// boxes as they are now.
					fobj.variable=cBvar.Checked;
					fobj.seven=cBsem.Checked;
					fobj.vhoraria=cBvhor.Checked;
					// If none of the three boxes is checked, tablai keeps its value. The byte cast
					// keeps only the low byte of the number, which validation limits to 1-10.
					if(cBmay.Checked) fobj.tablai=0;
					else if(cBmin.Checked) fobj.tablai=255;
					else if(cBotra.Checked) fobj.tablai=(byte)Valor(tBntabla.Text,fobj.tablai);
					fobj.cab=HeaderInfo;
					MainWindow.fecha_obj=fobj;
					break;
				case 12:
					hobj.nhora=Valor(tBnhora.Text,hobj.nhora);
					hobj.cab=HeaderInfo;
					MainWindow.hora_obj=hobj;
					break;
			}
			// Texts and paragraphs go back through texto_obj too: its clase tells MainWindow
			// whether a text (0) or a paragraph (13) is to be placed.
			if(tobj.clase<8 || tobj.clase==13)
			{
				tobj.cab=HeaderInfo;
				MainWindow.texto_obj=tobj;
			}
			// Setting DialogResult closes the form when it is shown modally, and the caller
			// receives OK.
			DialogResult=DialogResult.OK;
		}

		/// <summary>
		/// Builds the preview from the first ncampos codes, each looked up in displayfecha, with
		/// the chosen separator placed before every position but the first. Codes of 255 mark
		/// removed fields and are skipped.
		/// </summary>
		private void ComponeFecha()
		{
			muestra="";
			for(byte b=0;b<ncampos;b++)
				if(fobj.contenido[b]!=255) 
				{
					if(b!=0) muestra+=separa[cBseparador.SelectedIndex];
					muestra+=displayfecha[fobj.contenido[b]];
				}
			label1.Text=muestra;
		}

		/// <summary>
		/// The clicked button's Tag gives the code. Codes are appended at ncampos, up to 20 fields,
		/// and their group (codes 0-1, 2-5, 6-9, 10-13, 14-15 or 16-17) has its buttons disabled,
		/// so each group is used once. solouno records which variant of the group was chosen,
		/// numbered from 1. A code above 17 is appended without touching any group.
		/// </summary>
		private void b_Click(object sender, System.EventArgs e)
		{
			byte grupo=0;
			byte signo=Byte.Parse((sender as Button).Tag.ToString());
			if(ncampos<20)
			{
				fobj.contenido[ncampos]=signo;
				ncampos++;
				switch(signo)
				{
					case 0:
						solouno[1]=1;
						grupo=1;
						break;
					case 1:
						solouno[1]=2;
						grupo=1;
						break;
					case 2:
						solouno[2]=1;
						grupo=2;
						break;
					case 3:
						solouno[2]=2;
						grupo=2;
						break;
					case 4:
						solouno[2]=3;
						grupo=2;
						break;
					case 5:
						solouno[2]=4;
						grupo=2;
						break;
					case 6:
						solouno[3]=1;
						grupo=3;
						break;
					case 7:
						solouno[3]=2;
						grupo=3;
						break;
					case 8:
						solouno[3]=3;
						grupo=3;
						break;
					case 9:
						solouno[3]=4;
						grupo=3;
						break;
					case 10:
						solouno[4]=1;
						grupo=4;
						break;
					case 11:
						solouno[4]=2;
						grupo=4;
						break;
					case 12:
						solouno[4]=3;
						grupo=4;
						break;
					case 13:
						solouno[4]=4;
						grupo=4;
						break;
					case 14:
						solouno[5]=1;
						grupo=5;
						break;
					case 15:
						solouno[5]=2;
						grupo=5;
						break;
					case 16:
						solouno[6]=1;
						grupo=6;
						break;
					case 17:
						solouno[6]=2;
						grupo=6;
						break;
				}
				switch(grupo)
				{
					case 1:
						d1.Enabled=false;
						d2.Enabled=false;
						break;
					case 2:
						ds1.Enabled=ds2.Enabled=ds3.Enabled=ds4.Enabled=false;
						break;
					case 3:
						m1.Enabled=m2.Enabled=m3.Enabled=m4.Enabled=false;
						break;
					case 4:
						y1.Enabled=y2.Enabled=y3.Enabled=y4.Enabled=false;
						break;
					case 5:
						j1.Enabled=j2.Enabled=false;
						break;
					case 6:
						s1.Enabled=s2.Enabled=false;
						break;
				}
				ComponeFecha();
			}
		}

		/// <summary>
		/// Removes the last field: its slot goes back to 255, the count drops, and its group's
		/// buttons are enabled again. With no fields nothing happens.
		/// </summary>
		private void button3_Click(object sender, System.EventArgs e)
		{
			if(ncampos!=0)
			{
				byte quitar = fobj.contenido[ncampos-1];
				fobj.contenido[ncampos-1]=255;
				ncampos--;
				switch(quitar)
				{
					case 0:
					case 1:
						d1.Enabled=d2.Enabled=true;
						break;
					case 2:
					case 3:
					case 4:
					case 5:
						ds1.Enabled=ds2.Enabled=ds3.Enabled=ds4.Enabled=true;
						break;
					case 6:
					case 7:
					case 8:
					case 9:
						m1.Enabled=m2.Enabled=m3.Enabled=m4.Enabled=true;
						break;
					case 10:
					case 11:
					case 12:
					case 13:
						y1.Enabled=y2.Enabled=y3.Enabled=y4.Enabled=true;
						break;
					case 14:
					case 15:
						j1.Enabled=j2.Enabled=true;
						break;
					case 16:
					case 17:
						s1.Enabled=s2.Enabled=true;
						break;
				}
				ComponeFecha();
			}
		}
		/// <summary>
		/// The stored index is also what ComponeFecha uses to index separa.
		/// </summary>
		private void cBseparador_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			fobj.separador=(byte)cBseparador.SelectedIndex;
			ComponeFecha();
		}

		/// <summary>
		/// cBsem, cBvhor and cBvar act as a group in which checking one unchecks the others. The
		/// title box and its print box are enabled only with cBvar. Unchecking cBsem or cBvhor
		/// changes nothing here.
		/// </summary>
		private void cBsem_Click(object sender, System.EventArgs e)
		{
			if(cBsem.Checked) 
			{
				cBvhor.Checked=false;
				cBvar.Checked=false;
				tBtitulo.Enabled=false;
				cBimptit.Enabled=false;
				fobj.seven=true;
			}
		}

		private void cBvhor_Click(object sender, System.EventArgs e)
		{
			if(cBvhor.Checked) 
			{
				cBsem.Checked=false;
				cBvar.Checked=false;
				tBtitulo.Enabled=false;
				cBimptit.Enabled=false;
				fobj.vhoraria=true;
			}
		}

		private void cBvar_Click(object sender, System.EventArgs e)
		{
			if(cBvar.Checked) 
			{
				cBsem.Checked=false;
				cBvhor.Checked=false;
				tBtitulo.Enabled=true;
				cBimptit.Enabled=true;
				fobj.variable=true;
			}
			else
			{
				tBtitulo.Enabled=false;
				cBimptit.Enabled=false;
				fobj.variable=false;				
			}
		}

		/// <summary>
		/// cBmay, cBmin and cBotra work the same way; only cBotra enables tBntabla, whose number
		/// becomes tablai on Ok.
		/// </summary>
		private void cBmay_Click(object sender, System.EventArgs e)
		{
			if(cBmay.Checked) 
			{
				cBmin.Checked=false;
				cBotra.Checked=false;
				tBntabla.Enabled=false;
				fobj.tablai=0;
				tBntabla.Enabled=false;
			}
		}

		private void cBmin_Click(object sender, System.EventArgs e)
		{
			if(cBmin.Checked) 
			{
				cBmay.Checked=false;
				cBotra.Checked=false;
				tBntabla.Enabled=false;
				fobj.tablai=255;
				tBntabla.Enabled=false;
			}
		}

		private void cBotra_Click(object sender, System.EventArgs e)
		{
			if(cBotra.Checked) 
			{
				cBmay.Checked=false;
				cBmin.Checked=false;
				tBntabla.Enabled=true;
			}
		}

		/// <summary>
		/// Same as ComponeFecha, but for the time record, using displayhora and cBhseparador, and
		/// shown in label3.
		/// </summary>
		private void ComponeHora()
		{
			muestra="";
			for(byte b=0;b<ncampos;b++)
				if(hobj.contenido[b]!=255) 
				{
					if(b!=0) muestra+=separa[cBhseparador.SelectedIndex];
					muestra+=displayhora[hobj.contenido[b]];
				}
			label3.Text=muestra;
		}

		/// <summary>
		/// Like b_Click, but for time fields: codes 0-3, 4-5, 6-7 and 8-9 form four groups, with at
		/// most 10 fields. ncampos is the same counter the date buttons use.
		/// </summary>
		private void h_Click(object sender, System.EventArgs e)
		{
			byte grupo=0;
			byte signo=Byte.Parse((sender as Button).Tag.ToString());
			if(ncampos<10)
			{
				hobj.contenido[ncampos]=signo;
				ncampos++;
				switch(signo)
				{
					case 0:
						solouno[1]=1;
						grupo=1;
						break;
					case 1:
						solouno[1]=2;
						grupo=1;
						break;
					case 2:
						solouno[1]=3;
						grupo=1;
						break;
					case 3:
						solouno[1]=4;
						grupo=1;
						break;
					case 4:
						solouno[2]=1;
						grupo=2;
						break;
					case 5:
						solouno[2]=2;
						grupo=2;
						break;
					case 6:
						solouno[3]=1;
						grupo=3;
						break;
					case 7:
						solouno[3]=2;
						grupo=3;
						break;
					case 8:
						solouno[4]=1;
						grupo=4;
						break;
					case 9:
						solouno[4]=2;
						grupo=4;
						break;
				}
				switch(grupo)
				{
					case 1:
						h124.Enabled=false;
						h224.Enabled=false;
						h112.Enabled=false;
						h212.Enabled=false;
						break;
					case 2:
						min1.Enabled=min2.Enabled=false;
						break;
					case 3:
						seg1.Enabled=seg2.Enabled=false;
						break;
					case 4:
						ampm.Enabled=_ampm.Enabled=false;
						break;
				}
				ComponeHora();
			}
		}

		/// <summary>
		/// Undoes h_Click for the last field and re-enables its group.
		/// </summary>
		private void button12_Click(object sender, System.EventArgs e)
		{
			if(ncampos!=0)
			{
				byte quitar = hobj.contenido[ncampos-1];
				hobj.contenido[ncampos-1]=255;
				ncampos--;
				switch(quitar)
				{
					case 0:
					case 1:
					case 2:
					case 3:
						h124.Enabled=h224.Enabled=true;
						h112.Enabled=h212.Enabled=true;
						break;
					case 4:
					case 5:
						min1.Enabled=min2.Enabled=true;
						break;
					case 6:
					case 7:
						seg1.Enabled=seg2.Enabled=true;
						break;
					case 8:
					case 9:
						ampm.Enabled=_ampm.Enabled=true;
						break;
				}
				ComponeHora();
			}
		}

		private void cBhseparador_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			hobj.separador=(byte)cBhseparador.SelectedIndex;
			ComponeHora();
		}


		private void Textos_Activated(object sender, System.EventArgs e)
		{
			tBTexto.Focus();
		}

		/// <summary>
		/// The chosen mode sets the class that button1_Click switches on, and only that mode's
		/// boxes are enabled.
		/// </summary>
		private void rB1_CheckedChanged(object sender, System.EventArgs e)
		{
			if(SingleLineRadio.Checked)
			{
				// Back from paragraph mode: the new element is a fixed text again.
				tobj.clase=0;
				tBTexto.Focus();
				tBTexto.Enabled=true;
				tBparrafo.Enabled=false;
				listBox1.Enabled=false;
				tBinterlin.Enabled=false;
				stinterlin.Enabled=false;
				stmm.Enabled=false;
			}
			else
			{
				tobj.clase=13;
				tBparrafo.Focus();
				tBparrafo.Enabled=true;
				listBox1.Enabled=true;
				tBinterlin.Enabled=true;
				stinterlin.Enabled=true;
				stmm.Enabled=true;
				tBTexto.Enabled=false;
				// The spacing box is refilled from the stored paragraph each time paragraph mode
				// is chosen.
				tBinterlin.Text=pobj.interlin.ToString();
			}
		}

		private void Textos_Load(object sender, System.EventArgs e)
		{
			
		}

		/// <summary>
		/// The box holds a one-based number and nt is zero-based. Text that does not parse, a 0, or
		/// a number above 10 all fall back to index 0.
		/// </summary>
		public void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(tabControl1.SelectedTab==tTabla)
			{
				try 
				{
					nt = UInt16.Parse(tBntabla.Text);
					nt--;
				}
				catch { nt = 0;}
				if(nt<0 || nt>9) nt=0;
				Display_Tabla();
			}
		}

		private void bSave_Click(object sender, System.EventArgs e)
		{
			Recupera_datostabla();
		}

		/// <summary>
		/// After confirmation, clears the day boxes of panel2 (Tags 0 to 6) and the matching names
		/// of table nt. Every TextBox in panel2 needs a numeric Tag, since each one is parsed on
		/// every pass. The dialog is disposed whether or not it was confirmed.
		/// </summary>
		private void button4_Click(object sender, System.EventArgs e)
		{
			Aviso2 m = new Aviso2();
			m.mensaje.Text="Are you sure?";
			if(m.ShowDialog()==DialogResult.OK) 
			{
				for(int i=0;i<7;i++)
					foreach (Control ct in panel2.Controls)
						if(ct is TextBox && int.Parse(ct.Tag.ToString())==i) 
						{
							MainWindow.tablas[nt].dias[i]="";
							(ct as TextBox).Text="";
						}
			}
			m.Dispose();
		}

		/// <summary>
		/// Same for panel3, where Tags 7 to 18 map to meses 0 to 11; for example, Tag 7 maps to
		/// meses[0].
		/// </summary>
		private void button5_Click(object sender, System.EventArgs e)
		{
			Aviso2 m = new Aviso2();
			m.mensaje.Text="Are you sure?";
			if(m.ShowDialog()==DialogResult.OK) 
			{
				for(int i=7;i<19;i++)
					foreach (Control ct in panel3.Controls)
						if(ct is TextBox && int.Parse(ct.Tag.ToString())==i) 
						{
							MainWindow.tablas[nt].meses[i-7]="";
							(ct as TextBox).Text="";
						}
			}
			m.Dispose();
		}

		/// <summary>
		/// The spinner is one-based, while nt is the zero-based table index.
		/// </summary>
		private void ntabla_ValueChanged(object sender, System.EventArgs e)
		{
			nt = (UInt16)ntabla.Value;
			nt--;
			Display_Tabla();
		}

		/// <summary>
		/// One handler serves many boxes: the sender picks an inclusive range and the text shown in
		/// the error. Text that does not parse becomes -1, which is below every lower bound and so
		/// always fails. A box that is not listed keeps both limits at 0, so only 0 passes. On
		/// failure e.Cancel keeps the focus in the box, the text is selected, and the error shows
		/// errorMsg with the range.
		/// </summary>
		private void CasillasTexto_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			int lim_inf=0;
			int lim_sup=0;
			string sal="";
			if( (sender as TextBox) == tBncamp)   
			{
				lim_inf=1;
				lim_sup=20;
				sal="1-20";
			}
			else if( (sender as TextBox) == tBncamp2)   
			{
				lim_inf=1;
				lim_sup=100;
				sal="1-100";
			}
			else if( (sender as TextBox) == tBdec) 
			{
				lim_inf=0;
				lim_sup=9;
				sal="0-9";
			}
			else if( (sender as TextBox) == tBposRS) 
			{
				lim_inf=1;
				lim_sup=65535;
				sal="1-65535";
			}
			else if( (sender as TextBox) == tBlonRS) 
			{
				lim_inf=1;
				lim_sup=255;
				sal="1-255";
			}
			else if( (sender as TextBox) == tBlinaudit) 
			{
				lim_inf=1;
				lim_sup=2;
				sal="1-2";
			}
			else if( (sender as TextBox) == tBdgen) 
			{
				lim_inf=1;
				lim_sup=5;
				sal="1-5";
			}  
			else if( (sender as TextBox) == tBlong && numerico.Checked==false) 
			{
				lim_inf=1;
				lim_sup=255;
				sal="1-255";
			}
			else if( (sender as TextBox) == tBlong && numerico.Checked==true) 
			{
				lim_inf=1;
				lim_sup=9;
				sal="1-9";
			}
			else if( (sender as TextBox) == tBinterlin) 
			{
				lim_inf=1;
				lim_sup=40;
				sal="1-40";
			}
			else if( (sender as TextBox) == tBnshift) 
			{
				lim_inf=1;
				lim_sup=100;
				sal="1-100";
			}
			else if( (sender as TextBox) == tBnfecha) 
			{
				lim_inf=1;
				lim_sup=100;
				sal="1-100";
			}
			else if( (sender as TextBox) == tBnhora) 
			{
				lim_inf=1;
				lim_sup=100;
				sal="1-100";
			}
			else if( (sender as TextBox) == tBncont) 
			{
				lim_inf=1;
				lim_sup=100;
				sal="1-100";
			}
			else if( (sender as TextBox) == tBsalto) 
			{
				lim_inf=1;
				lim_sup=127;
				sal="1-127";
			}
			else if( (sender as TextBox) == tBfrec) 
			{
				lim_inf=1;
				lim_sup=127;
				sal="1-127";
			}
			else if( (sender as TextBox) == tBlongc) 
			{
				lim_inf=1;
				lim_sup=9;
				sal="1-9";
			}
			else if( (sender as TextBox) == tBntabla) 
			{
				lim_inf=1;
				lim_sup=10;
				sal="1-10";
			}
			else if( (sender as TextBox)	== tBad)
			{
				lim_inf=0;
				lim_sup=999;
				sal="0-999";
			}
			else if( (sender as TextBox) == tBam)
			{
				lim_inf=0;
				lim_sup=999;
				sal="0-999";
			}
			else if( (sender as TextBox) == tBay)
			{
				lim_inf=0;
				lim_sup=99;
				sal="0-99";
			}
			int valor;
			try 
			{
				valor=int.Parse((sender as TextBox).Text);
			}
			catch 
			{
				valor=-1;
			}
			if(valor>lim_sup || valor<lim_inf)
			{
				e.Cancel=true;
				(sender as TextBox).Select(0,(sender as TextBox).Text.Length);
				errorProvider1.SetError((sender as Control),errorMsg+" "+sal);
			}
		}

		/// <summary>
		/// Validated runs only when validation was not cancelled, and it clears the error set
		/// above.
		/// </summary>
		private void CasillasTexto_Validated(object sender, System.EventArgs e)
		{
			errorProvider1.SetError((sender as Control),"");
		}

		/// <summary>
		/// The font is stored in HeaderInfo before Invalidate, because pictureBox1_Paint loads the
		/// file named by HeaderInfo.namefont.
		/// </summary>
		private void listBox2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			HeaderInfo.font=255;
			HeaderInfo.namefont=lBtrue.Text;
			pictureBox1.Invalidate();
		}

		private void pictureBox1_Paint(object sender, PaintEventArgs e)
		{
			// A sample of the TrueType font chosen in lBtrue, drawn as CargaFont draws its
			// preview: in the first style the family has, anti-aliased, in dark red.
			if (lBtrue.SelectedIndex < 0)
				return;
			using (PrivateFontCollection pfc = new PrivateFontCollection())
			{
				pfc.AddFontFile(MainWindow.NombreTTF(HeaderInfo.namefont));
				// Bold with Italic is used only when the family has none of the five styles tried.
				FontStyle estilo = FontStyle.Bold | FontStyle.Italic;
				foreach (FontStyle s in new FontStyle[] { FontStyle.Regular, FontStyle.Bold, FontStyle.Italic, FontStyle.Strikeout, FontStyle.Underline })
				{
					if (pfc.Families[0].IsStyleAvailable(s))
					{
						estilo = s;
						break;
					}
				}
				using (Font fontdibuja = new Font(pfc.Families[0], (float)20.0, estilo))
				{
					e.Graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
					e.Graphics.DrawString("ABCDEabcde012345", fontdibuja, Brushes.DarkRed, pictureBox1.ClientRectangle);
				}
			}
		}

		/// <summary>
		/// With a resident font, the TrueType list and cBgrafico are disabled, and
		/// rBtrue_CheckedChanged does the reverse. Only the handler of the newly checked button
		/// acts.
		/// </summary>
		private void rBresi_CheckedChanged(object sender, System.EventArgs e)
		{
			if(rBresi.Checked)
			{
				lBTipo.Enabled=true;
				lBtrue.Enabled=false;
				cBgrafico.Enabled=false;
			}
		}

		private void rBtrue_CheckedChanged(object sender, System.EventArgs e)
		{
			if(rBtrue.Checked)
			{
				lBTipo.Enabled=false;
				lBtrue.Enabled=true;
				cBgrafico.Enabled=true;
			}
		}

		/// <summary>
		/// The help topic follows the selected tab's Name: the date and table pages share one
		/// topic, and any other tab gets the text topic.
		/// </summary>
		private void button6_Click(object sender, System.EventArgs e)
		{
			if(tabControl1.SelectedTab.Name=="tAspecto")
			{
				Help.ShowHelp(this,MainWindow.helpProvider1.HelpNamespace,HelpNavigator.TopicId,MainWindow.help_tiposletra);
			}
			else
				if(tabControl1.SelectedTab.Name=="tFecha" || tabControl1.SelectedTab.Name=="tTabla")
			{
				Help.ShowHelp(this,MainWindow.helpProvider1.HelpNamespace,HelpNavigator.TopicId,MainWindow.help_fecha);
			}
			else
				if(tabControl1.SelectedTab.Name=="tHora")
			{
				Help.ShowHelp(this,MainWindow.helpProvider1.HelpNamespace,HelpNavigator.TopicId,MainWindow.help_hora);
			}
			else
				Help.ShowHelp(this,MainWindow.helpProvider1.HelpNamespace,HelpNavigator.TopicId,MainWindow.help_texto);
		}

		/// <summary>
		/// Limits the title to 60 bytes as counted by MainWindow.NumeroBytes. Cutting the last
		/// character sets Text, which raises this handler again, so pasted text is trimmed one
		/// character at a time until it fits, and the caret moves to the end. Otherwise the form's
		/// own OnTextChanged is called with the event.
		/// </summary>
		private void tBtit_TextChanged(object sender, System.EventArgs e)
		{
			if(MainWindow.NumeroBytes(tBtit.Text)>60) 
			{
				tBtit.Text=tBtit.Text.Substring(0,tBtit.Text.Length-1);
				tBtit.SelectionStart=tBtit.Text.Length;
			}
			else base.OnTextChanged (e);
		}

		/// <summary>
		/// Same 60-byte limit, applied to tBtitulo.
		/// </summary>
		private void tBtitulo_TextChanged(object sender, System.EventArgs e)
		{
			if(MainWindow.NumeroBytes(tBtitulo.Text)>60) 
			{
				tBtitulo.Text=tBtitulo.Text.Substring(0,tBtitulo.Text.Length-1);
				tBtitulo.SelectionStart=tBtitulo.Text.Length;
			}
			else  base.OnTextChanged (e);
		}

		/// <summary>
		/// Same rule with a 25-byte limit, applied to whichever box raised the event.
		/// </summary>
		private void tdia0_TextChanged(object sender, System.EventArgs e)
		{
			TextBox tb = (sender as TextBox);
			if(MainWindow.NumeroBytes(tb.Text)>25) 
			{
				tb.Text=tb.Text.Substring(0,tb.Text.Length-1);
				tb.SelectionStart=tb.Text.Length;
			}
			else  base.OnTextChanged (e);
		}

		/// <summary>
		/// Components owned by the form are disposed only on an explicit Dispose call, not from the
		/// finalizer.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
