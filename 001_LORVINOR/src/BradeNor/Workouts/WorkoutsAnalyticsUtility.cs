/*
 * Sends workout analytics events through callback builders created for a parent view model; when
 * no builder is returned, nothing is tracked.
 */
using LORVINOR.Forms;
using LORVINOR.Forms.DX.Workouts.ViewModels.TabsContent;

namespace BradeNor.Workouts;

public class WorkoutsAnalyticsUtility
{
    /// <summary>
    /// Records a nav event for a workout tile, copying the routine's id, equipment, language, level
    /// and tag into event properties.
    /// </summary>
    public static void TrackWorkoutTileCta(ViewModelBase parent, PredefinedRoutineViewModel routineViewModel, string category, int index)
    {
        WorkoutsL2CallbackBuilder builder = AnalyticsUtility.CreateWorkoutsL2CallbackBuilder<WorkoutsL2CallbackBuilder>(parent);

        if (builder is not null)
        {
            builder.SetActionString("nav");
            builder.SetProperty("nav_context", "workouts");
            // The position is sent one-based, so index 0 becomes "1".
            string myIndex = (index + 1).ToString();
            builder.SetProperty("workout_id", routineViewModel.WorkoutId);
            builder.SetProperty(CallbackPropertyKey.MODULE_POSITION, myIndex);
            builder.SetProperty("workout_style", routineViewModel.Equipment);
            builder.SetProperty("track_language", routineViewModel.DefaultLanguage);
            builder.SetProperty("difficulty", routineViewModel.WorkoutLevel);
            builder.SetProperty("benefits", routineViewModel.WorkoutTag);
            builder.Track(true);
        }
    }
    
    /// <summary>
    /// Records a click event in the nav click context with the given click text and the nav context
    /// "workouts".
    /// </summary>
    public static void WorkoutsNav(ViewModelBase parent, string clickText, string category = null)
    {
        CallbackBuilder builder = AnalyticsUtility.CreateCallbackBuilder(parent);
        
        if (builder is not null)
        {
            builder.SetActionString(AnalyticsConstants.CallbackActionClick);
            builder.SetProperty(CallbackPropertyKey.CLICK_CONTEXT, AnalyticsConstants.CallbackClickContextNav);
            builder.SetProperty(CallbackPropertyKey.CLICK_TEXT, clickText);
            builder.SetProperty(CallbackPropertyKey.NAV_CONTEXT, "workouts");
            builder.Track(true);
        }
    }
}
