// Stand-in for ElmeTroSrv.CUnits of the maker's product database service: conversion factors, decimals
// and labels of the unit ids.
using System.Collections.Generic;

namespace ElmeTroSrv
{
    public static class CUnits
    {
        class CUnit
        {
            public string quantity, label, asciiLabel;
            public double factor, offset;
            public int decimals;

            public CUnit(string q, double f, string l, string a, int d, double o = 0)
            {
                quantity = q; factor = f; label = l; asciiLabel = a; decimals = d; offset = o;
            }
        }

        // factor and offset give the value in the quantity's base unit: base = value * factor + offset
        // (flow l/s, velocity m/s, pressure Pa, length mm, mass kg, power kW, temperature °C).
        static readonly Dictionary<unitId, CUnit> sm_units = new Dictionary<unitId, CUnit>() {
            { unitId.UNIT_qvLs, new CUnit("flow", 1, "l/s", "l/s", 1) },
            { unitId.unit_cfm, new CUnit("flow", 0.47194745, "cfm", "cfm", 0) },
            { unitId.unit_m3h, new CUnit("flow", 1 / 3.6, "m³/h", "m3/h", 0) },
            { unitId.unit_ms, new CUnit("velocity", 1, "m/s", "m/s", 1) },
            { unitId.unit_passPerSec, new CUnit("velocity", 0.3048, "ft/s", "ft/s", 1) },
            { unitId.unit_Pa, new CUnit("pressure", 1, "Pa", "Pa", 0) },
            { unitId.unit_kPa, new CUnit("pressure", 1000, "kPa", "kPa", 2) },
            { unitId.unit_inWc, new CUnit("pressure", 249.08891, "in. w.c.", "in. w.c.", 2) },
            { unitId.unit_psi, new CUnit("pressure", 6894.757, "psi", "psi", 2) },
            { unitId.unit_mm, new CUnit("length", 1, "mm", "mm", 0) },
            { unitId.unit_m, new CUnit("length", 1000, "m", "m", 3) },
            { unitId.unit_in, new CUnit("length", 25.4, "in", "in", 1) },
            { unitId.unit_kg, new CUnit("mass", 1, "kg", "kg", 1) },
            { unitId.unit_lb, new CUnit("mass", 0.45359237, "lb", "lb", 1) },
            { unitId.unit_kW, new CUnit("power", 1, "kW", "kW", 2) },
            { unitId.unit_hp, new CUnit("power", 0.7456999, "hp", "hp", 2) },
            { unitId.unit_Bhp, new CUnit("power", 0.7456999, "bhp", "bhp", 2) },
            { unitId.unit_degC, new CUnit("temperature", 1, "°C", "degC", 1) },
            { unitId.unit_degF, new CUnit("temperature", 5.0 / 9.0, "°F", "degF", 1, -32 * 5.0 / 9.0) },
            { unitId.unit_dB, new CUnit("sound", 1, "dB(A)", "dB(A)", 0) },
            { unitId.unit_exa, new CUnit("exa", 1, "exa", "exa", 0) }
        };

        /// <summary>
        /// Converts value in place between two units of the same quantity; false (value unchanged)
        /// for an unknown unit or units of different quantities.
        /// </summary>
        public static bool convertValue(ref double value, unitId from, unitId to)
        {
            CUnit f, t;
            if (!sm_units.TryGetValue(from, out f) || !sm_units.TryGetValue(to, out t) || f.quantity != t.quantity)
                return false;
            if (from != to)
                value = (value * f.factor + f.offset - t.offset) / t.factor;
            return true;
        }

        public static int defaultCountOfDesimal(unitId unit)
        {
            CUnit u;
            return sm_units.TryGetValue(unit, out u) ? u.decimals : 0;
        }

        /// <summary>The unit's label; with ascii true, one without special characters.</summary>
        public static bool getUnitLabel(unitId unit, ref string label, bool ascii)
        {
            CUnit u;
            if (!sm_units.TryGetValue(unit, out u))
                return false;
            label = ascii ? u.asciiLabel : u.label;
            return true;
        }
    }
}
