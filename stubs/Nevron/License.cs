// Stands in for the Nevron chart suite (Nevron, Nevron.Dom): the licence only keeps its key; chart elements share a base.
namespace Nevron
{
	public class NLicense
	{
		public NLicense(string key) { Key = key; }
		public string Key { get; }
	}

	public class NLicenseManager
	{
		public static NLicenseManager Instance { get; } = new NLicenseManager();
		public NLicense License { get; private set; }
		public bool LockLicense { get; set; }
		public void SetLicense(NLicense license) { License = license; }
	}
}

namespace Nevron.Dom
{
	/// <summary>Base of the chart elements.</summary>
	public abstract class NElementAtom
	{
		public string Name { get; set; }
		public object Tag { get; set; }
	}
}
