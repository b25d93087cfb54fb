using System.Drawing;
using ElmeTroSrv;
using QProductBrowse.Common;

namespace QProductBrowse.Interfaces
{
    /// <summary>
    /// A product whose processes have an operating point, a technical diagram and a sound graph.
    /// </summary>
    public interface IProcessProduct
    {
        bool getOperationPoint(processId pr, out COperationPoint op);

        /// <summary>
        /// Sets the operating point from a click at (x, y) in the diagram picture of the given size.
        /// </summary>
        void setOperationPoint(processId pr, int x, int y, Size diagramSize, float? adjustment);

        void setAdjustedOperationPoint(processId pr, float qv_ls, float? adjustment);

        void getTechDiagram(processId pr, out CDiagram diagram, out Image image, Size size);

        void getSoundGraph(processId pr, out Image image, Size size);
    }
}
