using System;

namespace TelteVel.PBCom
{
	/// <summary>
	/// JSON object as the host and the COM classes see it; implemented by PBDictionary.
	/// </summary>
	public interface IPBDictionary
	{
		string GetString(string key);
		int GetInt(string key);
		double GetDouble(string key);
		DateTime? GetDateTime(string key);
		void SetString(string key, string value);
		void SetInt(string key, int value);
		void SetObject(string key, object value);
		IPBArray GetPBArray(string key);
		IPBDictionary GetPBDictionary(string key);
		IArrOfPBDictionary GetArrOfPBDictionary(string key);
		IArrOfString GetArrOfString(string key);
		IPBArray GetNamesArray();
		void Remove(string key);
	}
}
