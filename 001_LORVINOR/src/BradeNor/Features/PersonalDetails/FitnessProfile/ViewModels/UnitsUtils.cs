/*
 * Fixed default units for weight and height, Lbs and Ft, exposed as read-only properties.
 */
using PF.Models;
using LORVINOR.Models;

namespace BradeNor.Features.PersonalDetails.FitnessProfile.ViewModels;

public static class UnitsUtils
{
	public static WeightUnits DefaultWeightUnits => WeightUnits.Lbs;

	public static HeightUnits DefaultHeightUnits => HeightUnits.Ft;
}
