/*
 * Data template selector that holds a standard and a Mexican template, each assignable only
 * through a write-only property.
 */
using Microsoft.Maui.Controls;

namespace LORVINOR.Forms.DX.Upgrade.Views.Selectors;

public partial class AmenityFootnoteSelector : DataTemplateSelector
{
    private DataTemplate _standartTemplate;

    private DataTemplate _mexicanTemplate;

    public DataTemplate StandartTemplate { set => _standartTemplate = value; }
    public DataTemplate MexicanTemplate { set => _mexicanTemplate = value; }
}
