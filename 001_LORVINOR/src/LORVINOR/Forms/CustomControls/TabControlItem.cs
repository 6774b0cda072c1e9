/*
 * Holds one tab's settings: custom view, title, automation ID, padding and text colour. Only
 * CustomContent can be read publicly.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace LORVINOR.Forms.CustomControls;

public class TabControlItem
{
    public Microsoft.Maui.Controls.View CustomContent { get; set; }
    public string Title { set; private get; }
    public string AutomationId { set; private get; }
    public Thickness Padding { set; private get; }
    public Color TextColor { set; private get; }
}
