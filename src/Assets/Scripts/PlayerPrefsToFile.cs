using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A helper class that accepts PlayerPrefs data and writes it to a local file.  The primary
/// purpose of this class is to avoid having PlayerPrefs in the windows registry that
/// may require administration privileges to view and clean up.
/// </summary>
public static class PlayerPrefsToFile
{
	#region Variables

	public const string DefaultFileName = "SaveData.dat";

	/// <summary>
	/// Whether or not data should be encrytpted before saving and decrypted when loaded.
	/// </summary>
	public static bool EncryptData = true;
	/// <summary>
	/// The file path to use for storing player preference data.  This is where the save data
	/// will be stored outside of the registry.
	/// </summary>
	public static string BasePath = Application.persistentDataPath + "/";

	#endregion //Variables

	#region Get

	/// <summary>
	/// Gets the integer value of the given key and returns it.  If the key does not exist, the
	/// provified default_value will be returned instead.
	/// </summary>
	public static int GetInt(string key, int default_value = 0, string FileName = DefaultFileName)
	{
		// BasePath already ends in "/", so FileName is appended as a plain name. Every Get, Set,
		// Delete and CheckKey call must pass the same FileName to reach the same data.
		var path = BasePath + FileName;

		//if the file doesn't exist return default
		if (!File.Exists(path))
			return default_value;

		try
		{
			using (var reader = new StreamReader(path))
			{
				// The whole file is decrypted before it is split into lines. Encrypt also shifts
				// the newline bytes, so splitting the raw file text would not find the separators.
				var data = reader.ReadToEnd();

				//Decrypt data
				data = PlayerPrefsToFile.Decrypt(data);

				//parse the data line by line
				var lines = data.Split(new string[] { System.Environment.NewLine }, StringSplitOptions.None);

				// Only the first line whose key matches exactly is used.
				for (int i = 0; i < lines.Length; i++)
				{
					//look for the specified key
					if (lines[i].CustomStringContains(key))
					{
						// Entries are stored as "key| value". For "Lives| 3" with key "Lives":
						// indexOf is 0, startIndex is 0 + 5 + 1 = 6, and Substring(6) is " 3".
						var indexOf = lines[i].IndexOf(key);
						var startIndex = indexOf + key.Length + 1;
						var val = lines[i].Substring(startIndex);
						val.Trim();
						// The value still carries the space after the '|'. int.Parse accepts
						// leading white space under its default number style.
						var result = int.Parse(val);
						return result;
					}
				}
            }
		}
		catch (Exception e) 
		{
			// A bad number or a read error is only logged, and the caller gets default_value.
			Debug.LogWarning(e.Message);
		}

		// This is reached when the key is absent or parsing failed.
		return default_value;
	}
	/// <summary>
	/// Sets the integer value with the given key to the given int value.  If the key doesn't
	/// exist within the save file a new value will be created.
	/// </summary>
	public static void SetInt (string key, int value, string FileName = DefaultFileName)
	{
		var path = BasePath + FileName;

		//if the file doesn't exist, just create it and write the value
		if (!File.Exists(path))
		{
			// The first entry is written with no leading newline. Later appends put NewLine before
			// each new entry, so the file never ends in a separator.
			StreamWriter write = File.CreateText(path);

			// Keys must not contain '|' or a newline. CustomStringContains takes everything before
			// the first '|' as the key, and lines are separated by Environment.NewLine.
			write.Write(PlayerPrefsToFile.Encrypt(key + "| " + value.ToString()));

			write.Flush();
			write.Close();
		}
		else
		{
			string data;
			StreamReader reader = File.OpenText(path);

			data = reader.ReadToEnd();

			data = PlayerPrefsToFile.Decrypt(data);

			reader.Close();

			//Determines if the key already exists in the save data.  data.Contains(key) would also match a longer key
			//("Score" inside "HighScore|"), so CheckKey() is used: it matches only a line's whole key, the part before
			//the '|' marker (see CustomStringContains()).
			if(PlayerPrefsToFile.CheckKey(key, FileName))
			{
				//if it contains the key, loop through lines and set appropriately
				string[] lines = data.Split(new string[] { System.Environment.NewLine }, StringSplitOptions.None);

				// Every line with this key is overwritten, so duplicate entries all receive the
				// new value.
				for(int i = 0; i < lines.Length; i++)
				{
					if(lines[i].CustomStringContains(key))
					{
						lines[i] = key + "| " + value.ToString();//stripe out old value
					}
				}

				//paste lines back on
				data = string.Join(System.Environment.NewLine, lines);
			}
			else
			{
				//file exists but entry does not, just append key/value pair
				data += System.Environment.NewLine + key + "| " + value.ToString();
			}


			// The full text is re-encrypted and the file is overwritten. The reader was closed
			// above, so the path is free to write.
			data = PlayerPrefsToFile.Encrypt(data);


			//save new data
			StreamWriter writer = new StreamWriter(path);

			writer.Write(data);

			writer.Flush();
			writer.Close();
		}
	}

