/*
 * Holds two separate observable lists of support items, one for members and one for prospects.
 */
using System.Collections.ObjectModel;

namespace BradeNor.DX.FAQ.Models;

public class SupportData
{
    public ObservableCollection<SupportItem> Member { get; set; }

    public ObservableCollection<SupportItem> Prospect { get; set; }

    public SupportData()
    {
    }
}
