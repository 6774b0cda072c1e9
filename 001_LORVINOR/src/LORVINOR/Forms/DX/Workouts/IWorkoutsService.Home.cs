namespace LORVINOR.Forms.DX.Workouts
{
    public partial interface IWorkoutsService
    {
    }
}
