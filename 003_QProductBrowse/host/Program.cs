using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using ElmeTroSrv;
using QProductBrowse;
using QProductProperties;

namespace QProductBrowseHost
{
    /// <summary>
    /// The host's part: sets the unit presentation, opens the browser on the local catalog (the
    /// sample catalog beside the exe, or the folder given as argument) with a web address (the
    /// second argument, else the file: URL of the local catalog) and prints the selection.
    /// </summary>
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            CQproductBrowser.setVentilationPresentationUnits(unitId.UNIT_qvLs, unitId.unit_Pa, unitId.unit_ms);
            if (args.Length > 1 && (args[0] == "properties" || args[0] == "ahu"))
                return showProperties(args[0] == "ahu", args[1], args.Length > 2 ? args[2] : null);

            List<int> partClasses = new List<int>();
            foreach (partClassId pc in Enum.GetValues(typeof(partClassId)))
                partClasses.Add((int)pc);
            CBrowseSettings settings = new CBrowseSettings(partClasses, false);
            settings.localFolder = args.Length > 0 ? Path.GetFullPath(args[0]) : Path.Combine(Application.StartupPath, "catalog");
            settings.webFolder = args.Length > 1 ? args[1] : new Uri(settings.localFolder).AbsoluteUri;
            settings.familySelectionAllowed = true;
            settings.sizeSelectionAllowed = true;

            bool selected = CQproductBrowser.show(settings);
            Console.WriteLine("show: " + selected);
            if (selected && File.Exists(QpdSrv.selectionBufferFile))
                Console.Write(File.ReadAllText(QpdSrv.selectionBufferFile));
            return selected ? 0 : 1;
        }

        /// <summary>
        /// The properties dialogs on the sample catalog: a family's sizes to choose from, or one size's
        /// properties; prints the result and the chosen size with its connection size.
        /// </summary>
        static int showProperties(bool ahu, string familyId, string sizeId)
        {
            QpdSrv.init(Application.StartupPath, Path.Combine(Application.StartupPath, "catalog"), "");
            CProductSearchItem psi = new CProductSearchItem();
            psi.id = familyId;
            CProductSearchItem owner = null;
            CProductSearchItem[] siblings = null;
            using (CProductSearch ps = new CProductSearch())
                ps.getOwnerAndSiblingNodesOf(ref psi, ref owner, ref siblings);

            CConnectionSize conSize = null;
            bool ok = ahu
                ? CProductProperties.ahuProperties(null, 0, familyId, ref sizeId, ref conSize, CProcessInfo.empty, true)
                : sizeId != null
                ? CProductProperties.sizeProperties(null, psi.pcId(), 0, familyId, sizeId, null)
                : CProductProperties.familyProperties(null, psi.pcId(), 0, familyId, ref sizeId, ref conSize, CProcessInfo.empty, true);
            Console.WriteLine("properties: " + ok + " " + sizeId + " " + conSize);
            return ok ? 0 : 1;
        }
    }
}
