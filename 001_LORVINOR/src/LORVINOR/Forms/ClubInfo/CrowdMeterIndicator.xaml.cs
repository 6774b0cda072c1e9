/*
 * Draws a row of bars in ItemsLayout, one per ItemsCount, each painted with a gradient from
 * CrowdMeterIndicatorController. Bars after Value are dimmed, so the row reads as a level. Each
 * bindable property has a static change callback that forwards to a write-only CLR property, and
 * that property updates the existing bars in place. Only an ItemsCount change rebuilds the bars,
 * after which Value and the corner radius are applied again. Setting Value also updates the
 * accessibility description and hint.
 */
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Layouts;
using LORVINOR.Resources;

namespace LORVINOR.Forms.ClubInfo;

public partial class CrowdMeterIndicator : ContentView
{
    public static readonly BindableProperty ValueProperty =
        BindableProperty.Create(nameof(Value), typeof(int?), typeof(CrowdMeterIndicator), propertyChanged: OnValuePropertyChanged);

    public static readonly BindableProperty ItemWidthProperty =
        BindableProperty.Create(nameof(ItemWidth), typeof(int), typeof(CrowdMeterIndicator), propertyChanged: OnItemWidthPropertyChanged);

    public static readonly BindableProperty ItemsCountProperty =
        BindableProperty.Create(nameof(ItemsCount), typeof(int), typeof(CrowdMeterIndicator), propertyChanged: OnItemsCountPropertyChanged);

    public static readonly BindableProperty ItemCornerRadiusProperty =
        BindableProperty.Create(nameof(ItemCornerRadius), typeof(int), typeof(CrowdMeterIndicator), propertyChanged: OnItemCornerRadiusPropertyChanged);

    public static readonly BindableProperty FillColorGradientProperty =
        BindableProperty.Create(nameof(FillColorGradient), typeof(bool), typeof(CrowdMeterIndicator), propertyChanged: OnFillColorGradientPropertyChanged);

	public CrowdMeterIndicator()
	{
        this.InitializeComponent();
        // ItemsCountProperty has no default value, so it reads as 0 here and no bars are added;
        // bars appear once ItemsCount is set.
        AddChildBoxViews();
	}

	private void AddChildBoxViews()
	{
        // Width and the gradient flag are read from the stored property values, so rebuilt bars
        // keep earlier ItemWidth and FillColorGradient settings.
        for (int i = 0; i < (int)GetValue(ItemsCountProperty); i++)
        {
            ContentView contentView = new ContentView
            {
                Style = (Style)Resources[CrowdMeterIndicatorController.ItemContentViewStyle],
                WidthRequest = (int)GetValue(ItemWidthProperty)
            };
            // The segment depends on the bar's index i among all bars and on the gradient flag, so
            // each bar can get its own part of the colour range.
            IGradientSegment gradientSegment = CrowdMeterIndicatorController.CreateGradientSegment(i, (int)GetValue(ItemsCountProperty), (bool)GetValue(FillColorGradientProperty));
            LinearGradientPaint launchMetricGradientPaint = CrowdMeterIndicatorController.CreateGradientPaint(gradientSegment);
            //WidthProperty and heightProperty in other cases were called from outer scope and were returning NaN
            contentView.PropertyChanged += (_,_) =>
            {
                // Width stays -1 until the bar is laid out; once it is known, the end point
                // stretches the gradient horizontally across the bar's full width.
                if (contentView.Width != -1)
                    launchMetricGradientPaint.EndPoint = new Point(contentView.Width, 0);
            };
            contentView.Background = launchMetricGradientPaint;
            ItemsLayout.Add(contentView);
        }
	}

    public int? Value
    {
        set
        {
            for (int i = 0; i < ItemsLayout.Count; i++)
            {
                ContentView currentItemsLayout = (ContentView)ItemsLayout[i];

                // Bar i is full when value > i. For example, Value 3 with 5 bars gives bars 0–2
                // opacity 1 and bars 3–4 opacity 0.2. A null value makes the comparison false, so
                // every bar is dimmed.
                if (value > i)
                {
                    currentItemsLayout.Opacity = 1;
                }
                else
                {
                    currentItemsLayout.Opacity = 0.2;
                }
            }
            SetAccessibilityProperties(this, value);
        }
    }

    public int ItemWidth
    {
        set => UpdateItemsWidth(value);
    }

    public int ItemsCount
    {
        set
        {
            ApplyNewItemCount(value);
        }
    }

    public int ItemCornerRadius
    {
        set
        {
            UpdateItemsCornerRadius(value);
        }
    }

    public bool FillColorGradient
    {
        set
        {
            UpdateItemsGradientColor(value ? 1 : 0);
        }
    }

