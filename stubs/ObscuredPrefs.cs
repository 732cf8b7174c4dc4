// Replacement for the anti-cheat prefs library (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs):
// keeps the values by key for the life of the program, with no obscuring; a key never set reads 0.
using System.Collections.Generic;

namespace CodeStage.AntiCheat.ObscuredTypes{

public static class ObscuredPrefs{
	static Dictionary<string, object> s_values = new Dictionary<string, object>();
	//--------------------------------------------------------------------------------------
	public static int GetInt(string _key){
		object _value;
		return s_values.TryGetValue(_key, out _value) && _value is int ? (int)_value : 0;
	}

	public static void SetInt(string _key, int _value){
		s_values[_key] = _value;
	}

	public static float GetFloat(string _key){
		object _value;
		return s_values.TryGetValue(_key, out _value) && _value is float ? (float)_value : 0;
	}

	public static void SetFloat(string _key, float _value){
		s_values[_key] = _value;
	}
}//ObscuredPrefs

}
