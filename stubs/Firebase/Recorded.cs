// Stand-in for Firebase: helpers shared by the stand-in's parts (reading a dictionary the app hands over).
using Foundation;

namespace Firebase;

static class Recorded
{
    public static Dictionary<string, string> ToStrings(NSDictionary dictionary) =>
        dictionary?.Keys.ToDictionary(k => k.ToString(), k => dictionary[k]?.ToString()) ?? [];
}
