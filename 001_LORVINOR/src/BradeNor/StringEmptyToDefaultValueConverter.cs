using Microsoft.Maui.Controls;


namespace BradeNor
{
    /// <summary>
    /// Value converter; DefaultValue holds the text to use when the bound string is empty.
    /// </summary>
    public class StringEmptyToDefaultValueConverter : IValueConverter
    {
        private string _default;
        public string DefaultValue { set => _default = value; }
    }
}
