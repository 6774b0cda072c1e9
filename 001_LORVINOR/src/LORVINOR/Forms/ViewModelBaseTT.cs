namespace LORVINOR.Forms
{
    /// <summary>
    /// A view model that starts from a parameter and ends with a result.
    /// </summary>
    public class ViewModelBase<TParameter, TResult> : ViewModelBase<TResult>
    {
        public ViewModelBase(TParameter parameter)
        {
            Parameter = parameter;
        }

        protected TParameter Parameter { get; }
    }
}
