/*
 * Table view cell with bindable options for a transparent selection style, for filling the
 * parent's height and for a height-invalidated flag. When FillParent is true, the cell's view is
 * stretched to nearly the full TableView height if its measured content would stop short of it.
 * This check runs both when FillParent changes and when the cell gets a parent.
 */
namespace LORVINOR.Forms;

using Microsoft.Maui.Controls;
using System.Runtime.CompilerServices;

public partial class ExtendedViewCell : ViewCell
{
    public static readonly BindableProperty SelectionStyleTransparentProperty = BindableProperty.Create(nameof(SelectedStyleTransparent), typeof(bool?), typeof(ExtendedViewCell));
    public static readonly BindableProperty FillParentProperty = BindableProperty.Create(nameof(FillParent), typeof(bool), typeof(ExtendedViewCell), false);
    public static readonly BindableProperty HeightInvalidatedProperty = BindableProperty.Create(nameof(HeightInvalidated), typeof(bool), typeof(ExtendedViewCell), false);

    protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        base.OnPropertyChanged(propertyName);

        // Only a change to true triggers resizing. Setting it back to false leaves any earlier
        // HeightRequest in place.
        if (propertyName == FillParentProperty.PropertyName && (bool)this.GetValue(FillParentProperty) == true)
            this.SetFillHeight();
    }
    public bool HeightInvalidated { set => SetValue(ExtendedViewCell.HeightInvalidatedProperty, value); }
    public bool SelectedStyleTransparent { set => SetValue(SelectionStyleTransparentProperty, value); }
    public bool FillParent { set => SetValue(FillParentProperty, value); }

    protected override void OnParentSet()
    {
        if ((bool)this.GetValue(FillParentProperty) == true)
            this.SetFillHeight();

        // Nullable, so an unset option (null) counts as off.
        if ((bool?)this.GetValue(SelectionStyleTransparentProperty) == true)
            this.PropertyChanged += ViewCell_PropertyChanged;

        base.OnParentSet();
    }

    private void SetFillHeight()
    {
        // Outside a TableView, or before the cell has a parent, no resizing happens.
        if (this.Parent is not TableView parent) return;

        var measured = this.View.Measure(parent.Width, parent.Height, MeasureFlags.IncludeMargins);
        // Content counts as short if it is more than half a row below the table height. For
        // example, a table 600 high with RowHeight 44 stretches content measured under 578 to 599.
        if (measured.Request.Height < parent.Height - (parent.RowHeight / 2))
            this.View.HeightRequest = parent.Height - 1;
    }
}
