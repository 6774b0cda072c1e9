/*
 * Debug view model that shows the in-club join helper's two states as text and lets the tester
 * reset them. Each appearance reloads the labels from IInClubJoinHelper. ResetFlagCommand clears
 * the stored preference, restarts the helper's indicators and reloads the labels.
 */
using System.Runtime.CompilerServices;
using System.Windows.Input;
using LORVINOR.Core;

namespace LORVINOR.Forms
{
    public partial class InClubJoinIndicatorViewModel : ViewModelBase
    {
        private readonly IInClubJoinHelper _inClubJoinHelper;
        private string _isInClubJoinExecuted;
        private string _inClubJoinFlag;

        public InClubJoinIndicatorViewModel(IInClubJoinHelper inClubJoinHelper)
        {
            _inClubJoinHelper = inClubJoinHelper;
            // Uses the platform Command, so this command has none of ExtendedCommand's busy or
            // block guards.
            ResetFlagCommand = new Command(ResetFlagHandler);
        }

        public ICommand ResetFlagCommand { get; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void PageAppearing()
        {
            base.PageAppearing();
            // Runs on every appearance, not just the first, so the labels refresh when the user
            // returns to the page.
            LoadData();
        }
        
        public string IsInClubJoinExecuted
        {
            get => _isInClubJoinExecuted;
            set => SetProperty(ref _isInClubJoinExecuted, value);
        }
        
        public string InClubJoinFlag
        {
            get => _inClubJoinFlag;
            set => SetProperty(ref _inClubJoinFlag, value);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        void ResetFlagHandler()
        {
            // The order is preference, then restart, then LoadData, so the labels show the
            // helper's values after the reset.
            Preferences.Set(Consts.INCLUB_INDICATOR_RESET, 0);
            _inClubJoinHelper.RestartUIIndicators();
            LoadData();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void LoadData()
        {
            InClubJoinFlag = $"IN_CLUB_JOIN_FLAG = {_inClubJoinHelper.IsIndicatorReset}";
            IsInClubJoinExecuted = $"IS_IN_CLUB_JOIN_EXECUTED = {_inClubJoinHelper.IsInClubJoinExecuted}";
        }
    }
}
