using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;

namespace LORVINOR.Forms
{
    /// <summary>
    /// An ObservableObject, so that view models may declare [ObservableProperty] fields. The view model's
    /// own PropertyChanged stays the one that bindings hear: the toolkit's notifications go through it.
    /// </summary>
    public abstract partial class ViewModelBase : ObservableObject
    {
        protected override void OnPropertyChanged(PropertyChangedEventArgs e) => OnPropertyChanged(e.PropertyName);
    }
}
