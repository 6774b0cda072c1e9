using BradeNor;
using BradeNor.Resources;
using LORVINOR.Core;
using LORVINOR.Features.NativeUI.Customs.DXTooltipViewModels;

namespace LORVINOR.Features.NativeUI.Customs.DXPopups
{
    /// <summary>
    /// The modal page of a popup: the title, message and buttons of its DXPopupOptionModel, or the
    /// text and button of a tooltip. A button closes it; for a popup, the button's callback runs and
    /// OnDismissAction gets the result (primary: positive, second: negative, dismiss: none).
    /// </summary>
    public class DXPopupPage : ContentPage
    {
        readonly object _viewModel;
        bool _closed;

        public DXPopupPage(object viewModel)
        {
            _viewModel = viewModel;
            BindingContext = viewModel;
            var layout = new VerticalStackLayout();

            if (viewModel is DXPopupOptionModel options)
            {
                Title = options.Title;
                layout.Add(new Label { Text = options.Title });
                layout.Add(new Label { FormattedText = options.Message, LineHeight = options.LineHeight });
                if (options.IsPrimaryButtonVisible && !string.IsNullOrEmpty(options.PrimaryButtonText))
                    layout.Add(CloseButton(options.PrimaryButtonText, options.PrimaryButtonCallback, GenericDialogResult.Positive));
                if (options.HasNegativeButton && !string.IsNullOrEmpty(options.SecondButtonText))
                    layout.Add(CloseButton(options.SecondButtonText, options.SecondaryButtonCallback, GenericDialogResult.Negative));
                if (!options.HideCloseButton)
                    layout.Add(CloseButton(Strings.DismissText, null, GenericDialogResult.None));
            }
            else if (viewModel is TooltipViewModel tooltip)
            {
                Title = tooltip.Options.Title;
                layout.Add(new Label { Text = tooltip.Options.Title });
                layout.Add(new Label { Text = tooltip.Options.Message });
                layout.Add(CloseButton(tooltip.Options.ButtonText ?? Strings.DismissText, null, GenericDialogResult.Positive));
            }

            Content = layout;
        }

        Button CloseButton(string text, Action callback, GenericDialogResult result) =>
            new()
            {
                Text = text,
                Command = new Command(async () =>
                {
                    callback?.Invoke();
                    await CloseAsync(new DialogResult(result));
                })
            };

        async Task CloseAsync(DialogResult result)
        {
            if (_closed)
                return;
            _closed = true;
            if (Navigation.ModalStack.Contains(this))
                await Navigation.PopModalAsync(false);
            (_viewModel as DXPopupOptionModel)?.OnDismissAction?.Invoke(result);
        }

        /// <summary>
        /// A tap outside (on the stand-in screen: back) dismisses the popup unless it ignores such taps.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            if (_viewModel is not DXPopupOptionModel { IgnoreClickOutside: true })
                _ = CloseAsync(DialogResult.None());
            return true;
        }
    }
}
