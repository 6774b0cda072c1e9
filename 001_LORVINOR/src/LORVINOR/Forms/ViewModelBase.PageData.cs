namespace LORVINOR.Forms
{
    public abstract partial class ViewModelBase
    {
        /// <summary>
        /// What a view model hands to the page it opens by route; that page takes it when it is made.
        /// </summary>
        public static object LocalPageData { get; private set; }

        protected static void PopulateLocalPageDataWithModel(object model) => LocalPageData = model;
    }
}
