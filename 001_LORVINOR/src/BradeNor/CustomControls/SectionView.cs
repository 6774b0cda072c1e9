/*
 * A section control whose content is built once in code. The constructor creates an image, an info
 * label, two buttons and a footer, and binds each one to one of the section's own bindable
 * properties. It wraps them, together with a header slot, in an inner stack. Later property sets
 * update the children through those bindings. HeaderContent instead goes through a change callback
 * that swaps the header's content. PFContentView adds nothing to ContentView.
 */
using System.Windows.Input;

[assembly: XmlnsDefinition("http://BradeNor/XamlNamespace", "BradeNor.CustomControls")]

namespace BradeNor.CustomControls
{
    /// <summary>
    /// A plain content view, the app's base for a screen's content.
    /// </summary>
    public class PFContentView : ContentView
    {
    }

    /// <summary>
    /// A section of a screen: its header, an icon, a message, up to two buttons and a footer, one under another.
    /// </summary>
    public class SectionView : VerticalStackLayout
    {
        /// <summary>
        /// Every property is made by Create, so each one defaults to default(T): null for
        /// references, a zero thickness and 0 for the spacing.
        /// </summary>
        public static readonly BindableProperty HeaderContentProperty = Create<View>(nameof(HeaderContent));
        public static readonly BindableProperty IconProperty = Create<ImageSource>(nameof(Icon));
        public static readonly BindableProperty IconMarginProperty = Create<Thickness>(nameof(IconMargin));
        public static readonly BindableProperty InfoMessageProperty = Create<string>(nameof(InfoMessage));
        public static readonly BindableProperty InfoMessageSpacingProperty = Create<double>(nameof(InfoMessageSpacing));
        public static readonly BindableProperty ContentPaddingProperty = Create<Thickness>(nameof(ContentPadding));
        public static readonly BindableProperty Button1TextProperty = Create<string>(nameof(Button1Text));
        public static readonly BindableProperty Button1CommandProperty = Create<ICommand>(nameof(Button1Command));
        public static readonly BindableProperty Button2TextProperty = Create<string>(nameof(Button2Text));
        public static readonly BindableProperty Button2CommandProperty = Create<ICommand>(nameof(Button2Command));
        public static readonly BindableProperty FooterMessageProperty = Create<string>(nameof(FooterMessage));

        /// <summary>
        /// Holds whatever view HeaderContent is set to; it is the inner stack's first child.
        /// </summary>
        readonly ContentView _header = new();

        public SectionView()
        {
            var icon = new Image();
            // Each binding names this control as its source, so it follows the section's own
            // properties whatever BindingContext the children inherit.
            icon.SetBinding(Image.SourceProperty, new Binding(nameof(Icon), source: this));
            icon.SetBinding(MarginProperty, new Binding(nameof(IconMargin), source: this));
            var info = new Label();
            info.SetBinding(Label.TextProperty, new Binding(nameof(InfoMessage), source: this));
            // The spacing becomes a vertical margin above and below the message.
            info.SetBinding(MarginProperty, new Binding(nameof(InfoMessageSpacing), source: this, converter: new SpacingConverter()));
            var footer = new Label();
            footer.SetBinding(Label.TextProperty, new Binding(nameof(FooterMessage), source: this));
            // Children stack in this order: header, icon, message, first button, second button,
            // footer.
            var content = new VerticalStackLayout { _header, icon, info, Button(Button1TextProperty, Button1CommandProperty), Button(Button2TextProperty, Button2CommandProperty), footer };
            content.SetBinding(PaddingProperty, new Binding(nameof(ContentPadding), source: this));
            Add(content);
        }

        /// <summary>
        /// Makes a button bound to the given text and command properties. It is visible only while
        /// its text is neither null nor empty, so an unset button takes no space.
        /// </summary>
        Button Button(BindableProperty text, BindableProperty command)
        {
            var button = new Button();
            button.SetBinding(Microsoft.Maui.Controls.Button.TextProperty, new Binding(text.PropertyName, source: this));
            button.SetBinding(Microsoft.Maui.Controls.Button.CommandProperty, new Binding(command.PropertyName, source: this));
            button.SetBinding(IsVisibleProperty, new Binding(text.PropertyName, source: this, converter: new HasTextConverter()));
            return button;
        }

        public View HeaderContent { get => (View)GetValue(HeaderContentProperty); set => SetValue(HeaderContentProperty, value); }
        public ImageSource Icon { get => (ImageSource)GetValue(IconProperty); set => SetValue(IconProperty, value); }
        public Thickness IconMargin { get => (Thickness)GetValue(IconMarginProperty); set => SetValue(IconMarginProperty, value); }
        public string InfoMessage { get => (string)GetValue(InfoMessageProperty); set => SetValue(InfoMessageProperty, value); }
        public double InfoMessageSpacing { get => (double)GetValue(InfoMessageSpacingProperty); set => SetValue(InfoMessageSpacingProperty, value); }
        public Thickness ContentPadding { get => (Thickness)GetValue(ContentPaddingProperty); set => SetValue(ContentPaddingProperty, value); }
        public string Button1Text { get => (string)GetValue(Button1TextProperty); set => SetValue(Button1TextProperty, value); }
        public ICommand Button1Command { get => (ICommand)GetValue(Button1CommandProperty); set => SetValue(Button1CommandProperty, value); }
        public string Button2Text { get => (string)GetValue(Button2TextProperty); set => SetValue(Button2TextProperty, value); }
        public ICommand Button2Command { get => (ICommand)GetValue(Button2CommandProperty); set => SetValue(Button2CommandProperty, value); }
        public string FooterMessage { get => (string)GetValue(FooterMessageProperty); set => SetValue(FooterMessageProperty, value); }

        /// <summary>
        /// Only HeaderContent gets a change callback. It puts the new view into _header, so setting
        /// a Label shows it at the top and setting null empties the slot.
        /// </summary>
        static BindableProperty Create<T>(string name) => BindableProperty.Create(name, typeof(T), typeof(SectionView), default(T),
            propertyChanged: name == nameof(HeaderContent) ? (b, _, n) => ((SectionView)b)._header.Content = (View)n : null);

        class HasTextConverter : IValueConverter
        {
            /// <summary>
            /// Values that are not strings count as no text, so the button hides.
            /// </summary>
            public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) => !string.IsNullOrEmpty(value as string);
            /// <summary>
            /// Bindings that use this converter are one-way only; a write-back throws.
            /// </summary>
            public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) => throw new NotSupportedException();
        }

        class SpacingConverter : IValueConverter
        {
            /// <summary>
            /// Thickness(0, spacing) sets left and right to 0 and top and bottom to the spacing, so
            /// 8 gives (0, 8, 0, 8); anything that is not a double gives no margin.
            /// </summary>
            public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) => new Thickness(0, value is double spacing ? spacing : 0);
            public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) => throw new NotSupportedException();
        }
    }
}