	/// <summary>
	/// Gets the float value of the given key and returns it.  If the key does not exist, the
	/// provided default_value will be returned instead.
	/// </summary>
	public static float GetFloat (string key, float default_value = 0, string FileName = DefaultFileName)
	{
		var path = BasePath + FileName;

		//if the file doesn't exist return default
		if (!File.Exists(path))
			return default_value;

		try
		{
			using (var reader = new StreamReader(path))
			{
				var data = reader.ReadToEnd();

				//Decrytp data
				data = PlayerPrefsToFile.Decrypt(data);

				//parse the data line by line
				var lines = data.Split(new string[] { System.Environment.NewLine }, StringSplitOptions.None);

				for (int i = 0; i < lines.Length; i++)
				{
					//look for the specified key
					if (lines[i].CustomStringContains(key))
					{
						var indexOf = lines[i].IndexOf(key);
						var startIndex = indexOf + key.Length + 1;
						var val = lines[i].Substring(startIndex);
						val.Trim();
						var result = float.Parse(val);
						return result;
					}
				}
            }
		}
		catch (Exception e) 
		{
			Debug.LogWarning(e.Message);
		}

		return default_value;
	}
	/// <summary>
	/// Sets the float value with the given key to the given float value.  If the key doesn't
	/// exist within the save file a new value will be created.
	/// </summary>
	public static void SetFloat (string key, float value, string FileName = DefaultFileName)
	{
		var path = BasePath + FileName;
		if (!File.Exists(path))
		{
			StreamWriter writer = File.CreateText(path);

			// value.ToString() and GetFloat's float.Parse both use the current culture. A file
			// written under one decimal separator may not parse under another.
			writer.Write(PlayerPrefsToFile.Encrypt(key + "| " + value.ToString()));

			writer.Flush();
			writer.Close();
		}
		else
		{
			string data;
			StreamReader reader = File.OpenText(path);

			data = reader.ReadToEnd();

			data = PlayerPrefsToFile.Decrypt(data);

			reader.Close();

			//Look at SetInt()'s notes on use of Contains().
			if(PlayerPrefsToFile.CheckKey(key, FileName))
			{
				//if it contains the key, loop through lines and set appropriately
				string[] lines = data.Split(new string[] { System.Environment.NewLine }, StringSplitOptions.None);

				for(int i = 0; i < lines.Length; i++)
				{
					if(lines[i].CustomStringContains(key))
					{
						lines[i] = key + "| " + value.ToString();
					}
				}

				//paste lines back on
				data = string.Join(System.Environment.NewLine, lines);
			}
			else
			{
				//file exists but entry does not, just append key/value pair
				data += System.Environment.NewLine + key + "| " + value.ToString();
			}

			data = PlayerPrefsToFile.Encrypt(data);

			//save new data
			StreamWriter writer = new StreamWriter(path);

			writer.Write(data);

			writer.Flush();
			writer.Close();
		}
	}

