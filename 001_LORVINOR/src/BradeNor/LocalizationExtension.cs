using System;
using System.Resources;
using Microsoft.Maui.Controls.Xaml;
#if __ANDROID__ || __IOS__
using Microsoft.Maui.Storage;
#endif
using System.Text.Json;

namespace BradeNor
{
    [ContentProperty(nameof(Key))]
    public class LocalizationExtension : IMarkupExtension<string>
    {
        private string _key;
        public string Key { set => _key = value; }
        private LocalizationResourceType _type = LocalizationResourceType.Normal;
        public LocalizationResourceType Type { set => _type = value; }

        public string ProvideValue(IServiceProvider serviceProvider)
        {
            return App.Current.Resources[_key].ToString().FormatGrammar();
        }

        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider)
        {
            return ProvideValue(serviceProvider);
        }
    }
}
