/*
 * Keeps one process-wide cache that maps product ids to preview PNG files in a temp folder, and
 * fills it for list items. LoadProductImages first serves items whose cached file still exists,
 * collects the rest, and hands LoadImagesInThread to the thread manager. That thread renders each
 * product's geometry or downloads its preview, saves it under a random file name, records it with
 * AddImageToCache and sets the item's ProductImage. ClearCache deletes the files but keeps the
 * dictionary entries, so later lookups for those ids fail the file check in SetFromCache and the
 * image is fetched again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Drawing;

using ElmeTroSrv;
using QProductBrowse.QProductBrowserForm.QProductBrowseThreading;
using QProductBrowse.Common;
using BrowserControlLib;
using BrowserControlLib.Utils;
using QProductBrowse.Properties;
using Qdraw;
using System.Windows.Forms;

namespace QProductBrowse.QProductBrowserForm
{
    /// <summary>
    /// Product image manager. Singleton
    /// </summary>
    sealed class CImageManager
    {
        /// <summary>
        /// Created eagerly by the static initializer, so the constructor's folder creation and
        /// download-address lookup run once, on first use of the class.
        /// </summary>
        private static readonly CImageManager instance = new CImageManager();
        private string m_ImgFolder;
        private Dictionary<string, string> m_ImgCache;
        private string m_imgDownloadAddress;

        private List<CListItemVM> m_notLoadedImages;

        public string ImgFolder
        {
            get { return m_ImgFolder; }
            set { m_ImgFolder = value; }
        }

        public Dictionary<string, string> ImgCache
        {
            get { return m_ImgCache; }
            set { m_ImgCache = value; }
        }
               
        public static CImageManager Instance
        {
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// Add image to cache under defined key
        /// if this key already exists, replace it
        /// </summary>
        /// <param name="pKey">Key</param>
        /// <param name="pPath">Image path</param>
        public void AddImageToCache(string pKey, string pPath)
        {
            // A path whose file does not exist is never cached, so every entry points at a file
            // that existed when it was added.
            if (!File.Exists(pPath))
            {
                return;
            }

            // The loader thread adds while the UI thread reads in SetFromCache.
            lock (m_ImgCache)
            try
            {
                // Dictionary.Add throws on a duplicate key; the catch then drops the old entry and
                // adds the new path, so a later image for the same id replaces the earlier one.
                m_ImgCache.Add(pKey, pPath);
            }
            catch (Exception)
            {
                if (m_ImgCache.ContainsKey(pKey))
                {
                    m_ImgCache.Remove(pKey);
                }

                m_ImgCache.Add(pKey, pPath);
            }
        }

        /// <summary>
        /// Method load preview images for input products.
        /// </summary>
        /// <param name="pItems">List of product items</param>
        public void LoadProductImages(List<CListItemVM> pItems)
        {
            // Replaced on every call; the loader thread walks this list, so it loads exactly the
            // items collected here as cache misses.
            m_notLoadedImages = new List<CListItemVM>();

            foreach (CListItemVM item in pItems)
            {
                if (!SetFromCache(item))
                {
                    m_notLoadedImages.Add(item);
                }
            }

            // run threaded loading only for non cached images
            CThreadManager.instance.loadListPreviewImages(LoadImagesInThread);
        }

        /// <summary>
        /// Close Image Manager and clear resources
        /// </summary>
        public void Close()
        {
            Instance.ClearCache();
        }

        /// <summary>
        /// Delete preview image files
        /// </summary>
        public void ClearCache()
        {
            if (Directory.Exists(m_ImgFolder))
            {
                DirectoryInfo dir = new DirectoryInfo(m_ImgFolder);
                foreach (FileInfo file in dir.GetFiles())
                {
                    // A file whose deletion throws is skipped so that the remaining files are
                    // still removed.
                    try
                    {
                        file.Delete();
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        private CImageManager()
        {
            // GetTempPath ends with a directory separator, so plain concatenation yields a
            // TmpImages subfolder of the temp directory.
            this.m_ImgFolder = Path.GetTempPath() + "TmpImages";
            if (!Directory.Exists(m_ImgFolder))
            {
                Directory.CreateDirectory(m_ImgFolder);
            }
           
            // If the lookup fails, the address is set to an empty string rather than left null, so
            // the URL concatenation in GetImageFromServer still works.
            if (!QpdSrv.getDownloadAddress("mrvPreviews", ref m_imgDownloadAddress))
            {
                m_imgDownloadAddress = string.Empty;
            }
            
            m_ImgCache = new Dictionary<string, string>();
        }

        /// <summary>
        /// Loading image from server into cache
        /// </summary>
        private static Image GetImageFromServer(CProductSearchItem pPsi) 
        {
            MemoryStream m = new MemoryStream();
            C3dGeometry geom = new C3dGeometry();
            Size sz = new Size(100, 100);
            // Each worker thread has its own searcher, looked up by the current thread.
            CProductSearch searcher = CThreadManager.instance.productSearcherByThread(System.Threading.Thread.CurrentThread);
            string url;
            bool success = false;
            try 
            { 
                // Geometry rendering is preferred, giving a 100 by 100 PNG on the geometry
                // control's background colour; the preview file is downloaded only when no
                // geometry is returned.
                if (searcher.getProductGeometry(ref pPsi, ref geom)) 
                { 
                    Color c = CGeometryControl.gmBackgroundColor(); 
                    geom.setRenderBkgColor(c.R, c.G, c.B); 
                    success = geom.drawPng(ref m, (short)sz.Width, (short)sz.Height); 
                }
                else
                {
                    url = Instance.m_imgDownloadAddress + "/" + CProductItemUtils.previewFileName(pPsi);
                    success = QpdSrv.downloadFile(url, ref m); 
                }
            }
            catch (AccessViolationException) { }

            Image img = null; 
            if (success)
            {
                img = Image.FromStream(m);
            }
            else
            {
                // When rendering or download fails, or an AccessViolationException was caught, the
                // bundled no-preview image is scaled to 100 by 100 with a transparent background.
                img = images.no_preview_available;
                img = ImageUtils.CreateResizedBitmap(img, sz.Width, sz.Height, System.Drawing.Color.Transparent);
            }
            
            return img; 
        }

        /// <summary>
        /// Load preview image from server and put it into image cache
        /// </summary>
        /// <param name="pItem"></param>
        private static void LoadFromServer(CListItemVM pItem)
        {
            Image pic = GetImageFromServer(pItem.Model.productItem);

            // A random file name keeps files apart between products and between repeated loads of
            // the same product.
            string imgPath = Path.Combine(Instance.ImgFolder, Path.GetRandomFileName() + ".png");
            pic.Save(imgPath);
            pic.Dispose();

            // Stored under the product id, the same key SetFromCache looks up.
            Instance.AddImageToCache(pItem.Model.productItem.id, imgPath);

            pItem.ProductImage = imgPath; 
        }

        /// <summary>
        /// Load item preview image from cache
        /// </summary>
        private bool SetFromCache(CListItemVM pItem)
        {
            string path = "";
            lock (m_ImgCache)
            if (!m_ImgCache.TryGetValue(pItem.Model.productItem.id, out path))
            {
                return false;
            }

            // A cache hit whose file has been deleted, for example by ClearCache, counts as a
            // miss, so the item is loaded again.
            if (!File.Exists(path))
            {
                return false;
            }

            pItem.ProductImage = path;
            return true;
        }


        /// <summary>
        /// Thread function for list preview image loading
        /// </summary>
        private void LoadImagesInThread()
        {
            foreach (CListItemVM item in m_notLoadedImages)
            {
                LoadFromServer(item);
            }
        }
    }
}
