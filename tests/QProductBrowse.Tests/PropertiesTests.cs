/*
 * Tests the properties dialogs, the conversion of operating points to presentation units and the
 * process facts of property items against the sample catalog. Dialogs are driven through showing.
 * The call runs on an STA thread while a WinForms timer, ticking in the dialog's own message loop,
 * hands each newly visible form to a callback and then cancels it if it is still open, so the
 * modal call returns. The returned list of opened forms is how a test tells the sizes form from
 * the properties form or an error box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using ElmeTroSrv;
using QProductBrowse.Common;
using QProductBrowse.Interfaces;
using QProductBrowse.Properties;
using QProductProperties;
using Xunit;
using CUnits = QProductBrowse.Common.CUnits;

namespace QProductBrowse.Tests
{
    public class PropertiesTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so every test points the service at the
        /// sample catalog before it runs.
        /// </summary>
        public PropertiesTests()
        {
            QpdSrv.setContentFolder(TestSupport.catalogFolder);
        }

        // A family with sizes opens the sizes form; the size chosen there comes back.
        [Fact]
        public void familyPropertiesListsSizesAndReturnsTheChosenOne()
        {
            string sizeId = null;
            CConnectionSize conSize = null;
            bool ok = false;
            string[] listed = null;
            List<Form> opened = showing(
                () => ok = CProductProperties.familyProperties(null, partClassId.partATVConical, 0, "F-ACME-RD",
                    ref sizeId, ref conSize, CProcessInfo.empty, true),
                f =>
                {
                    var sizes = (ListBox)find(f, "m_lstSizes");
                    listed = sizes.Items.Cast<object>().Select(o => o.ToString()).ToArray();
                    // Index 1 is the second listed size, RD-160, which the asserts below expect
                    // back as the chosen id and as a round connection of diameter 160.
                    sizes.SelectedIndex = 1;
                    ((Button)find(f, "m_btnSelect")).PerformClick();
                });

            Assert.Equal("CProductPropertiesSizesForm", opened.Single().GetType().Name);
            Assert.Equal(new[] { "RD-125", "RD-160", "RD-200" }, listed);
            Assert.True(ok);
            Assert.Equal("S-ACME-RD-160", sizeId);
            Assert.True(conSize.round);
            Assert.Equal(160, conSize.diameter);
        }

        // A size opens the properties form with its catalog properties and, as the catalog gives
        // them, both tool links; a family without sizes and without tools shows no links.
        [Theory]
        [InlineData("F-ACME-RD", "S-ACME-RD-160", "Material", "galvanised steel", true)]
        [InlineData("F-NA-SW", null, "Material", "aluminium", false)]
        public void propertiesFormShowsPropertiesAndAvailableLinks(string familyId, string sizeId, string name, string value, bool links)
        {
            string shown = null;
            bool webLink = false, designSw = false;
            List<Form> opened = showing(
                () =>
                {
                    // A null size id takes the family branch, whose ref results the test ignores;
                    // conSizeNone receives the connection size.
                    if (sizeId != null)
                        CProductProperties.sizeProperties(null, partClassId.partATVConical, 0, familyId, sizeId, null);
                    else
                        CProductProperties.familyProperties(null, partClassId.partATVRectangular, 0, familyId,
                            ref sizeId, ref conSizeNone, CProcessInfo.empty, true);
                },
                f =>
                {
                    object item = ((PropertyGrid)find(f, "propertyGrid")).SelectedObject;
                    PropertyDescriptor pd = TypeDescriptor.GetProperties(item).Cast<PropertyDescriptor>().First(p => p.DisplayName == name);
                    shown = (string)pd.GetValue(item);
                    webLink = find(f, "m_lblManuLink").Visible;
                    designSw = find(f, "m_lblManuTool").Visible;
                });

            Assert.Equal("CProductPropertiesForm", opened.Single().GetType().Name);
            Assert.Equal(value, shown);
            Assert.Equal(links, webLink);
            Assert.Equal(links, designSw);
        }

        // An unknown family ends in the error message and no properties dialog.
        [Fact]
        public void unknownFamilyShowsTheErrorMessageOnly()
        {
            string sizeId = null;
            bool ok = true;
            List<Form> opened = showing(
                () => ok = CProductProperties.familyProperties(null, partClassId.partATVConical, 0, "F-NO-SUCH",
                    ref sizeId, ref conSizeNone, CProcessInfo.empty, true),
                f => { });

            Assert.False(ok);
            // The only form opened is the message box titled with the error topic, so no
            // properties dialog was shown.
            Assert.Equal(Resources.DlgTopicMC, opened.Single().Text);
        }

        // An operating point in the units of two unit settings; cooling takes the liquid units.
        [Fact]
        public void operationPointInPresentationUnits()
        {
            var air = new COperationPoint(processId.processAirTerminal, 50, 38, 2.5f, 6, 28);
            var cooling = new COperationPoint(processId.processCooling, 50, 38, 2.5f, 6, 28);
            float qv, dp, ve;

            air.getPresentationValues(out qv, out dp, out ve, new CUnits());
            // With the default units, 105.94 is 50 l/s in cfm, 0.153 is 38 Pa in inches of water
            // and 8.202 is 2.5 m/s in feet per second.
            Assert.Equal(new[] { 105.94, 0.153, 8.202 }, new double[] { qv, dp, ve }, new Near());

            var si = new CUnits { airQvUnitId = unitId.unit_m3h, airDpUnitId = unitId.unit_Pa, airVeUnitId = unitId.unit_ms, liqDpUnitId = unitId.unit_kPa };
            air.getPresentationValues(out qv, out dp, out ve, si);
            // 50 l/s times 3.6 gives 180 m3/h; pressure and velocity keep their values in Pa and
            // m/s.
            Assert.Equal(new[] { 180, 38, 2.5 }, new double[] { qv, dp, ve }, new Near());
            cooling.getPresentationValues(out qv, out dp, out ve, si);
            // Cooling pressure takes liqDpUnitId, so 38 Pa becomes 0.038 kPa where air would stay
            // at 38 Pa.
            Assert.Equal(0.038, dp, 3);
        }

        // The process facts the hosted view models read, of a flow product and of one without processes.
        [Fact]
        public void processFactsOfFlowProductAndOfOneWithout()
        {
            const processId AT = processId.processAirTerminal;
            var flow = CProductPropertiesItemFactory.createItem(partClassId.partATVConical, "F-ACME-RD", "S-ACME-RD-160", null, CProcessInfo.empty);
            Assert.True(CProductItemUtils.isFlowProductItem(flow.productItem));
            Assert.Equal(AT, Assert.Single(flow.processInfo.processIds));
            Assert.True(flow.processInfo.flowProduct.hasAdjustment(AT));
            Assert.True(flow.processInfo.flowProduct.hasSoundData(AT));
            Assert.True(flow.hasSoundData(AT));
            COperationPoint op;
            Assert.True(((IProcessProduct)flow).getOperationPoint(AT, out op));
            Assert.Equal(50, op.qv_ls);

            var none = CProductPropertiesItemFactory.createItem(partClassId.partATVRectangular, "F-NA-SW", null, null, CProcessInfo.empty);
            Assert.Empty(none.processInfo.processIds);
            Assert.False(none.processInfo.flowProduct.hasAdjustment(AT));
            Assert.False(none.hasSoundData(AT));
            Assert.False(((IProcessProduct)none).getOperationPoint(AT, out op));
        }

        class Near : IEqualityComparer<double>
        {
            /// <summary>
            /// The tolerance is 1% of x, but at least 0.01 when |x| is below 1. For 105.94 any y
            /// within about 1.06 matches; for 0.153 any y within 0.01 matches.
            /// </summary>
            public bool Equals(double x, double y) { return Math.Abs(x - y) < 0.01 * Math.Max(1, Math.Abs(x)); }
            public int GetHashCode(double d) { return 0; }
        }

        /// <summary>
        /// Receives the connection size from calls whose result the tests ignore; the tests never
        /// read it.
        /// </summary>
        static CConnectionSize conSizeNone;

        static Control find(Form f, string name)
        {
            // Single fails the test when the name matches no control or more than one.
            return f.Controls.Find(name, true).Single();
        }

        // Runs the call on a UI thread; each dialog it opens is handed to onOpen and then closed.
        static List<Form> showing(Action call, Action<Form> onOpen)
        {
            var opened = new List<Form>();
            TestSupport.onSta(() =>
            {
                // A WinForms timer ticks on this thread's message loop, which the modal dialog
                // keeps running while call is blocked.
                using (var timer = new Timer { Interval = 200 })
                {
                    timer.Tick += (s, e) =>
                    {
                        // ToList takes a snapshot of the open forms, since onOpen may close or
                        // open forms during the loop. Forms already handled are skipped on later
                        // ticks.
                        foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !opened.Contains(f)).ToList())
                        {
                            opened.Add(f);
                            onOpen(f);
                            // A form closed by a button in onOpen already has a result; otherwise
                            // Cancel closes the modal dialog so that call can return.
                            if (f.DialogResult == DialogResult.None)
                                f.DialogResult = DialogResult.Cancel;
                        }
                    };
                    // The timer is started before call, because call does not return until its
                    // dialogs close.
                    timer.Start();
                    call();
                }
            });
            return opened;
        }
    }
}
