// Stand-in for the maker's telemetry client (ZalroRex.Lib), which no registry serves.
// It reads no registry and sends nothing anywhere: SendEvent only writes the event to the trace.
using System.Diagnostics;

namespace ZalroRex.Lib
{
    public enum Server
    {
        Azure
    }

    public static class ZalroRexClient
    {
        static bool sm_enabled;

        public static void Initialize(string key, Server server, ZalroRex.Lib.Classes.ZalroRexEnabler enabler)
        {
            sm_enabled = enabler != null && enabler.enabled;
        }

        public static void Close()
        {
            sm_enabled = false;
        }

        public static void SendEvent(string name, object properties)
        {
            Trace.WriteLine("telemetry (not sent" + (sm_enabled ? "" : ", disabled") + "): " + name + " " + properties);
        }
    }
}

namespace ZalroRex.Lib.Classes
{
    /// <summary>
    /// Says whether telemetry is on. The stand-in reads no registry: telemetry is always off.
    /// </summary>
    public class ZalroRexEnabler
    {
        public bool enabled { get; private set; }

        public static ZalroRexEnabler FromRegistry(string mainRegistryKey, string telemetryRegistryValue, bool useBSLA)
        {
            return new ZalroRexEnabler();
        }
    }
}
