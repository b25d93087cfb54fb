using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using ElmeTroSrv;
using QProductBrowse.Common;
using CUnits = QProductBrowse.Common.CUnits;
using QProductBrowse.Interfaces;
using QProductBrowse.Properties;
using QProductBrowse.QProductBrowserForm;
using Xunit;

namespace QProductBrowse.Tests
{
    /// <summary>
    /// CQproductBrowser.show with its dialog driven from the test thread, as a user would drive it.
    /// </summary>
    public class DialogTests
    {
        // A product chosen in the dialog and accepted with OK is the selection.
        [Fact]
        public void okSavesTheChosenProduct()
        {
            var settings = TestSupport.settings();
            settings.familySelectionAllowed = settings.sizeSelectionAllowed = true;
            string chosen = null;
            bool ok = show(settings, f =>
            {
                chooseFirstProduct(f);
                chosen = ui(f, () => selectedSize(f).id);
                press(f, "m_btnOk");
            });
            Assert.True(ok);
            Assert.Contains(chosen, File.ReadAllText(QpdSrv.selectionBufferFile));

            // A family without sizes is saved as the family.
            settings.localFolder = BrowserCoreTests.catalogOf("familyOnly", 1, "");
            Assert.True(show(settings, f =>
            {
                chooseFirstProduct(f, false);
                press(f, "m_btnOk");
            }));
            Assert.StartsWith("family|F0|", File.ReadAllText(QpdSrv.selectionBufferFile));
        }

        // OK without a saved selection selects nothing: a buffer that cannot be written shows the
        // service's error, and a size gone from the catalog has no family to save.
        [Fact]
        public void okWithoutASavedSelectionSelectsNothing()
        {
            var settings = TestSupport.settings();
            settings.localFolder = BrowserCoreTests.catalogOf("unsaved", 1, "size|S0|F0|code=S0\n");
            settings.familySelectionAllowed = settings.sizeSelectionAllowed = true;
            string buffer = Path.Combine(settings.localFolder, "selection.txt");
            Directory.CreateDirectory(buffer);
            try
            {
                Assert.False(show(settings, f =>
                {
                    chooseFirstProduct(f);
                    // The click opens a message box, so it is not waited for.
                    f.BeginInvoke(new Action(() => ((Button)f.Controls.Find("m_btnOk", true)[0]).PerformClick()));
                    Form box = null;
                    waitFor(f, () => (box = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o.Text == Resources.DlgTopicMC)) != null);
                    ui(box, () => { box.Close(); return 0; });
                }));
            }
            finally
            {
                Directory.Delete(buffer);
            }

            settings.sizeSelectionAllowed = false;
            Assert.False(show(settings, f =>
            {
                chooseFirstProduct(f);
                BrowserCoreTests.catalogOf("unsaved", 1, "");
                press(f, "m_btnOk");
            }));
        }

        // With size selection off a chosen size is saved as its family, and the next show restores it.
        [Fact]
        public void sizeIsSavedAsFamily()
        {
            var settings = TestSupport.settings();
            settings.familySelectionAllowed = true;
            CProductSearchItem family = null, size = null;
            Assert.True(show(settings, f =>
            {
                chooseFirstProduct(f);
                size = ui(f, () => selectedSize(f));
                family = ui(f, () => listItem(f));
                press(f, "m_btnOk");
            }));
            string buffer = File.ReadAllText(QpdSrv.selectionBufferFile);
            Assert.Contains(family.id, buffer);
            Assert.DoesNotContain(size.id, buffer);
            Assert.False(show(TestSupport.settings(family.pcId()), f =>
            {
                waitFor(f, () => listItem(f) != null && listItem(f).id == family.id);
                press(f, "m_btnCancel");
            }));
        }

