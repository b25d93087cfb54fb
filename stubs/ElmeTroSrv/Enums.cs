// Stand-in for the enums of the maker's product database service (ElmeTroSrv), which no registry serves.
// Values are cast to and from int by the browser (criteria strings, part class lists).

namespace ElmeTroSrv
{
    public enum partClassId
    {
        PC_AHU = 1,
        partATVConical,
        partATVConLouvred,
        partATVRectangular,
        partATVRectLouvred,
        partFMBoxSizeCon,
        partFMBoxSizeRect
    }

    /// <summary>0 means no process.</summary>
    public enum processId
    {
        processCooling = 1,
        processHeating,
        processSupplyAir,
        processExtractAir,
        processAirTerminal,
        proc_fan,
        proc_vacuum,
        proc_wellFan
    }

    /// <summary>0 means no unit.</summary>
    public enum unitId
    {
        unit_cfm = 1,
        unit_passPerSec,
        unit_inWc,
        unit_in,
        unit_psi,
        unit_Bhp,
        unit_lb,
        unit_hp,
        unit_degF,
        unit_exa,
        UNIT_qvLs,
        unit_m3h,
        unit_Pa,
        unit_kPa,
        unit_ms,
        unit_mm,
        unit_m,
        unit_kg,
        unit_kW,
        unit_degC,
        unit_dB
    }

    public enum dataSourceIds
    {
        cloud,
        local,
        MAGIMASTER_GLOBAL
    }

    public enum disciplineId
    {
        ventilation,
        piping
    }

    public enum searchCriteriaId
    {
        N_CODE,
        N_DESC,
        QK,
        C_MANUFACTURER,
        C_ADD_ATTR,
        QR_QV,
        QR_DP,
        QR_QVO,
        QR_DPO,
        QR_LPA,
        ED_INSTALLATION,
        ED_ADJUSTABLE,
        ED_IP,
        PP_CONNECTION_SIZE,
        PP_LENGTH,
        PP_WIDTH,
        PP_HEIGHT,
        DI_DIAL_ALGORITHM
    }
}
