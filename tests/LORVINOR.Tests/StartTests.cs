/*
 * Checks that a new install starts on the walkthrough and that quit ends the program with exit
 * code 0.
 */
using System.Text.RegularExpressions;

namespace LORVINOR.Tests;

public class StartTests
{
    [Fact]
    public void NewInstallShowsTheWalkthroughAgainOnShowAndQuits()
    {
        using var run = new AppRun();

        var output = run.Run("show", "quit");

        // Two walkthrough headers are expected: one printed at start, one for show.
        Assert.Equal(2, Regex.Matches(output, "^== DXAppWalkthroughPage", RegexOptions.Multiline).Count);
        Assert.Contains("[Log in]", output);
        Assert.Equal(0, run.ExitCode);
    }
}
