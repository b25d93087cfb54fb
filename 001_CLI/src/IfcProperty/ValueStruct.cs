/*
 * Holds one property value as a measure kind plus slots for a double, string, int, bool and
 * logical; its dispose pattern and finalizer release nothing.
 */
using System;

namespace CLI.IfcProperty
{
    public class ValueStruct : IDisposable
    {
        public IfcUnit.enumMeasure m_enMeasure;

        public double m_dValue;

        public string m_strValue;

        public int m_nValue;

        public bool m_bValue;

        public logical m_lValue;

        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~ValueStruct()
        {
            Dispose(false);
        }
    }
}