	/// <summary>
	/// Gets the string value of the given key and returns it.  If the key does not exist, the
	/// provided default_value will be returned instead.
	/// </summary>
	public static string GetString (string key, string default_value = "NO_VALUE", string FileName = DefaultFileName)
	{
		var path = BasePath + FileName;

		//if the file doesn't exist return default
		if (!File.Exists(path))
			return default_value;

		try
		{
			using (var reader = new StreamReader(path))
			{
				var data = reader.ReadToEnd();

				//Decrytp data
				data = PlayerPrefsToFile.Decrypt(data);

				//parse the data line by line
				var lines = data.Split(new string[] { System.Environment.NewLine }, StringSplitOptions.None);

				for (int i = 0; i < lines.Length; i++)
				{
					//look for the specified key
					if (lines[i].CustomStringContains(key))
					{
						var indexOf = lines[i].IndexOf(key);
						var startIndex = indexOf + key.Length + 1;
						// This skips one more character than the numeric getters, dropping the
						// space after '|'. For "Name| Bob", startIndex is 5 and Substring(6) is
						// "Bob".
						var val = lines[i].Substring(startIndex + 1);
						return val;
					}
				}
            }
		}
		catch (Exception e) 
		{
			Debug.LogWarning(e.Message);
		}

		return default_value;
	}
	/// <summary>
	/// Sets the string value with the given key to the given string value.  If the key doesn't
	/// exist within the save file a new value will be created.
	/// </summary>
	public static void SetString (string key, string value, string FileName = DefaultFileName)
	{
		var path = BasePath + FileName;
		if (!File.Exists(path))
		{
			StreamWriter writer = File.CreateText(path);

			writer.Write(PlayerPrefsToFile.Encrypt(key + "| " + value.ToString()));

			writer.Flush();
			writer.Close();
		}
		else
		{
			string data;
			StreamReader reader = File.OpenText(path);

			data = reader.ReadToEnd();

			data = PlayerPrefsToFile.Decrypt(data);

			reader.Close();

			//Look at SetInt()'s notes on use of Contains().
			if(PlayerPrefsToFile.CheckKey(key, FileName))
			{
				//if it contains the key, loop through lines and set appropriately
				string[] lines = data.Split(new string[] { System.Environment.NewLine }, StringSplitOptions.None);

				for(int i = 0; i < lines.Length; i++)
				{
					if(lines[i].CustomStringContains(key))
					{
						lines[i] = key + "| " + value.ToString();
					}
				}

				//paste lines back on
				data = string.Join(System.Environment.NewLine, lines);
			}
			else
			{
				//file exists but entry does not, just append key/value pair
				data += System.Environment.NewLine + key + "| " + value.ToString();
			}

			data = PlayerPrefsToFile.Encrypt(data);

			//save new data
			StreamWriter writer = new StreamWriter(path);

			writer.Write(data);

			writer.Flush();
			writer.Close();
		}
	}

	/// <summary>
	/// Gets the boolean value of the given key and returns it.  If the key does not exist, the
	/// provided default_value will be returned instead.
	/// </summary>
	public static bool GetBool (string key, bool default_value = false, string FileName = DefaultFileName)
	{
		var path = BasePath + FileName;

		//if the file doesn't exist return default
		if (!File.Exists(path))
			return default_value;

		try
		{
			using (var reader = new StreamReader(path))
			{
				var data = reader.ReadToEnd();

				//Decrypt data
				data = PlayerPrefsToFile.Decrypt(data);

				//parse the data line by line
				var lines = data.Split(new string[] { System.Environment.NewLine }, StringSplitOptions.None);

				for (int i = 0; i < lines.Length; i++)
				{
					//look for the specified key
					if (lines[i].CustomStringContains(key))
					{
						var indexOf = lines[i].IndexOf(key);
						var startIndex = indexOf + key.Length + 1;
						var val = lines[i].Substring(startIndex);
						val.Trim();
						// bool.ToString() writes "True" or "False". Any value that does not
						// contain "True" reads as false.
						if(val.Contains("True"))
						{
							return true;
						}
						else
						{
							return false;
						}
					}
				}
            }
		}
		catch (Exception e) 
		{
			Debug.LogWarning(e.Message);
		}

		return default_value;
	}
	/// <summary>
	/// Sets the boolean value with the given key to the given boolean value.  If the key doesn't
	/// exist within the save file a new value will be created.
	/// </summary>
	public static void SetBool (string key, bool value, string FileName = DefaultFileName)
	{
		var path = BasePath + FileName;
		if (!File.Exists(path))
		{
			StreamWriter writer = File.CreateText(path);

			writer.Write(PlayerPrefsToFile.Encrypt(key + "| " + value.ToString()));

			writer.Flush();
			writer.Close();
		}
		else
		{
			string data;
			StreamReader reader = File.OpenText(path);

			data = reader.ReadToEnd();

			data = PlayerPrefsToFile.Decrypt(data);

			reader.Close();

			//Look at SetInt()'s notes on use of Contains().
			if(PlayerPrefsToFile.CheckKey(key, FileName))
			{
				//if it contains the key, loop through lines and set appropriately
				string[] lines = data.Split(new string[] { System.Environment.NewLine }, StringSplitOptions.None);

				for(int i = 0; i < lines.Length; i++)
				{
					if(lines[i].CustomStringContains(key))
					{
						lines[i] = key + "| " + value.ToString();
					}
				}

				//paste lines back on
				data = string.Join(System.Environment.NewLine, lines);
			}
			else
			{
				//file exists but entry does not, just append key/value pair
				data += System.Environment.NewLine + key + "| " + value.ToString();
			}

			data = PlayerPrefsToFile.Encrypt(data);

			//save new data
			StreamWriter writer = new StreamWriter(path);

			writer.Write(data);

			writer.Flush();
			writer.Close();
		}
	}

