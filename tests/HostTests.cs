/*
 * Runs the host's command loop on a scripted string and checks the printed text, with a new save
 * folder for each run set through GAME_DATA_DIR.
 */
using System;
using System.IO;
using Xunit;

public class HostTests
{
	static string Run(string commands)
	{
		Environment.SetEnvironmentVariable("GAME_DATA_DIR", Path.Combine(Path.GetTempPath(), "host-tests-" + Guid.NewGuid()));
		var output = new StringWriter();
		Program.Run(new StringReader(commands), output);
		return output.ToString();
	}

	[Fact]
	public void LoadsASceneByNameAndShowsItsTexts()
	{
		string shown = Run("scene Battle\nshow\nquit\nscene Title\n");
		Assert.Contains("[scene] Battle", shown);
		Assert.Contains("Canvas/TextArmor: ", shown);
		Assert.DoesNotContain("error", shown);
	}

	[Fact]
	public void AWrongPathPrintsAnErrorAndTheLoopGoesOn()
	{
		// A bad path and an unknown command each print an error, and the commands after them still
		// run.
		string shown = Run("click Canvas/NoSuchButton\nfly\nscene Battle\nshow\n");
		Assert.Contains("error: no object at 'Canvas/NoSuchButton'", shown);
		Assert.Contains("error: unknown command 'fly'", shown);
		Assert.Contains("Canvas/TextArmor: ", shown);
	}
}
