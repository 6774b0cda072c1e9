/*
 * Represents one filter choice on the payment history details screen: a fixed payment type and
 * command, a title derived from that type, and a selection flag that raises change notifications
 * when the owning screen toggles it.
 */
using System.Windows.Input;
using LORVINOR.Models;
using LORVINOR.Utilities;

namespace BradeNor.BillingInfo.ViewModels;

public class PaymentHistoryFilterItemViewModel : LORVINOR.Forms.DX.NotifyPropertyChanged
{
	private bool _isSelected;
	private readonly BillingHistoryPaymentType _filter;
	private string _title;
	private readonly ICommand _command;

	#region Constructors

	public PaymentHistoryFilterItemViewModel(BillingHistoryPaymentType filter, ICommand command)
	{
		_filter = filter;
		_title = filter.GetHistoryFilter();
		_command = command;
	}

	#endregion

	#region Properties

	public bool IsSelected
	{
		get => _isSelected;
		set
		{
			_isSelected = value;

			OnPropertyChanged();
		}
	}

	public BillingHistoryPaymentType Filter => _filter;

	public string Title
	{
		get => _title;
		set
		{
			_title = value;

			OnPropertyChanged();
		}
	}

	public ICommand Command => _command;

	#endregion
}
