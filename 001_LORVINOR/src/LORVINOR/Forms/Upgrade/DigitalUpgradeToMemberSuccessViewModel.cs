using BradeNor;

namespace LORVINOR.Forms.Upgrade
{
    /// <summary>
    /// The image and both commands are get-only, so they have to be set at construction. Skip does
    /// nothing.
    /// </summary>
    public class DigitalUpgradeToMemberSuccessViewModel : ViewModelBase
    {
        public string ImageSource
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }
        public System.Windows.Input.ICommand SkipCommand
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }
        public System.Windows.Input.ICommand OpenInfoCommand
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Skip()
        {
        }
    }
}
