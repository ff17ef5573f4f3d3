namespace PCS
{
	using System;

	/// <summary>
	/// One record of a serial-number / unlock file (see CManagerFileSN).
	/// </summary>
	[Serializable()]
	public class CFileSN
	{
		/// <summary>
		/// CManagerFileSN.ENFileType as a number.
		/// </summary>
		public int FileType { get; set; }

		public string SN { get; set; } = "";

		public int ObjectCode { get; set; }

		public DateTime CreateDate { get; set; }

		public DateTime? ExpireDate { get; set; }

		public string ItemCode { get; set; } = "";

		public string Name { get; set; } = "";

		public string Function { get; set; } = "";

		public string Plant { get; set; } = "";

		/// <summary>
		/// Name of the file the record was read from.
		/// </summary>
		public string FileName { get; set; } = "";

		/// <summary>
		/// The file of an import already exists in the serial-number folder.
		/// </summary>
		public bool OverWrite { get; set; }

		/// <summary>
		/// 1 when the file is chosen in the import selection.
		/// </summary>
		public int IsSelected { get; set; }
	}
}
