/*
 * Holds the unit chosen for each kind of quantity, such as air and liquid flow, pressure drop,
 * velocity, length, mass, power, temperature and volume, and converts or formats values using
 * those choices. A shared instance is created lazily through the static accessor, and further
 * instances can be copied from it with Clone. A new instance always starts from the built-in
 * defaults, so the conversion methods treat a fresh instance as the reference point. The actual
 * unit arithmetic and decimal counts come from the ElmeTroSrv library.
 */
using System;
using ElmeTroSrv;

namespace QProductBrowse.Common
{
    public class CUnits : ICloneable
    {
        #region fields

        /// <summary>
        /// Backing store for the shared instance; it stays null until the accessor below is first
        /// read.
        /// </summary>
        private static CUnits sm_current;

        #endregion

        #region ctor

        public CUnits() 
        {
            // Every instance, including the temporary ones the conversion methods create, starts
            // from the same fixed defaults.
            initDefaults();
        }

        #endregion

        #region static props

        /// <summary>
        /// Repeated reads return the same object, so changes made to it are seen by every caller
        /// that uses this accessor.
        /// </summary>
        public static CUnits current
        {
            get
            {
                if (sm_current == null)
                {
                    sm_current = new CUnits();
                }

                return sm_current;
            }
        }

        #endregion

        #region props

        public unitId airQvUnitId { get; set; }

        public unitId airVeUnitId { get; set; }

        public unitId airDpUnitId { get; set; }

        public unitId lengthUnitId { get; set; }

        public unitId liqQvUnitId { get; set; }

        public unitId liqDpUnitId { get; set; }

        public unitId liqVeUnitId { get; set; }

        public unitId lpUnitId { get; set; }

        public unitId massUnitId { get; set; }

        public unitId powerUnitId { get; set; }

        public unitId tempUnitId { get; set; }

        public unitId volUnitId { get; set;}


        #endregion

        #region public methods

        #region ICloneable Members

        public virtual object Clone()
        {
            // The constructor first sets defaults, then the initializer overwrites all twelve unit
            // properties, so the copy matches this instance. Changing the copy later does not
            // alter the original.
            CUnits units = new CUnits() {
                airQvUnitId = this.airQvUnitId,
                airVeUnitId = this.airVeUnitId,
                airDpUnitId = this.airDpUnitId,
                lengthUnitId = this.lengthUnitId,
                liqQvUnitId = this.liqQvUnitId,
                liqDpUnitId = this.liqDpUnitId,
                liqVeUnitId = this.liqVeUnitId,
                lpUnitId = this.lpUnitId,
                massUnitId = this.massUnitId,
                powerUnitId = this.powerUnitId,
                tempUnitId = this.tempUnitId,
                volUnitId = this.volUnitId
            };
            
            return units;
        }

        #endregion

        /// <summary>
        /// Converts a flow value in place between the chosen unit and the default unit. With
        /// toDefault true the value goes from the chosen unit to the default one, otherwise the
        /// other way. Fan, vacuum and well-fan processes use the air unit and every other process
        /// uses the liquid unit. The result is whatever ElmeTroSrv.CUnits.convertValue returns.
        /// </summary>
        public bool convertQvUnits(processId process, bool toDefault, ref double value)
        {
            // A fresh instance carries only the initDefaults values, so "default" here means those
            // fixed units, not the shared instance's current choices.
            CUnits defaultUnits = new CUnits();
            unitId curUnitId = 0;
            unitId defUnitId = 0;

            // Only these three processes use the air units; any other process value falls to the
            // liquid branch.
            if (process == processId.proc_fan || process == processId.proc_vacuum || process == processId.proc_wellFan)
            {
                defUnitId = defaultUnits.airQvUnitId;
                curUnitId = this.airQvUnitId;
            }
            else
            {
                defUnitId = defaultUnits.liqQvUnitId;
                curUnitId = this.liqQvUnitId;
            }

            // The source and target swap with toDefault. With an air process and toDefault true,
            // the value goes from this.airQvUnitId to the default unit_cfm. If both ids are equal,
            // the call converts a unit to itself.
            return ElmeTroSrv.CUnits.convertValue(ref value, toDefault ? curUnitId : defUnitId, toDefault ? defUnitId : curUnitId);
        }

