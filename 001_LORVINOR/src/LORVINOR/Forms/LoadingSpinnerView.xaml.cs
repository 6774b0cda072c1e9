/*
 * Content view that passes SpinnerColor straight to its HelperSpinner element.
 */
using System.Diagnostics.CodeAnalysis;

namespace LORVINOR.Forms;

public partial class LoadingSpinnerView : ContentView
{
	public LoadingSpinnerView()
	{
		InitializeComponent();
    }

    public Color SpinnerColor
    {
        set
        {
            HelperSpinner.Color = value;
        }
    }
}
