/*
 * Records how one billing alert has been shown: its alert type, the first and last display times,
 * and the display count, plus a payment method id.
 */
#nullable enable

using System;
using LORVINOR.Forms.BillingInfo.Models;

namespace BradeNor.Features.BillingInfo.Models
{
    public partial class AlertDisplayHistory
    {
		string? _paymentMethodId;
		/// <summary>
		/// This property has only a setter, so the stored id cannot be read back through it.
		/// </summary>
		public string? PaymentMethodId
		{
			set => _paymentMethodId = value;
		}

		public System.DateTime DisplayedFirstTime { get; set; }

		public System.DateTime DisplayedLastTime { get; set; }

		int _timesDisplayed;
		public int TimesDisplayed
		{
			get => _timesDisplayed;
			set => _timesDisplayed = value;
		}

		BillingAlert _type;
		public BillingAlert Type
		{
			get => _type;
			set => _type = value;
		}
	}
}
