using System;
using System.Collections.Generic;

namespace QProductBrowse
{
  /// <summary>
  /// Product browser configuration.
  /// </summary>
  public class CBrowseSettings
  {
    /// <summary>
    /// Keys are the codes accepted by marketAreaNameByCode; the empty key stands for "all market
    /// areas" and is what "*" maps to.
    /// </summary>
    private Dictionary<string /*ISO 3166-1 alpha-3 code*/, string /*display name*/> m_marketAreas;
    /// <summary>
    /// Entries with a null or empty value stay here but are skipped when contentFilter is built.
    /// </summary>
    private Dictionary<int /*attributeID*/, string /*value*/> m_attributeFilters;

    /// <summary>
    /// Initializes the settings for product browser.
    /// </summary>
    /// <param name="pcs">List of part class IDs to browse on launch.</para>
    /// <para>Browser will open with all part classes of the first item on the list, in three-view if it is available for the first part class.</para></param>
    /// <param name="cloudMode">'false': Browser default settings connect to user's local data. 'true': Browser default settings connect to Cloud server. See CBrowseSettings.useCloud.</param>
    /// <exception cref="ArgumentException">Thrown if the list of part classes is null or empty.</exception>
    public CBrowseSettings(List<int> pcs, bool cloudMode) : this()
    {
      // Checked before anything is assigned, so a rejected call never leaves a half-built settings
      // object.
      if (pcs == null || pcs.Count == 0)
        throw new ArgumentException("At least one part class must be defined.", "pcs");
      useCloud = cloudMode;
      // The list is copied, so later changes to the caller's list do not affect the settings.
      partClassIds = new List<int>();
      partClassIds.AddRange(pcs);
    }

    /// <summary>
    /// Symbol to interact with db
    /// </summary>
    public string applicationSymbol { get; set; }

    /// <summary>
    /// Unused.
    /// </summary>
    public bool familySelectionAllowed { get; set; }

    /// <summary>
    /// Unused.
    /// </summary>
    public bool sizeSelectionAllowed { get; set; }

    /// <summary>
    /// Telemetry settings of the browser.
    /// </summary>
    public CBrowserTelemetrySettings telemetrySettings { get; set; }

    /// <summary>
    /// List of part class IDs to browse. At least one part class ID must be defined.
    /// </summary>
    /// <remarks>If more than one part class ID is defined, Library browsing and searching is limited to only those part classes.</remarks>
    public List<int> partClassIds { get; set; }

    /// <summary>
    /// Unused. Use QpdSrv.setProcessID.
    /// </summary>
    public int processId { get; set; }

    /// <summary>
    /// The folder where the catalog is located, if works in the local mode.
    /// </summary>
    public string localFolder { get; set; }

    /// <summary>
    /// '*' for all or comma separated list of manufacturer names.
    /// <para>Examples: "*"; "Manufacturer"; "Manufacturer1,Manufacturer2".</para>
    /// </summary>
    public string manufacturerFilter { private get; set; }

    /// <summary>
    /// Catalog, where the product content is taken from. Example: "FIN". See constants defined in Settings.cs.
    /// </summary>
    public string marketArea { get; set; }

    /// <summary>
    /// Unused.
    /// </summary>
    public string webFolder { get; set; }

    /// <summary>
    /// Determines local (false, default) or cloud (true) mode for the Product Browser
    /// </summary>
    public bool useCloud { get; set; }

    /// <summary>
    /// Sets display language for the Product Browser. See constants defined in Settings.cs.
    /// </summary>
    public short languageId { get; set; }

    /// <summary>
    /// Advanced setting. Choose maximum QMD Version you wish to use.
    /// </summary>
    public short qmdMaxVersionId { get; set; }

    /// <summary>
    /// Builds a new filter on every read; returns null when neither a manufacturer nor any
    /// non-empty attribute filter applies.
    /// </summary>
    internal QProductBrowserForm.CProductSearchFilter contentFilter
    {
      get
      {
        QProductBrowserForm.CProductSearchFilter psf = new QProductBrowserForm.CProductSearchFilter();        
        // Manufacturer filter
        if (!string.IsNullOrEmpty(manufacturerFilter))
        {
          // "A" gives the filter "A,General,Generic"; the stored property stays "A".
          psf.manufacturer = manufacturerFilter + ",General,Generic"; //include generic families and manufacturers
        }
        
        // Attribute filters
        if (m_attributeFilters != null)
          foreach (KeyValuePair<int, string> pair in m_attributeFilters)
            if (!string.IsNullOrEmpty(pair.Value))
              psf.attributeFilter[pair.Key] = pair.Value;

        // Callers get null rather than an empty filter, so a null result means "no content
        // restriction".
        return (psf.empty) ? null : psf;
      }
    }

    /// <summary>
    /// Retrieves the list of names of the supported market areas. See Marketarea constants defined in Settings.cs.
    /// </summary>
    public List<string> marketAreaNames
    {
      get
      {
        List<string> maNames = new List<string>();
        // Names come back in the order the areas were added in initMarketAreas, with the "all"
        // entry first.
        foreach (KeyValuePair<string, string> pair in m_marketAreas)
          maNames.Add(pair.Value);
        return maNames;
      }
    }

