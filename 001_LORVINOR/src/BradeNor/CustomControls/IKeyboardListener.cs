using System.Runtime.InteropServices;

namespace BradeNor.CustomControls;

/// <summary>
/// Tells one listener the keyboard's height as it shows and hides.
/// </summary>
public interface IKeyboardListener
{
    void AddListener(Action<NFloat> updateOffset);

    void RemoveListener();
}
