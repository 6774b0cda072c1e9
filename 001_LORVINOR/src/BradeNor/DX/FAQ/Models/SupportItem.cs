/*
 * Describes one support entry with a title, icon, link and command. TitleText simply returns
 * Title.
 */
using System.Windows.Input;

namespace BradeNor.DX.FAQ.Models;

public class SupportItem
{
    public string Title { get; set; }

    public string Icon { get; set; }

    public string Url { get; set; }

    public ICommand Command { get; set; }

    public string TitleText => Title;

    public SupportItem()
    {
    }
}
