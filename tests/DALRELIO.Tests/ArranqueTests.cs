using System.Windows.Forms;
using Xunit;

namespace DALRELIO.Tests
{
	public class ArranqueTests
	{
		[Fact]
		public void ElArranqueRehusaSinLlave()
		{
			Assert.False(MainWindow.Inicializa_LlaveSentinel());
		}

		[Fact]
		public void LaVentanaAbreConSusTextos()
		{
			MainWindow w = Ventana.Abre();
			try
			{
				// LeeTablaTitulos fills the menus and the tool tips from the language set.
				MenuStrip menu = Ventana.Campo<MenuStrip>(w, "mainMenu");
				Assert.Equal("File", menu.Items[0].Text);
				Assert.False(string.IsNullOrEmpty(Ventana.Campo<ToolStripButton>(w, "selectB").ToolTipText));
				// The resident fonts load (Draw reads families 0 and 1); libgdiplus lists one
				// family per font file.
				Assert.True(MainWindow.PrivateFonts.Families.Length >= 2);
			}
			finally
			{
				w.Close();
			}
		}
	}
}
