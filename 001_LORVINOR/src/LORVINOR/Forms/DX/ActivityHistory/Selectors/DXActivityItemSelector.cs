using Microsoft.Maui.Controls;

namespace LORVINOR.Forms.DX.ActivityHistory.Selectors
{
    /// <summary>
    /// Chooses among item, date, empty and group footer templates; each one is write-only, so it is
    /// assigned from markup.
    /// </summary>
    public class DXActivityItemSelector : DataTemplateSelector
    {
        private DataTemplate _itemTemplate;
        private DataTemplate _dateTemplate;
        private DataTemplate _emptyTemplate;
        private DataTemplate _groupFooterTemplate;

        public DataTemplate ItemTemplate
        {
            set => _itemTemplate = value;
        }
        
        public DataTemplate DateTemplate
        {
            set => _dateTemplate = value;
        }
        
        public DataTemplate EmptyTemplate
        {
            set => _emptyTemplate = value;
        }

        public DataTemplate GroupFooterTemplate
        {
            set => _groupFooterTemplate = value;
        }

        /// <summary>
        /// A group's show/hide button takes the footer template, a month's header the date
        /// template, no item the empty one, any other row the item template.
        /// </summary>
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container) => item switch
        {
            null => _emptyTemplate,
            DXLoadMoreButton => _groupFooterTemplate,
            FirstMonthBalanceHeader => _dateTemplate,
            _ => _itemTemplate
        };
    }
}
