using Microsoft.Maui.Animations;
using LORVINOR.Forms.DX.PersonalDetails.FitnessProfile.ViewModels;
using LORVINOR.Models;
using BradeNor;

namespace LORVINOR.Forms.DX.PersonalDetails.FitnessProfile.Views;

public partial class FitnessProfileBuilderPageBase
{
}
