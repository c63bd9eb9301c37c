/// <summary>
/// Small helpers for the screens.
/// </summary>
public class Utils
{
    /// <summary>
    /// A time in seconds as minutes, seconds and hundredths: 83.456 gives "01:23.45".
    /// </summary>
    public static string ConvertTime2String(float time)
    {
        int hundredths = (int)(time * 100f);
        return string.Format("{0:00}:{1:00}.{2:00}", hundredths / 6000, hundredths / 100 % 60, hundredths % 100);
    }
}