    static void OnValuePropertyChanged(BindableObject bindable, object oldvalue, object newvalue)
    {
        if (bindable is not CrowdMeterIndicator crowdMeterIndicator)
            return;

        crowdMeterIndicator.Value = (int?)newvalue;
    }

    static void SetAccessibilityProperties(CrowdMeterIndicator crowdMeterIndicator, int? newValue)
    {
        // The description joins two localized labels with the value; a null value leaves the text
        // after the last label empty.
        SemanticProperties.SetDescription(crowdMeterIndicator,
            $"{Labels.amenity_details_crowd_meter_text}, {Labels.amenity_details_crowd_meter_value_text} {newValue}");
        SemanticProperties.SetHint(crowdMeterIndicator,
            $"{Labels.amenity_details_crowd_meter_value_text} {newValue}");
    }

    static void OnItemWidthPropertyChanged(BindableObject bindable, object oldvalue, object newvalue)
    {
        if (bindable is not CrowdMeterIndicator control)
            return;

        control.ItemWidth = (int)newvalue;
    }

    void UpdateItemsWidth(int newItemWidth)
    {
        foreach (View item in ItemsLayout)
        {
            if (item is ContentView contentViewItem)
            {
                contentViewItem.WidthRequest = newItemWidth;
            }
        }
        // Changing WidthRequest on children alone may not resize the row, so the layout is told to
        // measure again.
        ItemsLayout.InvalidateMeasure();
    }

    void UpdateItemsGradientColor(int value)
    {
        for (int i = 0; i < ItemsLayout.Count; i++)
        {
            if (ItemsLayout[i] is ContentView contentView)
            {
                // The gradient flag is read from FillColorGradientProperty, which already holds
                // the new value when the change callback runs.
                IGradientSegment gradientSegment = CrowdMeterIndicatorController.CreateGradientSegment(i, (int)GetValue(ItemsCountProperty), (bool)GetValue(FillColorGradientProperty));
                LinearGradientPaint launchMetricGradientPaint = CrowdMeterIndicatorController.CreateGradientPaint(gradientSegment);

                // No PropertyChanged handler is attached here, so the end point is set only if the
                // bar already has a measured width.
                if (contentView.Width != -1)
                    launchMetricGradientPaint.EndPoint = new Point(contentView.Width, 0);

                contentView.Background = launchMetricGradientPaint;
            }
        }
    }

    static void OnItemsCountPropertyChanged(BindableObject bindable, object oldvalue, object newvalue)
    {
        if (bindable is not CrowdMeterIndicator control)
            return;

        control.ItemsCount = (int)newvalue;
    }

    void ApplyNewItemCount(int newItemCount)
    {
        // Every bar is rebuilt, so opacity from Value and clipping from ItemCornerRadius are
        // applied again to the new bars.
        ItemsLayout.Clear();
        AddChildBoxViews();
        // IsSet limits reapplying to properties that were actually given a value, so an unset
        // Value does not dim all the new bars.
        if (IsSet(ValueProperty))
            Value = (int?)GetValue(ValueProperty);
        if (IsSet(ItemCornerRadiusProperty))
            ItemCornerRadius = (int)GetValue(ItemCornerRadiusProperty);
    }

    static void OnItemCornerRadiusPropertyChanged(BindableObject bindable, object oldvalue, object newvalue)
    {
        if (bindable is not CrowdMeterIndicator control)
            return;

        control.ItemCornerRadius = (int)newvalue;
    }

    void UpdateItemsCornerRadius(int newRadius)
    {
        foreach (View item in ItemsLayout)
        {
            if (item is ContentView contentView)
            {
                // The clip uses the bar's bounds at this moment, which may be empty before layout,
                // so the SizeChanged handler rebuilds it with the new bounds whenever the bar
                // resizes.
                contentView.Clip = new RoundRectangleGeometry(newRadius, contentView.Bounds);
                contentView.SizeChanged += (_, _) =>
                {
                    contentView.Clip = new RoundRectangleGeometry(newRadius, contentView.Bounds);
                };
            }
        }
    }

    static void OnFillColorGradientPropertyChanged(BindableObject bindable, object oldvalue, object newvalue)
    {
        if (bindable is not CrowdMeterIndicator control)
            return;

        control.FillColorGradient = (bool)newvalue;
    }

    void UpdateItemsSolidColor(int value)
    {
        for (int i = 0; i < ItemsLayout.Count; i++)
        {
            if (ItemsLayout[i] is ContentView contentView)
            {
                // A value of 0 selects the first colour and any other value the second; this sets
                // BackgroundColor rather than the gradient Background.
                contentView.BackgroundColor = value == 0 ? Color.FromArgb("#4B9A9D") : Color.FromArgb("#95C5C5");
            }
        }
    }
}
