/*
 * Holds the version and build values as static fields and formats them into two version strings.
 */
using System;

class BuildInfo
{
   public static String buildDate = "2018-08-09";
   public static String buildTime = "02:02:24";
   public static uint versionMaj = 1;
   public static uint versionMin1 = 1;
   public static uint versionMin2 = 2018;
   public static uint buildNo = 629;

   public static String getVersion()
   {
      return versionMaj + "." + versionMin1 + "." + versionMin2 + " R." + buildNo + " (" + buildDate + ")";
   }

   public static String getVersion2()
   {
      // Four dotted numbers with no date; with the current values this gives 1.1.2018.629.
      return versionMaj + "." + versionMin1 + "." + versionMin2 + "." + buildNo;
   }
}
