/*
 * Checks against the sample catalog how a product is presented: the product tab control fills the
 * property grid and adds diagram tabs, and the geometry view renders a picture or shows a
 * placeholder. Each test opens a BrowseSession so that the shared searcher is registered as in a
 * real browse. It then builds and drives the controls on an STA thread through TestSupport.onSta.
 * Products come from item, which looks an id up in that searcher before wrapping it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BrowserControlLib;
using ElmeTroSrv;
using QProductBrowse.Common;
using QProductBrowse.Properties;
using Xunit;

namespace QProductBrowse.Tests
{
    public class PresentationTests
    {
        // Facts of the sample catalog: a size with process data and geometry, a family with neither.
        const string PROCESS_PRODUCT = "S-ACME-RD-125";
        const string PLAIN_PRODUCT = "F-NA-SW";

        /// <summary>
        /// Needs a live BrowseSession, because the lookup goes through the shared searcher that the
        /// session registers.
        /// </summary>
        static CProductItem item(string id)
        {
            var psi = new CProductSearchItem { id = id };
            CProductSearchItem owner = null;
            CProductSearchItem[] siblings = null;
            // The search item starts with only its id and is passed by ref. A false result fails
            // the test here, so an id missing from the catalog never reaches the controls.
            Assert.True(CProductSearchManager.instance.productSearcher.getOwnerAndSiblingNodesOf(ref psi, ref owner, ref siblings));
            return new CProductItem(psi);
        }

        static TabPage[] diagramTabs(CProductView pv)
        {
            // Diagram tabs are picked out by name from all of the tabs, so the count reflects only
            // the tabs the last display left.
            return pv.tabControl.TabPages.Cast<TabPage>().Where(tp => tp.Name.Contains("m_tabPageDiagram")).ToArray();
        }

        // Properties in the grid ("value unit" under the catalog's category), a diagram tab per process,
        // none for a product without processes, reset empties the grid.
        [Fact]
        public void tabControlShowsPropertiesAndDiagramTabs()
        {
            using (new BrowseSession(TestSupport.settings()))
            {
                TestSupport.onSta(() =>
                {
                    using (var pv = new CProductView())
                    {
                        var ctl = new CProductTabControl(pv);
                        ctl.display(item(PROCESS_PRODUCT));
                        PropertyDescriptor weight = TypeDescriptor.GetProperties(pv.propertyGrid.SelectedObject)
                            .Cast<PropertyDescriptor>().Single(p => p.DisplayName == "Weight");
                        Assert.Equal("1.8 kg", weight.GetValue(pv.propertyGrid.SelectedObject));
                        Assert.Equal("Construction", weight.Category);
                        TabPage tab = Assert.Single(diagramTabs(pv));
                        Assert.NotNull(((CDiagramInfoField)tab.Controls[0]).diagramImage);

                        ctl.display(item(PLAIN_PRODUCT));
                        Assert.NotEmpty(TypeDescriptor.GetProperties(pv.propertyGrid.SelectedObject));
                        Assert.Empty(diagramTabs(pv));

                        ctl.reset();
                        Assert.Null(pv.propertyGrid.SelectedObject);
                    }
                });
            }
        }

        // The geometry view renders a product with geometry at its size, else shows the no-preview picture.
        [Fact]
        public void geometryViewShowsRenderedImageOrPlaceholder()
        {
            using (new BrowseSession(TestSupport.settings()))
            {
                TestSupport.onSta(() =>
                {
                    using (var gc = new CGeometryControl { Size = new Size(123, 77) })
                    {
                        var view = new CGeometryViewControl(gc);
                        view.display(item(PROCESS_PRODUCT));
                        // A rendered picture fills the client area of the 123 by 77 control.
                        // ToArgb compares the corner pixel with the background colour by value
                        // alone, since Color equality also compares names.
                        Assert.Equal(gc.ClientSize, gc.Image.Size);
                        Assert.Equal(CGeometryControl.gmBackgroundColor().ToArgb(), ((Bitmap)gc.Image).GetPixel(0, 0).ToArgb());

                        view.display(item(PLAIN_PRODUCT));
                        // The placeholder is recognised by the size of the no-preview resource
                        // image rather than by the control's size.
                        Assert.Equal(images.no_preview_available.Size, gc.Image.Size);

                        view.reset();
                        Assert.Null(gc.Image);
                    }
                });
            }
        }
    }
}
