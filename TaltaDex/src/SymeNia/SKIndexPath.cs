namespace SymeNia
{
	/// <summary>
	/// A row within a section of an SKListHeaderAdapter.
	/// </summary>
	public class SKIndexPath
	{
		public int section { get; set; }
		public int row { get; set; }

		public SKIndexPath (int section, int row)
		{
			this.section = section;
			this.row = row;
		}
	}

	/// <summary>
	/// Sectioned list adapter; its SKListHeaderAdapterDelegate gives sections, items and views.
	/// </summary>
	public class SKListHeaderAdapter
	{
	}

	/// <summary>
	/// Value picker that reports the chosen item to its SKValuePickerDelegate.
	/// </summary>
	public class SKValuePicker
	{
	}
}
