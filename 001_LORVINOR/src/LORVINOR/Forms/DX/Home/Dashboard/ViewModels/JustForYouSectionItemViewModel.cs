using System.Threading.Tasks;
using System.Windows.Input;
using BradeNor;

namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels;

/// <summary>
/// A tile in the Just For You list. Subclasses supply visibility, title, icon and the work their
/// command does; a tile built with a service takes them from it.
/// </summary>
public partial class JustForYouSectionItemViewModel :
    NotifyPropertyChanged
{
    private IExecutionDelegate _parent;

    private readonly int _index;

    private readonly string _trackingScreenName;

    /// <summary>
    /// Item assigned index in list.
    /// </summary>
    public int Index => _index;

    public virtual bool IsVisible => ShowTile;

    public virtual string Title => Tile.Title;

    public virtual string LeftIcon => Tile.Icon;

    public ICommand Command { get; }

    public virtual string BackgroundImage { get; }

    protected virtual Task CommandHandler() => Tile.OpenAsync();

    protected JustForYouSectionItemViewModel(
        IExecutionDelegate parent,
        ICommonServices commonServices,
        string trackingScreenName,
        int index
    )
    {
        _parent = parent;
        _index = index;
        // The command awaits the subclass handler, so an exception from the handler surfaces
        // through the command's async delegate.
        Command = new Command(async () => await CommandHandler());
        _trackingScreenName = trackingScreenName;
    }

    /// <summary>
    /// Empty by default; subclasses that hold subscriptions override it to release them.
    /// </summary>
    public virtual void Cleanup()
    {
    }
}
