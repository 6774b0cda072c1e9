using System.Diagnostics.CodeAnalysis;

#nullable disable

namespace LORVINOR.Forms.DX.Settings.ViewModels;

//Please be aware, Converter(CountryFlagConverter.cs) relies on these string key to get flag image (DX_SETTINGS_CURRENT_COUNTRY__XX, XX is country code, ex. USE, in this case, CountryFlagConverter will get us__country_flag_icon)
[SuppressMessage("Roslynator", "RCS1187:Use constant instead of field.", Justification = "<Pending>")]
public partial class LocalizationResourceManager: DynamicResourceManagerBase
{
}
