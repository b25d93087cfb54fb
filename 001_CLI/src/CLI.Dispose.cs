/*
 * Release helpers for the three wrappers. Each frees its native object only when m_bMasterInstance
 * is set and the pointer is non-null, then clears the pointer, so repeated calls do nothing.
 */
namespace CLI
{
    public unsafe partial class IfcItem
    {
        /// <summary>
        /// Frees the native item when this object allocated it, once: the pointer is cleared.
        /// </summary>
        private void ReleaseItem()
        {
            if (m_bMasterInstance && m_pItem != null)
            {
                // The parts go first: their texts and records are reachable only through the
                // item's list.
                Module1.DestroyP21Item(m_pItem);
                Module1.delete(m_pItem);
                m_pItem = null;
            }
        }
    }

    public unsafe partial class IfcRootInstance
    {
        private void ReleaseInstance()
        {
            if (m_bMasterInstance && m_pRootInstance != null)
            {
                // Only the struct is freed here, not the text that m_pszData points to.
                Module1.delete(m_pRootInstance);
                m_pRootInstance = null;
            }
        }
    }

    public unsafe partial class IfcRootEntity
    {
        private void ReleaseEntity()
        {
            if (m_bMasterInstance && m_pRootEntity != null)
            {
                Module1.delete(m_pRootEntity);
                m_pRootEntity = null;
            }
        }
    }
}
