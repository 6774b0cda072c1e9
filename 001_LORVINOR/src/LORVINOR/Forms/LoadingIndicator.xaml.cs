/*
 * Content view holding a loading layout whose margin IndicatorMargin sets directly.
 */
using System.Diagnostics.CodeAnalysis;

namespace LORVINOR.Forms;

public partial class LoadingIndicator : ContentView
{
    public Thickness IndicatorMargin
    {
        set
        {
            loadingStackLayout.Margin = value;
        }
    }

	public LoadingIndicator()
	{
		InitializeComponent();
	}
}
