using System.Collections.Generic;
using ElmeTroSrv;
using QProductProperties;

namespace QProductBrowse.Interfaces
{
    /// <summary>
    /// A product shown in the properties dialogs: its properties, links and sizes.
    /// </summary>
    interface IProductPropertiesItem : IProductItem
    {
        bool hasProperties { get; }

        bool hasWebLink { get; }

        bool hasDesignSoftware { get; }

        List<CPropertySizeListItem> sizes { get; }

        bool hasSoundData(processId pr);
    }
}
