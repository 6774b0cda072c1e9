/*
 * Grid subtype that accepts an ItemsSource, an ItemTemplate and a MaxColumnCount. It has an
 * instance handler matching NotifyCollectionChangedEventHandler and a static callback matching a
 * bindable-property change signature.
 */
using System.Collections;
using System.Collections.Specialized;
using System.Runtime.CompilerServices;

namespace LORVINOR.Forms
{
    public class ExtendedGridLayout : Grid
    {
        public int MaxColumnCount
        {
            set { }
        }

        public IEnumerable ItemsSource
        {
            set { }
        }

        public DataTemplate ItemTemplate
        {
            set { }
        }

        /// <summary>
        /// When called without an argument, CallerMemberName fills propertyName with the name of
        /// the calling member.
        /// </summary>
        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
        }

        void ItemsSourceCollectionChangedEvent(object sender, NotifyCollectionChangedEventArgs e)
        {
        }

        static void OnItemsSourceChanged(BindableObject bindable, object oldVal, object newVal)
        {
        }

        public ExtendedGridLayout()
        {
        }
    }
}
