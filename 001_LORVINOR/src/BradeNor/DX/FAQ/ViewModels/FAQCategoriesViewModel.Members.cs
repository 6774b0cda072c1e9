using LORVINOR.Core;
using Microsoft.Extensions.DependencyInjection;

namespace BradeNor.DX.FAQ.ViewModels;

public partial class FAQCategoriesViewModel
{
    /// <summary>
    /// The FAQ's sections load as the view model is made.
    /// </summary>
    public FAQCategoriesViewModel()
    {
        _pfxService = LORVINOR.Forms.MauiProgram.Services.GetRequiredService<IPFX>();
        LoadFaq();
    }
}
