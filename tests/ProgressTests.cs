/*
 * Checks that progress data round-trips through a file and how stored arrays turn into booleans
 * and numbers. The first test saves, clears the data in memory and reloads it. The second test
 * uses no file.
 */
using System;
using System.IO;
using AssemblyCSharp;
using UnityEngine;
using Xunit;

public class ProgressTests
{
	[Fact]
	public void FirstLoadGivesDefaultsAndWhatIsSavedComesBack()
	{
		// A new, empty folder means no earlier save is found, so loading gives the default values.
		Application.persistentDataPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
		DataManager.LoadProgress();
		Assert.Equal("PMB1", DataManager.Data["version"]);
		Assert.Equal("0", DataManager.Data["stars"]);

		DataManager.Data.put("stars", 3);
		DataManager.Data["levels"] = new JSONArray { "1", "0", "true" };
		DataManager.Data.put("played", "2024-05-01T10:00:00");
		DataManager.SaveProgress();
		// Clearing Data makes the following load read back from the file instead of keeping what
		// is in memory.
		DataManager.Data = null;
		DataManager.LoadProgress();

		Assert.Equal("3", DataManager.Data["stars"]);
		Assert.Equal("2024-05-01T10:00:00", DataManager.Data["played"]);
		var levels = (JSONArray)DataManager.Data["levels"];
		Assert.Equal(new[] { "1", "0", "true" }, levels.ToStringArray());
		Assert.Equal(new[] { true, false, true }, levels.ToBoolArray());
	}

	[Fact]
	public void ArraysReadBooleansAndNumbersAndRefuseOtherText()
	{
		// "0" reads as false and any other number as true. Text other than true or false, such as
		// "yes", throws FormatException, as does non-numeric text in ToIntArray.
		Assert.Equal(new[] { true, false, false, true }, new JSONArray { "true", "false", "0", "5" }.ToBoolArray());
		Assert.Equal(new[] { 1, 0 }, new JSONArray { "1", "0" }.ToIntArray());
		Assert.Throws<FormatException>(() => new JSONArray { "1", "true" }.ToIntArray());
		Assert.Throws<FormatException>(() => new JSONArray { "yes" }.ToBoolArray());
	}
}
