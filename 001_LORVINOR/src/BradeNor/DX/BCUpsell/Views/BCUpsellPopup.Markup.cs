// The popup loads its markup itself (LoadFromXaml): the markup, linked at the path its XamlFilePath
// names, is the popup's resource.
[assembly: Microsoft.Maui.Controls.Xaml.XamlResourceId("LORVINOR.Features.BCUpsell.Views.BCUpsellPopup.xaml", "Features/BCUpsell/Views/BCUpsellPopup.xaml", typeof(BradeNor.DX.BCUpsell.Views.BCUpsellPopup))]
