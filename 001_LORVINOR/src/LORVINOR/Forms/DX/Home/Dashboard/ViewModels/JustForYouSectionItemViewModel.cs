using System.Threading.Tasks;
using System.Windows.Input;
using BradeNor;

namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels;

/// <summary>
/// Base for the tiles in the Just For You list. Subclasses supply visibility, title, icon and the
/// work their command does.
/// </summary>
public abstract class JustForYouSectionItemViewModel :
    NotifyPropertyChanged
{
    private IExecutionDelegate _parent;

    private readonly int _index;

    private readonly string _trackingScreenName;

    /// <summary>
    /// Item assigned index in list.
    /// </summary>
    public int Index => _index;

    public abstract bool IsVisible { get; }

    public abstract string Title { get; }

    public abstract string LeftIcon { get; }

    public ICommand Command { get; }

    public virtual string BackgroundImage { get; }

    protected abstract Task CommandHandler();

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