	/// <summary>
	/// Gets the Vector2 value of the given key and returns it.  If the key does not exist, the
	/// provided default_value will be returned instead.
	/// </summary>
	public static Vector2 GetVector2 (string key, Vector2 default_value, string FileName = DefaultFileName)
	{
		var path = BasePath + FileName;

		//if the file doesn't exist return default
		if (!File.Exists(path))
			return default_value;

		// Vectors and quaternions are stored as one float entry per component, under "key.x",
		// "key.y" and so on.
		var xKey = key + ".x";
		var yKey = key + ".y";

		// Each component falls back to its own part of default_value. A partly saved vector
		// therefore mixes stored and default components.
		var value = new Vector2
		{
			x = PlayerPrefsToFile.GetFloat(xKey, default_value.x, FileName),
			y = PlayerPrefsToFile.GetFloat(yKey, default_value.y, FileName)
		};

		return value;
	}
	/// <summary>
	/// Sets the Vector2 value with the given key to the given Vector2 value.  If the key doesn't
	/// exist within the save file a new value will be created.
	/// </summary>
	public static void SetVector2 (string key, Vector2 value, string FileName = DefaultFileName)
	{
		var xKey = key + ".x";
		var yKey = key + ".y";

		// Each SetFloat reads, rewrites and re-encrypts the whole file, so a Vector2 costs two
		// full rewrites.
		PlayerPrefsToFile.SetFloat(xKey, value.x, FileName);
		PlayerPrefsToFile.SetFloat(yKey, value.y, FileName);
	}

	/// <summary>
	/// Gets the Vector3 value of the given key and returns it.  If the key does not exist, the
	/// provided default_value will be returned instead.
	/// </summary>
	public static Vector3 GetVector3 (string key, Vector3 default_value, string FileName = DefaultFileName)
	{
		var path = BasePath + FileName;

		//if the file doesn't exist return default
		if (!File.Exists(path))
			return default_value;

		var xKey = key + ".x";
		var yKey = key + ".y";
		var zKey = key + ".z";

		var value = new Vector3
		{
			x = PlayerPrefsToFile.GetFloat(xKey, default_value.x, FileName),
			y = PlayerPrefsToFile.GetFloat(yKey, default_value.y, FileName),
			z = PlayerPrefsToFile.GetFloat(zKey, default_value.z, FileName)
		};

		return value;
	}
	/// <summary>
	/// Sets the Vector3 value with the given key to the given Vector3 value.  If the key doesn't
	/// exist within the save file a new value will be created.
	/// </summary>
	public static void SetVector3 (string key, Vector3 value, string FileName = DefaultFileName)
	{
		var xKey = key + ".x";
		var yKey = key + ".y";
		var zKey = key + ".z";

		PlayerPrefsToFile.SetFloat(xKey, value.x, FileName);
		PlayerPrefsToFile.SetFloat(yKey, value.y, FileName);
		PlayerPrefsToFile.SetFloat(zKey, value.z, FileName);
	}

