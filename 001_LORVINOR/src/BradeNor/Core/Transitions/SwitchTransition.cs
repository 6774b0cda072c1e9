namespace BradeNor.Core.Transitions
{
    /// <summary>
    /// How views switch, as the member's accessibility settings allow: no animation while reduced
    /// motion is on.
    /// </summary>
    public class SwitchTransition
    {
        public LORVINOR.Forms.TransitionType CurrentTransitionType => Preferences.Get("reduce_motion", false) ? LORVINOR.Forms.TransitionType.Disabled : LORVINOR.Forms.TransitionType.Fade;
    }
}
