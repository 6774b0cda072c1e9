/*
 * Defines the upgrade-completed page and the record that carries its completion type. The page
 * builds its content in code: a title, a message and an OK button that pops the modal it is shown
 * in.
 */
using BradeNor.Resources;

namespace LORVINOR.Forms.Screens.Upgrade
{
    public record UpgradeCompletedPageTransitionDataDTO(UpgradeCompletedPage.UpgradeCompletedType Type);

    /// <summary>
    /// Tells the member their upgrade went through.
    /// </summary>
    public class UpgradeCompletedPage : ContentPageBase
    {
        public enum UpgradeCompletedType
        {
            DM
        }

        public UpgradeCompletedPage(UpgradeCompletedPageTransitionDataDTO data)
        {
            Title = Strings.NewUpdateTitle;
            var done = new Button { Text = Strings.OK };
            // The pop is not awaited; the handler returns as soon as the pop starts.
            done.Clicked += (_, _) => Navigation.PopModalAsync();
            Content = new VerticalStackLayout { Children = { new Label { Text = Strings.UpgradeCompletedMessage }, done } };
        }
    }
}
