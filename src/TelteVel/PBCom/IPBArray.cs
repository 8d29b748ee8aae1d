namespace TelteVel.PBCom
{
	/// <summary>
	/// JSON array as the host and the COM classes see it; implemented by PBArray.
	/// </summary>
	public interface IPBArray
	{
		int Count { get; }
		string GetString(int index);
		int GetInt(int index);
	}
}
