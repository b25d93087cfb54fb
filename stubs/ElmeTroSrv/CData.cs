// Stand-in for the data classes of the maker's product database service (ElmeTroSrv): a product's
// property, connection size, processes and technical diagram, as the catalog holds them.
using System.Collections.Generic;
using System.Drawing;

namespace ElmeTroSrv
{
    /// <summary>One property of a product as shown in a property grid.</summary>
    public class CPropertyItem
    {
        public string name { get; set; }
        public string value { get; set; }
        public string unit { get; set; }
        public string category { get; set; }
    }

    /// <summary>A connection size in millimetres: a diameter for a round connection, else width and height.</summary>
    public class CConnectionSize
    {
        public bool round;
        public double diameter;
        public double width;
        public double height;
    }

    /// <summary>The processes a product has.</summary>
    public class CProcessInfo
    {
        public static CProcessInfo empty = new CProcessInfo();

        public processId[] processIds { get { return new processId[0]; } }
        public bool hasAdjustment(processId pr) { return false; }
        public bool hasSoundData(processId pr) { return false; }
    }

    /// <summary>The data of a product's technical diagram: pressure drop over flow.</summary>
    public class CDiagram
    {
        public float flowAt(int x, Size sz) { return 0; }
    }
}
