/*
 * Stores arrays and vectors in PlayerPrefs as single strings: each Set method joins the elements
 * with a separator and writes one string key, and the matching Get method splits it and converts
 * each piece back. Missing keys read as empty arrays, or as arrays filled with a default value in
 * the overloads that take one. Vector3 goes through the float-array pair.
 */
using UnityEngine;
using System;
using System.Text;

public static class PlayerPrefsX
{
	#region Set/Get Vector3
	public static bool SetVector3(string key, Vector3 vector)
	{
		// Stored as a three-float array, so GetFloatArray can read the same key.
		return SetFloatArray(key, new float[] { vector.x, vector.y, vector.z });
	}

	public static Vector3 GetVector3(string key)
	{
		float[] vectorArray = GetFloatArray(key);
		// A missing key yields an empty array and so the zero vector; elements past the third are
		// ignored.
		if (vectorArray.Length < 3) return Vector3.zero;
		return new Vector3(vectorArray[0], vectorArray[1], vectorArray[2]);
	}
	#endregion
	
	#region Set/Get Boolean Array
	public static bool SetBoolArray (string key, params bool[] boolArray)
	{
		// Empty input writes nothing and returns false, so an empty array cannot be stored.
		if (boolArray.Length == 0) return false;
		
		StringBuilder sb = new StringBuilder();
		// Pipes go only between elements: {true, false} is written as True|False, which
		// Convert.ToBoolean reads back.
		for (int i = 0; i < boolArray.Length - 1; i++) {
			sb.Append(boolArray[i]).Append("|");
		}
		sb.Append(boolArray[boolArray.Length - 1]);
		// Any exception from PlayerPrefs.SetString is turned into a false result.
		try {
			PlayerPrefs.SetString(key, sb.ToString());	
		} catch (Exception) {
			return false;
		}
		return true;
	}
	
	public static bool[] GetBoolArray (string key)
	{
		if (PlayerPrefs.HasKey(key)) {
			// A stored string in another format makes Convert throw.
			string[] splittedString = PlayerPrefs.GetString(key).Split('|');
			bool[] outcome = new bool[splittedString.Length];
			for (int i = 0 ; i < splittedString.Length; i++) {
				outcome[i] = Convert.ToBoolean(splittedString[i]);
			}
			return outcome;
		}
		// A missing key returns an empty array rather than null.
		return new bool[] {};
	}	
	
	public static bool[] GetBoolArray (string key, bool  defaultValue, int defaultSize)
	{
		// Default filling applies only to a missing key; a stored array comes back at its own
		// length, even if that differs from defaultSize.
		if (PlayerPrefs.HasKey(key)) {
			return GetBoolArray (key);
		}
		bool[] boolArray = new bool[defaultSize];
		for (int i = 0; i < defaultSize; i++) {
			boolArray[i] = defaultValue;
		}
		return boolArray;
	}	
	#endregion
	
	#region Set/Get Int Array
	public static bool SetIntArray (string key, params int[] intArray)
	{
		if (intArray.Length == 0) return false;
		
		StringBuilder sb = new StringBuilder();
		for (int i = 0; i < intArray.Length - 1; i++) {
			sb.Append(intArray[i]).Append("|");
		}
		sb.Append(intArray[intArray.Length - 1]);
		try {
			PlayerPrefs.SetString(key, sb.ToString());	
		} catch (Exception) {
			return false;
		}
		return true;
	}
	
	public static int[] GetIntArray (string key)
	{
		if (PlayerPrefs.HasKey(key)) {
			string[] splittedString = PlayerPrefs.GetString(key).Split('|');
			int[] outcome = new int[splittedString.Length];
			for (int i = 0 ; i < splittedString.Length; i++) {
				// Each piece must parse as an int, or Convert.ToInt32 throws.
				outcome[i] = Convert.ToInt32(splittedString[i]);
			}
			return outcome;
		}
		return new int[] {};
	}
	
	public static int[] GetIntArray (string key, int defaultValue, int defaultSize)
	{
		if (PlayerPrefs.HasKey(key)) {	
			return GetIntArray (key);
		}
		int[] intArray = new int[defaultSize];
		for (int i = 0; i < defaultSize; i++) {
			intArray[i] = defaultValue;
		}
		return intArray;
	}
	#endregion
	
	#region Set/Get Float Array
	public static bool SetFloatArray (string key, params float[] floatArray)
	{
		if (floatArray.Length == 0) return false;
		
		StringBuilder sb = new StringBuilder();
		for (int i = 0; i < floatArray.Length - 1; i++) {
			// Appending a float uses the current culture's number format, as does Convert.ToSingle
			// when reading.
			sb.Append(floatArray[i]).Append("|");
		}
		sb.Append(floatArray[floatArray.Length - 1]);
		try {
			PlayerPrefs.SetString(key, sb.ToString());	
		} catch (Exception) {
			return false;
		}
		return true;
	}
	
	public static float[] GetFloatArray (string key)
	{
		if (PlayerPrefs.HasKey(key)) {
			string[] splittedString = PlayerPrefs.GetString(key).Split('|');
			float[] outcome = new float[splittedString.Length];
			for (int i = 0 ; i < splittedString.Length; i++) {
				outcome[i] = Convert.ToSingle(splittedString[i]);
			}
			return outcome;
		}
		return new float[] {};
	}
	
	public static float[] GetFloatArray (string key, float defaultValue, int defaultSize)
	{
		if (PlayerPrefs.HasKey(key)) {
			return GetFloatArray(key);
		}
		float[] floatArray = new float[defaultSize];
		for (int i = 0; i < defaultSize; i++) {
			floatArray[i] = defaultValue;
		}
		return floatArray;
	}
	#endregion
	
	#region Set/Get String Array
	public static bool SetStringArray (string key, char separator, params string[] stringArray)
	{
		if (stringArray.Length == 0) return false;
		try {
			// Elements are joined as they are, so one that contains the separator comes back as
			// more than one element.
			PlayerPrefs.SetString(key, string.Join(separator.ToString(), stringArray));	
		} catch (Exception) {
			return false;
		}
		return true;
	}
	
	public static bool SetStringArray (string key, params string[] stringArray)
	{
		// Newline is the default separator; the GetStringArray overloads without a separator split
		// on it too.
		return SetStringArray(key, '\n', stringArray);
	}
	
	public static string[] GetStringArray (string key, char separator)
	{
		if (PlayerPrefs.HasKey(key)) {
			return PlayerPrefs.GetString(key).Split(separator);
		}
		return new string[] {};
	}
	
	public static string[] GetStringArray (string key)
	{
		if (PlayerPrefs.HasKey(key)) {
			return PlayerPrefs.GetString(key).Split('\n');
		}
		return new string[] {};
	}
	
	public static string[] GetStringArray (string key, char separator, string defaultValue, int defaultSize)
	{
		if (PlayerPrefs.HasKey(key)) {
			// Splits on the given separator, so reading must use the separator that was used when
			// writing.
			return PlayerPrefs.GetString(key).Split(separator);
		}
		string[] stringArray = new string[defaultSize];
		for (int i = 0; i < defaultSize; i++) {
			stringArray[i] = defaultValue;
		}
		return stringArray;
	}
	/// <summary>
	/// Same as the separator overload, with newline as the separator.
	/// </summary>
	public static string[] GetStringArray (string key, string defaultValue, int defaultSize)
	{
		return GetStringArray (key, '\n', defaultValue, defaultSize);
	}
	#endregion
}
