using Realms;

namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels
{
    public partial class DXWorkoutViewModel : NotifyPropertyChanged
    {
        public string Id => _source.Id;

        /// <summary>
        /// The workout's record in the device's database, while the member has one in progress.
        /// </summary>
        public RealmObject RealmRecord => _source.RealmRecord;

        /// <summary>
        /// The tile shows its workout anew (after its record changed).
        /// </summary>
        public void RefreshData() => OnPropertyChanged(string.Empty);
    }
}
