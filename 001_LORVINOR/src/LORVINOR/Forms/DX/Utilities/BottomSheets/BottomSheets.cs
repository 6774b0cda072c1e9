namespace LORVINOR.Forms.DX.Utilities.BottomSheets.Models
{
    /// <summary>
    /// The choices a bottom sheet offers, each with what it does.
    /// </summary>
    public class BottomSheetViewModel<TChoice>
    {
        public List<(string Text, Func<Task> Action)> MenuActions { get; } = [];

        public void AddMenuAction(string text, Func<Task> action) => MenuActions.Add((text, action));
    }

    /// <summary>
    /// The ways a visitor may buy a membership.
    /// </summary>
    public enum MembershipPurchaseExperience
    {
        SelfManaged,
        AssistedFullFlow,
        AssistedLeadsOnly
    }
}

namespace LORVINOR.Forms.DX.Utilities.BottomSheets.UserControls
{
    using LORVINOR.Forms.DX.Utilities.BottomSheets.Models;

    /// <summary>
    /// A sheet over the page that lists its view model's choices; the chosen one's action runs.
    /// </summary>
    public class PickerListUserControlForBottomSheet<TChoice>
    {
        public BottomSheetViewModel<TChoice> InstanceViewModel { get; set; }

        public async Task ShowAsync()
        {
            var actions = InstanceViewModel?.MenuActions ?? [];
            var chosen = await Shell.Current.CurrentPage.DisplayActionSheetAsync(null, BradeNor.Resources.Strings.Cancel, null, actions.Select(a => a.Text).ToArray());
            if (actions.FirstOrDefault(a => a.Text == chosen).Action is { } action)
                await action();
        }
    }
}
