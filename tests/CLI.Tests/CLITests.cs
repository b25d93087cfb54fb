/*
 * Tests for the CLI wrappers over the native BSProLib types. They cover splitting an item string
 * into its top-level parts, entity wrappers that start unknown and survive a second Dispose,
 * reading an instance's data and type from a native struct, and copying point and vector
 * coordinates. The class is unsafe so tests can build native structs on the stack and pass their
 * addresses. The parts helper turns an item into a plain array for the Theory.
 */
using System;
using System.Runtime.InteropServices;
using CLI;
using Xunit;
using Native = BSProLib;

namespace CLI.Tests
{
    public unsafe class CLITests
    {
        /// <summary>
        /// Reads every part through count() and at(i), and disposes the item when done.
        /// </summary>
        private static string[] parts(string strItem)
        {
            using (IfcItem item = new IfcItem(strItem))
            {
                string[] result = new string[item.count()];
                for (int i = 0; i < result.Length; i++)
                    result[i] = item.at(i);
                return result;
            }
        }

        [Fact]
        public void item_splits_into_parts_and_frees_once()
        {
            // The outer parentheses hold a single top-level part: the whole coordinate list,
            // nested parentheses included.
            IfcItem item = new IfcItem("#12=IFCCARTESIANPOINT((0.,1.,2.));");
            Assert.Equal(1, item.count());
            Assert.Equal("(0.,1.,2.)", item.at(0));
            // A second Dispose has to be harmless: it must neither throw nor free the item again.
            item.Dispose();
            item.Dispose();
        }

        [Fact]
        public void entity_starts_unknown_and_wrappers_do_not_own_it()
        {
            IfcCartesianPoint point = new IfcCartesianPoint();
            Assert.False(point.isNull());
            Assert.False(point.isValid());
            Assert.Equal(0u, point.getInstanceNum());
            Assert.Equal(IFC_PartInstType.IFC__Unknown, point.getType());
            Assert.Equal("", point.getErrorString());
            // The wall wrapper is built from the point's pointer but does not own it, so the point
            // still answers after the wall is disposed.
            using (IfcWallType wall = new IfcWallType(point.getPtr()))
                Assert.Equal(IFC_PartInstType.IFC__Unknown, wall.getType());
            Assert.Equal(IFC_PartInstType.IFC__Unknown, point.getType());
            point.Dispose();
            point.Dispose();
            Assert.True(point.isNull());
        }

        [Fact]
        public void instance_gives_its_data_and_type()
        {
            // The data string lives in unmanaged memory, and the test frees it itself once the
            // using block has disposed the wrapper.
            Native.IfcRootInstance native;
            // The cast works only because the managed and native enums have matching values.
            native.m_enType = (Native.IFC_PartInstType)IFC_PartInstType.IFC_Direction;
            native.m_pszData = (sbyte*)Marshal.StringToHGlobalAnsi("(1.,0.,0.)");
            using (IfcRootInstance instance = new IfcRootInstance(&native))
            {
                Assert.Equal("(1.,0.,0.)", instance.getData());
                Assert.True(instance.@is(IFC_PartInstType.IFC_Direction));
                Assert.False(instance.@is(IFC_PartInstType.IFC_CartesianPoint));
            }
            Marshal.FreeHGlobal((IntPtr)native.m_pszData);
        }

        [Fact]
        public void point_and_vector_copy_the_coordinates()
        {
            Native.Point p = new Native.Point { x = 1, y = 2, z = 3 };
            Native.Vector v = new Native.Vector { x = 0, y = 0, z = -1 };
            Point point = new Point(&p);
            Vector vector = new Vector(&v);
            // Changing p after construction shows that the wrapper copied the coordinates instead
            // of reading through the pointer.
            p.x = 9;
            Assert.Equal(new[] { 1.0, 2.0, 3.0 }, new[] { point.x, point.y, point.z });
            Assert.Equal(new[] { 0.0, 0.0, -1.0 }, new[] { vector.x, vector.y, vector.z });
        }

        /// <summary>
        /// Quoted text keeps its commas, parentheses and doubled quotes, and nested lists stay one
        /// part. Empty and blank parts come out as "", surrounding blanks are trimmed, and empty
        /// input yields the single part "-".
        /// </summary>
        [Theory]
        [InlineData("IFCX(A, (B,(C,D)) ,E)", "A|(B,(C,D))|E")]
        [InlineData("IFCLABEL('a,b','it''s, (ok',x)", "'a,b'|'it''s, (ok'|x")]
        [InlineData("IFCX($,, ,'')", "$|||''")]
        [InlineData("  .T.  ", ".T.")]
        [InlineData("", "-")]
        public void parser_splits_top_level_parts(string strItem, string expected)
        {
            Assert.Equal(expected.Split('|'), parts(strItem));
        }
    }
}
