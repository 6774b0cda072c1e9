/*
 * Stores four data templates for a template selector over filter items. Each template is assigned
 * through a write-only property, so callers can set it but never read it back.
 */
namespace LORVINOR.Forms
{
    public partial class FilterDataTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// Stays null until DurationChipsTemplate is assigned, as do the other three fields.
        /// </summary>
        DataTemplate durationChipsTemplate;
        public DataTemplate DurationChipsTemplate
        {
            set => durationChipsTemplate = value;
        }


        DataTemplate iconFilterChipsTemplate;
        public DataTemplate IconFilterChipsTemplate
        {
            set => iconFilterChipsTemplate = value;
        }


        DataTemplate filterChipsTemplate;
        public DataTemplate FilterChipsTemplate
        {
            set => filterChipsTemplate = value;
        }


        DataTemplate trainerTemplate;
        public DataTemplate TrainerTemplate
        {
            set => trainerTemplate = value;
        }
    }
}
