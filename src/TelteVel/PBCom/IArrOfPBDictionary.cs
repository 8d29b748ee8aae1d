namespace TelteVel.PBCom
{
	/// <summary>
	/// Read-only list views: a count and an indexed getter, with no way to add or remove items.
	/// </summary>
	public interface IArrOfPBDictionary
	{
		int Count { get; }
		IPBDictionary GetItem(int index);
	}

	public interface IArrOfString
	{
		int Count { get; }
		string GetItem(int index);
	}

	public interface IArrOfDouble
	{
		int Count { get; }
		double GetItem(int index);
	}
}
