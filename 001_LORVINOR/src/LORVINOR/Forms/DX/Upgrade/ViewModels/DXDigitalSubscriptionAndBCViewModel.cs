/*
 * Checks whether a secondary insurance account is available and stores the answer as a string
 * flag. The file also defines part of the upgrade plan review view model, including a call that
 * tracks an upgrade attempt.
 */
using BradeNor.DataAccess.Clients;
using LORVINOR.Core;
using LORVINOR.Forms.ViewModels;
using BradeNor;
using System.Diagnostics;

namespace LORVINOR.Forms.DX.Upgrade.ViewModels;

public partial class DXDigitalSubscriptionAndBCViewModel : DXDigitalSubscriptionViewModelBase
{
    public async Task CheckSecondaryInsuranceAsync()
    {
        // A coverage level of ALONE is marked unavailable without any network call.
        if (PlanCoverageLevel == "ALONE")
        {
            IsSecondaryAvailableCheck = "Secondary_Not_Available";
        }

        else
        {
            try
            {
                // Set before the request and not reset in this method, whatever the outcome.
                CheckSecondaryHide = true;
                // If the response or its PlanEligibilityResponse is null, the flag keeps its
                // previous value; only a non-null Account counts as available.
                if (await InsuranceRequestClient.CheckSecondaryInsurance(UpgradeAccount.EmployerKey, UpgradeAccount.EmployerCode, UpgradeAccount.UserIdentifier, DigitalBarcode) is { PlanEligibilityResponse: { } data })
                {
                    
                    if (data.Account is null)
                    {
                        IsSecondaryAvailableCheck = "Secondary_Not_Available";
                    }

                    else
                    {
                        IsSecondaryAvailableCheck = "Secondary_Available";
                    }
                }
            }
            catch (HttpRequestException e)
            {
                // Only HttpRequestException is caught; it is written to debug output and treated
                // as unavailable.
                System.Diagnostics.Debug.WriteLine(e.Message);
                IsSecondaryAvailableCheck = "Secondary_Not_Available";
                
            }
        }
    }
}
public partial class DXUpgradePlanReviewViewModel : PreviewAgreementViewModel
{
    public bool IsChecked
    {
        set
        {
            
        }
    }
    private void TrackSuccessUpgrade(string fromPlan)
    {
        
    }
    private void TrackUpgradeAttempted()
    {
        // Premium Plus cover reports as "premium", and other plans report their tier string; the
        // target plan is always Premium Plus.
        App.Current.Settings.AppEvents.TrackUpgradeAttempted(UpgradeAccount.IsCoverPlanPremiumPlus() ? "premium" : UpgradeAccount.GetPremiumTierStr(), "", "", "", "Premium Plus");
    }
}
