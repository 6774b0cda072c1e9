using System.Windows.Input;
using LORVINOR.Core;
using LORVINOR.Models.DTO.PFX.MobileService;
using BradeNor;

namespace LORVINOR.Forms.DX.DayPass.ViewModels;

public class DXDayPassGuestWaiverViewModel : ViewModelBase
{
	private readonly BffExtendedClub? _club;
	private readonly IPFX _pfxService;
	private readonly IDialogService _dialogService;
	private readonly IShareCheckinHelper _shareCheckinHelper;
	private readonly IUserManager _userManager;

	/// <summary>
	/// Waiver content kept as raw bytes; null when none is held.
	/// </summary>
	private readonly byte[]? _guestWaiverData;
	/// <summary>
	/// Acceptance state the check command works on before the user can go on.
	/// </summary>
	private bool _isAccepted;
	private bool _isLoading;

	public ICommand GuestWaiverLinkCommand { get; }
	public ICommand CheckCommand { get; }
	public ICommand GotItCommand { get; }

	public bool IsAccepted
	{
		set { }
	}

	public bool IsLoading
	{
		set { }
	}

	private void CheckHandler()
	{
	}
}
