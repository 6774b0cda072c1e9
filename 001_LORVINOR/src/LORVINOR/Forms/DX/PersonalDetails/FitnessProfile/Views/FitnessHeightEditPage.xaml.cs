using LORVINOR.Forms.DX.PersonalDetails.FitnessProfile.ViewModels;
using BradeNor.Constants;

namespace LORVINOR.Forms.DX.PersonalDetails.FitnessProfile.Views;

public partial class FitnessHeightEditPage
{
}
