/*
 * Base view model for the workouts section of the home dashboard, implementing IHomeSection on top
 * of ViewModelBase. It exposes show-all, select-workout and select-placeholder commands as virtual
 * properties backed by readonly ICommand fields. It also exposes an observable collection of
 * DXWorkoutViewModel items, a visibility flag and a show-all enabled flag. Subclasses can override
 * the commands, the enabled flag and RefreshData, and they reach the user manager through the
 * protected UserManager property.
 */
using System.Windows.Input;
using LORVINOR.Utilities;
using LORVINOR.Core;

namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels
{
    public partial class DXWorkoutsSectionViewModelBase : ViewModelBase, IHomeSection
    {
        readonly IUserManager _userManager;
        readonly ICommand _showAllCommand;
        readonly ICommand _selectWorkoutCommand;
        readonly ICommand _selectWorkoutPlaceholderCommand;
        bool _isShowAllButtonEnabled;

        /// <summary>
        /// Readonly, so the collection instance is never replaced, and any refresh has to change
        /// its contents rather than assign a new collection.
        /// </summary>
        readonly SmartObservableCollection<DXWorkoutViewModel> _workouts;

        protected IUserManager UserManager
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public virtual ICommand ShowAllCommand
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public virtual ICommand SelectWorkoutCommand
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public virtual ICommand SelectWorkoutPlaceholderCommand
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// Reads the private field directly, and the protected setter limits writes to this class
        /// and its subclasses.
        /// </summary>
        public virtual bool IsShowAllButtonEnabled
        {
            get => _isShowAllButtonEnabled;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set { }
        }

        /// <summary>
        /// Not virtual, unlike the command properties, so subclasses cannot override it, and being
        /// getter-only it is fixed after construction.
        /// </summary>
        public bool IsVisible
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public SmartObservableCollection<DXWorkoutViewModel> Workouts
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// Overrides the tracking screen name that ViewModelBase declares.
        /// </summary>
        public override string TrackingScreenName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void RefreshData()
        {
        }
    }
}
