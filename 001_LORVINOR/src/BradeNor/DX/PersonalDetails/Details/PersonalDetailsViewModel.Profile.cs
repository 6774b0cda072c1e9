using LORVINOR.Core;
using LORVINOR.Forms;
using LORVINOR.Forms.DX;
using PF.Models.DTO.PFX.MobileService;
using BradeNor.Resources;
using DialogResult = LORVINOR.Core.DialogResult;

namespace BradeNor.DX.PersonalDetails.Details;

public partial class PersonalDetailsViewModel
{
	private async Task ClickDisabledHandler(object o)
	{
		await _dialogService.ShowAlertAsync("Tip", "To update details, press the Edit button above.", Strings.General_OkText, false, this);
	}

	/// <summary>
	/// Only Edit mode with valid data sends anything; in other modes this does nothing.
	/// </summary>
	private async void ActionCommandHandler(object o)
	{
		if (FormState == FormState.Edit)
		{
			if (_dataState == DataValidationState.Valid)
			{
				var accountUpdateRequest = new BffAccountUpdateRequest
				{
					FirstName = _firstNameViewModel.Entry.Text,
					LastName = _lastNameViewModel.Entry.Text,
					BirthDateString = BirthDateViewModel.Entry.Text,
					Email = _emailViewModel.Entry.Text,
					PhoneNumber = _phoneNumber.Entry.Text,
				};
				BffMediaDto media = null;

				// We'll build a chain of tasks since updating user profile picture and profile information
				// are independent operations.

				_dialogService.ShowLoading();
				// A completed task stands in when the photo is unchanged, so the profile update
				// below always chains after it.
				var picTask = Task.Delay(0);
				// if profile picture needs updated, chain the picTask getter
				if (ProfilePictureState == ProfilePictureState.Remove ||
				    ProfilePictureState == ProfilePictureState.Selected)
				{
					// Remove also goes through this upload call, with _profilePicture as it stands
					// at this point.
					picTask = _userManager.UpdateMemberProfilePicture(_profilePicture, FileTypeEnum.IMAGE_JPG)
						.ContinueWith(task =>
						{
							// The continuation may run off the main thread, so unfocusing is
							// marshalled onto it.
							Device.BeginInvokeOnMainThread(UnfocusFields);
							_dialogService.HideLoading();

							if (!task.Result.Ok)
							{
								_dialogService.ShowAlertAsync("Error Updating Profile Picture",
									task.Result.ExtendedData, Strings.General_OkText, false, this);
								// A failed photo upload leaves media null; the detail update below
								// still runs without it.
								return;
							}

							media = task.Result.Result;
							string alertDescription;

							// On success, media holds the uploaded image so it can be attached to
							// the account update.
							if (ProfilePictureState == ProfilePictureState.Remove)
							{
								ProfilePicture = null;
								alertDescription = "Profile picture removed";
							}
							else
							{
								ProfilePictureState = ProfilePictureState.Normal;
								alertDescription = "Profile picture updated";
							}

							_nativeUiService.ShowSnackbar(alertDescription);
						});
				}

				// Since there are multiple functions could lead to update user profile picture
				// I decided to initialize pageUpdatingHandler at the first place
				// In this way, even if the user doesn't change photo, this section codes still works well
				var pageUpdatingHandler = picTask.ContinueWith(_ =>
				{
					// Runs after the photo step, whether it succeeded or failed.
					var userInfoRequest = new BffAccountUpdateRequest
					{
						FirstName = accountUpdateRequest.FirstName,
						LastName = accountUpdateRequest.LastName,
						BirthDateString = accountUpdateRequest.BirthDateString,
						Email = accountUpdateRequest.Email,
						PhoneNumber = accountUpdateRequest.PhoneNumber,
					};
					if (media != null)
					{
						userInfoRequest.Media = media;
					}

					var infoTask = _userManager.MobileServices.UpdateAccountProfile(userInfoRequest);
					infoTask.ContinueWith(task =>
					{
						_dialogService.HideLoading();

						// On error, the loading indicator is hidden but no message is shown and
						// local user data is left unchanged.
						if (!task.Result.Ok)
							return;

						OnActionComplete();

						var userDetails = task.Result.Result;
						// Names come from the request that was sent; the birth date comes from the
						// server's response.
						_userManager.FirstName = accountUpdateRequest.FirstName;
						_userManager.LastName = accountUpdateRequest.LastName;
						_userManager.MemberBirthDateTime = userDetails.MemberBirthDateTime;
					});
				});
			}
		}
	}

	/// <summary>
	/// With a member, the member record is rebuilt and re-searched; otherwise a confirmation is
	/// shown and the popup collapses.
	/// </summary>
	private async void OnActionComplete()
	{
		// If we're editing/updating User, we'll add or update member,
		// Otherwise, we'll just go back to refresh the search page
		if (HasMember)
		{
			var member = new BffMemberDetails
			{
				UniqueKeyHashCode = _userManager.HashedMemberKey,
				UniqueKeySourceType = _userManager.UniqueKeySourceType.ToString(),
				OwnershipCode = _userManager.OwnershipCode,
				Ownerships = [new BffMemberFullDetailsOwnerships {OwnershipCode = _userManager.OwnershipCode}],
				FirstName = _firstNameViewModel.Entry.Text,
				LastName = _lastNameViewModel.Entry.Text,
				MembershipStatus = _userManager.MemberMembershipStatus,
				AccountMemberId = _userManager.MemberId // this is the same as member profile
			};

			// Upload URIs are sent only when a stored profile picture exists.
			if (_userManager.MemberProfilePicture != null)
			{
				member.FullSizeProfileUploadUri = _userManager.FullSizeProfileUploadUri;
				member.SmallProfileUploadUri = _userManager.SmallProfileUploadUri;
			}

			_paySimpleService.UpdateMemberAndSearch(member);
		}
		else
		{
			await _dialogService.ShowAlertAsync("Personal Details", "Your personal details have been updated.", Strings.General_OkText, false, this);
			await _navigationProvider.CollapsePopupAsync();
		}
	}
}
