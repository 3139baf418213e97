/// <summary>
/// Holds static version and build fields and formats them into two version strings.
/// </summary>
internal class BuildInfo
{
    /// <summary>
    /// Gives major.minor.minor followed by " R." with the build number and the build date in
    /// parentheses.
    /// </summary>
    public static string getVersion()
    {
        return versionMaj + "." + versionMin1 + "." + versionMin2 + " R." + buildNo + " (" + buildDate + ")";
    }
    /// <summary>
    /// Gives four numeric parts joined by dots, with no build date.
    /// </summary>
    public static string getVersion2()
    {
        return versionMaj + "." + versionMin1 + "." + versionMin2 + "." + buildNo;
    }

    public static string buildDate = "2018-08-09";
    public static string buildTime = "02:02:42";
    public static uint versionMaj = 2;
    public static uint versionMin1 = 0;
    public static uint versionMin2 = 2018;
    public static uint buildNo = 6721;
}
