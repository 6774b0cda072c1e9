/*
 * Titled vertical layout whose Root child is filled through BindableLayout from a bindable item
 * source and item template.
 */
using System.Collections;
using Microsoft.Maui.Controls;

namespace LORVINOR.Forms;

public partial class DXTitledListView : VerticalStackLayout
{
    public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string), typeof(DXTitledListView));
    /// <summary>
    /// A null or empty title is stored as an empty string.
    /// </summary>
    public string Title { get => (string)GetValue(TitleProperty); set => SetValue(TitleProperty, string.IsNullOrEmpty(value) ? "" : value); }


    /// <summary>
    /// Registered under the name BindableItemsProperty. Its change callback pushes the new
    /// collection onto Root, as the plain setter below does directly.
    /// </summary>
    public static readonly BindableProperty BindableItemsProperty = BindableProperty.Create(nameof(BindableItemsProperty), typeof(IEnumerable), typeof(DXTitledListView),
        propertyChanged: (b, o, n) => BindableLayout.SetItemsSource(((DXTitledListView)b).Root, (IEnumerable)n));
    /// <summary>
    /// Write-only. Setting it in code goes straight to Root, so BindableItemsProperty's stored
    /// value does not change.
    /// </summary>
    public IEnumerable BindableItems { set => BindableLayout.SetItemsSource(Root, value); }

    public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplateProperty), typeof(DataTemplate), typeof(DXTitledListView),
        propertyChanged: (b, o, n) => BindableLayout.SetItemTemplate(((DXTitledListView)b).Root, (DataTemplate)n));
    public DataTemplate ItemTemplate { set => BindableLayout.SetItemTemplate(Root, value); }

    public DXTitledListView()
    {
        InitializeComponent();
    }
}
