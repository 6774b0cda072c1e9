using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using LORVINOR.Forms.BillingInfo.Models;

namespace BradeNor.BillingInfo.ViewModels
{
    public partial class MakeAPaymentViewModel
    {
        TooltipType _selectedTooltip;
        int _scrollToErrorTrigger;
        ICommand _selectTooltipCommand;

        /// <summary>
        /// Opens a field's tooltip, or closes it when it is the one open.
        /// </summary>
        public ICommand SelectTooltipCommand => _selectTooltipCommand ??= new RelayCommand<TooltipType>(tooltip =>
            SelectedTooltip = SelectedTooltip == tooltip ? TooltipType.None : tooltip);

        public TooltipType SelectedTooltip
        {
            get => _selectedTooltip;
            set => SetPropertyChanged(ref _selectedTooltip, value);
        }

        /// <summary>
        /// Changes each time the form asks its view to scroll to the error shown.
        /// </summary>
        public int ScrollToErrorTrigger
        {
            get => _scrollToErrorTrigger;
            set => SetPropertyChanged(ref _scrollToErrorTrigger, value);
        }
    }
}
