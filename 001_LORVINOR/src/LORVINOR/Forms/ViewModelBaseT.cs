using System.Runtime.CompilerServices;

namespace LORVINOR.Forms
{
    public partial class ViewModelBase<TResult> : ViewModelBase
    {
        TResult _result;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void SetResult(TResult result)
        {
            // Stored only; nothing shown reads it.
            _result = result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void OnPageCleanup()
        {
            // Delegates to the base, which keeps the one-time guard.
            base.OnPageCleanup();
        }
    }
}
