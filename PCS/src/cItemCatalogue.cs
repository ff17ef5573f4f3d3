/*
 * Holds one catalogue device as a plain record: hardware IDs, per-brand fields, capability flags
 * and the rating tables. Nothing here keeps the lists consistent with each other.
 */
namespace PCS
{
	using System.Collections.Generic;
	using Calravia.ModBusLibrary;
	using PCSMakeCurve;
	using CParameter_HP = PCSMakeCurve.CParameter_HP;

	/// <summary>
	/// One device of the catalogue (DeviceDescriptionBT.xml / DeviceDescriptionLG.xml).
	/// </summary>
	public class cItemCatalogue
	{
		public List<int> ID_HWs { get; set; } = new List<int>();

		public string GroupDescri { get; set; } = "";

		public int RESX_BT { get; set; }

		public string strRESX_BT { get; set; } = "";

		public int RESX_LG { get; set; }

		public string strRESX_LG { get; set; } = "";

		public int POWER_SUPPLY { get; set; }

		public bool Upgrade { get; set; }

		public bool Monitoring { get; set; }

		public bool DeviceHP { get; set; }

		public List<int> INs { get; set; } = new List<int>();

		/// <summary>
		/// Two levels: each CListIN4ICU gives a rated current with its CListICUByIn entries, and
		/// each of those gives a breaking capacity with its allowed I3 values.
		/// </summary>
		public List<CListIN4ICU> ICUByIn { get; set; } = new List<CListIN4ICU>();

		public List<CParameter_HP> PARAMETERS_HP { get; set; } = new List<CParameter_HP>();

		public List<cConstantDiff> CONSTANT_DIFF { get; set; } = new List<cConstantDiff>();

		public CFactoryResetParam FactoryResetParam { get; set; } = new CFactoryResetParam();

		public int IcuMin { get; set; }

		public int IcuMax { get; set; }

		public int FamilyDevice { get; set; }
	}
}
