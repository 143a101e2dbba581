/*
 * Drives PlayerPrefsToFile's static API against real files in a throwaway temp folder. The tests
 * check round trips of each value type, key replacement, whole-key lookup, deletion, separate
 * named files, encryption on and off, and fallback to defaults. The constructor points BasePath at
 * the new folder and turns EncryptData on before each test, and Dispose removes the folder, so no
 * test sees another's files.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// BasePath and EncryptData are static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test for each job of PlayerPrefsToFile, then the error paths they rest on; each test has a fresh BasePath.
/// </summary>
public class PlayerPrefsToFileTests : IDisposable
{
	/// <summary>
	/// xUnit builds a new instance for each test, so GetRandomFileName gives every test its own
	/// folder.
	/// </summary>
	private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

	public PlayerPrefsToFileTests()
	{
		Directory.CreateDirectory(folder);
		// The trailing slash matches the paths the tests build as folder + "/" + file name.
		PlayerPrefsToFile.BasePath = folder + "/";
		// One test switches EncryptData off, so it is reset here before every test.
		PlayerPrefsToFile.EncryptData = true;
	}

	public void Dispose()
	{
		// The recursive delete also removes named files such as Slot1.dat and Plain.dat.
		Directory.Delete(folder, true);
	}

	[Fact]
	public void SetIntAddsAndReplacesKeys()
	{
		PlayerPrefsToFile.SetInt("Lives", 3);
		PlayerPrefsToFile.SetInt("Coins", 50);
		// Lives is set again after Coins; the newer value 2 must win and Coins must stay 50.
		PlayerPrefsToFile.SetInt("Lives", 2);

		Assert.Equal(2, PlayerPrefsToFile.GetInt("Lives"));
		Assert.Equal(50, PlayerPrefsToFile.GetInt("Coins"));
	}

	[Fact]
	public void SetFloatAddsAndReplacesKeys()
	{
		PlayerPrefsToFile.SetFloat("Volume", 0.5f);
		PlayerPrefsToFile.SetFloat("Gamma", 2.2f);
		PlayerPrefsToFile.SetFloat("Volume", 0.25f);

		Assert.Equal(0.25f, PlayerPrefsToFile.GetFloat("Volume"));
		Assert.Equal(2.2f, PlayerPrefsToFile.GetFloat("Gamma"));
	}

	[Fact]
	public void GetStringGivesBackExactlyWhatWasSaved()
	{
		PlayerPrefsToFile.SetString("Name", "Bob");
		PlayerPrefsToFile.SetString("Greeting", "hello world");
		// Non-ASCII letters and an apostrophe must survive the file and encryption unchanged.
		PlayerPrefsToFile.SetString("City", "Zoë's café in Köln");

		Assert.Equal("Bob", PlayerPrefsToFile.GetString("Name"));
		Assert.Equal("hello world", PlayerPrefsToFile.GetString("Greeting"));
		Assert.Equal("Zoë's café in Köln", PlayerPrefsToFile.GetString("City"));
	}

	[Fact]
	public void SetBoolAndGetBool()
	{
		PlayerPrefsToFile.SetBool("Fullscreen", true);
		PlayerPrefsToFile.SetBool("Muted", false);

		Assert.True(PlayerPrefsToFile.GetBool("Fullscreen"));
		// A default of true proves the false comes from the file, not the fallback.
		Assert.False(PlayerPrefsToFile.GetBool("Muted", true));
	}

	[Fact]
	public void SetVector2StoresEachComponent()
	{
		PlayerPrefsToFile.SetVector2("Offset", new Vector2 { x = 1.5f, y = -2 });

		var value = PlayerPrefsToFile.GetVector2("Offset", new Vector2());
		Assert.Equal((1.5f, -2f), (value.x, value.y));
		// Reading Offset.y as a plain float shows that a Vector2 is stored as separate component
		// keys.
		Assert.Equal(-2f, PlayerPrefsToFile.GetFloat("Offset.y"));
	}

	[Fact]
	public void SetVector3InDefaultAndNamedFile()
	{
		PlayerPrefsToFile.SetVector3("Position", new Vector3 { x = 1, y = 2, z = 3 });
		// The same key in Slot1.dat must not overwrite Position in the default file.
		PlayerPrefsToFile.SetVector3("Position", new Vector3 { x = 4, y = 5, z = 6 }, "Slot1.dat");

		var inDefault = PlayerPrefsToFile.GetVector3("Position", new Vector3());
		var inNamed = PlayerPrefsToFile.GetVector3("Position", new Vector3(), "Slot1.dat");
		Assert.Equal((1f, 2f, 3f), (inDefault.x, inDefault.y, inDefault.z));
		Assert.Equal((4f, 5f, 6f), (inNamed.x, inNamed.y, inNamed.z));
	}

	[Fact]
	public void SetQuaternionStoresEachComponent()
	{
		PlayerPrefsToFile.SetQuaternion("Rotation", new Quaternion(0.1f, 0.2f, 0.3f, 0.9f));

		var value = PlayerPrefsToFile.GetQuaternion("Rotation", new Quaternion(0, 0, 0, 1));
		Assert.Equal((0.1f, 0.2f, 0.3f, 0.9f), (value.x, value.y, value.z, value.w));
	}

	[Fact]
	public void CheckKeyMatchesOnlyTheWholeKey()
	{
		PlayerPrefsToFile.SetInt("HighScore", 100);

		Assert.True(PlayerPrefsToFile.CheckKey("HighScore"));
		// Score and High are a suffix and a prefix of HighScore; both must give false.
		Assert.False(PlayerPrefsToFile.CheckKey("Score"));
		Assert.False(PlayerPrefsToFile.CheckKey("High"));
	}

	[Fact]
	public void DeleteRemovesTheKeyAndItsComponentsOnly()
	{
		PlayerPrefsToFile.SetInt("Lives", 3);
		PlayerPrefsToFile.SetQuaternion("Rotation", new Quaternion(0, 0, 0, 1));
		PlayerPrefsToFile.SetInt("Coins", 50);

		PlayerPrefsToFile.Delete("Lives");
		// Deleting by the base name must remove every component key; x and w are checked as the
		// first and last.
		PlayerPrefsToFile.Delete("Rotation");

		Assert.False(PlayerPrefsToFile.CheckKey("Lives"));
		Assert.False(PlayerPrefsToFile.CheckKey("Rotation.x"));
		Assert.False(PlayerPrefsToFile.CheckKey("Rotation.w"));
		// Coins, written after the deleted keys, must survive.
		Assert.Equal(50, PlayerPrefsToFile.GetInt("Coins"));
	}

	[Fact]
	public void DeleteAllEmptiesTheFile()
	{
		PlayerPrefsToFile.SetInt("Lives", 3);
		PlayerPrefsToFile.SetString("Name", "Bob");

		PlayerPrefsToFile.DeleteAll();

		// DeleteAll leaves the file in place with no content, so the read succeeds and gives an
		// empty string.
		Assert.Equal("", File.ReadAllText(folder + "/" + PlayerPrefsToFile.DefaultFileName));
		Assert.Equal(-1, PlayerPrefsToFile.GetInt("Lives", -1));
		// With no entry, GetString without a default gives the text NO_VALUE.
		Assert.Equal("NO_VALUE", PlayerPrefsToFile.GetString("Name"));
	}

	[Fact]
	public void EncryptDataScramblesTheFileAndPlainModeDoesNot()
	{
		PlayerPrefsToFile.SetString("Name", "Bob");
		PlayerPrefsToFile.SetInt("Lives", 3);

		var scrambled = File.ReadAllText(folder + "/" + PlayerPrefsToFile.DefaultFileName);
		// With encryption on, neither the key text nor the "| " separator may appear in the raw
		// file.
		Assert.DoesNotContain("Name", scrambled);
		Assert.DoesNotContain("| ", scrambled);
		Assert.Equal("Bob", PlayerPrefsToFile.GetString("Name"));
		Assert.Equal(3, PlayerPrefsToFile.GetInt("Lives"));
		// '~', '}' and '|' wrap around the top of the ASCII range
		Assert.Equal("az AZ 09 ~}|", PlayerPrefsToFile.Decrypt(PlayerPrefsToFile.Encrypt("az AZ 09 ~}|")));

		// Only this test turns encryption off; the constructor turns it back on for the next one.
		PlayerPrefsToFile.EncryptData = false;
		PlayerPrefsToFile.SetString("Name", "Bob", "Plain.dat");
		PlayerPrefsToFile.SetInt("Lives", 3, "Plain.dat");

		// In plain mode each entry is a line "key| value", and entries are joined by
		// Environment.NewLine with none at the end.
		Assert.Equal("Name| Bob" + Environment.NewLine + "Lives| 3", File.ReadAllText(folder + "/Plain.dat"));
	}

	[Fact]
	public void FileNameKeepsSeparateFilesUnderBasePath()
	{
		PlayerPrefsToFile.SetInt("Level", 1, "Slot1.dat");
		PlayerPrefsToFile.SetInt("Level", 2, "Slot2.dat");

		Assert.Equal(1, PlayerPrefsToFile.GetInt("Level", 0, "Slot1.dat"));
		Assert.Equal(2, PlayerPrefsToFile.GetInt("Level", 0, "Slot2.dat"));
		// A key saved only in named files is absent from the default file.
		Assert.False(PlayerPrefsToFile.CheckKey("Level"));
		Assert.True(File.Exists(folder + "/Slot1.dat"));
	}

	[Fact]
	public void SetSavesAKeyThatIsPartOfAnotherKey()
	{
		// Each shorter key is saved after a longer key that contains it; defaults of -1 and true
		// make a miss or a wrong hit fail.
		PlayerPrefsToFile.SetInt("HighScore", 100);
		PlayerPrefsToFile.SetInt("Score", 5);
		PlayerPrefsToFile.SetFloat("MaxSpeed", 9.5f);
		PlayerPrefsToFile.SetFloat("Speed", 1.5f);
		PlayerPrefsToFile.SetString("FullName", "Ada Lovelace");
		PlayerPrefsToFile.SetString("Name", "Ada");
		PlayerPrefsToFile.SetBool("SoundOn", true);
		PlayerPrefsToFile.SetBool("On", false);

		Assert.Equal(100, PlayerPrefsToFile.GetInt("HighScore"));
		Assert.Equal(5, PlayerPrefsToFile.GetInt("Score", -1));
		Assert.Equal(1.5f, PlayerPrefsToFile.GetFloat("Speed", -1));
		Assert.Equal("Ada", PlayerPrefsToFile.GetString("Name"));
		Assert.Equal("Ada Lovelace", PlayerPrefsToFile.GetString("FullName"));
		Assert.False(PlayerPrefsToFile.GetBool("On", true));
	}

	[Fact]
	public void GetGivesTheDefaultWhenNoFileExistsYet()
	{
		// No Set has run, so no file exists yet; each getter must return its default, and CheckKey
		// must give false.
		Assert.Equal(7, PlayerPrefsToFile.GetInt("Lives", 7));
		Assert.Equal(0.5f, PlayerPrefsToFile.GetFloat("Volume", 0.5f));
		Assert.Equal("none", PlayerPrefsToFile.GetString("Name", "none"));
		Assert.True(PlayerPrefsToFile.GetBool("Fullscreen", true));
		Assert.Equal(3f, PlayerPrefsToFile.GetVector3("Position", new Vector3 { z = 3 }).z);
		Assert.False(PlayerPrefsToFile.CheckKey("Lives"));
	}

	[Fact]
	public void GetGivesTheDefaultForAMissingKey()
	{
		PlayerPrefsToFile.SetInt("Coins", 50);

		Assert.Equal(7, PlayerPrefsToFile.GetInt("Lives", 7));
		Assert.Equal(0.5f, PlayerPrefsToFile.GetFloat("Volume", 0.5f));
		Assert.Equal("none", PlayerPrefsToFile.GetString("Name", "none"));
		Assert.True(PlayerPrefsToFile.GetBool("Fullscreen", true));
		// The file exists but lacks these keys, so the composite getters must return their
		// defaults.
		var vector2 = PlayerPrefsToFile.GetVector2("Offset", new Vector2 { x = 1, y = 2 });
		var vector3 = PlayerPrefsToFile.GetVector3("Position", new Vector3 { x = 1, y = 2, z = 3 });
		var quaternion = PlayerPrefsToFile.GetQuaternion("Rotation", new Quaternion(0, 0, 0, 1));
		Assert.Equal((1f, 2f), (vector2.x, vector2.y));
		Assert.Equal((1f, 2f, 3f), (vector3.x, vector3.y, vector3.z));
		Assert.Equal((0f, 0f, 0f, 1f), (quaternion.x, quaternion.y, quaternion.z, quaternion.w));
	}

	[Fact]
	public void GetGivesTheDefaultWithAWarningForAValueThatDoesNotParse()
	{
		// Text under Lives makes the int and float reads fail to parse.
		PlayerPrefsToFile.SetString("Lives", "many");
		var console = Console.Out;
		var warnings = new StringWriter();
		// Redirecting Console.Out captures any warning the getters print.
		Console.SetOut(warnings);
		try
		{
			Assert.Equal(3, PlayerPrefsToFile.GetInt("Lives", 3));
			Assert.Equal(0.5f, PlayerPrefsToFile.GetFloat("Lives", 0.5f));
		}
		finally
		{
			// Restored in finally so a failing assertion cannot leave later output going to the
			// StringWriter.
			Console.SetOut(console);
		}
		// Only checks that something was printed, not its wording.
		Assert.NotEqual("", warnings.ToString());
	}
}
