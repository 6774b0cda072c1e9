/*
 * Editor subtype that can be used in XAML anywhere a plain Editor is accepted.
 */
namespace LORVINOR.Forms
{
    public partial class ExtendedEditor : Editor
    {
        public ExtendedEditor()
        {
        }
    }
}
