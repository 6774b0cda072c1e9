/*
 * Holds one titled group of activity-history rows in an observable collection, together with its
 * list state and expanded flag. ResetItems fills the group: an optional first-month header, one
 * row per history record, and a trailing load-more button row. Turn either updates the existing
 * button or builds a new one, then records the new expanded state. RemoveItem deletes the row that
 * wraps a given history record.
 */
using System.Collections.Generic;
using System.Threading;
using LORVINOR.Models.DTO.PFX.MobileService;
using LORVINOR.Utilities;
using BradeNor;
using BradeNor.Resources;

namespace LORVINOR.Forms.DX.ActivityHistory
{
    public partial class DXActivityGroup : SmartObservableCollection<DXMyJourneyHistoryItemBase>
    {
        public string Title { set; get; }
        public ListViewState State { set; get; }

        public bool IsExpanded { set; get; }

        public void Turn(bool toExpand, CancellationToken token)
        {
            // When expanding and a button already exists, only its inner view model's text and
            // icon are reset, so the same button object stays in the collection; otherwise a fresh
            // button replaces Button.
            if (toExpand && Button != null)
            {
                
                if (Button.Button != null)
                {
                    Button.Button.Text = Translations.Common.Show;
                    Button.Button.IconImageSource = Icons.IconExpandArrowDown;
                }
            }
            else
            {
                Button = new DXLoadMoreButton
                {
                    Button = new LoadingButtonViewModel
                    {
                        IconImageSource = Icons.IconExpandArrowDown,
                        Text = Translations.Common.Show
                    },
                    State = State,
                    HasCircleBorder = false,
                };
            }

            IsExpanded = toExpand;
        }

        public void RemoveItem(BffBaseHistory item)
        {
            // Loops over a copy of the rows so that Remove does not change the collection being
            // enumerated; the return after it means only the first matching row goes.
            foreach (var myJourneyHistoryItemBase in new List<DXMyJourneyHistoryItemBase>(this))
            {
                if (myJourneyHistoryItemBase is DXMyJourneyHistoryItem _item)
                {
                    // Records are matched with ==, and only rows of type DXMyJourneyHistoryItem
                    // are checked, so headers and the button row never match.
                    if (_item.Item == item)
                    {
                        Remove(myJourneyHistoryItemBase);
                        return;
                    }
                }
            }
        }

        public void ResetItems(List<BffBaseHistory> items, bool firstMonthSinceMember)
        {
            var newItems = new List<DXMyJourneyHistoryItemBase>();
            // items[^1] throws on an empty list, so callers must pass at least one record;
            // LastMonth comes from the last record's TransactionDate.
            LastMonth = items[^1].TransactionDate;

            if (firstMonthSinceMember)
            {
                newItems.Add(new FirstMonthBalanceHeader
                {
                    Header = Translations.ActivityHistory.FIRST_MONTH_MEMBER
                });
            }

            items.ForEach(item => newItems.Add(new DXMyJourneyHistoryItem
            {
                ImageSource = item.LargeIconImageUri,
                Description = item.Description,
                Title = item.DisplayName,
                Item = item,
            }));

            // The button built here shows a chevron-up icon with the Hide text and shares the
            // group's State.
            Button = new DXLoadMoreButton
            {
                Button = new LoadingButtonViewModel
                {
                    Icon = MFIconFont.ChevronUp,
                    Text = Translations.Common.Hide
                },
                State = State
            };

            // The button is added last, so it always ends up below the header and the records.
            newItems.Add(Button);
            
            AddRange(newItems);
        }


    }
}
