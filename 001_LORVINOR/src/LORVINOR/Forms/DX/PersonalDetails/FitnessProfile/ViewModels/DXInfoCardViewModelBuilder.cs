/*
 * Holds NoValue, the description that marks a card as unset.
 */
using LORVINOR.Models;

namespace LORVINOR.Forms.DX.PersonalDetails.FitnessProfile.ViewModels;

public static class DXInfoCardViewModelBuilder
{
    public static readonly string NoValue = "N/A";
}