    /// <summary>
    /// Set a numeric filtering criterion on attributes of attribute class "Product"
    /// </summary>
    public void addAttributeFilter(int attrId, string attrValue)
    {
      // Overwrites any earlier value for the same attribute ID; an empty value leaves the key in
      // place but contentFilter ignores it.
      m_attributeFilters[attrId] = attrValue;
    }

    /// <summary>
    /// Remove all numeric filtering criteria.
    /// </summary>
    public void clearAttributeFilters()
    {
      m_attributeFilters.Clear();
    }

    /// <summary>
    /// Returns the Name of the market area.
    /// </summary>
    /// <param name="maCode">Code of the market area. See Marketarea constants defined in Settings.cs</param>
    public string marketAreaNameByCode(string maCode)
    {
      string retVal = maCode;
      // Null, empty and "*" all resolve to the "all" entry, whose key is the empty string.
      if (string.IsNullOrEmpty(maCode) || (maCode == "*"))
        retVal = "";

      // Linear search; codes are compared case-sensitively, so "fin" does not match "FIN".
      foreach (KeyValuePair<string, string> pair in m_marketAreas)
        if (retVal == pair.Key)
          return pair.Value;

      // Unknown codes throw rather than falling back to the code itself.
      throw new ArgumentException("Market area code \"" + maCode + "\" not supported", "maCode");
    }

    /// <summary>
    /// Returns the code of the market area.
    /// </summary>
    /// <param name="maName">Name of the market area.</param>
    /// <returns>ISO 3166-1 alpha-3 codename of the country</returns>
    public string marketAreaCodeByName(string maName)
    {
      // Matches the localized display name exactly, so the result depends on the current UI
      // resources.
      foreach (KeyValuePair<string, string> pair in m_marketAreas)
        if (maName == pair.Value)
          return pair.Key;
      
      throw new ArgumentException("Market area name \"" + maName + "\" not found", "maName");
    }

    /// <summary>
    /// Initializes the settings with default values.
    /// </summary>
    protected CBrowseSettings()
    {
      // Created before anything else so addAttributeFilter and clearAttributeFilters work on
      // objects made by derived classes too.
      m_attributeFilters  = new Dictionary<int, string>();
      initMarketAreas();
      languageId    = ElmeTroSrv.QpdSrv.defaultUILanguage();
      qmdMaxVersionId = 0;
      telemetrySettings = new CBrowserTelemetrySettings();
    }

    /// <summary>
    /// Initializes the list of supported market areas with display localized names.
    /// </summary>
    protected void initMarketAreas()
    {
      m_marketAreas = new Dictionary<string, string>();
      // The empty key must be added first, since marketAreaNames lists areas in insertion order.
      m_marketAreas.Add("", global::QProductBrowse.Properties.Resources.Settings_MarketArea_All);
      m_marketAreas.Add("FIN", global::QProductBrowse.Properties.Resources.Settings_MarketArea_Finland);
      m_marketAreas.Add("SWE", global::QProductBrowse.Properties.Resources.Settings_MarketArea_Sweden);
      m_marketAreas.Add("GBR", global::QProductBrowse.Properties.Resources.Settings_MarketArea_England);
      m_marketAreas.Add("DEU", global::QProductBrowse.Properties.Resources.Settings_MarketArea_Germany);
      m_marketAreas.Add("NOR", global::QProductBrowse.Properties.Resources.Settings_MarketArea_Norway);
      m_marketAreas.Add("FRA", global::QProductBrowse.Properties.Resources.Settings_MarketArea_France);
      m_marketAreas.Add("ESP", global::QProductBrowse.Properties.Resources.Settings_MarketArea_Spain);
      m_marketAreas.Add("ITA", global::QProductBrowse.Properties.Resources.Settings_MarketArea_Italy);
      m_marketAreas.Add("POL", global::QProductBrowse.Properties.Resources.Settings_MarketArea_Poland);
      m_marketAreas.Add("DNK", global::QProductBrowse.Properties.Resources.Settings_MarketArea_Denmark);
      m_marketAreas.Add("PRT", global::QProductBrowse.Properties.Resources.Settings_MarketArea_Portugal);
      m_marketAreas.Add("NLD", global::QProductBrowse.Properties.Resources.Settings_MarketArea_Netherlands);
      m_marketAreas.Add("BEL", global::QProductBrowse.Properties.Resources.Settings_MarketArea_Belgium);
      m_marketAreas.Add("ISL", global::QProductBrowse.Properties.Resources.Settings_MarketArea_Iceland);
      m_marketAreas.Add("EST", global::QProductBrowse.Properties.Resources.Settings_MarketArea_Estonia);
      m_marketAreas.Add("LTU", global::QProductBrowse.Properties.Resources.Settings_MarketArea_Lithuania);
      m_marketAreas.Add("LVA", global::QProductBrowse.Properties.Resources.Settings_MarketArea_Latvia);
      m_marketAreas.Add("RUS", global::QProductBrowse.Properties.Resources.Settings_MarketArea_Russia);
      m_marketAreas.Add("TUR", global::QProductBrowse.Properties.Resources.Settings_MarketArea_Turkey);
      m_marketAreas.Add("CHN", global::QProductBrowse.Properties.Resources.Settings_MarketArea_China);
    }
  }
}
