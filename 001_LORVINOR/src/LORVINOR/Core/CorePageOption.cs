namespace LORVINOR.Core
{
    /// <summary>
    /// A page shown as a dialog; when IsLoading, its content is loaded by PreLoad before it shows.
    /// </summary>
    public class CorePageOption
    {
        public bool IsLoading { get; set; }

        public Func<CancellationToken, Task> Load { get; set; }

        public Page Page { get; set; }

        public Task PreLoad(CancellationToken cancellationToken) => Load?.Invoke(cancellationToken) ?? Task.CompletedTask;
    }
}
