/*
 * Pairs a display name with a WeightUnits value; both properties are write-only, and each setter
 * skips the assignment when the value is unchanged, raising no notification.
 */
using LORVINOR.Models;

namespace LORVINOR.Forms.DX.PersonalDetails.FitnessProfile.Models;

public class WeightUnitModel
{
    string _name;
    public string Name
    {
        set
        {
            if (_name == value)
                return;

            _name = value;
        }
    }

    WeightUnits _unit;
    public WeightUnits Unit
    {
        set
        {
            if (_unit == value)
                return;

            _unit = value;
        }
    }
}
