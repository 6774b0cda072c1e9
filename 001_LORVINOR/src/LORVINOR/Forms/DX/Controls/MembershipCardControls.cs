/*
 * Reusable MAUI views that build their child controls in code and bind them to the view's own
 * bindable properties. MessageBanner and PfCardView bind labels, an image and a button this way.
 * Card sizes itself from its parent's width. SlideShow adds an attached indicator view to any
 * bindable object. The bindings use the view itself as their source, so values set on the view
 * reach its children whatever BindingContext the view inherits.
 */
using System.Windows.Input;

namespace LORVINOR.Forms.DX.Controls;

/// <summary>
/// A message over the page with an action under it.
/// </summary>
public class MessageBanner : ContentView
{
    /// <summary>
    /// The three properties have no default, so the label and button start empty and the button has
    /// no command until one is set.
    /// </summary>
    public static readonly BindableProperty MessageProperty = BindableProperty.Create(nameof(Message), typeof(string), typeof(MessageBanner));
    public static readonly BindableProperty ActionTextProperty = BindableProperty.Create(nameof(ActionText), typeof(string), typeof(MessageBanner));
    public static readonly BindableProperty ActionCommandProperty = BindableProperty.Create(nameof(ActionCommand), typeof(ICommand), typeof(MessageBanner));

    public MessageBanner()
    {
        var message = new Label();
        // The source is the banner itself, not its BindingContext, so this binding keeps working
        // whatever context the banner inherits.
        message.SetBinding(Label.TextProperty, new Binding(nameof(Message), source: this));
        var action = new Button();
        action.SetBinding(Button.TextProperty, new Binding(nameof(ActionText), source: this));
        action.SetBinding(Button.CommandProperty, new Binding(nameof(ActionCommand), source: this));
        // The message sits above the action in a vertical stack.
        Content = new VerticalStackLayout { message, action };
    }

    public string Message { get => (string)GetValue(MessageProperty); set => SetValue(MessageProperty, value); }

    public string ActionText { get => (string)GetValue(ActionTextProperty); set => SetValue(ActionTextProperty, value); }

    public ICommand ActionCommand { get => (ICommand)GetValue(ActionCommandProperty); set => SetValue(ActionCommandProperty, value); }
}

/// <summary>
/// A card: its content in a rounded box that takes the given share of its parent's width.
/// </summary>
public class Card : ContentView
{
    /// <summary>
    /// Defaults to 100, which makes the card as wide as its parent.
    /// </summary>
    public static readonly BindableProperty CardWidthPercentProperty =
        BindableProperty.Create(nameof(CardWidthPercent), typeof(double), typeof(Card), 100.0);

    public double CardWidthPercent { get => (double)GetValue(CardWidthPercentProperty); set => SetValue(CardWidthPercentProperty, value); }

    protected override void OnParentSet()
    {
        base.OnParentSet();
        // The width follows the parent only when the parent is a VisualElement. On each size
        // change the handler reads CardWidthPercent afresh, so a new percent takes effect at the
        // parent's next resize. Example: a 400-wide parent at 90 percent gives a WidthRequest of
        // 400 * 90 / 100 = 360.
        if (Parent is VisualElement parent)
            parent.SizeChanged += (_, _) => WidthRequest = parent.Width * CardWidthPercent / 100;
    }
}

/// <summary>
/// A membership card: its title and image on the front; its QR code data and the other data
/// (with its icon) are what the card shows of the member.
/// </summary>
public class PfCardView : ContentView
{
    public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string), typeof(PfCardView));
    public static readonly BindableProperty ImageSourceProperty = BindableProperty.Create(nameof(ImageSource), typeof(ImageSource), typeof(PfCardView));
    public static readonly BindableProperty QrCodeDataProperty = BindableProperty.Create(nameof(QrCodeData), typeof(string), typeof(PfCardView));
    public static readonly BindableProperty OtherDataProperty = BindableProperty.Create(nameof(OtherData), typeof(string), typeof(PfCardView));

    public PfCardView()
    {
        var title = new Label();
        title.SetBinding(Label.TextProperty, new Binding(nameof(Title), source: this));
        var image = new Image();
        image.SetBinding(Image.SourceProperty, new Binding(nameof(ImageSource), source: this));
        var other = new Label();
        other.SetBinding(Label.TextProperty, new Binding(nameof(OtherData), source: this));
        // The stack puts the image first, then the title, then the other data.
        Content = new VerticalStackLayout { image, title, other };
    }

    /// <summary>
    /// ShowFlipAnimation, StartingPageIndex and OtherDataIcon are plain properties, not bindable
    /// ones, so they can be set but not bound, and they raise no change notice.
    /// </summary>
    public bool ShowFlipAnimation { get; set; }

    public int StartingPageIndex { get; set; }

    /// <summary>
    /// Reads and writes only the alignment part of HorizontalOptions. Setting it builds options
    /// with expansion off, so Start, Center, End or Fill never expand the card.
    /// </summary>
    public LayoutAlignment HorizontalAlignment { get => HorizontalOptions.Alignment; set => HorizontalOptions = new LayoutOptions(value, false); }

    public string OtherDataIcon { get; set; }

    public string Title { get => (string)GetValue(TitleProperty); set => SetValue(TitleProperty, value); }

    public ImageSource ImageSource { get => (ImageSource)GetValue(ImageSourceProperty); set => SetValue(ImageSourceProperty, value); }

    public string QrCodeData { get => (string)GetValue(QrCodeDataProperty); set => SetValue(QrCodeDataProperty, value); }

    public string OtherData { get => (string)GetValue(OtherDataProperty); set => SetValue(OtherDataProperty, value); }
}

/// <summary>
/// Slides shown one at a time; Indicators is the view under them that marks which one shows.
/// </summary>
public static class SlideShow
{
    /// <summary>
    /// An attached property: any bindable object can carry an indicator view, which is null until
    /// SetIndicators is called.
    /// </summary>
    public static readonly BindableProperty IndicatorsProperty =
        BindableProperty.CreateAttached("Indicators", typeof(View), typeof(SlideShow), null);

    /// <summary>
    /// The cast expects the stored value to be a View, which SetIndicators guarantees by its
    /// parameter type.
    /// </summary>
    public static View GetIndicators(BindableObject view) => (View)view.GetValue(IndicatorsProperty);

    public static void SetIndicators(BindableObject view, View value) => view.SetValue(IndicatorsProperty, value);
}
