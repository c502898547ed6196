// Stand-in for the topic navigation of the Windows help system (HTML Help), compiled into the
// program only off Windows. Mono's System.Windows.Forms.Help.ShowHelp(Control, string,
// HelpNavigator, object) is a stub that does nothing, so the help buttons of the dialogs
// (HelpNavigator.TopicId and a topic number) would reach no viewer. This class, in the
// program's namespace, takes those calls and passes the topic to Mono's ShowHelp(Control,
// string, string), which starts the viewer named by MONO_HELP_VIEWER with "<file>::/<topic>".
// Every other call goes to System.Windows.Forms.Help unchanged.
using System.Drawing;
using System.Windows.Forms;

namespace DALRELIO
{
	static class Help
	{
		public static void ShowHelp(Control parent, string url)
		{
			System.Windows.Forms.Help.ShowHelp(parent, url);
		}

		public static void ShowHelp(Control parent, string url, string keyword)
		{
			System.Windows.Forms.Help.ShowHelp(parent, url, keyword);
		}

		public static void ShowHelp(Control parent, string url, HelpNavigator navigator)
		{
			System.Windows.Forms.Help.ShowHelp(parent, url);
		}

		public static void ShowHelp(Control parent, string url, HelpNavigator command, object parameter)
		{
			System.Windows.Forms.Help.ShowHelp(parent, url, parameter == null ? null : parameter.ToString());
		}

		public static void ShowHelpIndex(Control parent, string url)
		{
			System.Windows.Forms.Help.ShowHelpIndex(parent, url);
		}

		public static void ShowPopup(Control parent, string caption, Point location)
		{
			System.Windows.Forms.Help.ShowPopup(parent, caption, location);
		}
	}
}