	/// <summary>
	/// Gets the Quaternion value of the given key and returns it.  If the key does not exist, the
	/// provided default_value will be returned instead.
	/// </summary>
	public static Quaternion GetQuaternion (string key, Quaternion default_value, string FileName = DefaultFileName)
	{
		var path = BasePath + FileName;

		//if the file doesn't exist return default
		if (!File.Exists(path))
			return default_value;

		var xKey = key + ".x";
		var yKey = key + ".y";
		var zKey = key + ".z";
		var wKey = key + ".w";

		var value = new Quaternion
			(
			     PlayerPrefsToFile.GetFloat(xKey, default_value.x, FileName),
			     PlayerPrefsToFile.GetFloat(yKey, default_value.y, FileName),
			     PlayerPrefsToFile.GetFloat(zKey, default_value.z, FileName),
			     PlayerPrefsToFile.GetFloat(wKey, default_value.w, FileName)
			);

		return value;
	}
	/// <summary>
	/// Sets the Quaternion value with the given key to the given Quaternion value.  If the key doesn't
	/// exist within the save file a new value will be created.
	/// </summary>
	public static void SetQuaternion (string key, Quaternion value, string FileName = DefaultFileName)
	{
		var xKey = key + ".x";
		var yKey = key + ".y";
		var zKey = key + ".z";
		var wKey = key + ".w";

		PlayerPrefsToFile.SetFloat(xKey, value.x, FileName);	
		PlayerPrefsToFile.SetFloat(yKey, value.y, FileName);
		PlayerPrefsToFile.SetFloat(zKey, value.z, FileName);
		PlayerPrefsToFile.SetFloat(wKey, value.w, FileName);
	}

	#endregion //Get
	
	#region Utility
	
	/// <summary>
	/// Empties the data file of all its key/value pairs.
	/// </summary>
	public static void DeleteAll (string FileName = DefaultFileName)
	{
		var path = BasePath + FileName;

		//if file doesn't exist, nothing required
		if (!File.Exists(path))
			return;

		//writing an empty string to the data file will clear it of all shenanigans effectively reseting the game data state
		try
		{
			using (var writer = new StreamWriter(path))
			{
				// After this, the file exists but is empty. The next Set appends NewLine first, so
				// the data then starts with a blank line. That line never matches a non-empty key.
				var data = string.Empty;

				writer.Write(data);
				writer.Flush();
				writer.Close();
			}
		}
		catch (Exception e)
		{
			Debug.Log(e);	
		}
	}
	/// <summary>
	/// Deletes the specified key and all its data if it exists.
	/// </summary>
	public static void Delete (string key, string FileName = DefaultFileName)
	{
		var path = BasePath + FileName;

		//if the file doesn't exist return default
		if (!File.Exists(path))
			return;

		string data;
		StreamReader reader = File.OpenText(path);

		data = reader.ReadToEnd();

		data = PlayerPrefsToFile.Decrypt(data);

		reader.Close();

		//generate keys for vector and quaternion usage as needed
		var xKey = key + ".x";
		var yKey = key + ".y";
		var zKey = key + ".z";
		var wKey = key + ".w";

		//Strip lines from the data file that contain the provided key
		var lines = data.Split(new string[] { System.Environment.NewLine }, StringSplitOptions.None);
		var temp = new List<string>();
		for (int i = 0; i < lines.Length; i++)
		{
			// This removes a scalar entry named key together with the vector or quaternion
			// components "key.x" through "key.w". Matching is on the whole key, so "Pos" does not
			// remove "Position".
			if (lines[i].CustomStringContains(key) 
			    || lines[i].CustomStringContains(xKey) 
			    || lines[i].CustomStringContains(yKey) 
			    || lines[i].CustomStringContains(zKey)
				|| lines[i].CustomStringContains(wKey))
			{
				continue; 
			}

			temp.Add(lines[i]);
		}
		// Lines are joined back with the same separator the Set methods use.
		lines = temp.ToArray();

		//write back any values not from the given key
		data = string.Join(System.Environment.NewLine, lines);

		data = PlayerPrefsToFile.Encrypt(data);

		StreamWriter writer = new StreamWriter(path);

		writer.Write(data);

		writer.Flush();
		writer.Close();
	}
	/// <summary>
	/// Checks to see if the given key exists within the data file and returns its state.
	/// </summary>
	public static bool CheckKey (string key, string FileName = DefaultFileName)
	{
		var path = BasePath + FileName;

		//if the file doesn't exist return default
		if (!File.Exists(path))
			return false;

		try
		{
			using (var reader = new StreamReader(path))
			{
				var data = reader.ReadToEnd();

				//Decrypt Data
				data = PlayerPrefsToFile.Decrypt(data);

				//parse the data line by line
				var lines = data.Split(new string[] { System.Environment.NewLine }, StringSplitOptions.None);

				for (int i = 0; i < lines.Length; i++)
				{
					//look for the specified key
					if (lines[i].CustomStringContains(key))
					{
						// Read failures fall through to false, so a file that cannot be read looks
						// like one without the key.
						return true;
					}
				}
			}
		}
		catch (Exception e) 
		{
			Debug.LogWarning(e.Message);
		}

		//if key is not found within the data return false
		return false;
	}

