using System.Runtime.CompilerServices;

namespace LORVINOR.Forms
{
    public partial class ViewModelBase<TResult> : ViewModelBase
    {
        TResult _result;
        readonly TaskCompletionSource<TResult> _completion = new();

        /// <summary>
        /// Completes with the result the view model sets.
        /// </summary>
        public Task<TResult> Completion => _completion.Task;

        /// <summary>
        /// Whether the page of this view model hands a value back when it closes.
        /// </summary>
        public bool MustReturnsValue { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void SetResult(TResult result)
        {
            _result = result;
            _completion.TrySetResult(result);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void OnPageCleanup()
        {
            // Delegates to the base, which keeps the one-time guard.
            base.OnPageCleanup();
        }
    }
}
