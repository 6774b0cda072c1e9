/*
 * Validation states of entered data; NoChanges is 0, the default of an unset value.
 */
namespace LORVINOR.Forms.DX
{
    public enum DataValidationState
    {
        NoChanges = 0,
        Changed,
        Error,
        Valid,
        Invalid,
        Ok,
        Empty
    }
}