        // A part class checked in the dialog reaches the searchers and the tree is reloaded;
        // the online source loads the catalog at the web address.
        [Fact]
        public void partClassChangeReloadsTheTree()
        {
            var settings = TestSupport.settings(partClassId.partATVRectLouvred);
            settings.webFolder = new Uri(BrowserCoreTests.catalogOf("online", 0, "family|F|G|code=F|pc=PC_AHU\n")).AbsoluteUri;
            show(settings, f =>
            {
                waitFor(f, () => roots(f) == "Acme Air");
                ui(f, () =>
                {
                    CheckedListBox pcs = ((IBrowserForm)f).partClassControl;
                    pcs.SetItemChecked(pcs.Items.IndexOf(partClassId.PC_AHU), true);
                    return 0;
                });
                waitFor(f, () => roots(f) == "Acme Air,Nordair");
                ui(f, () => ((RadioButton)f.Controls.Find("m_rbCloud", true)[0]).Checked = true);
                waitFor(f, () => roots(f) == "Maker");
                ui(f, () => ((RadioButton)f.Controls.Find("m_rbLocal", true)[0]).Checked = true);
                waitFor(f, () => roots(f) == "Acme Air,Nordair");
                press(f, "m_btnCancel");
            });
        }

        // The host's ventilation units are the units values are shown in.
        [Fact]
        public void ventilationUnitsChangeShownValues()
        {
            try
            {
                CQproductBrowser.setVentilationPresentationUnits(unitId.UNIT_qvLs, unitId.unit_Pa, unitId.unit_ms);
                double qv = 100;
                Assert.True(CUnits.current.convertQvUnits(processId.proc_fan, false, ref qv));
                Assert.Equal("47.2", CUnits.current.qvToString(processId.proc_fan, qv));
            }
            finally
            {
                CQproductBrowser.setVentilationPresentationUnits(unitId.unit_cfm, unitId.unit_inWc, unitId.unit_passPerSec);
            }
        }

        /// <summary>
        /// Runs show on an STA thread, hands the open dialog to drive and returns show's result.
        /// </summary>
        static bool show(CBrowseSettings settings, Action<frmMain> drive)
        {
            bool result = false;
            Task run = Task.Run(() => TestSupport.onSta(() => result = CQproductBrowser.show(settings)));
            frmMain form = null;
            var sw = Stopwatch.StartNew();
            while ((form = Application.OpenForms.OfType<frmMain>().FirstOrDefault()) == null || !form.Visible)
            {
                Assert.True(sw.ElapsedMilliseconds < 20000 && !run.IsCompleted, "no dialog");
                Thread.Sleep(50);
            }
            try
            {
                drive(form);
            }
            catch
            {
                ui(form, () => { form.Close(); return 0; });
                throw;
            }
            Assert.True(run.Wait(20000), "dialog still open");
            return result;
        }

        /// <summary>
        /// Opens the first leaf of the tree; the list selects its first product, a family, and the
        /// first size of it when it has sizes.
        /// </summary>
        static void chooseFirstProduct(frmMain f, bool withSize = true)
        {
            waitFor(f, () => tree(f).Nodes.Count > 0 && tree(f).Enabled);
            ui(f, () =>
            {
                TreeNode n = tree(f).Nodes[0];
                for (n.Expand(); n.Nodes.Count > 0; n.Expand())
                    n = n.Nodes[0];
                tree(f).SelectedNode = n;
                return 0;
            });
            waitFor(f, () => ((IBrowserForm)f).productSelectionControl.Enabled && (withSize ? selectedSize(f) != null : listItem(f) != null));
        }

        static T ui<T>(Form f, Func<T> fn)
        {
            return (T)f.Invoke(fn);
        }

        static void waitFor(Form f, Func<bool> condition)
        {
            var sw = Stopwatch.StartNew();
            while (!ui(f, condition))
            {
                Assert.True(sw.ElapsedMilliseconds < 20000, "timed out");
                Thread.Sleep(50);
            }
        }

        static void press(Form f, string button)
        {
            ui(f, () => { ((Button)f.Controls.Find(button, true)[0]).PerformClick(); return 0; });
        }

        static TreeView tree(Form f)
        {
            return (TreeView)f.Controls.Find("m_tvProducts", true)[0];
        }

        static string roots(Form f)
        {
            return string.Join(",", tree(f).Nodes.Cast<TreeNode>().Select(n => n.Text));
        }

        static CProductSearchItem listItem(frmMain f)
        {
            IProductListItem item = ((IBrowserForm)f).productListControl.selectedItem;
            return item == null ? null : item.productItem;
        }

        static CProductSearchItem selectedSize(Form f)
        {
            TreeNode n = ((TreeView)f.Controls.Find("m_tvSizes", true)[0]).SelectedNode;
            return n == null ? null : ((CSizeItemVM)n.Tag).Model.Product;
        }
    }
}
