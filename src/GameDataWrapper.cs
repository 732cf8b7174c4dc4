using System.IO;
using System.Text.Json;

namespace SocialAig.Wrappers{

/// <summary>
/// Reads values by key from the game data, a JSON file copied next to the program.
/// </summary>
[System.Serializable]
public class GameDataWrapper{
	public static string s_game_data_path = Path.Combine(System.AppContext.BaseDirectory, "game_data.json");
	//--------------------------------------------------------------------------------------
	/// <summary>
	/// Returns _value when the file or the key is missing.
	/// </summary>
	public static int DeserializeKey(string _key, int _value){
		if (!File.Exists(s_game_data_path))
			return _value;
		using (JsonDocument _doc = JsonDocument.Parse(File.ReadAllText(s_game_data_path))){
			JsonElement _element;
			if (_doc.RootElement.TryGetProperty(_key, out _element))
				return _element.GetInt32();
		}
		return _value;
	}
}//GameDataWrapper

}
