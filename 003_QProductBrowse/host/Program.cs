using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using ElmeTroSrv;
using QProductBrowse;

namespace QProductBrowseHost
{
    /// <summary>
    /// The host's part: sets the unit presentation, opens the browser on the local catalog (the
    /// sample catalog beside the exe, or the folder given as argument) and prints the selection.
    /// </summary>
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            CQproductBrowser.setVentilationPresentationUnits(unitId.UNIT_qvLs, unitId.unit_Pa, unitId.unit_ms);

            List<int> partClasses = new List<int>();
            foreach (partClassId pc in Enum.GetValues(typeof(partClassId)))
                partClasses.Add((int)pc);
            CBrowseSettings settings = new CBrowseSettings(partClasses, false);
            settings.localFolder = args.Length > 0 ? Path.GetFullPath(args[0]) : Path.Combine(Application.StartupPath, "catalog");
            settings.familySelectionAllowed = true;
            settings.sizeSelectionAllowed = true;

            bool selected = CQproductBrowser.show(settings);
            Console.WriteLine("show: " + selected);
            if (selected && File.Exists(QpdSrv.selectionBufferFile))
                Console.Write(File.ReadAllText(QpdSrv.selectionBufferFile));
            return selected ? 0 : 1;
        }
    }
}
