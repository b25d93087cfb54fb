/*
 * Tests for the browser's core against catalog files: the search threads, the WinForms tree
 * control, the list item view model and the browse settings. Each test opens a BrowseSession from
 * settings and calls fetch with a threads call that receives a handle h; fetch returns the
 * delivered items, or null, and the session's notices and errors collect messages. For the error
 * cases, catalogOf writes a small catalog into a temp folder and localSettings points the settings
 * at that folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ElmeTroSrv;
using QProductBrowse.Common;
using QProductBrowse.Interfaces;
using QProductBrowse.Properties;
using QProductBrowse.QProductBrowserForm;
using Xunit;

namespace QProductBrowse.Tests
{
    /// <summary>
    /// The browser's core on the sample catalog (stubs/catalog): tree and list, quick search and
    /// the browse settings.
    /// </summary>
    public class BrowserCoreTests
    {
        // The tree's roots are the catalog's manufacturers; a group's families fill the list.
        [Fact]
        public void treeItemsThenListItemsDeliverManufacturersAndProducts()
        {
            using (var session = new BrowseSession(TestSupport.settings()))
            {
                CProductSearchItem[] roots = session.fetch(h => session.threads.fetchTreeItems(h));
                // The roots are sorted before comparing, so only their names are checked and not
                // their order.
                Assert.Equal(new[] { "Acme Air", "Nordair" }, roots.Select(r => r.desc).OrderBy(d => d));

                // subNodes calls the searcher directly, without going through the session's
                // threads.
                CProductSearchItem group = subNodes(roots.First(r => r.desc == "Acme Air")).First(n => n.desc == "Diffusers");
                CProductSearchItem[] products = session.fetch(h => session.threads.fetchListItems(group, h));
                Assert.Equal(new[] { "Louvre grille", "Round ceiling diffuser" }, products.Select(p => p.desc));
            }
        }

        // A manufacturer gets one placeholder child; expanding it loads the next level.
        [Fact]
        public void treeControlLoadsNextLevelOnExpand()
        {
            using (var session = new BrowseSession(TestSupport.settings()))
            {
                CProductSearchItem acme = session.fetch(h => session.threads.fetchTreeItems(h)).First(r => r.desc == "Acme Air");
                // WinForms controls must be built and used on an STA thread.
                TestSupport.onSta(() =>
                {
                    using (var form = new Form())
                    {
                        var tv = new TreeView();
                        form.Controls.Add(tv);
                        // The form and its tree view are created first so the tree view has a
                        // window handle before any node is expanded.
                        form.CreateControl();
                        var tree = new CProductTreeControl(tv);
                        // draft marks a node whose children are not loaded yet; addNode gives it
                        // one placeholder child, which is what subNodeCount reports.
                        var node = new CProductTreeNode(acme) { draft = true };
                        tree.addNode(node);
                        Assert.Equal(1, node.subNodeCount());

                        // Expanding replaces the placeholder with the real sub-nodes. Each new
                        // child is itself a draft and has the expanded node as its owner.
                        node.Expand();

                        Assert.False(node.draft);
                        Assert.Equal(new[] { "Diffusers", "Flow measuring" }, node.Nodes.Cast<TreeNode>().Select(n => n.Text));
                        Assert.All(node.Nodes.Cast<CProductTreeNode>(), n => Assert.True(n.draft && n.owner == node));

                        // A copy holds the other control's nodes with their sub-nodes.
                        var copyTv = new TreeView();
                        new CProductTreeControl(copyTv).copyFrom(tree);
                        Assert.Equal("Acme Air", copyTv.Nodes.Cast<TreeNode>().Single().Text);
                        Assert.Equal(new[] { "Diffusers", "Flow measuring" }, copyTv.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                        // The source keeps both children, so copyFrom copies the nodes rather than
                        // moving them.
                        Assert.Equal(2, tv.Nodes[0].Nodes.Count);
                    }
                });
            }
        }

        // Choosing a family in the picture list fetches its sizes into the size tree and reports
        // the first size as the chosen product.
        [Fact]
        public void listItemOfFamilyBuildsSizeTreeAndChoosesFirstSize()
        {
            using (var session = new BrowseSession(TestSupport.settings()))
            {
                // The code search "LV" must return exactly one family, otherwise Single throws.
                CProductSearchItem family = session.fetch(h => session.threads.fetchSearchResults(new CProductSearchFilter("LV", ""), h)).Single();
                IProductItem chosen = null;
                var done = new ManualResetEvent(false);
                var item = new CListItemVM((CProductListItem)CQproductBrowser.prItemFactory.createProductListItem(family));
                // The delegate is set before selecting so that the first report is caught; it runs
                // on another thread and signals done.
                item.ProductChangeDelegate = pi => { chosen = pi; done.Set(); };

                item.ListItemIsSelected = true;

                // The chosen product can arrive before SizeTree is set, so the test waits up to 20
                // s for the product and then up to 5 s more for the tree.
                Assert.True(done.WaitOne(20000) && SpinWait.SpinUntil(() => item.SizeTree != null, 5000));
                Assert.Equal("LV-300x150", chosen.productItem.code);
                Assert.Equal(new[] { "LV" }, item.SizeTreeItems.Select(i => i.Name));
                Assert.Equal(new[] { "300x150", "400x200" }, item.SizeTreeItems[0].Items.Select(i => i.Name));
                Assert.True(item.SizeTreeItems[0].IsExpanded && item.SizeTreeItems[0].Items[0].IsSelected);
            }
        }

        // A quick-search filter as the active filter finds the families that match its text.
        [Fact]
        public void quickSearchFindsMatchingFamilies()
        {
            using (var session = new BrowseSession(TestSupport.settings()))
            {
                CProductSearchItem[] found = session.fetch(h => session.threads.fetchSearchResults(new CProductSearchFilter("diffuser"), h));

                Assert.Equal(new[] { "Round ceiling diffuser", "Sill diffuser" }, found.Select(f => f.desc));
            }
        }

        // No match is a notice; more than the list can show and a failing database are errors.
        [Fact]
        public void searchReportsNoMatchTooManyAndDatabaseError()
        {
            using (var session = new BrowseSession(TestSupport.settings()))
            {
                // A search with no match returns null and adds a notice, not an error.
                Assert.Null(session.fetch(h => session.threads.fetchSearchResults(new CProductSearchFilter("no such product"), h)));
                Assert.Equal(new[] { Resources.Search_No_Products_Found }, session.notices);
            }

            // One family more than maxResultsUI; the expected " (301/300)" gives the count found
            // against the limit, so the limit is 300 here.
            string folder = catalogOf("tooMany", CProductSearchFilter.maxResultsUI + 1, "");
            using (var session = new BrowseSession(localSettings(folder)))
            {
                Assert.Null(session.fetch(h => session.threads.fetchSearchResults(new CProductSearchFilter("family"), h)));
                Assert.Equal(new[] { Resources.Search_Too_Many_Results + " (301/300)" }, session.errors);
            }

            // The extra family names the parent group G-MISSING, which the catalog never defines;
            // the test expects the search error message to end in " 1".
            folder = catalogOf("broken", 1, "family|F-X|G-MISSING|code=X\n");
            using (var session = new BrowseSession(localSettings(folder)))
            {
                Assert.Null(session.fetch(h => session.threads.fetchSearchResults(new CProductSearchFilter("family"), h)));
                Assert.Equal(new[] { Resources.Search_Error + " 1" }, session.errors);
            }
        }

        // The market areas offered, and the settings' manufacturer and attribute filters restrict
        // what the searchers find.
        [Fact]
        public void browseSettingsMarketAreasAndContentFilters()
        {
            CBrowseSettings s = TestSupport.settings();
            // 21 market area names, the first of which stands for all areas.
            Assert.Equal(21, s.marketAreaNames.Count);
            Assert.Equal(Resources.Settings_MarketArea_All, s.marketAreaNames[0]);
            // A code maps to a name and back unchanged, "*" maps to all areas, and an unknown code
            // throws.
            Assert.Equal("FIN", s.marketAreaCodeByName(s.marketAreaNameByCode("FIN")));
            Assert.Equal(Resources.Settings_MarketArea_All, s.marketAreaNameByCode("*"));
            Assert.Throws<ArgumentException>(() => s.marketAreaNameByCode("XYZ"));
            Assert.Null(s.contentFilter);

            // With a manufacturer filter, only that manufacturer is left among the tree's roots.
            s.manufacturerFilter = "Nordair";
            using (var session = new BrowseSession(s))
            {
                CProductSearchItem[] roots = session.fetch(h => session.threads.fetchTreeItems(h));
                Assert.Equal(new[] { "Nordair" }, roots.Select(r => r.desc));
            }

            s = TestSupport.settings();
            // With an attribute filter and an empty search filter, the search returns exactly the
            // families that carry the attribute, here LV and RD.
            s.addAttributeFilter(12, "white");
            using (var session = new BrowseSession(s))
            {
                CProductSearchItem[] found = session.fetch(h => session.threads.fetchSearchResults(new CProductSearchFilter(), h));
                Assert.Equal(new[] { "LV", "RD" }, found.Select(f => f.code).OrderBy(c => c));
            }
        }

        private static CProductSearchItem[] subNodes(CProductSearchItem node)
        {
            CProductSearchItem[] items = new CProductSearchItem[0];
            // The node and the array are passed by ref; items starts empty, so a node without
            // sub-nodes yields an empty array.
            CProductSearchManager.instance.productSearcher.getSubNodesOf(ref node, ref items);
            return items;
        }

        private static CBrowseSettings localSettings(string folder)
        {
            CBrowseSettings s = TestSupport.settings();
            s.localFolder = folder;
            return s;
        }

        /// <summary>
        /// A catalog in a temp folder: one manufacturer and group with the given count of families,
        /// and the extra lines.
        /// </summary>
        internal static string catalogOf(string name, int families, string extra)
        {
            // The same folder is reused on every run: CreateDirectory leaves an existing folder as
            // it is, and WriteAllText overwrites test.cat.
            string folder = Path.Combine(Path.GetTempPath(), "QProductBrowseTests", name);
            Directory.CreateDirectory(folder);
            // Each line is kind|id|parent|attributes, and every family hangs under group G. For
            // example, families = 2 writes F0 and F1, described as "family 0" and "family 1", so a
            // search for "family" matches all of them.
            var lines = new System.Text.StringBuilder("database|DB||desc=Test\nmanufacturer|M|DB|desc=Maker\ngroup|G|M|desc=Group\n");
            for (int i = 0; i < families; i++)
                lines.AppendFormat("family|F{0}|G|code=F{0}|pc=partATVConical|desc=family {0}\n", i);
            // The extra lines go after the families and may refer to parents that do not exist.
            File.WriteAllText(Path.Combine(folder, "test.cat"), lines + extra);
            return folder;
        }
    }
}
