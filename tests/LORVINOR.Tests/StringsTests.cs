/*
 * Checks the English text that Strings.ExploreTheApp returns.
 */
using BradeNor.Resources;

namespace LORVINOR.Tests;

public class StringsTests
{
    [Fact]
    public void DesignerPropertyReadsItsTextFromTheEmbeddedTable()
    {
        Assert.Equal("Explore the app", Strings.ExploreTheApp);
    }
}
