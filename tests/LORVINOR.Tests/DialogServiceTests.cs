/*
 * Tests DialogService's confirm popup with an INativeUIService made by DispatchProxy, which
 * records the page it is asked to present. The task from ShowConfirmAsync stays pending until a
 * button on that page runs its command. It answers false for the cancel text and true for the
 * confirm text.
 */
using System.Reflection;
using BradeNor;
using LORVINOR.Forms;

namespace LORVINOR.Tests;

public class DialogServiceTests
{
    /// <summary>Native UI that keeps the modal page it is asked to present.</summary>
    public class PresentingUI : DispatchProxy
    {
        /// <summary>
        /// Holds the latest presented page, replaced on each presentation.
        /// </summary>
        public Page Presented;

        protected override object Invoke(MethodInfo method, object[] args)
        {
            if (method.Name == nameof(INativeUIService.PresentModalPageAsync) && args[0] is Page page)
                Presented = page;
            // Methods returning Task get a completed task; every other call, including ones
            // returning a value, gets null.
            return method.ReturnType == typeof(Task) ? Task.CompletedTask : null;
        }
    }

    /// <summary>
    /// Expects a ContentPage whose content is a VerticalStackLayout with exactly one button of that
    /// text; Single throws otherwise.
    /// </summary>
    static void Tap(Page page, string text) =>
        ((VerticalStackLayout)((ContentPage)page).Content).OfType<Button>().Single(b => b.Text == text).Command.Execute(null);

    [Fact]
    public async Task ConfirmPopupShowsItsTextsAndAnswersWithTheTappedButton()
    {
        var ui = DispatchProxy.Create<INativeUIService, PresentingUI>();
        var dialogs = new DialogService(ui, null);

        var confirmed = dialogs.ShowConfirmAsync("Cancel booking?", "The session stays free", "Yes", "No");
        // DispatchProxy.Create returns the interface type, so the cast goes through object to
        // reach the PresentingUI instance.
        var page = ((PresentingUI)(object)ui).Presented;
        Assert.Equal("Cancel booking?", page.Title);
        Tap(page, "No");
        Assert.False(await confirmed);

        // The same service is used again, and Presented now holds the second popup's page.
        confirmed = dialogs.ShowConfirmAsync("Cancel booking?", "The session stays free", "Yes", "No");
        Tap(((PresentingUI)(object)ui).Presented, "Yes");
        Assert.True(await confirmed);
    }
}
