/*
 * Bindable properties and shared state for the app's entry controls, which subclasses build on.
 * Text and IsValid bind two way, and every change to Text goes to ValueChangedHandler.
 * ValidateInput passes any value when ValidationType is None and otherwise rejects null, empty or
 * whitespace text. PlaceholderStateType changes only through SelectedLabelTitle. SetFocus and
 * Handle_Tapped do nothing until a subclass overrides them.
 */
using System.Windows.Input;

namespace LORVINOR.Forms
{
    public abstract partial class DXBaseEntryControl
    {
        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(nameof(Text), typeof(string), typeof(DXBaseEntryControl), null, BindingMode.TwoWay, propertyChanged: ValueChangedHandler);

        /// <summary>
        /// Defaults to true, so a field counts as valid until something sets it otherwise.
        /// </summary>
        public static readonly BindableProperty IsValidProperty =
            BindableProperty.Create(nameof(IsValid), typeof(bool), typeof(DXBaseEntryControl), true, BindingMode.TwoWay);

        /// <summary>
        /// These take the default binding mode and have no change handler.
        /// </summary>
        public static readonly BindableProperty TitleTextProperty = BindableProperty.Create(nameof(TitleText), typeof(string), typeof(DXBaseEntryControl));
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(DXBaseEntryControl));
        public static readonly BindableProperty RightTextProperty = BindableProperty.Create(nameof(RightText), typeof(string), typeof(DXBaseEntryControl));
        public static readonly BindableProperty ErrorTextProperty = BindableProperty.Create(nameof(ErrorText), typeof(string), typeof(DXBaseEntryControl));
        public static readonly BindableProperty HintTextProperty = BindableProperty.Create(nameof(HintText), typeof(string), typeof(DXBaseEntryControl));
        public static readonly BindableProperty IsReadOnlyProperty = BindableProperty.Create(nameof(IsReadOnly), typeof(bool), typeof(DXBaseEntryControl));

        /// <summary>
        /// Protected state for subclasses: the focus and return commands, the parameter passed with
        /// return, and the keyboard return key, which starts as Default.
        /// </summary>
        protected ICommand _focusCommand;
        protected ICommand _returnCommand;
        protected object _returnCommandParameter;
        protected ReturnType _returnType = ReturnType.Default;

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        /// <summary>
        /// Label: the title sits in the field until it is tapped or filled, then moves above it.
        /// </summary>
        public InputStyleTypes InputStyles { get; set; }

        /// <summary>
        /// An auto-property rather than a bindable one, so setting it raises no change notification
        /// by itself.
        /// </summary>
        public CurrentStateType PlaceholderStateType { get; private set; }

        /// <summary>
        /// When the value is checked: never, when the field gets focus, or as it changes.
        /// </summary>
        public ValidationType ValidationType { get; set; }

        public bool IsValid
        {
            get => (bool)GetValue(IsValidProperty);
            set => SetValue(IsValidProperty, value);
        }

        public Action RightTappedAction { get; set; }

        /// <summary>
        /// A field that is checked must not be left empty.
        /// </summary>
        protected bool ValidateInput() => ValidationType == ValidationType.None || !string.IsNullOrWhiteSpace(Text);

        /// <summary>
        /// True gives Selected, false gives Default.
        /// </summary>
        protected void SelectedLabelTitle(bool selected) =>
            PlaceholderStateType = selected ? CurrentStateType.Selected : CurrentStateType.Default;

        /// <summary>
        /// Empty by default; a subclass supplies the focus behaviour.
        /// </summary>
        protected virtual void SetFocus()
        {
        }

        /// <summary>
        /// Empty by default; a subclass supplies what a tap does.
        /// </summary>
        protected virtual void Handle_Tapped(object sender, EventArgs e)
        {
        }
    }

    public enum InputStyleTypes
    {
        Default,
        Label,
    }

    public enum CurrentStateType
    {
        Default,
        Selected,
    }

    public enum ValidationType
    {
        None,
        Focus,
        OnChange,
    }

    /// <summary>
    /// Handed to an entry's focus commands: whether the field's value passed its check.
    /// </summary>
    public class CommandValidationResultEventArgs(bool isValid) : EventArgs
    {
        /// <summary>
        /// Fixed at construction and read-only afterwards.
        /// </summary>
        public bool IsValid { get; } = isValid;
    }

    public static class ValueExtensions
    {
        /// <summary>
        /// Uses the default equality of T: 2.IsOneOf(1, 2, 3) is true, and with no values given the
        /// result is false.
        /// </summary>
        public static bool IsOneOf<T>(this T value, params T[] values) => values.Contains(value);
    }
}
