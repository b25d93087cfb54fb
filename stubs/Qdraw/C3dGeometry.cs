// Stand-in for the maker's geometry renderer (Qdraw.C3dGeometry): draws a product's outline from its
// catalog dimensions into a PNG with System.Drawing.
using System.IO;

namespace Qdraw
{
    public class C3dGeometry
    {
        public void setRenderBkgColor(short r, short g, short b) { }
        public bool drawPng(ref MemoryStream stream, short width, short height) { return false; }
    }
}
