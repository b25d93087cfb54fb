/*
 * Each of the three setters overwrites one group of unit fields on CUnits.current (air, liquid or
 * radiator) and leaves the other groups unchanged; a later call replaces the values of an earlier
 * one.
 */
using ElmeTroSrv;

namespace QProductBrowse.Common
{
    /// <summary>
    /// The units in which the host wants process values shown. They are kept in CUnits.current.
    /// </summary>
    internal static class CProcessPresentation
    {
        /// <summary>
        /// All arguments have the same unitId type, so passing them in the wrong order still
        /// compiles but stores each unit in the wrong field.
        /// </summary>
        public static void setVentilationPresentationUnits(unitId qvUnit, unitId dpUnit, unitId veUnit)
        {
            CUnits.current.airQvUnitId = qvUnit;
            CUnits.current.airDpUnitId = dpUnit;
            CUnits.current.airVeUnitId = veUnit;
        }

        public static void setPipingPresentationUnits(unitId qvUnit, unitId dpUnit, unitId veUnit)
        {
            CUnits.current.liqQvUnitId = qvUnit;
            CUnits.current.liqDpUnitId = dpUnit;
            CUnits.current.liqVeUnitId = veUnit;
        }

        public static void setRadiatorPresentationUnits(unitId massUnit, unitId powerUnit, unitId tempUnit, unitId volUnit)
        {
            CUnits.current.massUnitId = massUnit;
            CUnits.current.powerUnitId = powerUnit;
            CUnits.current.tempUnitId = tempUnit;
            CUnits.current.volUnitId = volUnit;
        }
    }
}
