/*
 * Static holder for the configuration and log used across the code. EntryPoint's constructor sets
 * IDCIConfiguration, and IDCILog must be assigned before either Log overload is called.
 */
using vs.com.dalbero.evdalor.easbu.dci.ped.itf;

namespace vs.com.galretro.dds.util.voronoi.util
{
  class DDSHelper
  {
    public static IDCIConfiguration IDCIConfiguration;
    public static vs.com.dalbero.quabenex.easbu.dci.ped.itf.IDCILog IDCILog;
    public static bool IsDebug
    {
      get
      {
        // True only when the "IsDebug" entry converts to the string "1". A missing key makes the
        // dictionary indexer throw.
        return ((System.Collections.Generic.Dictionary<string, object>)IDCIConfiguration.GlobalParamMap)["IsDebug"].ToString() == "1";
      }
    }
    // 寫LOG-給呼叫端的 ProcessName 寫 LOG
    public static void Log(vs.com.dalbero.quabenex.easbu.dci.ped.itf.DCILogLevel LogLevel, string sMsg, object oValue)
    {
      IDCILog.write((int)LogLevel, sMsg, oValue);
      // Each message is also echoed to the console, prefixed with the time of day to the
      // millisecond.
      System.Console.WriteLine("{0} █ {1}", System.DateTime.Now.ToString("HH:mm:ss.fff"), sMsg);
    }

    // 寫LOG
    public static void Log(vs.com.dalbero.quabenex.easbu.dci.ped.itf.DCILogLevel LogLevel, string sMsg)
    {
      IDCILog.write((int)LogLevel, sMsg, null);
      System.Console.WriteLine("{0} █ {1}", System.DateTime.Now.ToString("HH:mm:ss.fff"), sMsg);
    }
  }
}
