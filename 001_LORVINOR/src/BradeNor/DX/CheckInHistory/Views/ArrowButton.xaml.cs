/*
 * Command is written into BindingContext and IconSource into the View element's Source; neither
 * can be read back.
 */
using System.Windows.Input;

namespace BradeNor.DX.CheckInHistory.Views;

public partial class ArrowButton : ContentView
{
    public ArrowButton()
    {
        InitializeComponent();
    }

    public ICommand Command { set => BindingContext = value; }

    public string IconSource
    {
        set => View.Source = value;
    }
}
