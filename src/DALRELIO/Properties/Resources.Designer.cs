namespace DALRELIO.Properties
{
	/// <summary>
	/// The printer's resident fonts, drawn on screen (Properties\Resources.resx).
	/// </summary>
	internal static class Resources
	{
		private static System.Resources.ResourceManager resourceMan;

		internal static System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
					resourceMan = new System.Resources.ResourceManager("DALRELIO.Properties.Resources", typeof(Resources).Assembly);
				return resourceMan;
			}
		}

		internal static byte[] TT0377M_
		{
			get { return (byte[])ResourceManager.GetObject("TT0377M_"); }
		}

		internal static byte[] tt0005c_
		{
			get { return (byte[])ResourceManager.GetObject("tt0005c_"); }
		}

		internal static byte[] tt0003c_
		{
			get { return (byte[])ResourceManager.GetObject("tt0003c_"); }
		}
	}
}
