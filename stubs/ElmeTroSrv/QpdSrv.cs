// Stand-in for ElmeTroSrv.QpdSrv of the maker's product database service: content folder, web address,
// UI languages, the content index and downloads, all on this machine (a web address is a folder or a
// file: URL here; no other machine is reached).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace ElmeTroSrv
{
    public static class QpdSrv
    {
        const string INDEX_FILE = "index.txt";
        const string SELECTION_FILE = "selection.txt";

        static readonly object sm_lock = new object();
        static string sm_contentFolder = "";
        static string sm_webAddress = "";
        static bool sm_indexChecked;

        // LCID and the language's own name
        static readonly short[] sm_lngIds = { 1033, 1035, 1053, 1031 };
        static readonly string[] sm_lngNames = { "English", "Suomi", "Svenska", "Deutsch" };

        internal static string contentFolder { get { lock (sm_lock) return sm_contentFolder; } }

        /// <summary>
        /// The content folder is localFolder, else the startup folder; the web address is webFolder.
        /// </summary>
        public static bool init(string startupPath, string localFolder, string webFolder)
        {
            setWebAddress(webFolder);
            return setContentFolder(string.IsNullOrEmpty(localFolder) ? startupPath : localFolder);
        }

        /// <summary>"" until init or setContentFolder.</summary>
        public static bool getContentFolder(ref string folder)
        {
            folder = contentFolder;
            return folder.Length > 0;
        }

        public static bool setContentFolder(string folder)
        {
            lock (sm_lock)
            {
                string f = string.IsNullOrEmpty(folder) ? "" : Path.GetFullPath(folder);
                if (f != sm_contentFolder)
                    sm_indexChecked = false;
                sm_contentFolder = f;
            }
            return Directory.Exists(folder);
        }

        public static bool getWebAddress(ref string url)
        {
            lock (sm_lock)
                url = sm_webAddress;
            return url.Length > 0;
        }

        public static bool setWebAddress(string url)
        {
            lock (sm_lock)
                sm_webAddress = url ?? "";
            return true;
        }

        /// <summary>The folder of the web address: a folder path or a file: URL of this machine.</summary>
        internal static string webFolder()
        {
            string url = "";
            getWebAddress(ref url);
            if (url.Length == 0)
                throw new CCatalogException("no web address set for the cloud source");
            return localPath(url);
        }

        static string localPath(string url)
        {
            Uri uri;
            if (Uri.TryCreate(url, UriKind.Absolute, out uri) && !uri.IsFile)
                throw new CCatalogException("only addresses on this machine can be read: '" + url + "'");
            return uri != null ? uri.LocalPath : url;
        }

        /// <summary>The selection buffer: selection.txt in the content folder.</summary>
        public static string selectionBufferFile
        {
            get { return Path.Combine(contentFolder, SELECTION_FILE); }
        }

        /// <summary>The current UI culture's language when the service has it, else English.</summary>
        public static short defaultUILanguage()
        {
            int lcid = CultureInfo.CurrentUICulture.LCID;
            return Array.IndexOf(sm_lngIds, (short)lcid) >= 0 ? (short)lcid : sm_lngIds[0];
        }

        public static bool getAvailableUILanguageIds(out short[] ids)
        {
            ids = (short[])sm_lngIds.Clone();
            return true;
        }

        public static bool getUILanguageName(short id, out string name)
        {
            int i = Array.IndexOf(sm_lngIds, id);
            name = i < 0 ? "" : sm_lngNames[i];
            return i >= 0;
        }

        #region content index

        public static bool isContentIndexUpdateChecked()
        {
            lock (sm_lock)
                return sm_indexChecked;
        }

        /// <summary>
        /// Compares the catalog files of the content folder with the index (index.txt there): updated gets
        /// the files added or changed since they were indexed, deleted the indexed files that are gone.
        /// </summary>
        public static bool checkContentIndexUpdate(ref string[] updated, ref string[] deleted)
        {
            string folder = contentFolder;
            if (!Directory.Exists(folder))
                return false;
            Dictionary<string, string> index = readIndex(folder);
            List<string> upd = new List<string>(), del = new List<string>(index.Keys);
            foreach (string f in Directory.GetFiles(folder, "*.cat"))
            {
                string name = Path.GetFileName(f), stamp;
                del.Remove(name);
                if (!index.TryGetValue(name, out stamp) || stamp != stampOf(f))
                    upd.Add(name);
            }
            upd.Sort(StringComparer.Ordinal);
            del.Sort(StringComparer.Ordinal);
            updated = upd.ToArray();
            deleted = del.ToArray();
            lock (sm_lock)
                sm_indexChecked = folder == sm_contentFolder;
            return true;
        }

        public static bool updateContentIndexOf(string file)
        {
            string folder = contentFolder, path = Path.Combine(folder, file);
            if (!File.Exists(path))
                return false;
            lock (sm_lock)
            {
                Dictionary<string, string> index = readIndex(folder);
                index[file] = stampOf(path);
                return writeIndex(folder, index);
            }
        }

        public static bool deleteContentIndexOf(string file)
        {
            string folder = contentFolder;
            lock (sm_lock)
            {
                Dictionary<string, string> index = readIndex(folder);
                return index.Remove(file) && writeIndex(folder, index);
            }
        }

        /// <summary>When and how large a file was last written: what tells that a catalog file changed.</summary>
        internal static string stampOf(string path)
        {
            FileInfo fi = new FileInfo(path);
            return fi.LastWriteTimeUtc.Ticks + "|" + fi.Length;
        }

        /// <summary>index.txt: one line file|last write ticks|length.</summary>
        static Dictionary<string, string> readIndex(string folder)
        {
            Dictionary<string, string> index = new Dictionary<string, string>();
            string path = Path.Combine(folder, INDEX_FILE);
            if (File.Exists(path))
                foreach (string line in File.ReadAllLines(path))
                {
                    int sep = line.IndexOf('|');
                    if (sep > 0)
                        index[line.Substring(0, sep)] = line.Substring(sep + 1);
                }
            return index;
        }

        static bool writeIndex(string folder, Dictionary<string, string> index)
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> e in index)
                lines.Add(e.Key + "|" + e.Value);
            lines.Sort(StringComparer.Ordinal);
            try
            {
                File.WriteAllLines(Path.Combine(folder, INDEX_FILE), lines);
                return true;
            }
            catch (IOException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }

        #endregion

        #region downloads

        /// <summary>"mrvPreviews": the previews folder of the content, as a file: URL.</summary>
        public static bool getDownloadAddress(string key, ref string url)
        {
            string folder = contentFolder;
            if (key != "mrvPreviews" || folder.Length == 0)
                return false;
            url = new Uri(Path.Combine(folder, "previews")).AbsoluteUri;
            return true;
        }

        /// <summary>Reads a file of this machine (a path or a file: URL) into the stream.</summary>
        public static bool downloadFile(string url, ref MemoryStream stream)
        {
            try
            {
                byte[] data = File.ReadAllBytes(localPath(url));
                if (stream == null)
                    stream = new MemoryStream();
                stream.Write(data, 0, data.Length);
                stream.Position = 0;
                return true;
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is CCatalogException || ex is ArgumentException || ex is NotSupportedException)
            {
                return false;
            }
        }

        #endregion
    }
}
