/// <summary>
/// Small formatting helpers for the UI.
/// </summary>
public static class Utils
{
    /// <summary>
    /// Formats a duration as hours, minutes and seconds, for example 3725 as "01:02:05"; with
    /// <paramref name="showSeconds"/> false, as "01:02".
    /// </summary>
    public static string TimeFormatter(float seconds, bool showSeconds = true)
    {
        int total = seconds > 0f ? (int)seconds : 0;
        int hours = total / 3600;
        int minutes = total / 60 % 60;
        int secs = total % 60;

        return showSeconds
            ? string.Format("{0:00}:{1:00}:{2:00}", hours, minutes, secs)
            : string.Format("{0:00}:{1:00}", hours, minutes);
    }
}
