using System.Reflection;
using LORVINOR.Core.Extensions;

namespace LORVINOR.Forms
{
    public static class MexicoStateNames
    {
        extension(MexicoState? state)
        {
            /// <summary>
            /// The state's two-letter code, as its attribute gives it.
            /// </summary>
            public string Abbreviation => state is { } value
                ? typeof(MexicoState).GetField(value.ToString())?.GetCustomAttribute<EnumHelperAttribute>()?.Code
                : null;

            /// <summary>
            /// The state's name as the member reads it.
            /// </summary>
            public string Name => state?.GetDisplayText();
        }
    }
}
