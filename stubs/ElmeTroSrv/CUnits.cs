// Stand-in for ElmeTroSrv.CUnits of the maker's product database service: conversion factors, decimals
// and labels of the unit ids.

namespace ElmeTroSrv
{
    public static class CUnits
    {
        public static bool convertValue(ref double value, unitId from, unitId to) { return from == to; }
        public static int defaultCountOfDesimal(unitId unit) { return 1; }
        public static bool getUnitLabel(unitId unit, ref string label, bool ascii) { label = ""; return false; }
    }
}
