/*
 * Helpers for the personal details view model. They run the name-length checks that feed the two
 * name validation states, reset the fields, turn the stored picture bytes into a bindable image,
 * and switch the six XL overlay elements on or off.
 */
using LORVINOR.Forms;
using LORVINOR.Forms.DX;
using PF.Models.DTO.PFX.MobileService;

namespace BradeNor.DX.PersonalDetails.Details;

public partial class PersonalDetailsViewModel
{
	private void CheckFirstLastNameStatus()
	{
		// Both names are checked against the same rule with a minimum length of 2, and each result
		// sets its own state on its own.
		var isLengthValid = new InputLengthRule<string> { MinimumInputLength = 2 };
		var _isValidFirName = isLengthValid.Check(_firstNameViewModel?.Entry?.Text);
		var _isValidLaName = isLengthValid.Check(_lastNameViewModel?.Entry?.Text);
		FirstNameDataState = _isValidFirName ? DataValidationState.Valid : DataValidationState.Invalid;
		LastNameDataState = _isValidLaName ? DataValidationState.Valid : DataValidationState.Invalid;
	}

	private void ResetFields(bool resetPhoto = true)
	{
		ResetViewModelData(_firstNameViewModel, _lastNameViewModel, _birthDateViewModel, _emailViewModel, _phoneNumber);
		if (resetPhoto)
			ProfilePicture = null;
	}

	private void InitPhoto()
	{
		if (_profilePicture != null)
		{
			ProfilePictureState = ProfilePictureState.Selected;
			// The factory opens a new MemoryStream over the bytes on each call, because a stream
			// that has been read once cannot serve a second load.
			_profileImage = ImageSource.FromStream(_ =>
			{
				var stream = new MemoryStream(_profilePicture);
				return Task.FromResult<Stream>(stream);
			});
		}
		else
		{
			_profileImage = null;
		}
		// ProfileImage has no setter, so its change is raised here by hand.
		OnPropertyChanged(nameof(ProfileImage));
	}

	private void HideOverlay(object sender, EventArgs e)
	{
		BorderXL.IsVisible =
			BorderXLRead.IsVisible = ErrorLabelXL.IsVisible =
				ErrorLabelXLRead.IsVisible = EntryNameXL.IsVisible =
					EntryNameXLRead.IsVisible = false;
	}
	
	private void ShowOverlay(object sender, EventArgs e)
	{
		BorderXL.IsVisible =
			BorderXLRead.IsVisible = ErrorLabelXL.IsVisible =
				ErrorLabelXLRead.IsVisible = EntryNameXL.IsVisible =
					EntryNameXLRead.IsVisible = true;
	}
}
