/*
 * Lists the FAQ sections and opens a category page with the chosen section's title and URL.
 */
using BradeNor.DX.FAQ.Models;
using BradeNor.DX.FAQ.ViewModels;
using LORVINOR.Forms;

namespace BradeNor.DX.FAQ.Views;

/// <summary>
/// The FAQ's sections; one opens its page.
/// </summary>
public partial class FAQCategoriesPage : ContentPageBase
{
    public FAQCategoriesPage()
    {
        InitializeComponent();
        BindingContext = new FAQCategoriesViewModel();
    }

    private async void OnSupportItemSelected(object sender, SelectionChangedEventArgs e)
    {
        // Clearing the selection below raises this event again with nothing selected; this check
        // ignores that second call.
        if (e.CurrentSelection.FirstOrDefault() is not SupportItem item)
            return;
        ((CollectionView)sender).SelectedItem = null;
        // The selection was cleared first, so the same section can be tapped again after coming
        // back.
        await Navigation.PushAsync(new FAQCategoryPage { BindingContext = new FAQCategoryViewModel { Title = item.Title, Url = item.Url } });
    }
}
