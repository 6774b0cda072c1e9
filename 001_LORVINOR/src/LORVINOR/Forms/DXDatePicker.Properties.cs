using System.Globalization;
using System.Windows.Input;

namespace LORVINOR.Forms;

public partial class DXDatePicker
{
    public static readonly BindableProperty ValueProperty =
        BindableProperty.Create(nameof(Value), typeof(DateTime?), typeof(DXDatePicker), null, BindingMode.TwoWay, propertyChanged: ValueChangedHandler);

    public static readonly BindableProperty InitialDateProperty =
        BindableProperty.Create(nameof(InitialDate), typeof(DateTime?), typeof(DXDatePicker), null, propertyChanged: ValueChangedHandler);

    public static readonly BindableProperty MaxDateProperty =
        BindableProperty.Create(nameof(MaxDate), typeof(DateTime), typeof(DXDatePicker), DateTime.MaxValue,
            propertyChanged: static (bindable, _, newValue) => ((DXDatePicker)bindable).DatePicker.MaximumDate = (DateTime)newValue);

    public static readonly BindableProperty MinDateProperty =
        BindableProperty.Create(nameof(MinDate), typeof(DateTime), typeof(DXDatePicker), DateTime.MinValue,
            propertyChanged: static (bindable, _, newValue) => ((DXDatePicker)bindable).DatePicker.MinimumDate = (DateTime)newValue);

    public static readonly BindableProperty DateFormatProperty =
        BindableProperty.Create(nameof(DateFormat), typeof(string), typeof(DXDatePicker), "d", propertyChanged: DateFormatChanged);

    public static readonly BindableProperty CultureProperty =
        BindableProperty.Create(nameof(Culture), typeof(string), typeof(DXDatePicker),
            propertyChanged: static (bindable, _, newValue) => ((DXDatePicker)bindable).DatePicker.Culture = (string)newValue);

    public static readonly BindableProperty ReturnCommandProperty =
        BindableProperty.Create(nameof(ReturnCommand), typeof(ICommand), typeof(DXDatePicker));

    /// <summary>
    /// The underline's colour while no date is set.
    /// </summary>
    public Color VoidColor { get; set; } = Colors.Gray;

    /// <summary>
    /// The underline's colour once a date is set.
    /// </summary>
    public Color FilledColor { get; set; } = Colors.Black;

    public Color UnderlineColor { get; set; }

    /// <summary>
    /// Whether the title shows above the date.
    /// </summary>
    public bool TitleVisible { get; set; } = true;

    /// <summary>
    /// Whether the focus moves on once a date is chosen.
    /// </summary>
    public bool TransitAfterSelecting { get; set; }

    /// <summary>
    /// The date chosen on the picker becomes the value.
    /// </summary>
    void OnDateSelected(object sender, DateChangedEventArgs e) => Value = e.NewDate;
}
