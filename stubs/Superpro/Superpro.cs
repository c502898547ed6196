// Stand-in for the Superpro licence dongle API, which can't be had on these machines.
// There is no dongle here: every call refuses, so the licence check stays in force.
namespace DALRELIO
{
	public class Superpro
	{
		/// <summary>The dongle's "no key found" answer; 0 would mean success.</summary>
		private const ushort SinLlave = 3;

		public ushort RNBOsproInitialize()
		{
			return SinLlave;
		}

		public ushort RNBOsproFindFirstUnit(ushort developerId)
		{
			return SinLlave;
		}

		public ushort RNBOsproReleaseLicense(ushort licenseId, ref ushort numLicenses)
		{
			return SinLlave;
		}
	}
}
