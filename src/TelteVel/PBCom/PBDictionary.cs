/*
 * Wraps Jayrock JSON objects and arrays in a typed get/set API. The setters and getters of
 * PBDictionary and PBArray catch exceptions, write them to Trace and fall back to a default
 * (nothing stored, 0, an empty string or null), so callers get a default instead of an exception
 * for a missing key, a bad index or a failed conversion. Nested values are returned as they are
 * when they already have the wanted interface, wrapped when they are plain JSON objects or
 * sequences, and otherwise exported to JSON text and imported again. The ArrOf* list types back
 * the obsolete getters.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Jayrock.Json;

namespace TelteVel.PBCom
{
	class PBDictionary : JsonObject, TelteVel.PBCom.IPBDictionary
	{
		public PBDictionary() : base() { }
		/// <summary>
		/// A call with no arguments binds to the parameterless constructor above, because C#
		/// prefers an overload that needs no default values filled in; this one is reached only
		/// when ignoreCase is passed explicitly.
		/// </summary>
		public PBDictionary(bool ignoreCase = true) : base(ignoreCase) { }
		public PBDictionary(JsonObject obj, bool ignoreCase = true) : base(obj, ignoreCase) { }

		#region 设置值

		/// <summary>
		/// Failures are only traced, so the caller cannot tell that a value was not stored; the
		/// other setters work the same way.
		/// </summary>
		public void SetInt(string key, int value)
		{
			try
			{
				this[key] = value;
			}
			catch(Exception ex)
			{
				Trace.Write(ex.ToString());
			}
		}

		public void SetString(string key, string value)
		{
			try
			{
				this[key] = value;
			}
			catch (Exception ex)
			{
				Trace.Write(ex.ToString());
			}
		}
		public void SetDouble(string key, double value)
		{
			try
			{
				this[key] = value;
			}
			catch (Exception ex)
			{
				Trace.Write(ex.ToString());
			}
		}
		#endregion

		#region 获取值
		/// <summary>
		/// Returns 0 for a missing key, a null value or an unconvertible one, so 0 is ambiguous;
		/// e.g. a stored "12" gives 12, while "abc" makes Convert throw, which is traced, and 0
		/// comes back.
		/// </summary>
		public int GetInt(string key)
		{
			try
			{
				if(Contains(key))
				{
					return Convert.ToInt32(this[key]);
				}
			}
			catch(Exception ex)
			{
				Trace.Write(ex.ToString());
			}
			return 0;
		}

		/// <summary>
		/// A missing key, a null value and an empty string all give String.Empty, which is how the
		/// pool's ErrCode check treats all three as success.
		/// </summary>
		public string GetString(string key)
		{
			try
			{
				if (Contains(key))
				{
					return Convert.ToString (this[key]);
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex.ToString());
			}
			return String.Empty;
		}

		public double GetDouble(string key)
		{
			try
			{
				if(Contains(key))
				{
					return Convert.ToDouble(this[key]);
				}
			}
			catch(Exception ex)
			{
				Trace.Write(ex.ToString());
			}
			return 0;
		}
		#endregion

		public void SetDateTime(string key, object value)
		{
			try
			{
				this[key] = value;
			}
			catch(Exception ex)
			{
				Trace.Write(ex.ToString());
			}
		}

		/// <summary>
		/// Unlike the number getters this returns null for a missing key or a failed conversion,
		/// though a stored null converts to DateTime.MinValue.
		/// </summary>
		public DateTime? GetDateTime(string key)
		{
			try
			{
				if(Contains(key))
				{
					return Convert.ToDateTime(this[key]);
				}
			}
			catch(Exception ex)
			{
				Trace.Write(ex.ToString());
			}
			return null;
		}

		public void SetObject(string key, object value)
		{
			try
			{
				this[key] = value;
			}
			catch (Exception ex)
			{
				Trace.Write(ex.ToString());
			}
			
		}
		/// <summary>
		/// An IPBDictionary value is returned as the same instance, so changes made through it show
		/// in this dictionary; a JsonObject is wrapped; any other value goes through JSON text and
		/// is kept only if it parses to an object, so a string or number gives null.
		/// </summary>
		public IPBDictionary GetPBDictionary(string key)
		{
			try
			{
				if (Contains(key))
				{
					var obj = this[key];
					if (obj is IPBDictionary)
					{
						return obj as IPBDictionary;
					}
					else if (obj is JsonObject)
					{
						return new PBDictionary(obj as JsonObject);
					}
					else
					{
						String aorgstr = Jayrock.Json.Conversion.JsonConvert.ExportToString(obj);
						JsonObject anobj = Jayrock.Json.Conversion.JsonConvert.Import(aorgstr) as JsonObject;
						if (anobj != null)
						{
							return new PBDictionary(anobj);
						}

					}
					return null;
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex.ToString());
			}
			return null;
		}
		/// <summary>
		/// The obsolete getters return null for values of any other shape, and an exception from
		/// the list constructors is traced and also gives null.
		/// </summary>
		[Obsolete("方法停用,改用GetPBArray")]
		public IArrOfPBDictionary GetArrOfPBDictionary(string key)
		{
			try
			{
				if (Contains(key))
				{
					var obj = this[key];
					if(obj is IArrOfPBDictionary)
					{
						return obj as IArrOfPBDictionary;
					}
					else if (obj is IEnumerable<IPBDictionary>)
					{
						return new ArrOfPBDictionary(obj as IEnumerable<IPBDictionary>);
					}
					else if (obj is JsonArray)
					{
						return new ArrOfPBDictionary(obj as JsonArray);
					}
					return null;
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex.ToString());
			}
			return null;
		}
		[Obsolete("方法停用,改用GetPBArray")]
		public IArrOfString GetArrOfString(string key)
		{
			try
			{
				if (Contains(key))
				{
					var obj = this[key];
					if (obj is IEnumerable<string>)
					{
						return new ArrOfString(obj as IEnumerable<string>);
					}
					else if (obj is JsonArray)
					{
						return new ArrOfString(obj as JsonArray);
					}
					return null;
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex.ToString());
			}
			return null;
		}
		[Obsolete("方法停用,改用GetPBArray")]
		public IArrOfDouble GetArrOfDouble(string key)
		{
			try
			{
				if (Contains(key))
				{
					var obj = this[key];
					if (obj is IArrOfDouble)
					{
						return obj as IArrOfDouble;
					}
					else if (obj is System.Collections.IEnumerable)
					{
						return ArrOfDouble.GetInstance (obj as System.Collections.IEnumerable);
					}
					return null;
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex.ToString());
			}
			return null;
		}

		/// <summary>
		/// A null value gives null and an existing IPBArray is returned as the same instance; a
		/// string value takes the IEnumerable branch, because string implements IEnumerable.
		/// </summary>
		public IPBArray GetPBArray(string key)
		{
			try
			{
				if (Contains(key))
				{
					var obj = this[key];
					if(obj==null)
					{
						return null;
					}
					if (obj is IPBArray)
					{
						return obj as IPBArray;
					}
					else if (obj is System.Collections.IEnumerable)
					{
						return new PBArray(obj as System.Collections.IEnumerable);
					}
					else
					{
						String aorgstr = Jayrock.Json.Conversion.JsonConvert.ExportToString(obj);
						JsonArray anobj = Jayrock.Json.Conversion.JsonConvert.Import(aorgstr) as JsonArray;
						if (anobj != null)
						{
							return new PBArray(anobj);
						}

					}
					return null;
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex.ToString());
			}
			return null;
		}

		/// <summary>
		/// Hides the base method to return the member names as a PBArray, which PBClient reads by
		/// index to find attachment names; returns null if the copy fails.
		/// </summary>
		public new IPBArray GetNamesArray()
		{
			try
			{
				var orig = base.GetNamesArray();
				return new PBArray(orig);
			}
			catch (Exception ex)
			{
				Trace.Write(ex.ToString());
			}
			return null;
		}
	}

	[Obsolete("停用,改用PBArray")]
	class ArrOfPBDictionary : List<IPBDictionary>,IArrOfPBDictionary
	{
		public ArrOfPBDictionary() : base() { }
		
		public ArrOfPBDictionary(IEnumerable<IPBDictionary> org):base(org)
		{
		}

		public ArrOfPBDictionary(IEnumerable<PBDictionary> org)
		{
			foreach(var o in org)
			{
				Add(o as IPBDictionary);
			}
		}
		/// <summary>
		/// Elements that are not JSON objects are skipped, so the list can be shorter than the
		/// source array.
		/// </summary>
		public ArrOfPBDictionary(JsonArray org)
		{
			foreach(var o in org)
			{
				if(o is JsonObject)
				{
					Add(new PBDictionary(o as JsonObject ));
				}
			}
		}

		public IPBDictionary GetItem(int index)
		{
			return this[index];
		}
	}

	[Obsolete("停用,改用PBArray")]
	class ArrOfString : List<string>, IArrOfString
	{
		public ArrOfString() : base() { }

		public ArrOfString(IEnumerable<string> org) : base(org)
		{
		}

		public ArrOfString(JsonArray org) 
		{
			foreach (var o in org)
			{
				// Each element becomes its ToString text; a null element throws here, which
				// GetArrOfString traces and turns into a null result.
				Add(o.ToString ());
			}
		}

		public string GetItem(int index)
		{
			return this[index];
		}
	}

	[Obsolete("停用,改用PBArray")]
	class ArrOfDouble : List<double>, IArrOfDouble
	{
		public ArrOfDouble() : base() { }

		public static ArrOfDouble GetInstance(System.Collections.IEnumerable org)
		{
			var result = new ArrOfDouble();
			foreach(var o in  org)
			{
				result.Add(Convert.ToDouble(o));
			}
			return result;
		}

		public double GetItem(int index)
		{
			return this[index];
		}
	}

	/// <summary>
	/// The PBArray getters also catch out-of-range indexes and return 0 or null instead of
	/// throwing.
	/// </summary>
	class PBArray : JsonArray, IPBArray
	{
		public PBArray() : base() { }
		public PBArray(System.Collections.IEnumerable collection) : base(collection) { }
		
		public void AddInt(int item)
		{
			try
			{
				this.Add(item);
			}
			catch (Exception ex)
			{
				Trace.Write(ex.ToString());
			}
		}

		public void AddString(string item)
		{
			try
			{
				this.Add(item);
			}
			catch (Exception ex)
			{
				Trace.Write(ex.ToString());
			}
		}
		
		public void AddDouble(double item)
		{
			try
			{
				this.Add(item);
			}
			catch(Exception ex)
			{
				Trace.Write(ex.ToString());
			}
		}

		public void AddDateTime(object item)
		{
			try
			{
				this.Add(item);
			}
			catch(Exception ex)
			{
				Trace.Write(ex.ToString());
			}
		}

		public void AddObject(object item)
		{

			try
			{
				this.Add(item );
			}
			catch (Exception ex)
			{
				Trace.Write(ex.ToString());
			}
		}
		public int GetInt(int index)
		{
			try
			{
				return GetInt32(index);
			}
			catch(Exception ex)
			{
				Trace.Write(ex.ToString());
			}
			return 0;
		}

		/// <summary>
		/// A null element converts to DateTime.MinValue rather than null; only a failed conversion
		/// gives null.
		/// </summary>
		public DateTime? GetDateTime(int index)
		{
			try
			{
				return Convert.ToDateTime(this[index]);
			}
			catch(Exception ex)
			{
				Trace.Write(ex.ToString());
			}
			return null;
		}

		public IPBDictionary GetPBDictionary(int index)
		{
			try
			{
				var orgobj = this[index];
				if (orgobj == null)
				{
					return null;
				}
				if (orgobj is IPBDictionary)
				{
					return orgobj as IPBDictionary;
				}
				else if (orgobj is JsonObject)
				{
					return new PBDictionary(orgobj as JsonObject);
				}
				else
				{
					String aorgstr =Jayrock.Json.Conversion.JsonConvert.ExportToString (orgobj);
					JsonObject anobj = Jayrock.Json.Conversion.JsonConvert.Import(aorgstr) as JsonObject;
					if(anobj!=null)
					{
						return new PBDictionary(anobj);
					}
				
				}
			}
			catch(Exception ex)
			{
				Trace.Write(ex.ToString());
			}
			return null;
		}

		/// <summary>
		/// Follows the same rules as PBDictionary.GetPBArray for the element at index, with null
		/// returned for a null element.
		/// </summary>
		public IPBArray GetPBArray(int index)
		{
			try
			{
				var orgobj = this[index];
				if (orgobj == null)
				{
					return null;
				}
				if(orgobj is IPBArray)
				{
					return orgobj as IPBArray;
				}
				if(orgobj is System.Collections.IEnumerable)
				{
					return new PBArray(orgobj as System.Collections.IEnumerable);
				}
				else
				{
					String aorgstr = Jayrock.Json.Conversion.JsonConvert.ExportToString(orgobj);
					JsonArray anobj = Jayrock.Json.Conversion.JsonConvert.Import(aorgstr) as JsonArray;
					if (anobj != null)
					{
						return new PBArray(anobj);
					}
				}
			}
			catch(Exception ex)
			{
				Trace.Write(ex.ToString());
			}
			return null;
		}
	}
}
