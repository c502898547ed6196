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
	}
}
