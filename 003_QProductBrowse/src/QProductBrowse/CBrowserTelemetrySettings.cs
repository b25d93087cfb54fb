using System.Collections.Generic;

namespace QProductBrowse
{
  /// <summary>
  /// Telemetry settings of the browser. The additional properties "Application", "Platform" and
  /// "Version" go with each selection event.
  /// </summary>
  public class CBrowserTelemetrySettings
  {
    public CBrowserTelemetrySettings()
    {
      additionalEventProperties = new Dictionary<string, string>();
    }

    /// <summary>
    /// Whether a selection event is sent. Off by default.
    /// </summary>
    public bool telemetryEnabled { get; set; }

    public Dictionary<string, string> additionalEventProperties { get; set; }
  }
}
