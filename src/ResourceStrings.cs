/// <summary>
/// STAND-IN for the plug-in's hidden strings. The real class decodes them from data the first commit
/// does not hold; this one decodes nothing and holds no text for them: each call answers a marker
/// that names its number, so that a hidden string reads as "axm19690" wherever it is shown.
/// </summary>
internal static class ResourceStrings
{
    internal static string axm(int number)
    {
        return "axm" + number;
    }
}
