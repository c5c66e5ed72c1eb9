using UnityEngine;

namespace AssemblyCSharp
{
public static  class DataManager 
{
		public static JSONObject Data;
										
		private static string defaults = "{'version':'PMB1','stars':'0'}";                             // HINT ABOUT DEFAULT DATA
	
	public static void SaveProgress()
	{
	}
	
	public static void LoadProgress()
	{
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
