/*
 * Pairs one billing alert with the title, message and two button labels for its popup. Every
 * property has a private setter, so only this class sets them, starting in the constructor.
 */
#nullable enable

using LORVINOR.Forms.BillingInfo.Models;

namespace BradeNor.Features.BillingInfo.Models
{
    public partial class BssPopupModel
    {
		LORVINOR.Forms.BillingInfo.Models.BillingAlert _alert;
		public LORVINOR.Forms.BillingInfo.Models.BillingAlert Alert
		{
			get => _alert;
			private set => _alert = value;
		}

		string _title;
		public string Title {
			get => _title;
			private set => _title = value;
		}


		string _message;
		public string Message{
			get => _message;
			private set => _message = value;
		}


		string _primaryButton;
		public string PrimaryButton{
			get => _primaryButton;
			private set => _primaryButton = value;
		}


		string _secondaryButton;
		public string SecondaryButton{
			get => _secondaryButton;
			private set => _secondaryButton = value;
		}
		/// <summary>
		/// Alert is assigned before PopulateStrings runs, so that call can read the property as
		/// well as its argument.
		/// </summary>
		public BssPopupModel(BillingAlert alert)
		{
			Alert = alert;
			PopulateStrings(alert);
		}
	}
}