	/// <summary>
	/// Encrypts the given string using a simple decrypt/encrypt method where numberline values are
	/// iterated over by the chosen Key value to produce an encrypted value.
	/// </summary>
	public static string Encrypt(string _string)
	{
		// EncryptData must have the same value when a file is read as when it was written, or the
		// text is shifted the wrong way.
		if(EncryptData == false)
			return _string;

		//Convert the given string into a byte array to iterate over
		byte[] storage = Encoding.UTF8.GetBytes(_string);

		// Bytes above 127 are parts of multi-byte UTF-8 characters. Leaving them unchanged keeps
		// those sequences intact.
		for(int i = 0; i < storage.Length; i++)
		{
			//Bytes above 127 belong to non-ASCII characters, leave them as they are
			if(storage[i] > 127)
				continue;

			//Convert byte values to ints for processing
			int temp = storage[i];

			//Since we're scrambling the letters, we need to make sure we don't go outside the ASCII character set (0-127).  If we approach the upper bound
			//we default back to 0 and increment where necessary
			const int encryptKey = 10;
			if(temp + encryptKey > 127)
			{
				// This wraps past 127. For 'z' (122): 122 + 10 = 132 > 127, so temp = 0 + (10 -
				// (127 - 122)) = 5. A byte of 117 gives exactly 127 and takes the else branch.
				temp = 0 + (encryptKey - (127 - temp));
			}
			else
			{
				temp += encryptKey;
			}

			//Convert ints back to bytes
			storage[i] = Convert.ToByte(temp);
		}

		// Shifted bytes stay within 0 to 127, so the result is still valid UTF-8 and survives the
		// write and read through StreamWriter and StreamReader.
		return Encoding.UTF8.GetString(storage);
	}

	/// <summary>
	/// Decrypts the given string back into its original format.  This is the inverse of the Encrypt() 
	/// function above basically.
	/// </summary>
	public static string Decrypt(string _string)
	{
		if(EncryptData == false)
			return _string;

		//Convert the given string into a byte array to iterate over
		byte[] storage = Encoding.UTF8.GetBytes(_string);

		for(int i = 0; i < storage.Length; i++)
		{
			//Bytes above 127 belong to non-ASCII characters, leave them as they are
			if(storage[i] > 127)
				continue;

			//Convert byte values to ints for processing
			int temp = storage[i];

			//Since we're scrambling the letters, we need to make sure we don't go outside the ASCII character set (0-127).  If we approach the lower bound
			//we default back to 127 and decrememnt where necessary
			const int encryptKey = 10;
			if(temp - encryptKey < 0)
			{
				// This reverses the wrap in Encrypt. Encrypted 5 gives 5 - 10 < 0, so temp = 127 -
				// (10 - 5) = 122. Bytes 0 to 126 come back as they were encrypted.
				temp = 127 - (encryptKey - temp);
			}
			else
			{
				temp -= encryptKey;
			}

			//Convert ints back to bytes
			storage[i] = Convert.ToByte(temp);
		}

		return Encoding.UTF8.GetString(storage);
	}

	/// <summary>
	/// The regular string.Contains() function acts as a StartsWith() function mostly because of how we use the '|' character; that makes it impossible to easily
	/// perform cleanups/deletions using a Comparison type such as StringComparison.Ordinal or something.  This is a quick use/custom contains which will remove
	/// the unnecessary information causing our problems (the '|' and anything after) allowing for more traditional Contains() use.
	/// </summary>
	/// <param name="x">String being processed (Ex: "Energy|200")</param>
	/// <param name="testString">Comparison test string (Ex: "Energy")</param>
	public static bool CustomStringContains(this string x, string testString)
	{
		string[] splitString = { "|" };
		// Only the text before the first '|' is compared. "Energy| 200" gives "Energy", and a line
		// with no '|' is compared whole.
		string[] processed = x.Split(splitString, StringSplitOptions.None);

		if(processed.Length == 0)
			return false;

		// The comparison is ordinal and exact, so "Score" does not match "HighScore".
		return (processed[0] == testString);
	}
	
	#endregion //Utility
}
