using System;
using System.Drawing;
using System.Drawing.Text;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Xml.Serialization;
using System.Reflection;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Runtime.InteropServices;
namespace DALRELIO {
/// <summary>
/// Aplicación para el diseño de etiquetas para impresoras.
/// </summary>
public partial class MainWindow: Form {

//  Buffer para intercambio de datos con una  impresora.
    private static byte[] readBuffer = new byte[10000];
    // Indice de los datos del buffer
    private static int ibuf = 0;
    // Lista de figuras (Shapes). Rectángulos, Líneas, Textos, Códigos de barras …
    public static ArrayList shapes = new ArrayList();
    // Tipos de cinta para envío a impresora 
    // cuando el tipo de sustrato es "tipo de cinta".
    public static byte[] tcp = { 2,0,1,7,3,4 };
    // Tipos de corte para envío a impresora 
    // 2 para etiquetas con cortes.
    // 3 para etiquetas sensadas con alineación por el centro.
    public static byte[] tcbTable = { 8,6,3,2,1,7,9,4,4,10,11,12,13,14,15,15};
    // Datos de los tipos de fecha.
    public static string[] dfecha = { 
                                            "D:1", "D:2",
                                            "L:1", "L:2", 
                                            "L:3", "L:4", 
                                            "M:1", "M:2", /* meses numérico */
                                            "M:3", "M:4", /* mes alfabético */ 
                                            "A:0", "A:1", /* quitar el siglo */
                                            "A:2", "A:4", /* Año con siglo */
                                            "J:1", "J:3", 
                                            "W:1", "W:2" };
    // Datos de los tipos de hora.
    public static string[] dhora = { 
                                            "H:1", "H:2", 
                                            "H:3", "H:4", 
                                            "M:1", "M:2",/* min */ 
                                            "S:1", "S:2",/* seg */ 
                                            "T:1", "T:2" };   /* A.M. P.M. */
    // Indicador de tipo de corte por codigo de barras
    public static byte haycc = 0;
    // Multiplicador de carácteres.
    public static float[] mult = { 0.5f, 0.75f, 1.0f, 1.25f, 1.5f, 1.75f };
    // Altura de un carácter en puntos de impresora para TT0012M_
    public static byte[] DivisionsPerZoom = {4,6,8,10,12,14};
    // Relaciones de ancho lineas gruesas sobre finas
    public static string[] ratios = { "2.0", "2.1", "2.2", "2.3", "2.4", "2.5", 
                                "2.6", "2.7", "2.8", "2.9", "3.0" };
    // Relaciones numéricas.
    public static float[] dratios = { 2.0f, 2.1f, 2.2f, 2.3f, 2.4f, 2.5f, 2.6f, 2.7f, 2.8f, 2.9f, 3.0f };
	/// <summary>
	/// Estilo de la fuente en los botones para negrita, cursiva, subrayado.
	/// </summary>
    public static FontStyle[] style = { FontStyle.Bold, FontStyle.Bold, FontStyle.Regular };
    // Ancho de las reglas de posicionamiento del área de trabajo.
    public static byte regla = 32;
    // Máxima longitud de una etiqueta.
    public static ushort lmax = 100;
    // Nombre de los ficheros del idioma seleccionado mientras el programa corre.
    public static string filename = null;
	/// <summary>
	/// Nombre de los días de la semana del idioma seleccionado.
	/// </summary>
    public static string[] sdia = { "", "", "", "", "", "", "" };
    // Últimos ficheros usados.
    public static string[] lastJDS = new string[5];
    // Número de ficheros usados en esta sesión
    public static int nlastJDS = 0;
	/// <summary>
	/// Nombre de los días de la semana en el idioma seleccionado.
	/// </summary>
    public static string[] nombredias = new string[] { "", "", "", "", "", "", "" };
    // Nombre de los meses del año  en el idioma seleccionado.
    public static string[] nombremeses = new string[] { "", "", "", "", "", "", "", "", "", "", "", "" };
    // Rectangulo de selección multiple de figuras.
    public static Rectangle selectionRect = new Rectangle(9999, 9999, 0, 0);
	/// <summary>
	/// Datos sobre características de las tablas que generan detectores y guían 
	/// el movimiento del papel y su parada sobre un detector.
	/// </summary>
    public static rec_tabla[] tablas = new rec_tabla[10];
    // Configuraciones de la impresora, gestionadas con el programa Acquirelabel.
    public static ePrinter[] marcadores = new ePrinter[40];
    // Dias de la semana en ingles (para la conversión del dia de la semana de la fecha en un fichero de Excel).
    public static string[] diasem = new string[] 
    { "Sunday", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday" };
    // Impresora predeterminada en el Sistema.
    public static string spredeterminado = "";
    // Puerto de conexión de la impresora.
    public static string spconexion = "";
	/// <summary>
	/// Velocidades de comunicación de los puertos COM entre el programa y la impresora.
	/// </summary>
    public static string[] sbaudrate = new string[] { "9600", "19200", "38400", "57600", "115200" };
    // Puerto serie utilizado en las comunicaciones con la impresora.
    public static SerialPort SerialPort1 = new SerialPort();
    // Fuentes privadas para tipos de letra de la impresora.
    public static PrivateFontCollection PrivateFonts = new PrivateFontCollection();
    // Límite de tipos de letra True Type.
    public static int mttf = 5000;
	/// <summary>
	/// Nombre de la tipografía True Type instalada
	/// </summary>
    public static string[] nameTTF = new string[mttf];
    // Ficheros de tipografía True Type.
    public static string[] fileTTF = new string[mttf];
	/// <summary>
	/// Códigos para la selección del fichero de ayuda en un idioma
	/// </summary>
    public static string[] sufix_help = {"_esp","_fre","_ita","_eng", "_ger", "_por", "_cze", "_rus", "_swe" };
    /// <summary>
    /// Secciones de la ayuda.
	/// </summary>
    public static string help_cmult = "370";
    public static string help_barras = "220";
    public static string help_cfont = "310";
    public static string help_tiposletra = "200";
    public static string help_texto = "210";
    public static string help_graf = "230";
    public static string help_fecha = "260";
    public static string help_hora = "270";
    public static string help_lista = "280";
    public static string help_conf = "290";
    public static string help_dg = "300";
    public static string help_cfuente = "310";
    public static string help_uti = "320";
    public static string help_impresion = "400";
    public static bool deacerca = false;
    public static bool haycambios = false;

    // Muestra la pantalla de presentación y, si no se viene de "Acerca de", inicia el programa.
    private void timer1_Tick(object sender, EventArgs e) {
        // The timer is stopped first so the splash and start-up run once per tick; aboutM_Click
        // starts it again to show the splash.
        timer1.Enabled = false;
        Thread splash = new Thread(new ThreadStart(DoSplash));
        splash.Start();
        // The calling thread sleeps for two seconds while the splash thread runs its own modal
        // dialog, then that thread is ended.
        Thread.Sleep(2000);
        splash.Abort();
        if (!deacerca) {
            filename = "";
            Llamada_Inicio();
        }
        // The flag is reset after every run, so only the tick raised from "Acerca de" skips
        // Llamada_Inicio.
        deacerca = false;
    }
    private void DoSplash() {
        Splash splash = new Splash();
        splash.ShowDialog();
    }
    private void ayudaB_Click(object sender, EventArgs e) {
        Help.ShowHelp(this, helpProvider1.HelpNamespace);
    }
    private void MW_KeyUp(object sender, KeyEventArgs e) {
        if (e.KeyCode == Keys.F1) {
            Help.ShowHelp(this, helpProvider1.HelpNamespace);
        }
    }
    private void aboutM_Click(object sender, EventArgs e) {
        deacerca = true;
        timer1.Enabled = true;
    }
    private void salirM_Click(object sender, EventArgs e) {
        // Settings and tables are written before asking about unsaved label changes, so they are
        // stored even if the user declines to save.
        GrabaArchivoXml();
        Graba_Tablas_DiasMeses();
        if (haycambios) {
            Aviso2 aviso = new Aviso2();
            aviso.mensaje.Text = msgcambios;
            if (aviso.ShowDialog() == DialogResult.OK) {
                Save();
            }
            haycambios = false;
        }
        Close();
    }
    private void rotateLB_Click(object sender, EventArgs e) {
        // The undo snapshot is taken before rotating so the whole rotation can be reversed in one
        // step.
        UpdateUndo();
        // Every shape is rotated, including the label parameters, which swap its width and height
        // in labelwidth and labelheight.
        foreach (object obj in shapes) {
            ((IShape)obj).Rotate();
        }
    }
    // Carga en memoria los tipos de letra de la impresora.
    private unsafe void CargaFuentes() {
        try {
            uint fonts;
            // GDI copies a memory font, but GDI+ reads it from the caller's memory for as long as
            // the collection lives, so each resource array stays pinned for the life of the program.
            byte[] tt0377 = Properties.Resources.TT0377M_, tt0005 = Properties.Resources.tt0005c_, tt0003 = Properties.Resources.tt0003c_;
            GCHandle.Alloc(tt0377, GCHandleType.Pinned); GCHandle.Alloc(tt0005, GCHandleType.Pinned); GCHandle.Alloc(tt0003, GCHandleType.Pinned);
            fixed (byte* p = tt0377) {
                fonts = 0;
                PrivateFonts.AddMemoryFont((IntPtr)p, tt0377.Length);
                // Registering with GDI as well as the private collection lets GDI text calls find
                // the font too; fonts is an out count filled in by the call, so the value set just
                // before is overwritten.
                AddFontMemResourceEx((IntPtr)p, (uint)tt0377.Length, IntPtr.Zero, ref fonts);
            }
            fixed (byte* p = tt0005) {
                fonts = 1;
                PrivateFonts.AddMemoryFont((IntPtr)p, tt0005.Length);
                AddFontMemResourceEx((IntPtr)p, (uint)tt0005.Length, IntPtr.Zero, ref fonts);
            }
            fixed (byte* p = tt0003) {
                fonts = 1;
                PrivateFonts.AddMemoryFont((IntPtr)p, tt0003.Length);
                AddFontMemResourceEx((IntPtr)p, (uint)tt0003.Length, IntPtr.Zero, ref fonts);
            }
        } catch {
            MessageBox.Show("Font does not correctly appear");
        }
    }
    // Lee los textos de la interfaz en el idioma seleccionado.
    private void LeeTablaTitulos() {
        ResourceManager rm = new ResourceManager(idiomaRM(), typeof(MainWindow).Assembly);
        fileM.Text = rm.GetString("File0");
        newM.Text = rm.GetString("File1");
        openM.Text = openB.Text = rm.GetString("File2");
        saveM.Text = saveB.Text = rm.GetString("File3");
        saveassM.Text = rm.GetString("File4");
        deletefileM.Text = deletefileB.Text = rm.GetString("File5");
        labelparametersM.Text = rm.GetString("Param0");
        printM.Text = printB.Text = rm.GetString("File6");
        recientesM.Text = rm.GetString("Last");
        salirM.Text = rm.GetString("Exit");
        importarM.Text = rm.GetString("File7");
        formaterrormsg = rm.GetString("File8");
        filenotfound = rm.GetString("File9");
        rotateLB.Text = rotateFM.Text = rm.GetString("File11");
        llaveerrormsg = rm.GetString("Key1");
        editM.Text = rm.GetString("Edit0");
        cutM.Text = cutB.Text = rm.GetString("Edit1");
        copyM.Text = copyB.Text = rm.GetString("Edit2");
        pasteM.Text = pasteB.Text = rm.GetString("Edit3");
        rotateM.Text = rotateB.Text = rm.GetString("Edit4");
        deleteM.Text = deleteB.Text = rm.GetString("Edit5");
        languageM.Text = rm.GetString("Lang0");
        multiplefieldsM.Text = rm.GetString("MField0");
        zoominB.Text = rm.GetString("ZoomIn");
        zoomoutB.Text = rm.GetString("ZoomOut");
        selectB.ToolTipText = rm.GetString("Tools0");
        textB.ToolTipText = rm.GetString("Tools1");
        barcodeB.ToolTipText = rm.GetString("Tools2");
        logoB.ToolTipText = rm.GetString("Tools3");
        lineB.ToolTipText = rm.GetString("Tools4");
        frameB.ToolTipText = rm.GetString("Tools5");
        dateB.ToolTipText = rm.GetString("Tools6");
        timeB.ToolTipText = rm.GetString("Tools7");
        undoB.Text = rm.GetString("Edit6");
        redoB.Text = rm.GetString("Edit7");
        undoM.Text = rm.GetString("Edit6");
        redoM.Text = rm.GetString("Edit7");
        selectAllM.Text = rm.GetString("Edit8");
        deleteDialog.button1.Text = rm.GetString("OK");
        deleteDialog.button2.Text = rm.GetString("Cancel");
        menuTextos.Items[0].Text = rm.GetString("OpcText0");
        menuTextos.Items[1].Text = rm.GetString("OpcText1");
        menuTextos.Items[2].Text = rm.GetString("OpcText3");
        menuTextos.Items[3].Text = rm.GetString("OpcText4");
        menuTextos.Items[4].Text = rm.GetString("OpcText5");
        menuTextos.Items[5].Text = rm.GetString("OpcText6");
        menuTextos.Items[6].Text = rm.GetString("OpcText7");
        menuTextos.Items[7].Text = rm.GetString("OpcText8");
        menuTextos.Items[8].Text = rm.GetString("OpcText9");
        borrar = rm.GetString("Delete");
        ayudaB.Text = rm.GetString("Help0");
        // Day keys run Dia0 to Dia6 and month keys Mes0 to Mes11, matching the sizes of nombredias
        // and nombremeses.
        for (int i = 0; i < 7; i++) {
            nombredias[i] = rm.GetString("Dia" + i.ToString());
        }
        for (int i = 0; i < 12; i++) {
            nombremeses[i] = rm.GetString("Mes" + i.ToString());
        }
        helpM.Text = rm.GetString("Help0");
        showHelpM.Text = rm.GetString("Help1");
        aboutM.Text = rm.GetString("Help2");
        setupM.Text = rm.GetString("Setup");
        parrafoerrormsg = rm.GetString("Parrafomsg");
        replacemsg = rm.GetString("Font14");
        errorlogo = rm.GetString("Import0");
        msgcambios = rm.GetString("Save");
        msginvalid = rm.GetString("File12");
        msgferror = rm.GetString("File13");
    }
    /// <summary>
    /// Devuelve la ruta del fichero de una tipografía True Type a partir de su nombre.
    /// </summary>
    public static string NombreTTF(string n) {
        // Only the first fontCount entries are searched, so LeeFuentesTrueType must have run
        // first; an unknown name returns an empty string rather than a path.
        for (int i = 0; i < fontCount; i++) {
            if (nameTTF[i] == n) {
                string fontsDir = Environment.GetEnvironmentVariable("SystemRoot") + "\\fonts\\";
                return fontsDir + fileTTF[i] + ".ttf";
            }
        }
        return "";
    }
    // Lee los ficheros y nombres de las tipografías True Type instaladas.
    private void LeeFuentesTrueType() {
        string fontsDir = Environment.GetEnvironmentVariable("SystemRoot") + "\\fonts\\";
        FileInfo[] files = new DirectoryInfo(fontsDir).GetFiles("*.ttf");
        fontCount = 0;
        // Every .ttf file takes one slot even when its name cannot be read, so more than mttf
        // (5000) files would overflow the arrays.
        for (int i = 0; i < files.Length; i++) {
            fileTTF[fontCount] = Path.GetFileNameWithoutExtension(files[i].Name);
            // This rescans the fonts directory and opens the file for each font, so the cost grows
            // with the square of the number of fonts.
            nameTTF[fontCount] = BuscaNombreTTF(fileTTF[fontCount]);
            fontCount++;
        }
        // Sorting the names also moves the paired file names, so nameTTF[i] and fileTTF[i] always
        // describe the same font; only the first fontCount entries are sorted.
        Array.Sort<string, string>(nameTTF, fileTTF, 0, fontCount);
    }
    /// <summary>
    /// Devuelve el nombre del fichero de la tipografía True Type con el nombre indicado.
    /// </summary>
    public static string BuscaTTF(string n) {
        string fontsDir = Environment.GetEnvironmentVariable("SystemRoot") + "\\fonts\\";
        FileInfo[] files = new DirectoryInfo(fontsDir).GetFiles("*.ttf");
        // Every file is parsed on each call, and the first match wins; an empty n can match any
        // file whose name could not be read.
        for (int i = 0; i < files.Length; i++) {
            if (BuscaNombreTTF(Path.GetFileNameWithoutExtension(files[i].Name)) == n) {
                return files[i].Name;
            }
        }
        return "";
    }
    // Lee el nombre completo de la tipografía en la tabla "name" del fichero True Type.
    private static string BuscaNombreTTF(string n) {
        string fontsDir = Environment.GetEnvironmentVariable("SystemRoot") + "\\fonts\\";
        FileInfo[] files = new DirectoryInfo(fontsDir).GetFiles("*.ttf");
        int index = -1;
        for (int i = 0; i < files.Length; i++) {
            // The comparison ignores case, and the loop keeps going, so if two files match, the
            // last one found is used.
            if (Path.GetFileNameWithoutExtension(files[i].FullName).ToUpper() == n.ToUpper()) {
                index = i;
            }
        }
        if (index == -1) {
            return "";
        }
        FileStream fs = new FileStream(files[index].FullName, FileMode.Open, FileAccess.Read, FileShare.Read);
        BinaryReader br = new BinaryReader(fs);

        // The offset table is read as whole bytes and every 16-bit pair swapped, so its ushort
        // fields come out in host order; any 32-bit field in it would still have its two halves in
        // file order.
        byte[] data = BigEndian(br.ReadBytes(Marshal.SizeOf(ttOffsetTable)));
        IntPtr ptr = Marshal.AllocHGlobal(data.Length);
        Marshal.Copy(data, 0, ptr, data.Length);
        TT_OFFSET_TABLE offsetTable = (TT_OFFSET_TABLE)Marshal.PtrToStructure(ptr, typeof(TT_OFFSET_TABLE));
        Marshal.FreeHGlobal(ptr);
        // Only files whose offset table reads version 1.0 are parsed further; any other value
        // yields an empty name, and such a file then sorts first in nameTTF.
        if (offsetTable.uMajorVersion != 1 || offsetTable.uMinorVersion != 0) {
            fs.Close();
            return "";
        }

        bool found = false;
        TT_TABLE_DIRECTORY tableDir = new TT_TABLE_DIRECTORY();
        for (int i = 0; i < offsetTable.uNumOfTables; i++) {
            // Table directory entries are read raw, without BigEndian, so the four tag bytes stay
            // in file order for the string compare below; only uLength and uOffset are
            // byte-reversed afterwards, and only for the matching entry.
            data = br.ReadBytes(Marshal.SizeOf(tblDir));
            ptr = Marshal.AllocHGlobal(data.Length);
            Marshal.Copy(data, 0, ptr, data.Length);
            tableDir = (TT_TABLE_DIRECTORY)Marshal.PtrToStructure(ptr, typeof(TT_TABLE_DIRECTORY));
            Marshal.FreeHGlobal(ptr);
            string tag = tableDir.szTag1.ToString() + tableDir.szTag2.ToString() + tableDir.szTag3.ToString() + tableDir.szTag4.ToString();
            if (tag == "name") {
                found = true;
                // Reversing all four bytes turns the big-endian 32-bit value into host order,
                // unlike BigEndian, which only swaps within each pair.
                byte[] length = BitConverter.GetBytes(tableDir.uLength);
                byte[] offset = BitConverter.GetBytes(tableDir.uOffset);
                Array.Reverse(length);
                Array.Reverse(offset);
                tableDir.uLength = BitConverter.ToUInt32(length, 0);
                tableDir.uOffset = BitConverter.ToUInt32(offset, 0);
                break;
            }
        }

        if (found) {
            // uOffset counts from the start of the file, so the stream is repositioned absolutely
            // before the name table header is read.
            fs.Position = tableDir.uOffset;
            data = BigEndian(br.ReadBytes(Marshal.SizeOf(ttNTHeader)));
            ptr = Marshal.AllocHGlobal(data.Length);
            Marshal.Copy(data, 0, ptr, data.Length);
            TT_NAME_TABLE_HEADER header = (TT_NAME_TABLE_HEADER)Marshal.PtrToStructure(ptr, typeof(TT_NAME_TABLE_HEADER));
            Marshal.FreeHGlobal(ptr);
            for (int i = 0; i < header.uNRCount; i++) {
                data = BigEndian(br.ReadBytes(Marshal.SizeOf(ttNMRecord)));
                ptr = Marshal.AllocHGlobal(data.Length);
                Marshal.Copy(data, 0, ptr, data.Length);
                TT_NAME_RECORD record = (TT_NAME_RECORD)Marshal.PtrToStructure(ptr, typeof(TT_NAME_RECORD));
                Marshal.FreeHGlobal(ptr);
                // Nombre completo, plataforma Microsoft, inglés (EE.UU.)
                if (record.uNameID == 4 && record.uPlatformID == 3 && record.uLanguageID == 1033) {
                    // The string lives at the table offset plus the storage offset from the header
                    // plus the record's own offset; each record read moves the stream here, so the
                    // loop continues from this position rather than from the next record.
                    fs.Position = tableDir.uOffset + record.uStringOffset + header.uStorageOffset;
                    byte[] name = br.ReadBytes(record.uStringLength);
                    if (name.Length != 0) {
                        fs.Close();
                        // Strings on platform 3 are UTF-16 big endian, two bytes per character, so
                        // a 40-byte string gives 20 characters.
                        return doublebyteArrayToString(name);
                    }
                }
            }
        }
        fs.Close();
        return "";
    }
    // Intercambia los bytes de cada par para pasar de big endian a little endian.
    private static byte[] BigEndian(byte[] bBig) {
        byte[] result = new byte[bBig.Length];
        // Stopping at Length - 1 leaves the last byte of an odd-length array at zero in the result
        // instead of copying it.
        for (int i = 0; i < bBig.Length - 1; i += 2) {
            result[i] = bBig[i + 1];
            result[i + 1] = bBig[i];
        }
        return result;
    }

    /// <summary>
    /// Clase para los datos
    /// </summary>
    [Serializable]
    public class parametros : IShape {

        private Rectangle Rect;     // Dimensiones de la etiqueta.
        private ushort[] Header;       // Cabecera de la etiqueta.
        /// <summary>
        ///  teh maquina tiene un código que identifica el tipo de impresora a la que se envía la etiqueta.
        ///  Lógicamente si se envía una etiqueta de la serie Touch a una Summit, no se puede imprimir.
        /// </summary>
        private ushort maquina;
        private bool selected;
        private bool selected_M;
        private ushort reserva;
        /// <summary>
        /// constructor de los datos
        /// </summary>
        public parametros(ushort anchura, ushort longitud, 
                          ushort[] c, ushort m) {
            Rect = new Rectangle(0, 0, anchura, longitud);
            // The new 12-element array is replaced at once by c, so Header shares the caller's
            // array and is whatever length c is.
            Header = new ushort[12];
            Header = c;
            reserva = 0;
            maquina = m;
            selected = false;
            selected_M = false;
        }
        /// <summary>
        /// Marca esta instancia como seleccionada
        /// </summary>
        public void Selecciona(Boolean sel) {
            selected = sel;
        }
        /// <summary>
        /// Marca esta instancia como  seleccionada por "selección múltiple"
        /// </summary>
        public void Selecciona_M(Boolean sel) {
            selected_M = sel;
        }
        /// <summary>
        /// Indica si esta instancia está seleccionada, devuelve un logico
        /// </summary>
        public bool Seleccionado() {
            return selected;
        }
        /// <summary>
        /// Indica si esta instancia está seleccionada por "selección múltiple"
        /// </summary>
        public bool Seleccionado_M() {
            return selected_M;
        }
        /// <summary>
        /// Dibuja los datos
        /// </summary>
        public void Draw(Graphics g, Boolean isnew) {
           

            Brush b = Brushes.White;
            // The white area starts after the rulers at regla pixels, so its size is the label's
            // far corner on screen less the ruler width.
            g.FillRectangle(b, MainWindow.regla, MainWindow.regla, MainWindow.MmToScreenX(Rect.Right) - MainWindow.regla, MainWindow.MmToScreenY(Rect.Bottom) - MainWindow.regla);
            g.DrawRectangle(Pens.Black, MainWindow.regla, MainWindow.regla, MainWindow.MmToScreenX(Rect.Right) - MainWindow.regla, MainWindow.MmToScreenY(Rect.Bottom) - MainWindow.regla);
        }
        public void CambiaEndpoint(System.Drawing.Point endpoint) {
        }
        public void CambiaX(int X) {
        }
        public void CambiaY(int Y) {
        }
        public void CambiaWidth(int W) {
        }
        public void CambiaHeight(int H) {
        }
        public void Mueve(System.Drawing.Point movepoint) {
        }
        public void Rotate() {
            // Cambia la dimensión horizontal por la vertical
            Rect = new Rectangle(0, 0, Rect.Height, Rect.Width);
            RellenaObj();
        }
        public Rectangle Area() {
            return (new Rectangle(0, 0, Rect.Right, Rect.Bottom));
        }
        /// <summary>
        /// crea una copia de esta instancia
        /// </summary>
        public IShape Copia(int dX, int dY) {
            // The copy shares the same Header array and ignores dX and dY, because the label
            // always sits at 0,0.
            return new parametros((ushort)Rect.Width, (ushort)Rect.Height, Header, maquina);
        }
        /// <summary>
        /// Modifica los datos
        /// </summary>
        public void ModificaObj() {
            // Header takes the same array as MainWindow.cabecera, so later edits to one are seen
            // in the other.
            Header = MainWindow.cabecera;
            Rect = new Rectangle(0, 0, MainWindow.labelwidth, MainWindow.labelheight);
        }
        public void RellenaObj() {
            MainWindow.haycambios = true;
		    MainWindow.labelwidth = (ushort)Rect.Width;
		    MainWindow.labelheight = (ushort)Rect.Height;
		    MainWindow.cabecera = Header;
			
			// maquina is converted on every call, so calling this twice applies ConvTipoMaquina
			// twice.
			maquina = MainWindow.ConvTipoMaquina((byte)maquina);
				
    		MainWindow.quemaquina = maquina;
		}
		public void SeEnvia() {
			// Sizes are kept in millimetres and sent in tenths of a millimetre, so a 50 mm height
			// is sent as 500; the height goes first, then the width.
			MainWindow.Envia((Rect.Height*10).ToString()+ "," + (Rect.Width*10).ToString() + ",0000,0000,"); // dimensiones de la etiqueta
			
			// Machine codes 15 and 17 take the header values in a different field order from the
			// others.
			if (maquina == 15 || maquina == 17) {
				MainWindow.Envia("0," + ((Header[0] * 10).ToString()) + "," + (Header[1]).ToString() + ";");
			} else {
				MainWindow.Envia((Header[0] * 10).ToString() + ",0," + (Header[1]).ToString() + ";");	
			}
			
			// A carriage return, byte 13, ends each command sent to the printer.
			MainWindow.Envia(new byte[] { 13 }, 0, 1);
		}
        public void RellenaListas() {
        }
        public string CompruebaFont() {
            return "";
        }
        public bool CompruebaGraf() {
            return true;
        }

        public bool GeneraPCX() {
            return false;
        }
    }
    /// <summary>
    /// clase linea
    /// </summary>
    [Serializable]
    public class linea : IShape {
        private Rectangle Rect;
        private byte grosor;
        private bool selected;
        private bool selected_M;
        private ushort reserva;

        public linea(Point startpoint, Point endpoint, rec_linrec gros_cab) {
            // Rect holds the start point in X and Y and, despite the Rectangle type, the line's
            // extent in Width and Height; Copia passes that extent as the end point.
            Rect = new Rectangle(startpoint.X, startpoint.Y, endpoint.X, endpoint.Y);
            grosor = gros_cab.grosor;
            selected = false;
            selected_M = false;
            reserva = 0;
        }

        public void CambiaEndpoint(System.Drawing.Point endpoint) {
            // The width and height are measured from the start point, so dragging left or up gives
            // negative values.
            Rect.Width = endpoint.X - Rect.X;
            Rect.Height = endpoint.Y - Rect.Y;
        }
        public void CambiaX(int X) {
            Rect.X += X;
        }
        public void CambiaY(int Y) {
            Rect.Y += Y;
        }
        public void CambiaWidth(int W) {
            Rect.Width += W;
        }
        public void CambiaHeight(int H) {
            Rect.Height += H;
        }
        public void Mueve(System.Drawing.Point movepoint) {
            if (selected || selected_M) {
                // Moving clamps at the top-left edge so a shape can never get a negative position.
                Rect.X += movepoint.X; if (Rect.X < 0) Rect.X = 0;
                Rect.Y += movepoint.Y; if (Rect.Y < 0) Rect.Y = 0;
            }
        }
        public void Rotate() {
            int tmp;
            // A line with zero height is horizontal; rotating turns it vertical at X = labelwidth
            // - old Y, and a vertical line turns horizontal, so a line on a 100 mm wide label at Y
            // = 20 moves to X = 80.
            if ( 0 == Rect.Height ) {
                tmp = Rect.Y;
                Rect.Y = Rect.X;
                Rect.X = MainWindow.labelwidth - tmp;
                Rect.Height = Rect.Width;
                Rect.Width = 0;
            } else {
                tmp = Rect.X;
                // The vertical line's bottom end becomes the left end of the horizontal line,
                // measured from the label's width.
                Rect.X = MainWindow.labelwidth - (Rect.Y + Rect.Height);
                Rect.Y = tmp;
                Rect.Width = Rect.Height;
                Rect.Height = 0;
            }
        }
        public void Selecciona(Boolean sel) {
            selected = sel;
        }
        public void Selecciona_M(Boolean sel) {
            selected_M = sel;
        }

        public bool Seleccionado() {
            return selected;
        }
        public bool Seleccionado_M() {
            return selected_M;
        }
        public Rectangle Area() {
            return Rect;
        }

        public void Draw(Graphics g, Boolean isnew) {
            // The thickness is used in the pen of each branch below; this first call's result is
            // not kept.
            MainWindow.GetGrosSize(grosor);


            if (isnew) {
                using (Pen pen = new Pen(Color.Blue, MainWindow.GetGrosSize(grosor))) g.DrawLine(pen, MainWindow.MmToScreenX(Rect.Left), MainWindow.MmToScreenY(Rect.Top), MainWindow.MmToScreenX(Rect.Right), MainWindow.MmToScreenY(Rect.Bottom));
            } else if (selected || selected_M ) {
                using (Pen pen = new Pen(Color.LightGray, MainWindow.GetGrosSize(grosor))) g.DrawLine(pen, MainWindow.MmToScreenX(Rect.Left), MainWindow.MmToScreenY(Rect.Top), MainWindow.MmToScreenX(Rect.Right), MainWindow.MmToScreenY(Rect.Bottom));
            } else {
                using (Pen pen = new Pen(Color.Black, MainWindow.GetGrosSize(grosor))) g.DrawLine(pen, MainWindow.MmToScreenX(Rect.Left), MainWindow.MmToScreenY(Rect.Top), MainWindow.MmToScreenX(Rect.Right), MainWindow.MmToScreenY(Rect.Bottom));
            }
            // Red guide lines from the rulers mark the top-left corner of a new or singly selected
            // shape; 800 and 1200 are fixed pixel limits.
            if ( isnew || selected) {
                g.DrawLine(Pens.Red, MainWindow.MmToScreenX(Rect.Left), MainWindow.regla, MainWindow.MmToScreenX(Rect.Left), 800);
                g.DrawLine(Pens.Red, MainWindow.regla, MainWindow.MmToScreenY(Rect.Top), 1200, MainWindow.MmToScreenY(Rect.Top));
            }
        }

        public IShape Copia(int dX, int dY) {
            MainWindow.rec_linrec lr = new MainWindow.rec_linrec();
            lr.grosor = grosor;
            MainWindow.linea l = new MainWindow.linea(new Point(Rect.X + dX, Rect.Y + dY), new Point(Rect.Width, Rect.Height), lr);
            // A nonzero X shift marks the copy as part of a multiple selection, so it can be moved
            // with the other pasted shapes.
            if (0 != dX) l.selected_M = true;
            return l;
        }

        public void ModificaObj() {
            grosor = MainWindow.linrec_obj.grosor;
        }
        public void RellenaObj() {
            MainWindow.haycambios = true;
            MainWindow.linrec_obj.grosor = grosor;
        }
        public void SeEnvia() {
            byte tipo;
            int longi = 0;
            // Zero width means a vertical line, type 2, whose length is its height; any other line
            // is sent as horizontal, type 1.
            if (Rect.Width == 0) {
                tipo = 2;
                longi = Rect.Height;
            } else {
                tipo = 1;
                longi = Rect.Width;
            }
            MainWindow.Envia("L," + (Rect.X * 10).ToString() + "," + (Rect.Y * 10).ToString() + "," +
                   (tipo).ToString() + "," + grosor.ToString() + "," + (longi * 10).ToString() + ",0" + ",1");
            MainWindow.Envia(new byte[] { 13 }, 0, 1);
        }
        public void RellenaListas() {
        }
        public string CompruebaFont() {
            return "";
        }
        public bool CompruebaGraf() {
            return true;
        }

        public bool GeneraPCX() {
            return false;
        }
    }
    /// <summary>
    /// clase recuadro
    /// </summary>
    [Serializable]
    public class recuadro : IShape {
        private Rectangle Rect;
        private byte grosor;
        private bool selected;
        private bool selected_M;
        private ushort reserva;

        public recuadro(Point startpoint, Point endpoint, rec_linrec gros_cab) {
            Rect = new Rectangle(startpoint.X, startpoint.Y, endpoint.X, endpoint.Y);
            grosor = gros_cab.grosor;
            selected = false;
            selected_M = false;
            reserva = 0;
        }
        public void Selecciona(Boolean sel) {
            selected = sel;
        }
        public void Selecciona_M(Boolean sel) {
            selected_M = sel;
        }
        public bool Seleccionado() {
            return selected;
        }
        public bool Seleccionado_M() {
            return selected_M;
        }
        public Rectangle Area() {
            return Rect;
        }
        public void Draw(Graphics g, Boolean isnew) {
            // A frame with zero width or height is not drawn at all.
            if (Rect.Width != 0 && Rect.Height != 0) {
                Point p = new Point(Rect.X, Rect.Y);
                Color c = new Color();
                // A frame dragged left or up has a negative size, so the drawing starts from the
                // opposite corner and uses absolute sizes, because DrawRectangle needs positive
                // ones.
                if (Rect.Width < 0) p.X = Rect.Right;
                if (Rect.Height < 0) p.Y = Rect.Bottom;
                if (isnew) {
                    c = Color.Blue;
                } else if (selected || selected_M) {
                    c = Color.LightGray;
                } else {
                    c = Color.Black;
                }
                using (Pen pen = new Pen(c, MainWindow.GetGrosSize(grosor))) g.DrawRectangle(pen
                            , MainWindow.MmToScreenX(p.X), MainWindow.MmToScreenY(p.Y), Math.Abs(MainWindow.ToPixels(Rect.Width)), Math.Abs(MainWindow.ToPixels(Rect.Height)));
                if (isnew || selected) {
                    g.DrawLine(Pens.Red, MainWindow.MmToScreenX(Rect.Left), MainWindow.regla, MainWindow.MmToScreenX(Rect.Left), 800);
                    g.DrawLine(Pens.Red, MainWindow.regla, MainWindow.MmToScreenY(Rect.Top), 1200, MainWindow.MmToScreenY(Rect.Top));
                }
            }
        }
        public void CambiaEndpoint(System.Drawing.Point endpoint) {
            Rect.Width = endpoint.X - Rect.X;
            Rect.Height = endpoint.Y - Rect.Y;
        }
        public void CambiaX(int X) {
            Rect.X += X;
        }
        public void CambiaY(int Y) {
            Rect.Y += Y;
        }
        public void CambiaWidth(int W) {
            Rect.Width += W;
        }
        public void CambiaHeight(int H) {
            Rect.Height += H;
        }
        public void Mueve(System.Drawing.Point movepoint) {
            if (selected || selected_M ) {
                Rect.X += movepoint.X; if (Rect.X < 0) Rect.X = 0;
                Rect.Y += movepoint.Y; if (Rect.Y < 0) Rect.Y = 0;
            }

        }
        public void Rotate() {
            int tmp = Rect.X;
            // The new X is the label width less the frame's old bottom edge, and it is clamped at
            // zero; for example Y = 10 and height 30 on a 100 mm label gives X = 60.
            Rect.X = MainWindow.labelwidth - (Rect.Y + Rect.Height);
            if (Rect.X < 0) Rect.X = 0;
            Rect.Y = tmp;
            tmp = Rect.Width;
            Rect.Width = Rect.Height;
            Rect.Height = tmp;
        }
        public IShape Copia(int dX, int dY) {
            MainWindow.rec_linrec lr = new MainWindow.rec_linrec();
            lr.grosor = grosor;
            MainWindow.recuadro r = new MainWindow.recuadro(new Point(Rect.X + dX, Rect.Y + dY), new Point(Rect.Width, Rect.Height), lr);
            if (0 != dX) r.selected_M = true;
            return r;
        }
        public void ModificaObj() {
            grosor = MainWindow.linrec_obj.grosor;
        }
        public void RellenaObj() {
            MainWindow.haycambios = true;
            MainWindow.linrec_obj.grosor = grosor;
        }
        public void SeEnvia() {
            // A frame is sent with its bottom Y, that is Y plus height, in tenths of a millimetre,
            // followed by its width and height.
            MainWindow.Envia("L," + (Rect.X * 10).ToString() + "," + ((Rect.Y + Rect.Height) * 10).ToString() +
                    ",1," + grosor.ToString() + "," + (Rect.Width * 10).ToString() + "," + (Rect.Height * 10).ToString() + ",1");
            MainWindow.Envia(new byte[] { 13 }, 0, 1);
        }
        public void RellenaListas() {
        }
        public string CompruebaFont() {
            return "";
        }
        public bool CompruebaGraf() {
            return true;
        }

        public bool GeneraPCX() {
            return false;
        }
    }
    /// <summary>
    /// clase para gestionar gráficos
    /// </summary>
    [Serializable]
    public partial class grafico : IShape {
        private Rectangle Rect;
        private string pathimg;
        private string nombre;
        private ushort dir;
        private bool selected;
        private bool selected_M;
        private ushort reserva;
    }
}
}
