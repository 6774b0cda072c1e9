using System.ComponentModel;

namespace LORVINOR.Forms;

public partial class ExtendedViewCell
{
    /// <summary>
    /// A cell that shows no selection keeps its view transparent, whatever view it is given.
    /// </summary>
    void ViewCell_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(View) && View is not null)
            View.BackgroundColor = Colors.Transparent;
    }
}
