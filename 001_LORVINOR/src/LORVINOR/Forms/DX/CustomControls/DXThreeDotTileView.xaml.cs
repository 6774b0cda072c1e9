/*
 * A tile grid whose title, description, source string, command and parameter live in the bindable
 * property store, so bindings can read and write them. The only behavior in code follows
 * IsEnabled: it dims the Root element to half opacity while the tile is disabled and restores full
 * opacity when it is enabled again.
 */
using System.ComponentModel;
using System.Windows.Input;

namespace LORVINOR.Forms.DX.CustomControls;

public partial class DXThreeDotTileView : Grid
{
    public static readonly BindableProperty TitleProperty =
        BindableProperty.Create(nameof(Title), typeof(string), typeof(DXThreeDotTileView));

    public static readonly BindableProperty DescriptionProperty =
        BindableProperty.Create(nameof(Description), typeof(string), typeof(DXThreeDotTileView));

    public static readonly BindableProperty SourceProperty =
        BindableProperty.Create(nameof(Source), typeof(string), typeof(DXThreeDotTileView));

    public static readonly BindableProperty CommandProperty =
        BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(DXThreeDotTileView));

    public static readonly BindableProperty CommandParameterProperty =
        BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(DXThreeDotTileView));

    public DXThreeDotTileView()
    {
        InitializeComponent();
    }

    public string Title
    {
        get => (string)GetValue(TitleProperty);
        set => SetValue(TitleProperty, value);
    }

    public string Description
    {
        get => (string)GetValue(DescriptionProperty);
        set => SetValue(DescriptionProperty, value);
    }

    public string Source
    {
        get => (string)GetValue(SourceProperty);
        set => SetValue(SourceProperty, value);
    }

    public ICommand Command
    {
        get => (ICommand)GetValue(CommandProperty);
        set => SetValue(CommandProperty, value);
    }

    public object CommandParameter
    {
        get => GetValue(CommandParameterProperty);
        set => SetValue(CommandParameterProperty, value);
    }

    protected override void OnPropertyChanged(string? propertyName = null)
    {
        // The base call comes first, so PropertyChanged is raised before the opacity is updated.
        base.OnPropertyChanged(propertyName);

        // Only IsEnabled is matched, and every other property name has no effect beyond the base
        // call.
        switch (propertyName)
        {
            case nameof(IsEnabled):

                // Opacity tracks each IsEnabled change: false gives 0.5 and true gives 1, with
                // nothing in between.
                if (IsEnabled)
                {
                    Root.Opacity = 1;
                }
                else
                {
                    Root.Opacity = 0.5;
                }

                break;
        }
    }
}
