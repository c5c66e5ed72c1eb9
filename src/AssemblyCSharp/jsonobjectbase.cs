/*
 * Holds parsed JSON-like data as plain collections: JSONObject is a string-keyed dictionary whose
 * put stores ints as decimal strings, and JSONArray is a list whose To...Array methods cast each
 * element to string before converting it.
 */
using System.Collections.Generic;

namespace AssemblyCSharp
{
	public class JSONObject : Dictionary<string, object>
	{
		public JSONObject ()
		{
		}
	
		public void put(string key, string value)
		{
			this[key] = value;	
		}
	
		public void put(string key, int value)
		{
			this[key] = value.ToString();	
		}
	}
	
	public class JSONArray : List<object>
	{
		public JSONArray ()
		{
		}
	
		public int[] ToIntArray()
		{
			int[] newarray = new int[Count];
			for (int i = 0; i < Count; i++)
			{
				newarray[i] = int.Parse((string) this[i]);
			}
			return newarray;
		}
	
		public bool[] ToBoolArray()
		{
			bool[] newarray = new bool[Count];
			for (int i = 0; i < Count; i++)
			{
				try
				{
					newarray[i] = bool.Parse((string) this[i]);
				}
				catch
				{
					// Elements that bool.Parse rejects, such as "1" or "0", are read as integers
					// instead, so any nonzero number gives true.
					newarray[i] = int.Parse((string) this[i]) != 0;
				}
			}
			return newarray;
		}
	
		public string[] ToStringArray()
		{
			string[] newarray = new string[Count];
			for (int i = 0; i < Count; i++)
			{
				newarray[i] = (string) this[i];
			}
			return newarray;
		}
	}
}
