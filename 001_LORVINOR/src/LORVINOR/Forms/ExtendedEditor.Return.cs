namespace LORVINOR.Forms
{
    public partial class ExtendedEditor
    {
        /// <summary>
        /// What the keyboard's return key shows.
        /// </summary>
        public ReturnType ReturnType { get; set; }
    }
}
