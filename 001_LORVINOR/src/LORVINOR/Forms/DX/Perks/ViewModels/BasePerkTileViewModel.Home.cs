namespace LORVINOR.Forms.DX.Perks.ViewModels;

/// <summary>
/// A perk tile; the dashboard's latest section derives its "show more" tile from it.
/// </summary>
public abstract partial class BasePerkTileViewModel : NotifyPropertyChanged
{
}