        /// <summary>
        /// Works like convertQvUnits but picks the pressure-drop units, with defaults unit_inWc for
        /// air and unit_psi for liquid.
        /// </summary>
        public bool convertDpUnits(processId process, bool toDefault, ref double value)
        {
            CUnits defaultUnits = new CUnits();
            unitId curUnitId = 0;
            unitId defUnitId = 0;

            if (process == processId.proc_fan || process == processId.proc_vacuum || process == processId.proc_wellFan)
            {
                defUnitId = defaultUnits.airDpUnitId;
                curUnitId = this.airDpUnitId;
            }
            else
            {
                defUnitId = defaultUnits.liqDpUnitId;
                curUnitId = this.liqDpUnitId;
            }

            return ElmeTroSrv.CUnits.convertValue(ref value, toDefault ? curUnitId : defUnitId, toDefault ? defUnitId : curUnitId);
        }

        /// <summary>
        /// Works like convertQvUnits but picks the velocity units; both default velocity units are
        /// unit_passPerSec.
        /// </summary>
        public bool convertVeUnits(processId process, bool toDefault, ref double value)
        {
            CUnits defaultUnits = new CUnits();
            unitId curUnitId = 0;
            unitId defUnitId = 0;

            if (process == processId.proc_fan || process == processId.proc_vacuum || process == processId.proc_wellFan)
            {
                defUnitId = defaultUnits.airVeUnitId;
                curUnitId = this.airVeUnitId;
            }
            else
            {
                defUnitId = defaultUnits.liqVeUnitId;
                curUnitId = this.liqVeUnitId;
            }

            return ElmeTroSrv.CUnits.convertValue(ref value, toDefault ? curUnitId : defUnitId, toDefault ? defUnitId : curUnitId);
        }

        /// <summary>
        /// Only the decimal count depends on the chosen unit; the value is not converted, so
        /// callers pass a value already in that unit.
        /// </summary>
        public string qvToString(processId process, double value)
        {
            unitId curUnitId = 0;

            if (process == processId.proc_fan || process == processId.proc_vacuum || process == processId.proc_wellFan)
            {
                curUnitId = this.airQvUnitId;
            }
            else
            {
                curUnitId = this.liqQvUnitId;
            }

            // Builds a fixed-point format string from the library's decimal count for the unit.
            // For a count of 2 it becomes "F2", and 3.14159 is written as "3.14" under the current
            // culture.
            return value.ToString(string.Format("F{0}", ElmeTroSrv.CUnits.defaultCountOfDesimal(curUnitId)));
        }

        /// <summary>
        /// Picks the air or liquid pressure-drop unit by process, then formats the value the same
        /// way as qvToString.
        /// </summary>
        public string dpToString(processId process, double value)
        {
            unitId curUnitId = 0;

            if (process == processId.proc_fan || process == processId.proc_vacuum || process == processId.proc_wellFan)
            {
                curUnitId = this.airDpUnitId;
            }
            else
            {
                curUnitId = this.liqDpUnitId;
            }

            return value.ToString(string.Format("F{0}", ElmeTroSrv.CUnits.defaultCountOfDesimal(curUnitId)));
        }

        /// <summary>
        /// Picks the air or liquid velocity unit by process, then formats the value the same way as
        /// qvToString.
        /// </summary>
        public string veToString(processId process, double value)
        {
            unitId curUnitId = 0;

            if (process == processId.proc_fan || process == processId.proc_vacuum || process == processId.proc_wellFan)
            {
                curUnitId = this.airVeUnitId;
            }
            else
            {
                curUnitId = this.liqVeUnitId;
            }

            return value.ToString(string.Format("F{0}", ElmeTroSrv.CUnits.defaultCountOfDesimal(curUnitId)));
        }

        #endregion

        #region private methods

        /// <summary>
        /// These values are the baseline the conversion methods convert to and from, so changing
        /// one changes what every toDefault conversion produces.
        /// </summary>
        private void initDefaults()
        {
            this.airQvUnitId = unitId.unit_cfm;
            this.airVeUnitId = unitId.unit_passPerSec;
            this.airDpUnitId = unitId.unit_inWc;
            this.lengthUnitId = unitId.unit_in;
            this.liqQvUnitId = unitId.unit_cfm; 
            this.liqDpUnitId = unitId.unit_psi;
            this.liqVeUnitId = unitId.unit_passPerSec;
            this.lpUnitId = unitId.unit_Bhp;
            this.massUnitId = unitId.unit_lb;
            this.powerUnitId = unitId.unit_hp;
            this.tempUnitId = unitId.unit_degF;
            this.volUnitId = unitId.unit_exa;
        }

        #endregion
    }
}
