/// <summary>
/// Letter tables and character mapping for the games. Letters holds 31 codes in alphabet order,
/// with doubled codes for accented letters. Words holds one word per letter at the same index, so
/// Camera_Alphabe reads both with one index. game1Q is read in groups of four, one question per
/// group, with the first entry as the correct answer. GetUnicodeChar turns a doubled code into its
/// accented character.
/// </summary>
public static class CharTool  {

	
	/// <summary>
	/// Letters and Words must stay the same length and order, because both are indexed with the
	/// same letter index.
	/// </summary>
	public static string[] Letters = new string[]  {
									"a" ,"b" ,"c" ,"cc" ,"d" ,"e" ,"ee" ,"f" ,"g" ,"h" ,"i" ,"ii" ,"j" ,"k" ,"l" ,"m" ,"n" ,"o" ,"p" ,"q" ,"r" ,"s" ,"ss" ,"t" ,"u" ,"uu" ,"v" ,"w" ,"x" ,"y" ,"z" }; 
	
	public static string[] Game1Letters = new string[]  {  "cc", "e", "ee", "i", "ii", "j", "k", "o", "q" ,"ss", "u", "uu", "x"};
		
	
	
	public static string[] Words = new string[] {
		"agir", 
		"beq", 
		"cewrik", 
		"çav", 
		"dest", 
		"elok", 
		"êzing", 
		"fîl", 
		"gore", 
		"hesp", 
		"incas", 
		"îsot", 
		"jûjî", 
		"ker", 
		"lepik", 
		"masî", 
		"nan", 
		"ordek", 
		"por", 
		"qaz", 
		"rovî", 
		"sêv", 
		"şêr", 
		"tirî", 
		"utî", 
		"ûd", 
		"vizik", 
		"werîs", 
		"xiyar", 
		"yek", 
		"zebeş" };
	
	
	
	/// <summary>
	/// The length must be a multiple of four, since TipuDeng_Question reads entries i to i+3
	/// together; 48 entries give 12 questions. Each group also needs four distinct letters for
	/// GetRandomExcept to end.
	/// </summary>
	public static string[] game1Q = new string[] {
		"cc" ,"ii" , "k", "a", 
		"e" , "m", "g" , "z", 
		"ee" , "u", "a" , "q", 
		"ii" , "s", "r" , "p", 
		"o" , "t", "d" , "h", 
		"u" , "y", "x" , "v", 
		"uu" , "x", "ee" , "b", 
		"ss" , "r", "f" , "g", 
		"k" , "s", "x" , "a",
		"q" ,  "z", "p" , "w",
		"x" , "f", "m" , "o",
		"j" , "k", "d" , "ee"
		
	

	};
	
	public static string[] game2Q = new string[] {
	"a","cc","b","b","e","q","c","k","w","cc","o","a","d","o","s",
		"e","uu","l","ee","n","z","f","i","h","g","u","r","h","x",
		"q","i","z","n","ii","w","q","j","g","f","k","a","b","l",
		"c","p","m","j","h","n","u","p","o","f","g","p","u","n",
		"r","s","ii","s","f","ee","ss","r","ee","t","d","ii",
		"u","y","t","uu","s","r","v","k","z","w","ee","s","x",
		"j","ee","y","c","d","z","ee","ss"
	};
	
	
	/// <summary>
	/// Matching is exact and case-sensitive, so "cc" gives "ç" but "CC" comes back unchanged; any
	/// unmapped code, such as "b", is returned as is.
	/// </summary>
	public static string GetUnicodeChar(string code)
	{
		if (code.Equals("ee")) return "ê";
		if (code.Equals("cc")) return "ç";
		if (code.Equals("uu")) return "û";
		if (code.Equals("ss")) return "ş";
		if (code.Equals("ii")) return "î";
		
		
		return code;
	}
	
	
	
	
	
	
}
