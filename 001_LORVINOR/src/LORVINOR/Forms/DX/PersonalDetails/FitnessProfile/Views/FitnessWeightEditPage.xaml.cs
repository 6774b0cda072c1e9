using LORVINOR.Models;
using BradeNor.Constants;

namespace LORVINOR.Forms.DX.PersonalDetails.FitnessProfile.Views;

public partial class FitnessWeightEditPage
{
}
