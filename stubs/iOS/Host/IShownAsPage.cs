// Part of the iOS host stand-in: a native controller that the text screen shows like a page while it
// is presented over the key window's root controller, with plain controls for what the user does in it.
namespace iOS.Host;

public interface IShownAsPage
{
    /// <summary>What the screen shows of the controller.</summary>
    Page Page { get; }
}
