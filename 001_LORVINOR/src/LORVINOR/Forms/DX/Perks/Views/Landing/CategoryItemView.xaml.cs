/*
 * Category tile that invokes SelectCommand when the view is tapped.
 */
using LORVINOR.Forms.DX.CustomControls;
using LORVINOR.Forms.DX.Perks.ViewModels.Landing;
using LORVINOR.Forms.DX.Perks.Views.Landing;
using System.Windows.Input;

namespace LORVINOR.Forms.DX.Perks.Views.Landing;

public partial class CategoryItemView : ContentView
{
	public CategoryItemView()
	{
        InitializeComponent();
    }

    public ICommand SelectCommand
    {
        set
        {
            // CommandParameter captures BindingContext at the moment of assignment, so a context
            // set afterwards is not passed to the command.
            var tgr = new ActionTapGestureRecognizer
            {
                Command = value,
                CommandParameter = BindingContext
            };
            View.GestureRecognizers.Add(tgr);
        }
    }
}
