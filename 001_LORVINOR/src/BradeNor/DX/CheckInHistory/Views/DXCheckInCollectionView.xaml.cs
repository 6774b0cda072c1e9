/*
 * Applies check-in scroll messages to the items of the inner CollectionView.
 */
using BradeNor.CustomControls;

namespace BradeNor.DX.CheckInHistory.Views;

public partial class DXCheckInCollectionView : ExtendedCollectionView
{
    public DXCheckInCollectionView()
    {
        InitializeComponent();
    }

    public void Receive(CheckInScrollMessage message)
    {
        switch (message)
        {
            // Inserts the item at the index carried in Value; if the source isn't an
            // IList<CheckInModel>, nothing happens.
            case OnCheckInScrolledMessage msg:
                (CollectionView.ItemsSource as IList<CheckInModel>)?.Insert(msg.Value, msg.Item);
                break;

            case OnCheckInScrollPagingMessage msg:
                // Appends each paged item in order; unlike the insert there is no type check, so
                // the source must already be an IList<CheckInModel>.
                var list = (CollectionView.ItemsSource as IList<CheckInModel>)!;
                foreach (CheckInModel a in msg.Value)
                    list.Add(a);
                break;

            // Replaces the source outright; later inserts and appends act on this new object.
            case SetCheckInScrollMessage msg:
                CollectionView.ItemsSource = msg.Value;
                break;
        }
    }
}
