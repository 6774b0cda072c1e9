/*
 * Date entry that keeps a nullable Value in step with a label, an inner DatePicker and an
 * underline color. Value and DateFormat changes both go through RefreshValue, which falls back to
 * InitialDate when Value is empty and then hands styling to UpdateTitlePosition. Tapping focuses
 * the control, and losing focus clears the focus flags and resets the underline.
 */
using System.Windows.Input;
using Microsoft.Maui.Controls.Compatibility;

namespace LORVINOR.Forms;

public partial class DXDatePicker : DXBaseEntryControl
{
    /// <summary>
    /// Colors are copied once at construction; both constructors do the same setup, the second also
    /// setting TransitAfterSelecting.
    /// </summary>
    public DXDatePicker()
    {
        this.InitializeComponent();
        LabelTitle.TextColor = TextColor;
        this.ValueLabel.TextColor = TextColor;
        UnderlineColor = VoidColor;
    }
    public DXDatePicker(bool transitAfterSelecting)
    {
        this.InitializeComponent();
        this.TransitAfterSelecting = transitAfterSelecting;
        LabelTitle.TextColor = TextColor;
        this.ValueLabel.TextColor = TextColor;
        UnderlineColor = VoidColor;
    }
    
    public DateTime? Value
    {
        get => (DateTime?) GetValue(ValueProperty);
        set=> SetValue(ValueProperty, value);
    }
    
    public DateTime? InitialDate
    {
        get => (DateTime?) GetValue(InitialDateProperty);
        set=> SetValue(InitialDateProperty, value);
    }
    
    protected override void ValueChanged(object oldValue, object newValue)
    {
        RefreshValue();
    }
    
    private void RefreshValue()
    {
        //Initial
        if (Value == null && InitialDate != null)
        {
            // Returns straight after copying InitialDate, so label, picker date and underline are
            // not touched in this call.
            Value = InitialDate;
            return;
        }
        
        
        if (Value != null)
        {
            // DateFormat goes to DateTime.ToString, so a null format yields the culture's general
            // date-and-time pattern.
            ValueLabel.Text = Value?.ToString(DateFormat);
            DatePicker.Date = (DateTime) Value;
            UpdateTitlePosition();
            return;
        }

        ValueLabel.Text =null;
        UpdateTitlePosition();
    }

    private void UpdateTitlePosition()
    {
        if (Value == null)
        {
            ValueLabel.Text = null;
            UnderlineColor = VoidColor;
        }
        else
        {
            UnderlineColor = FilledColor;
            if (TitleVisible)
            {
                // Left 13 and top 5; the margin stays as is if Value is later cleared.
                LabelTitle.Margin = new Thickness(13, 5, 0, 0);
            }
        }
    }

    public DateTime MaxDate
    {
        set=> SetValue(MaxDateProperty, value);
    }
    
    public DateTime MinDate
    {
        set=> SetValue(MinDateProperty, value);
    }
    
    /// <summary>
    /// Re-renders the current value so a new format shows at once.
    /// </summary>
    private static void DateFormatChanged(BindableObject bindable, object oldValue, object newValue)
    {
        ((DXDatePicker)bindable).RefreshValue();
    }
    
    public string DateFormat
    {
        get => (string) GetValue(DateFormatProperty);
        set=> SetValue(DateFormatProperty, value);
    }
    
    
    public string Culture
    {
        set=> SetValue(CultureProperty, value);
    }
    
    public ICommand ReturnCommand
    {
        set
        {
            SetValue(ReturnCommandProperty, value);
            DatePicker.ReturnCommand = value;
        }
    }
    
    public object ReturnCommandParameter
    {
        // Forwarded only to the inner picker and not kept in a bindable property, unlike
        // ReturnCommand.
        set=> DatePicker.ReturnCommandParameter = value;
    }
    
    public ReturnType ReturnType
    {
        set=> DatePicker.ReturnType = value;
    }

    protected override void Handle_Tapped(object sender, EventArgs e)
    {
        this.Focus();
    }

    private void Handle_Unfocused(object sender, FocusEventArgs e)
    {
        ((IView)DatePicker).IsFocused = false;
        ((IView)this).IsFocused = false;
        DatePicker.Unfocus();

        // The underline returns to the empty or filled color depending on whether a date is set.
        UnderlineColor = Value == null ? VoidColor : FilledColor;
        
    }

    protected override void SetFocus()
    {
        DatePicker.Focus();
        PassClickToAndroidView();
    }

    private void PassClickToAndroidView()
    {

    }
}
