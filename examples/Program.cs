/*
 * Writes every value before reading any, so each getter finds this run's value in the one default
 * file shared by all these calls; the int, float, string and bool reads use the overloads without
 * a default.
 */
using System;
using UnityEngine;

// Saves one value of each kind into PlayerPrefsToFile's default file under persistentDataPath,
// reads each back and prints it, then deletes one key.
public static class Program
{
	public static void Main()
	{
		PlayerPrefsToFile.SetInt("Score", 42);
		PlayerPrefsToFile.SetFloat("Volume", 0.75f);
		PlayerPrefsToFile.SetString("PlayerName", "Ada Lovelace");
		PlayerPrefsToFile.SetBool("Fullscreen", true);
		PlayerPrefsToFile.SetVector3("Position", new Vector3 { x = 1.5f, y = 2, z = -3 });
		PlayerPrefsToFile.SetQuaternion("Rotation", new Quaternion(0, 0.7071f, 0, 0.7071f));

		// Vector3 and Quaternion getters take a default to return when the key is missing; here it
		// is the zero vector and the identity rotation (0,0,0,1).
		var position = PlayerPrefsToFile.GetVector3("Position", new Vector3());
		var rotation = PlayerPrefsToFile.GetQuaternion("Rotation", new Quaternion(0, 0, 0, 1));

		Console.WriteLine("Score: " + PlayerPrefsToFile.GetInt("Score"));
		Console.WriteLine("Volume: " + PlayerPrefsToFile.GetFloat("Volume"));
		Console.WriteLine("PlayerName: " + PlayerPrefsToFile.GetString("PlayerName"));
		Console.WriteLine("Fullscreen: " + PlayerPrefsToFile.GetBool("Fullscreen"));
		Console.WriteLine("Position: (" + position.x + ", " + position.y + ", " + position.z + ")");
		Console.WriteLine("Rotation: (" + rotation.x + ", " + rotation.y + ", " + rotation.z + ", " + rotation.w + ")");

		// CheckKey is printed on both sides of Delete so the output shows Score present, then
		// gone.
		Console.WriteLine("CheckKey(Score) before Delete: " + PlayerPrefsToFile.CheckKey("Score"));
		PlayerPrefsToFile.Delete("Score");
		Console.WriteLine("CheckKey(Score) after Delete: " + PlayerPrefsToFile.CheckKey("Score"));
	}
}
