using UnityEngine;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace AssemblyCSharp
{
public static  class DataManager 
{
		public static JSONObject Data;
										
		private static string defaults = "{'version':'PMB1','stars':'0'}";
	
	public static void SaveProgress()
	{
		Directory.CreateDirectory(Path.GetDirectoryName(SettingsFileName()));
		File.WriteAllText(SettingsFileName(), JsonConvert.SerializeObject(Data));
	}
	
	public static void LoadProgress()
	{
		// Objects and arrays become JSONObject and JSONArray; every other value is kept as its string.
		object FromToken(JToken token)
		{
			if (token is JObject)
			{
				JSONObject obj = new JSONObject();
				foreach (JProperty property in ((JObject)token).Properties())
					obj[property.Name] = FromToken(property.Value);
				return obj;
			}
			if (token is JArray)
			{
				JSONArray array = new JSONArray();
				foreach (JToken item in (JArray)token)
					array.Add(FromToken(item));
				return array;
			}
			return (string)token;
		}
		
		string text = File.Exists(SettingsFileName()) ? File.ReadAllText(SettingsFileName()) : defaults;
		Data = (JSONObject)FromToken(JToken.ReadFrom(new JsonTextReader(new StringReader(text)) { DateParseHandling = DateParseHandling.None }));
	}
	
	
	public static string SettingsFileName() {
		
#if UNITY_ANDROID || UNITY_IOS
		return Application.persistentDataPath  + "/HandbokSettings";

#elif UNITY_STANDALONE_OSX
		return Application.persistentDataPath+"/Appconfigs/HandbokSettings";
#else
		return Application.persistentDataPath+"/Appconfigs/HandbokSettings";
		
#endif
	}
}
}
