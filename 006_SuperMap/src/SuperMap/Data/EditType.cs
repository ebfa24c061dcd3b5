namespace SuperMap.Data
{
	/// <summary>
	/// The kinds of edit kept in the edit history.
	/// </summary>
	public enum EditType
	{
		AddNew,
		Modify,
		Delete,
		Custom,
		Add = AddNew,
		ADDNEW = AddNew,
		MODIFY = Modify,
		Modified = Modify,
		Deleted = Delete,
	}
}
