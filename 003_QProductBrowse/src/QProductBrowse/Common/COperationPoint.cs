using ElmeTroSrv;

namespace QProductBrowse.Common
{
    /// <summary>
    /// Operating point of one process of a product as the service solved it: flow in l/s, pressure
    /// drop in Pa, velocity in m/s, the adjustment and the total sound level.
    /// </summary>
    public class COperationPoint
    {
        public COperationPoint(processId process, float qv_ls, float dp_pa, float ve_ms, float adjustment, float totalSound)
        {
            this.process = process;
            this.qv_ls = qv_ls;
            this.dp_pa = dp_pa;
            this.ve_ms = ve_ms;
            this.adjustment = adjustment;
            this.totalSound = totalSound;
        }

        public processId process { get; private set; }

        public float qv_ls { get; private set; }

        public float dp_pa { get; private set; }

        public float ve_ms { get; private set; }

        public float adjustment { get; private set; }

        public float totalSound { get; private set; }

        /// <summary>
        /// Flow, pressure drop and velocity in the units chosen in the given set: the liquid units for
        /// cooling and heating, the air units for every other process.
        /// </summary>
        public void getPresentationValues(out float qv, out float dp, out float ve, CUnits units)
        {
            bool liquid = process == processId.processCooling || process == processId.processHeating;

            qv = convert(qv_ls, unitId.UNIT_qvLs, liquid ? units.liqQvUnitId : units.airQvUnitId);
            dp = convert(dp_pa, unitId.unit_Pa, liquid ? units.liqDpUnitId : units.airDpUnitId);
            ve = convert(ve_ms, unitId.unit_ms, liquid ? units.liqVeUnitId : units.airVeUnitId);
        }

        private static float convert(float value, unitId from, unitId to)
        {
            double v = value;
            ElmeTroSrv.CUnits.convertValue(ref v, from, to);
            return (float)v;
        }
    }
}
