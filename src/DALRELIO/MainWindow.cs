/*
 * Builds the main window's menus, toolbars, rulers, canvas, status strip and scroll bars, and
 * connects their events to handlers.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.Windows.Forms;
using AbcnetDualLib;

namespace DALRELIO
{		
	public partial class MainWindow:System.Windows.Forms.Form
	{
		/// <summary>
		/// Both scroll bars share one ValueChanged handler, and matching menu items and toolbar
		/// buttons share Click handlers.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
			this.mainMenu = new System.Windows.Forms.MenuStrip();
			this.fileM = new System.Windows.Forms.ToolStripMenuItem();
			this.newM = new System.Windows.Forms.ToolStripMenuItem();
			this.openM = new System.Windows.Forms.ToolStripMenuItem();
			this.saveM = new System.Windows.Forms.ToolStripMenuItem();
			this.saveassM = new System.Windows.Forms.ToolStripMenuItem();
			this.rotateFM = new System.Windows.Forms.ToolStripMenuItem();
			this.deletefileM = new System.Windows.Forms.ToolStripMenuItem();
			this.labelparametersM = new System.Windows.Forms.ToolStripMenuItem();
			this.importarM = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.printM = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.recientesM = new System.Windows.Forms.ToolStripMenuItem();
			this.salirM = new System.Windows.Forms.ToolStripMenuItem();
			this.editM = new System.Windows.Forms.ToolStripMenuItem();
			this.undoM = new System.Windows.Forms.ToolStripMenuItem();
			this.redoM = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.cutM = new System.Windows.Forms.ToolStripMenuItem();
			this.copyM = new System.Windows.Forms.ToolStripMenuItem();
			this.pasteM = new System.Windows.Forms.ToolStripMenuItem();
			this.rotateM = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.deleteM = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.selectAllM = new System.Windows.Forms.ToolStripMenuItem();
			this.setupM = new System.Windows.Forms.ToolStripMenuItem();
			this.multiplefieldsM = new System.Windows.Forms.ToolStripMenuItem();
			this.languageM = new System.Windows.Forms.ToolStripMenuItem();
			this.lang1 = new System.Windows.Forms.ToolStripMenuItem();
			this.lang2 = new System.Windows.Forms.ToolStripMenuItem();
			this.lang3 = new System.Windows.Forms.ToolStripMenuItem();
			this.lang4 = new System.Windows.Forms.ToolStripMenuItem();
			this.lang5 = new System.Windows.Forms.ToolStripMenuItem();
			this.lang8 = new System.Windows.Forms.ToolStripMenuItem();
			this.lang9 = new System.Windows.Forms.ToolStripMenuItem();
			this.helpM = new System.Windows.Forms.ToolStripMenuItem();
			this.showHelpM = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutM = new System.Windows.Forms.ToolStripMenuItem();
			this.toolS = new System.Windows.Forms.ToolStrip();
			this.selectB = new System.Windows.Forms.ToolStripButton();
			this.textB = new System.Windows.Forms.ToolStripButton();
			this.barcodeB = new System.Windows.Forms.ToolStripButton();
			this.logoB = new System.Windows.Forms.ToolStripButton();
			this.lineB = new System.Windows.Forms.ToolStripButton();
			this.frameB = new System.Windows.Forms.ToolStripButton();
			this.dateB = new System.Windows.Forms.ToolStripButton();
			this.timeB = new System.Windows.Forms.ToolStripButton();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
			this.rulerXBox = new System.Windows.Forms.PictureBox();
			this.rulerYBox = new System.Windows.Forms.PictureBox();
			this.saveasM = new System.Windows.Forms.ToolStripMenuItem();
			this.menuTextos = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.textoFijoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.multipleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.rSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.campoVariableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.contadorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.auditCodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.shiftCodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.shiftCodeStoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.datoGeneralToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.variableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.openB = new System.Windows.Forms.ToolStripButton();
			this.saveB = new System.Windows.Forms.ToolStripButton();
			this.deletefileB = new System.Windows.Forms.ToolStripButton();
			this.printB = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.undoB = new System.Windows.Forms.ToolStripButton();
			this.redoB = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.cutB = new System.Windows.Forms.ToolStripButton();
			this.copyB = new System.Windows.Forms.ToolStripButton();
			this.pasteB = new System.Windows.Forms.ToolStripButton();
			this.rotateB = new System.Windows.Forms.ToolStripButton();
			this.deleteB = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.zoomoutB = new System.Windows.Forms.ToolStripButton();
			this.zoomComboBox = new System.Windows.Forms.ToolStripComboBox();
			this.zoominB = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.ayudaB = new System.Windows.Forms.ToolStripButton();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.newB = new System.Windows.Forms.ToolStripButton();
			this.rotateLB = new System.Windows.Forms.ToolStripButton();
			this.canvasBox = new System.Windows.Forms.PictureBox();
			this.hScroll = new System.Windows.Forms.HScrollBar();
			this.vScroll = new System.Windows.Forms.VScrollBar();
			this.bderMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.cortarM = new System.Windows.Forms.ToolStripMenuItem();
			this.copiarM = new System.Windows.Forms.ToolStripMenuItem();
			this.pegarM = new System.Windows.Forms.ToolStripMenuItem();
			this.mainMenu.SuspendLayout();
			this.toolS.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.rulerXBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rulerYBox)).BeginInit();
			this.menuTextos.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.canvasBox)).BeginInit();
			this.bderMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainMenu
			// 
			this.mainMenu.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.fileM,
									this.editM,
									this.setupM,
									this.multiplefieldsM,
									this.languageM,
									this.helpM});
			this.mainMenu.Location = new System.Drawing.Point(0, 0);
			this.mainMenu.Name = "mainMenu";
			this.mainMenu.Size = new System.Drawing.Size(824, 24);
			this.mainMenu.TabIndex = 0;
			this.mainMenu.Text = "menuStrip1";
			// 
			// fileM
			// 
			this.fileM.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.newM,
									this.openM,
									this.saveM,
									this.saveassM,
									this.rotateFM,
									this.deletefileM,
									this.labelparametersM,
									this.importarM,
									this.toolStripSeparator3,
									this.printM,
									this.toolStripSeparator8,
									this.recientesM,
									this.salirM});
			this.fileM.Name = "fileM";
			this.fileM.Size = new System.Drawing.Size(40, 20);
			this.fileM.Text = "File";
			// 
			// newM
			// 
			this.newM.Image = ((System.Drawing.Image)(resources.GetObject("newM.Image")));
			this.newM.Name = "newM";
			this.newM.ShortcutKeyDisplayString = "Ctrl+N";
			this.newM.Size = new System.Drawing.Size(179, 22);
			this.newM.Text = "New";
			this.newM.Click += new System.EventHandler(this.newM_Click);
			// 
			// openM
			// 
			this.openM.Image = ((System.Drawing.Image)(resources.GetObject("openM.Image")));
			this.openM.Name = "openM";
			this.openM.ShortcutKeyDisplayString = "Ctrl+O";
			this.openM.Size = new System.Drawing.Size(179, 22);
			this.openM.Text = "Open";
			this.openM.Click += new System.EventHandler(this.openM_Click);
			// 
			// saveM
			// 
			this.saveM.Image = ((System.Drawing.Image)(resources.GetObject("saveM.Image")));
			this.saveM.Name = "saveM";
			this.saveM.ShortcutKeyDisplayString = "Ctrl+S";
			this.saveM.Size = new System.Drawing.Size(179, 22);
			this.saveM.Text = "Save";
			this.saveM.Click += new System.EventHandler(this.saveM_Click);
			// 
			// saveassM
			// 
			this.saveassM.Name = "saveassM";
			this.saveassM.Size = new System.Drawing.Size(179, 22);
			this.saveassM.Text = "Save as ...";
			this.saveassM.Click += new System.EventHandler(this.saveassM_Click);
			// 
			// rotateFM
			// 
			this.rotateFM.Image = ((System.Drawing.Image)(resources.GetObject("rotateFM.Image")));
			this.rotateFM.Name = "rotateFM";
			this.rotateFM.Size = new System.Drawing.Size(179, 22);
			this.rotateFM.Text = "Girar etiqueta";
			this.rotateFM.Click += new System.EventHandler(this.rotateLB_Click);
			// 
			// deletefileM
			// 
			this.deletefileM.Image = ((System.Drawing.Image)(resources.GetObject("deletefileM.Image")));
			this.deletefileM.Name = "deletefileM";
			this.deletefileM.ShowShortcutKeys = false;
			this.deletefileM.Size = new System.Drawing.Size(179, 22);
			this.deletefileM.Text = "Eliminar";
			this.deletefileM.Click += new System.EventHandler(this.deletefileM_Click);
			// 
			// labelparametersM
			// 
			this.labelparametersM.Name = "labelparametersM";
			this.labelparametersM.Size = new System.Drawing.Size(179, 22);
			this.labelparametersM.Text = "labelparametersM";
			this.labelparametersM.Click += new System.EventHandler(this.labelparametersM_Click);
			// 
			// importarM
			// 
			this.importarM.Name = "importarM";
			this.importarM.Size = new System.Drawing.Size(179, 22);
			this.importarM.Text = "Importar de JDS4";
			this.importarM.Click += new System.EventHandler(this.importarM_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(176, 6);
			// 
			// printM
			// 
			this.printM.Image = ((System.Drawing.Image)(resources.GetObject("printM.Image")));
			this.printM.Name = "printM";
			this.printM.ShortcutKeyDisplayString = "Ctrl+P";
			this.printM.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Control)));
			this.printM.Size = new System.Drawing.Size(179, 22);
			this.printM.Text = "Print";
			this.printM.Click += new System.EventHandler(this.printM_Click);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size(176, 6);
			// 
			// recientesM
			// 
			this.recientesM.Name = "recientesM";
			this.recientesM.Size = new System.Drawing.Size(179, 22);
			this.recientesM.Text = "Recientes";
			// 
			// salirM
			// 
			this.salirM.Name = "salirM";
			this.salirM.Size = new System.Drawing.Size(179, 22);
			this.salirM.Text = "Salir";
			this.salirM.Click += new System.EventHandler(this.salirM_Click);
			// 
			// editM
			// 
			this.editM.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.undoM,
									this.redoM,
									this.toolStripSeparator5,
									this.cutM,
									this.copyM,
									this.pasteM,
									this.rotateM,
									this.toolStripSeparator6,
									this.deleteM,
									this.toolStripSeparator7,
									this.selectAllM});
			this.editM.Name = "editM";
			this.editM.Size = new System.Drawing.Size(41, 20);
			this.editM.Text = "Edit";
			// 
			// undoM
			// 
			this.undoM.Image = ((System.Drawing.Image)(resources.GetObject("undoM.Image")));
			this.undoM.Name = "undoM";
			this.undoM.ShortcutKeyDisplayString = "Ctrl+Z";
			this.undoM.Size = new System.Drawing.Size(215, 22);
			this.undoM.Text = "Deshacer";
			this.undoM.Click += new System.EventHandler(this.undoB_Click);
			// 
			// redoM
			// 
			this.redoM.Image = ((System.Drawing.Image)(resources.GetObject("redoM.Image")));
			this.redoM.Name = "redoM";
			this.redoM.ShortcutKeyDisplayString = "Ctrl+Y";
			this.redoM.Size = new System.Drawing.Size(215, 22);
			this.redoM.Text = "Rehacer";
			this.redoM.Click += new System.EventHandler(this.redoB_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(212, 6);
			// 
			// cutM
			// 
			this.cutM.Image = ((System.Drawing.Image)(resources.GetObject("cutM.Image")));
			this.cutM.Name = "cutM";
			this.cutM.ShortcutKeyDisplayString = "Ctrl+X";
			this.cutM.Size = new System.Drawing.Size(215, 22);
			this.cutM.Text = "Cut";
			this.cutM.Click += new System.EventHandler(this.cutB_Click);
			// 
			// copyM
			// 
			this.copyM.Image = ((System.Drawing.Image)(resources.GetObject("copyM.Image")));
			this.copyM.Name = "copyM";
			this.copyM.ShortcutKeyDisplayString = "Ctrl+C";
			this.copyM.Size = new System.Drawing.Size(215, 22);
			this.copyM.Text = "Copy";
			this.copyM.Click += new System.EventHandler(this.copyB_Click);
			// 
			// pasteM
			// 
			this.pasteM.Image = ((System.Drawing.Image)(resources.GetObject("pasteM.Image")));
			this.pasteM.Name = "pasteM";
			this.pasteM.ShortcutKeyDisplayString = "Ctrl+V";
			this.pasteM.Size = new System.Drawing.Size(215, 22);
			this.pasteM.Text = "Paste";
			this.pasteM.Click += new System.EventHandler(this.pasteB_Click);
			// 
			// rotateM
			// 
			this.rotateM.Image = ((System.Drawing.Image)(resources.GetObject("rotateM.Image")));
			this.rotateM.Name = "rotateM";
			this.rotateM.Size = new System.Drawing.Size(215, 22);
			this.rotateM.Text = "Rotate";
			this.rotateM.Click += new System.EventHandler(this.rotateB_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(212, 6);
			// 
			// deleteM
			// 
			this.deleteM.Image = ((System.Drawing.Image)(resources.GetObject("deleteM.Image")));
			this.deleteM.Name = "deleteM";
			this.deleteM.ShortcutKeyDisplayString = "Del";
			this.deleteM.Size = new System.Drawing.Size(215, 22);
			this.deleteM.Text = "Delete";
			this.deleteM.Click += new System.EventHandler(this.deleteB_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(212, 6);
			// 
			// selectAllM
			// 
			this.selectAllM.Name = "selectAllM";
			this.selectAllM.ShortcutKeyDisplayString = "Ctrl+A";
			this.selectAllM.Size = new System.Drawing.Size(215, 22);
			this.selectAllM.Text = "Seleccionar todo";
			this.selectAllM.Click += new System.EventHandler(this.selectAllM_Click);
			// 
			// setupM
			// 
			this.setupM.Name = "setupM";
			this.setupM.Size = new System.Drawing.Size(53, 20);
			this.setupM.Text = "Setup";
			this.setupM.Click += new System.EventHandler(this.setupM_Click);
			// 
			// multiplefieldsM
			// 
			this.multiplefieldsM.Name = "multiplefieldsM";
			this.multiplefieldsM.Size = new System.Drawing.Size(98, 20);
			this.multiplefieldsM.Text = "Multiple fields";
			this.multiplefieldsM.Click += new System.EventHandler(this.multiplefieldsM_Click);
			// 
			// languageM
			// 
			this.languageM.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.languageM.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.lang1,
									this.lang2,
									this.lang3,
									this.lang4,
									this.lang5,
									this.lang8,
									this.lang9});
			this.languageM.Name = "languageM";
			this.languageM.Size = new System.Drawing.Size(75, 20);
			this.languageM.Text = "Language";
			// 
			// lang1
			// 
			this.lang1.Name = "lang1";
			this.lang1.Size = new System.Drawing.Size(133, 22);
			this.lang1.Tag = "0";
			this.lang1.Text = "Español";
			this.lang1.Click += new System.EventHandler(this.cambioidioma_Click);
			// 
			// lang2
			// 
			this.lang2.Name = "lang2";
			this.lang2.Size = new System.Drawing.Size(133, 22);
			this.lang2.Tag = "1";
			this.lang2.Text = "Français";
			this.lang2.Click += new System.EventHandler(this.cambioidioma_Click);
			// 
			// lang3
			// 
			this.lang3.Name = "lang3";
			this.lang3.Size = new System.Drawing.Size(133, 22);
			this.lang3.Tag = "2";
			this.lang3.Text = "Italiano";
			this.lang3.Click += new System.EventHandler(this.cambioidioma_Click);
			// 
			// lang4
			// 
			this.lang4.Name = "lang4";
			this.lang4.Size = new System.Drawing.Size(133, 22);
			this.lang4.Tag = "3";
			this.lang4.Text = "English";
			this.lang4.Click += new System.EventHandler(this.cambioidioma_Click);
			// 
			// lang5
			// 
			this.lang5.Name = "lang5";
			this.lang5.Size = new System.Drawing.Size(133, 22);
			this.lang5.Tag = "4";
			this.lang5.Text = "Deutsch";
			this.lang5.Click += new System.EventHandler(this.cambioidioma_Click);
			// 
			// lang8
			// 
			this.lang8.Name = "lang8";
			this.lang8.Size = new System.Drawing.Size(133, 22);
			this.lang8.Tag = "5";
			this.lang8.Text = "Portugues";
			this.lang8.Click += new System.EventHandler(this.cambioidioma_Click);
			// 
			// lang9
			// 
			this.lang9.Name = "lang9";
			this.lang9.Size = new System.Drawing.Size(133, 22);
			this.lang9.Tag = "8";
			this.lang9.Text = "Svenska";
			this.lang9.Click += new System.EventHandler(this.cambioidioma_Click);
			// 
			// helpM
			// 
			this.helpM.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.showHelpM,
									this.aboutM});
			this.helpM.Name = "helpM";
			this.helpM.Size = new System.Drawing.Size(45, 20);
			this.helpM.Text = "Help";
			// 
			// showHelpM
			// 
			this.showHelpM.Image = ((System.Drawing.Image)(resources.GetObject("showHelpM.Image")));
			this.showHelpM.Name = "showHelpM";
			this.showHelpM.ShortcutKeyDisplayString = "F1";
			this.showHelpM.Size = new System.Drawing.Size(159, 22);
			this.showHelpM.Text = "Show Help";
			this.showHelpM.Click += new System.EventHandler(this.ayudaB_Click);
			// 
			// aboutM
			// 
			this.aboutM.Name = "aboutM";
			this.aboutM.Size = new System.Drawing.Size(159, 22);
			this.aboutM.Text = "About";
			this.aboutM.Click += new System.EventHandler(this.aboutM_Click);
			// 
			// toolS
			// 
			this.toolS.AutoSize = false;
			this.toolS.Dock = System.Windows.Forms.DockStyle.Left;
			this.toolS.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolS.ImageScalingSize = new System.Drawing.Size(22, 22);
			this.toolS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.selectB,
									this.textB,
									this.barcodeB,
									this.logoB,
									this.lineB,
									this.frameB,
									this.dateB,
									this.timeB});
			this.toolS.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
			this.toolS.Location = new System.Drawing.Point(0, 53);
			this.toolS.Name = "toolS";
			this.toolS.Size = new System.Drawing.Size(36, 434);
			this.toolS.TabIndex = 2;
			this.toolS.Text = "toolStrip2";
			// 
			// selectB
			// 
			this.selectB.CheckOnClick = true;
			this.selectB.ForeColor = System.Drawing.Color.Navy;
			this.selectB.Image = ((System.Drawing.Image)(resources.GetObject("selectB.Image")));
			this.selectB.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.selectB.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.selectB.Margin = new System.Windows.Forms.Padding(0, 32, 2, 2);
			this.selectB.Name = "selectB";
			this.selectB.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.selectB.Size = new System.Drawing.Size(32, 26);
			this.selectB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.selectB.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.selectB.Click += new System.EventHandler(this.selectB_Click);
			// 
			// textB
			// 
			this.textB.CheckOnClick = true;
			this.textB.Enabled = false;
			this.textB.ForeColor = System.Drawing.Color.Navy;
			this.textB.Image = ((System.Drawing.Image)(resources.GetObject("textB.Image")));
			this.textB.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.textB.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.textB.Margin = new System.Windows.Forms.Padding(0, 6, 2, 2);
			this.textB.Name = "textB";
			this.textB.Size = new System.Drawing.Size(32, 26);
			this.textB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.textB.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.textB.Click += new System.EventHandler(this.textB_Click);
			// 
			// barcodeB
			// 
			this.barcodeB.CheckOnClick = true;
			this.barcodeB.Enabled = false;
			this.barcodeB.ForeColor = System.Drawing.Color.Navy;
			this.barcodeB.Image = ((System.Drawing.Image)(resources.GetObject("barcodeB.Image")));
			this.barcodeB.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.barcodeB.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.barcodeB.Margin = new System.Windows.Forms.Padding(0, 6, 2, 2);
			this.barcodeB.Name = "barcodeB";
			this.barcodeB.Size = new System.Drawing.Size(32, 26);
			this.barcodeB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.barcodeB.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.barcodeB.Click += new System.EventHandler(this.barcodeB_Click);
			// 
			// logoB
			// 
			this.logoB.CheckOnClick = true;
			this.logoB.Enabled = false;
			this.logoB.ForeColor = System.Drawing.Color.Navy;
			this.logoB.Image = ((System.Drawing.Image)(resources.GetObject("logoB.Image")));
			this.logoB.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.logoB.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.logoB.Margin = new System.Windows.Forms.Padding(0, 6, 2, 2);
			this.logoB.Name = "logoB";
			this.logoB.Size = new System.Drawing.Size(32, 26);
			this.logoB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.logoB.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.logoB.Click += new System.EventHandler(this.logoB_Click);
			// 
			// lineB
			// 
			this.lineB.CheckOnClick = true;
			this.lineB.Enabled = false;
			this.lineB.ForeColor = System.Drawing.Color.Navy;
			this.lineB.Image = ((System.Drawing.Image)(resources.GetObject("lineB.Image")));
			this.lineB.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lineB.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.lineB.Margin = new System.Windows.Forms.Padding(0, 6, 2, 2);
			this.lineB.Name = "lineB";
			this.lineB.Size = new System.Drawing.Size(32, 26);
			this.lineB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lineB.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.lineB.Click += new System.EventHandler(this.lineB_Click);
			// 
			// frameB
			// 
			this.frameB.CheckOnClick = true;
			this.frameB.Enabled = false;
			this.frameB.ForeColor = System.Drawing.Color.Navy;
			this.frameB.Image = ((System.Drawing.Image)(resources.GetObject("frameB.Image")));
			this.frameB.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.frameB.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.frameB.Margin = new System.Windows.Forms.Padding(0, 6, 2, 2);
			this.frameB.Name = "frameB";
			this.frameB.Size = new System.Drawing.Size(32, 26);
			this.frameB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.frameB.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.frameB.Click += new System.EventHandler(this.frameB_Click);
			// 
			// dateB
			// 
			this.dateB.CheckOnClick = true;
			this.dateB.Enabled = false;
			this.dateB.ForeColor = System.Drawing.Color.Navy;
			this.dateB.Image = ((System.Drawing.Image)(resources.GetObject("dateB.Image")));
			this.dateB.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.dateB.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.dateB.Margin = new System.Windows.Forms.Padding(0, 6, 2, 2);
			this.dateB.Name = "dateB";
			this.dateB.Size = new System.Drawing.Size(32, 26);
			this.dateB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.dateB.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.dateB.ToolTipText = "Date";
			this.dateB.Click += new System.EventHandler(this.dateB_Click);
			// 
			// timeB
			// 
			this.timeB.CheckOnClick = true;
			this.timeB.Enabled = false;
			this.timeB.ForeColor = System.Drawing.Color.Navy;
			this.timeB.Image = ((System.Drawing.Image)(resources.GetObject("timeB.Image")));
			this.timeB.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.timeB.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.timeB.Margin = new System.Windows.Forms.Padding(0, 6, 2, 2);
			this.timeB.Name = "timeB";
			this.timeB.Size = new System.Drawing.Size(32, 26);
			this.timeB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.timeB.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.timeB.Click += new System.EventHandler(this.timeB_Click);
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.toolStripStatusLabel3,
									this.toolStripStatusLabel1,
									this.toolStripStatusLabel2});
			this.statusStrip1.Location = new System.Drawing.Point(36, 465);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(788, 22);
			this.statusStrip1.TabIndex = 3;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// toolStripStatusLabel3
			// 
			this.toolStripStatusLabel3.ForeColor = System.Drawing.Color.Brown;
			this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
			this.toolStripStatusLabel3.Size = new System.Drawing.Size(118, 17);
			this.toolStripStatusLabel3.Text = "toolStripStatusLabel3";
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Size = new System.Drawing.Size(118, 17);
			this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
			// 
			// toolStripStatusLabel2
			// 
			this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
			this.toolStripStatusLabel2.Size = new System.Drawing.Size(118, 17);
			this.toolStripStatusLabel2.Text = "toolStripStatusLabel2";
			// 
			// rulerXBox
			// 
			this.rulerXBox.Dock = System.Windows.Forms.DockStyle.Top;
			this.rulerXBox.Location = new System.Drawing.Point(36, 53);
			this.rulerXBox.Name = "pBX";
			this.rulerXBox.Size = new System.Drawing.Size(788, 32);
			this.rulerXBox.TabIndex = 7;
			this.rulerXBox.TabStop = false;
			this.rulerXBox.Paint += new System.Windows.Forms.PaintEventHandler(this.pBX_Paint);
			// 
			// rulerYBox
			// 
			this.rulerYBox.Dock = System.Windows.Forms.DockStyle.Left;
			this.rulerYBox.Location = new System.Drawing.Point(36, 85);
			this.rulerYBox.Name = "pBY";
			this.rulerYBox.Size = new System.Drawing.Size(32, 380);
			this.rulerYBox.TabIndex = 8;
			this.rulerYBox.TabStop = false;
			this.rulerYBox.Paint += new System.Windows.Forms.PaintEventHandler(this.pBY_Paint);
			// 
			// saveasM
			// 
			this.saveasM.Name = "saveasM";
			this.saveasM.Size = new System.Drawing.Size(188, 22);
			this.saveasM.Text = "Save as...";
			// 
			// menuTextos
			// 
			this.menuTextos.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.textoFijoToolStripMenuItem,
									this.multipleToolStripMenuItem,
									this.rSToolStripMenuItem,
									this.campoVariableToolStripMenuItem,
									this.contadorToolStripMenuItem,
									this.auditCodeToolStripMenuItem,
									this.shiftCodeToolStripMenuItem,
									this.shiftCodeStoolStripMenuItem,
									this.datoGeneralToolStripMenuItem});
			this.menuTextos.Name = "menuTextos";
			this.menuTextos.Size = new System.Drawing.Size(175, 202);
			this.menuTextos.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuTextos_ItemClicked);
			// 
			// textoFijoToolStripMenuItem
			// 
			this.textoFijoToolStripMenuItem.Name = "textoFijoToolStripMenuItem";
			this.textoFijoToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
			this.textoFijoToolStripMenuItem.Text = "Texto fijo";
			// 
			// multipleToolStripMenuItem
			// 
			this.multipleToolStripMenuItem.Name = "multipleToolStripMenuItem";
			this.multipleToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
			this.multipleToolStripMenuItem.Text = "Multiple";
			// 
			// rSToolStripMenuItem
			// 
			this.rSToolStripMenuItem.Name = "rSToolStripMenuItem";
			this.rSToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
			this.rSToolStripMenuItem.Text = "RS";
			// 
			// campoVariableToolStripMenuItem
			// 
			this.campoVariableToolStripMenuItem.Name = "campoVariableToolStripMenuItem";
			this.campoVariableToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
			this.campoVariableToolStripMenuItem.Text = "Campo variable";
			// 
			// contadorToolStripMenuItem
			// 
			this.contadorToolStripMenuItem.Name = "contadorToolStripMenuItem";
			this.contadorToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
			this.contadorToolStripMenuItem.Text = "Contador";
			// 
			// auditCodeToolStripMenuItem
			// 
			this.auditCodeToolStripMenuItem.Name = "auditCodeToolStripMenuItem";
			this.auditCodeToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
			this.auditCodeToolStripMenuItem.Text = "Audit Code";
			// 
			// shiftCodeToolStripMenuItem
			// 
			this.shiftCodeToolStripMenuItem.Name = "shiftCodeToolStripMenuItem";
			this.shiftCodeToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
			this.shiftCodeToolStripMenuItem.Text = "Shift code";
			// 
			// shiftCodeStoolStripMenuItem
			// 
			this.shiftCodeStoolStripMenuItem.Name = "shiftCodeStoolStripMenuItem";
			this.shiftCodeStoolStripMenuItem.Size = new System.Drawing.Size(174, 22);
			this.shiftCodeStoolStripMenuItem.Text = "Shift code semanal";
			// 
			// datoGeneralToolStripMenuItem
			// 
			this.datoGeneralToolStripMenuItem.Name = "datoGeneralToolStripMenuItem";
			this.datoGeneralToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
			this.datoGeneralToolStripMenuItem.Text = "Dato general";
			// 
			// variableToolStripMenuItem
			// 
			this.variableToolStripMenuItem.Name = "variableToolStripMenuItem";
			this.variableToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
			this.variableToolStripMenuItem.Text = "Variable";
			// 
			// timer1
			// 
			this.timer1.Interval = 500;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// openB
			// 
			this.openB.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.openB.Image = ((System.Drawing.Image)(resources.GetObject("openB.Image")));
			this.openB.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.openB.Margin = new System.Windows.Forms.Padding(9, 1, 0, 2);
			this.openB.Name = "openB";
			this.openB.Size = new System.Drawing.Size(26, 26);
			this.openB.Text = "&Abrir";
			this.openB.Click += new System.EventHandler(this.openM_Click);
			// 
			// saveB
			// 
			this.saveB.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.saveB.Image = ((System.Drawing.Image)(resources.GetObject("saveB.Image")));
			this.saveB.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.saveB.Margin = new System.Windows.Forms.Padding(9, 1, 0, 2);
			this.saveB.Name = "saveB";
			this.saveB.Size = new System.Drawing.Size(26, 26);
			this.saveB.Text = "&Guardar";
			this.saveB.Click += new System.EventHandler(this.saveM_Click);
			// 
			// deletefileB
			// 
			this.deletefileB.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.deletefileB.Image = ((System.Drawing.Image)(resources.GetObject("deletefileB.Image")));
			this.deletefileB.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.deletefileB.Margin = new System.Windows.Forms.Padding(9, 1, 0, 2);
			this.deletefileB.Name = "deletefileB";
			this.deletefileB.Size = new System.Drawing.Size(26, 26);
			this.deletefileB.Click += new System.EventHandler(this.deletefileM_Click);
			// 
			// printB
			// 
			this.printB.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.printB.Image = ((System.Drawing.Image)(resources.GetObject("printB.Image")));
			this.printB.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.printB.Margin = new System.Windows.Forms.Padding(9, 1, 0, 2);
			this.printB.Name = "printB";
			this.printB.Size = new System.Drawing.Size(26, 26);
			this.printB.Text = "&Imprimir";
			this.printB.Click += new System.EventHandler(this.printM_Click);
			// 
			// toolStripSeparator
			// 
			this.toolStripSeparator.Margin = new System.Windows.Forms.Padding(9, 0, 0, 0);
			this.toolStripSeparator.Name = "toolStripSeparator";
			this.toolStripSeparator.Size = new System.Drawing.Size(6, 29);
			// 
			// undoB
			// 
			this.undoB.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.undoB.Image = ((System.Drawing.Image)(resources.GetObject("undoB.Image")));
			this.undoB.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.undoB.Name = "undoB";
			this.undoB.Size = new System.Drawing.Size(26, 26);
			this.undoB.Text = "Deshacer";
			this.undoB.Click += new System.EventHandler(this.undoB_Click);
			// 
			// redoB
			// 
			this.redoB.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.redoB.Image = ((System.Drawing.Image)(resources.GetObject("redoB.Image")));
			this.redoB.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.redoB.Margin = new System.Windows.Forms.Padding(9, 1, 0, 2);
			this.redoB.Name = "redoB";
			this.redoB.Size = new System.Drawing.Size(26, 26);
			this.redoB.Text = "Rehacer";
			this.redoB.Click += new System.EventHandler(this.redoB_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 29);
			// 
			// cutB
			// 
			this.cutB.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.cutB.Image = ((System.Drawing.Image)(resources.GetObject("cutB.Image")));
			this.cutB.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cutB.Margin = new System.Windows.Forms.Padding(9, 1, 0, 2);
			this.cutB.Name = "cutB";
			this.cutB.Size = new System.Drawing.Size(26, 26);
			this.cutB.Text = "Cort&ar";
			this.cutB.Click += new System.EventHandler(this.cutB_Click);
			// 
			// copyB
			// 
			this.copyB.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.copyB.Image = ((System.Drawing.Image)(resources.GetObject("copyB.Image")));
			this.copyB.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.copyB.Margin = new System.Windows.Forms.Padding(9, 1, 0, 2);
			this.copyB.Name = "copyB";
			this.copyB.Size = new System.Drawing.Size(26, 26);
			this.copyB.Text = "&Copiar";
			this.copyB.Click += new System.EventHandler(this.copyB_Click);
			// 
			// pasteB
			// 
			this.pasteB.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.pasteB.Image = ((System.Drawing.Image)(resources.GetObject("pasteB.Image")));
			this.pasteB.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.pasteB.Margin = new System.Windows.Forms.Padding(9, 1, 0, 2);
			this.pasteB.Name = "pasteB";
			this.pasteB.Size = new System.Drawing.Size(26, 26);
			this.pasteB.Text = "&Pegar";
			this.pasteB.Click += new System.EventHandler(this.pasteB_Click);
			// 
			// rotateB
			// 
			this.rotateB.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.rotateB.Image = ((System.Drawing.Image)(resources.GetObject("rotateB.Image")));
			this.rotateB.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.rotateB.Name = "rotateB";
			this.rotateB.Size = new System.Drawing.Size(26, 26);
			this.rotateB.Click += new System.EventHandler(this.rotateB_Click);
			// 
			// deleteB
			// 
			this.deleteB.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.deleteB.Image = ((System.Drawing.Image)(resources.GetObject("deleteB.Image")));
			this.deleteB.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.deleteB.Margin = new System.Windows.Forms.Padding(9, 1, 0, 2);
			this.deleteB.Name = "deleteB";
			this.deleteB.Size = new System.Drawing.Size(26, 26);
			this.deleteB.Text = "&Eliminar";
			this.deleteB.Click += new System.EventHandler(this.deleteB_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Margin = new System.Windows.Forms.Padding(9, 0, 0, 0);
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 29);
			// 
			// zoomoutB
			// 
			this.zoomoutB.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.zoomoutB.Image = ((System.Drawing.Image)(resources.GetObject("zoomoutB.Image")));
			this.zoomoutB.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.zoomoutB.Name = "zoomoutB";
			this.zoomoutB.Size = new System.Drawing.Size(26, 26);
			this.zoomoutB.Text = "Zoom out";
			this.zoomoutB.Click += new System.EventHandler(this.zoomoutB_Click);
			// 
			// zoomComboBox
			// 
			this.zoomComboBox.Items.AddRange(new object[] {
									"25%",
									"50%",
									"100%",
									"150%",
									"200%",
									"400%"});
			this.zoomComboBox.MaxDropDownItems = 6;
			this.zoomComboBox.Name = "zoomCB";
			this.zoomComboBox.Size = new System.Drawing.Size(80, 29);
			this.zoomComboBox.Text = "Zoom";
			this.zoomComboBox.SelectedIndexChanged += new System.EventHandler(this.zoomToolStripComboBox_SelectedIndexChanged);
			// 
			// zoominB
			// 
			this.zoominB.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.zoominB.Image = ((System.Drawing.Image)(resources.GetObject("zoominB.Image")));
			this.zoominB.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.zoominB.Name = "zoominB";
			this.zoominB.Size = new System.Drawing.Size(26, 26);
			this.zoominB.Text = "Zoom in";
			this.zoominB.Click += new System.EventHandler(this.zoominB_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 29);
			// 
			// ayudaB
			// 
			this.ayudaB.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ayudaB.Image = ((System.Drawing.Image)(resources.GetObject("ayudaB.Image")));
			this.ayudaB.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ayudaB.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
			this.ayudaB.Name = "ayudaB";
			this.ayudaB.Size = new System.Drawing.Size(26, 26);
			this.ayudaB.Text = "&Ayuda";
			this.ayudaB.Click += new System.EventHandler(this.ayudaB_Click);
			// 
			// toolStrip1
			// 
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.ImageScalingSize = new System.Drawing.Size(22, 22);
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.newB,
									this.openB,
									this.saveB,
									this.rotateLB,
									this.deletefileB,
									this.printB,
									this.toolStripSeparator,
									this.undoB,
									this.redoB,
									this.toolStripSeparator4,
									this.cutB,
									this.copyB,
									this.pasteB,
									this.rotateB,
									this.deleteB,
									this.toolStripSeparator1,
									this.zoomoutB,
									this.zoomComboBox,
									this.zoominB,
									this.toolStripSeparator2,
									this.ayudaB});
			this.toolStrip1.Location = new System.Drawing.Point(0, 24);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.toolStrip1.Size = new System.Drawing.Size(824, 29);
			this.toolStrip1.TabIndex = 1;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// newB
			// 
			this.newB.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.newB.Image = ((System.Drawing.Image)(resources.GetObject("newB.Image")));
			this.newB.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.newB.Margin = new System.Windows.Forms.Padding(50, 1, 0, 2);
			this.newB.Name = "newB";
			this.newB.Size = new System.Drawing.Size(26, 26);
			this.newB.Text = "newB";
			this.newB.Click += new System.EventHandler(this.newM_Click);
			// 
			// rotateLB
			// 
			this.rotateLB.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.rotateLB.Image = ((System.Drawing.Image)(resources.GetObject("rotateLB.Image")));
			this.rotateLB.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.rotateLB.Margin = new System.Windows.Forms.Padding(9, 1, 0, 2);
			this.rotateLB.Name = "rotateLB";
			this.rotateLB.Size = new System.Drawing.Size(26, 26);
			this.rotateLB.Text = "Girar etiqueta";
			this.rotateLB.Click += new System.EventHandler(this.rotateLB_Click);
			// 
			// canvasBox
			// 
			this.canvasBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
									| System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
			this.canvasBox.Location = new System.Drawing.Point(36, 53);
			this.canvasBox.Name = "pDib";
			this.canvasBox.Size = new System.Drawing.Size(757, 412);
			this.canvasBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.canvasBox.TabIndex = 9;
			this.canvasBox.TabStop = false;
			this.canvasBox.Paint += new System.Windows.Forms.PaintEventHandler(this.pDib_Paint);
			this.canvasBox.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pDib_MouseDoubleClick);
			this.canvasBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pDib_MouseDown);
			this.canvasBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pDib_MouseMove);
			this.canvasBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pDib_MouseUp);
			// 
			// hScroll
			// 
			this.hScroll.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
			this.hScroll.LargeChange = 1;
			this.hScroll.Location = new System.Drawing.Point(68, 448);
			this.hScroll.Name = "hScroll";
			this.hScroll.Size = new System.Drawing.Size(756, 17);
			this.hScroll.TabIndex = 9;
			this.hScroll.ValueChanged += new System.EventHandler(this.vScroll_ValueChanged);
			// 
			// vScroll
			// 
			this.vScroll.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
									| System.Windows.Forms.AnchorStyles.Right)));
			this.vScroll.LargeChange = 1;
			this.vScroll.Location = new System.Drawing.Point(807, 85);
			this.vScroll.Name = "vScroll";
			this.vScroll.Size = new System.Drawing.Size(17, 363);
			this.vScroll.TabIndex = 10;
			this.vScroll.ValueChanged += new System.EventHandler(this.vScroll_ValueChanged);
			// 
			// bderMenu
			// 
			this.bderMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.cortarM,
									this.copiarM,
									this.pegarM});
			this.bderMenu.Name = "bderMenu";
			this.bderMenu.Size = new System.Drawing.Size(103, 70);
			// 
			// cortarM
			// 
			this.cortarM.Name = "cortarM";
			this.cortarM.Size = new System.Drawing.Size(102, 22);
			this.cortarM.Text = "Cut";
			// 
			// copiarM
			// 
			this.copiarM.Name = "copiarM";
			this.copiarM.Size = new System.Drawing.Size(102, 22);
			this.copiarM.Text = "Copy";
			// 
			// pegarM
			// 
			this.pegarM.Name = "pegarM";
			this.pegarM.Size = new System.Drawing.Size(102, 22);
			this.pegarM.Text = "Paste";
			// 
			// MainWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(824, 487);
			this.Controls.Add(this.vScroll);
			this.Controls.Add(this.hScroll);
			this.Controls.Add(this.rulerYBox);
			this.Controls.Add(this.rulerXBox);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.toolS);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.mainMenu);
			this.Controls.Add(this.canvasBox);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.mainMenu;
			this.Name = "MW";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "JDS7";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MW_FormClosing);
			this.Load += new System.EventHandler(this.MW_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.MW_Paint);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MW_KeyDown);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MW_KeyPress);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.MW_KeyUp);
			this.mainMenu.ResumeLayout(false);
			this.mainMenu.PerformLayout();
			this.toolS.ResumeLayout(false);
			this.toolS.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.rulerXBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rulerYBox)).EndInit();
			this.menuTextos.ResumeLayout(false);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.canvasBox)).EndInit();
			this.bderMenu.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
