namespace PCS
{
	using DevExpress.XtraEditors.Repository;

	/// <summary>
	/// One editable row (MSB or LSB byte) of the test command grid.
	/// </summary>
	public class cTestParamInAction
	{
		public enum enTypePram
		{
			MSB,
			LSB
		}

		public enTypePram TypeParm { get; set; }

		public string Description { get; set; } = "";

		public string Text { get; set; } = "";

		public int Value { get; set; }

		public RepositoryItem RepositoryItem { get; set; }

		public RepositoryItem RepositoryItemText { get; set; }
	}
}
