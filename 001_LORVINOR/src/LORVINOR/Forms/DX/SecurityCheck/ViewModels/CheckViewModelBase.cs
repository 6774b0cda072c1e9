using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using LORVINOR.Core;
using Microsoft.Maui.Controls;
using LORVINOR.Models;
using BradeNor;

namespace LORVINOR.Forms.DX.SecurityCheck.ViewModels
{
	public abstract class CheckViewModelBase : ViewModelBase
	{
		private readonly IFeatureAvailability _featureAvailability;
		private readonly IPFX _pfxService;
		private readonly IDialogService _dialogService;
		
		private List<DXEntryWithErrorViewModel> _requiredFields;
		private DXEntryWithErrorViewModel<string> _zipCodeViewModel;

		protected abstract string GetBarcode();
		protected abstract Task OnSuccess();
		protected abstract void TrackLinkingResult(MembershipLinkingResult result);

		protected CheckViewModelBase(IFeatureAvailability featureAvailability, IPFX pfxService, IDialogService dialogService)
		{
			_featureAvailability = featureAvailability;
			_pfxService = pfxService;
			_dialogService = dialogService;
			ApplyCommand = new RelayCommand(OnApplyTapped, () => IsApplyEnabled);
			CancelCommand = new RelayCommand(OnCancelTapped);
		}

		protected IPFX PfxService => _pfxService;
		protected IDialogService DialogService => _dialogService;

		public DXEntryWithErrorViewModel<string> ZipCodeViewModel
		{
			get => _zipCodeViewModel;
			protected set
			{
				_zipCodeViewModel = value;
				if (_zipCodeViewModel != null)
				{
					_zipCodeViewModel.Value = string.IsNullOrEmpty(_featureAvailability.AddressSettings.DefaultZipCode) ? "" : _featureAvailability.AddressSettings.DefaultZipCode;
					_zipCodeViewModel.PropertyChanged += (_, _) =>
					{
						OnPropertyChanged(nameof(IsApplyEnabled));
						(ApplyCommand as IRelayCommand)?.NotifyCanExecuteChanged();
					};
				}
			}
		}

		public DXPickerEntryWithErrorViewModel<string> BirthYearViewModel { get; protected set; }

		//Move this to the derived class if needed(it is not the case yet).
		public virtual bool IsApplyEnabled => CheckErrorsInput();

		protected List<DXEntryWithErrorViewModel> RequiredFields
		{
			set
			{
				_requiredFields?.ForEach(x => x.PropertyChanged -= OnItemPropertyChanged);
				if(value is not null)
				{
					_requiredFields = value;
					_requiredFields.ForEach(x => x.PropertyChanged += OnItemPropertyChanged);
				}
			}
		}

		private void OnItemPropertyChanged(object _, EventArgs __)
		{
			OnPropertyChanged(nameof(IsApplyEnabled));
			(ApplyCommand as IRelayCommand)?.NotifyCanExecuteChanged();
		}

		private bool CheckErrorsInput()
		{
			bool inputIsValid = (_featureAvailability.EnableBirthYearCheck == false || 
			                     BirthYearViewModel is null ||
				!string.IsNullOrWhiteSpace(BirthYearViewModel.Value) &&
				string.IsNullOrWhiteSpace(BirthYearViewModel.Error)) &&
			(!_featureAvailability.AddressSettings.ValidateZipCode ||
			 ZipCodeViewModel is null ||
				!string.IsNullOrWhiteSpace(ZipCodeViewModel.Value) &&
				string.IsNullOrEmpty(ZipCodeViewModel.Error));

			return inputIsValid && _requiredFields is not null && _requiredFields.TrueForAll(x => x.IsModalValid);
		}

		protected virtual string AccessFailedTitle => GetAccessFailedTitle();
		protected virtual ImageSource AccessFailedImageSource => GetAccessFailedImageSource();
		protected virtual string AccessFailedButtonText => GetAccessFailedButtonText();
		protected virtual string AccessFailedMessage => GetAccessFailedMessage();

		public ICommand ApplyCommand { get; private set; }
		public ICommand CancelCommand { get; private set; }

		private async Task ApplyPersonalInfo()
		{
			var response = await PfxService.LinkMembership(GetBarcode(), 
				ZipCodeViewModel?.Value.ToUpper().Trim(),
				_featureAvailability.EnableBirthYearCheck,
				BirthYearViewModel.Value);
			if (response.HasValue is false)
			{
				return;
			}

			TrackLinkingResult(response.Response);

			switch (response.Response.Result)
			{
				case LinkingResult.Successful:
					await OnSuccess();
					break;
				case LinkingResult.Unsuccessful:
					DialogService.AlertFullscreen(AccessFailedTitle,  imageSource: AccessFailedImageSource, buttonText: AccessFailedButtonText, message : AccessFailedMessage);
					break;
				case LinkingResult.NoHousehold:
					await DialogService.ShowAlert(TranslationKeys.SecurityCheck_StillHaveNoMembershipTitle,
											TranslationKeys.SecurityCheck_StillHaveNoMembershipMessage,
											acceptText: TranslationKeys.Okay);
					break;
				default:
					break;
			}
		}

		private void OnApplyTapped()
		{
			string content = ZipCodeViewModel?.Value?.ToUpper().Trim() ?? string.Empty;
			var supportedZipCodePattern = _featureAvailability.AddressSettings.ZipCodePattern;
			if (string.IsNullOrEmpty(supportedZipCodePattern) || Regex.IsMatch(content, supportedZipCodePattern))
			{
				ZipCodeViewModel?.Value = content;
				OnApplyCommand();
			}
			else
			{
				OnZipCodeErrorDetected(string.IsNullOrEmpty(content)
					? TranslationKeys.IdentifyHoldItem_TelephonePrefill_AddressError_Empty
					: TranslationKeys.IdentifyHoldItem_TelephonePrefill_AddressError_Invalid);
			}
		}

		private void OnCancelTapped()
		{
			DialogService.CloseTopBottomPopup();
		}

		private async void OnApplyCommand()
		{
			await DialogService.CloseTopBottomPopup();
			await ApplyPersonalInfo();
		}

		protected virtual string GetAccessFailedTitle() =>
			TranslationKeys.SecurityCheck_CanNotVerify;

		protected virtual ImageSource GetAccessFailedImageSource() =>
			ImageSource.FromResource("BradeNor.Maui.Forms.Resources.Assets.DXPF.X270.IdCardError.vector.xml");

		protected virtual string GetAccessFailedButtonText() =>
			DXApp.ContactDetails.NumberForDisplay;

		protected virtual string GetAccessFailedMessage() =>
			TranslationKeys.RemoteScreen_UpdateInstead_Left_Free_ContactUs;

		private async void OnZipCodeErrorDetected(string errorText)
		{
			var dialogResult = await DialogService.ShowErrorSnackbar(new()
			{
				MessageLine1 = errorText,
#if !DXPF
                IsFooterVisible = false,
                Button1Text = TranslationKeys.Okay
#endif
			});
			if (dialogResult == DialogResult.Left)
			{
				ZipCodeViewModel.Value = null;
			}
		}
	}
}
