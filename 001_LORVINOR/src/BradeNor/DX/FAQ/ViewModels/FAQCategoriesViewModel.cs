/*
 * Fetches FAQ data from the PFX service and flattens it into one list of support items that the
 * page binds to.
 */
using LORVINOR.Core;
using LORVINOR.Forms;
using System.Collections.Generic;
using BradeNor.DX.FAQ.Models;

namespace BradeNor.DX.FAQ.ViewModels;

public partial class FAQCategoriesViewModel : ViewModelBase
{
    private readonly IPFX _pfxService;
    
    public List<SupportItem> SupportList
    {
        get;
        // The setter uses the compiler-backed field and raises a change notification only through
        // this private path.
        private set => SetAndRaisePropertyChanged(ref field, value);
    }
    
    private async void LoadFaq()
    {
        var faq = await _pfxService.GetAsyncFAQ();
        // SupportList is replaced only when the call succeeds. On failure the previous list stays
        // as it was.
        if (faq.Success)
        {
            List<SupportItem> items = new List<SupportItem>();
            foreach (var item in faq.SuccessResult.Response)
            {
                // Each section becomes its own item and carries its parent entry's icon. For
                // example, two entries with three sections each yield six items.
                foreach (var question in item.Sections)
                {
                    var supportItem = new SupportItem
                    {
                        Icon = item.Icon,
                        Title = question.SectionHeader,
                        Url = question.Url,
                    };
                    items.Add(supportItem);
                }
            }
            // The list is assigned once, after both loops finish, so one notification covers the
            // whole list.
            SupportList = items;
        }
    }
}
