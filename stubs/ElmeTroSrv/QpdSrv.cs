// Stand-in for ElmeTroSrv.QpdSrv of the maker's product database service: content folder, web address,
// UI languages, the content index and downloads, all on this machine.
using System.IO;

namespace ElmeTroSrv
{
    public static class QpdSrv
    {
        public static bool init(string startupPath, string localFolder, string webFolder) { return true; }
        public static bool getContentFolder(ref string folder) { folder = ""; return true; }
        public static bool setContentFolder(string folder) { return true; }
        public static bool getWebAddress(ref string url) { url = ""; return true; }
        public static bool setWebAddress(string url) { return true; }

        /// <summary>Path of the selection buffer, the file that the save…ToSelectionBuffer calls write.</summary>
        public static string selectionBufferFile { get { return ""; } }

        public static short defaultUILanguage() { return 1033; }
        public static bool getAvailableUILanguageIds(out short[] ids) { ids = new short[] { 1033 }; return true; }
        public static bool getUILanguageName(short id, out string name) { name = ""; return false; }

        public static bool isContentIndexUpdateChecked() { return true; }
        public static bool checkContentIndexUpdate(ref string[] updated, ref string[] deleted) { updated = new string[0]; deleted = new string[0]; return true; }
        public static bool updateContentIndexOf(string file) { return true; }
        public static bool deleteContentIndexOf(string file) { return true; }

        public static bool getDownloadAddress(string key, ref string url) { return false; }
        public static bool downloadFile(string url, ref MemoryStream stream) { return false; }
    }
}
