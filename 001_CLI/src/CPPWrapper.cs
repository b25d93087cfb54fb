/*
 * Declares integer-backed enums and small value structs spread over several namespaces, with no
 * methods, shared state or required call order. Every enum member is given its number explicitly,
 * so the integer that a name stands for does not depend on where the line sits. The structs in
 * CLI.IfcUnitType pair one of the unit enums declared beside them with a prefix from
 * CLI.IfcUnit.enumUnitPrefix. Zero-initialised values matter throughout: C# fills enum fields with
 * 0, and the member holding 0 differs from enum to enum.
 */
using System;


namespace CLI
{
    /// <summary>
    /// The 215 members take every integer from 0 to 214 exactly once. They are numbered in the
    /// order of their names sorted without regard to case, which is why IFC__Error and IFC__Unknown
    /// land at 8 and 9 rather than at either end. A new name slotted into that sorted order would
    /// need either a fresh number or a shift of every later value.
    /// </summary>
    public enum IFC_PartInstType : int
    {
        DATA = 0,
        END_ISO_10303_21 = 1,
        ENDSEC = 2,
        FILE_DESCRIPTION = 3,
        FILE_NAME = 4,
        FILE_SCHEMA = 5,
        HEADER = 6,
        IFC_2dCompositeCurve = 7,
        IFC__Error = 8,
        IFC__Unknown = 9,
        IFC_ActuatorType = 10,
        IFC_AirTerminalType = 11,
        IFC_AirToAirHeatRecoveryType = 12,
        IFC_AlarmType = 13,
        IFC_Application = 14,
        IFC_ArbitraryClosedProfileDef = 15,
        IFC_ArbitraryOpenProfileDef = 16,
        IFC_ArbitraryProfileDefWithVoids = 17,
        IFC_Axis2Placement2D = 18,
        IFC_Axis2Placement3D = 19,
        IFC_Beam = 20,
        IFC_BoilerType = 21,
        IFC_BooleanClippingResult = 22,
        IFC_BoundingBox = 23,
        IFC_Building = 24,
        IFC_BuildingElementProxy = 25,
        IFC_BuildingStorey = 26,
        IFC_CableCarrierFittingType = 27,
        IFC_CableCarrierSegmentType = 28,
        IFC_CableSegmentType = 29,
        IFC_CartesianPoint = 30,
        IFC_CartesianTransformationOperator3D = 31,
        IFC_CartesianTransformationOperator3DnonUniform = 32,
        IFC_Circle = 33,
        IFC_CircleHollowProfileDef = 34,
        IFC_CircleProfileDef = 35,
        IFC_Classification = 36,
        IFC_ClassificationReference = 37,
        IFC_ClosedShell = 38,
        IFC_CoilType = 39,
        IFC_ColourRGB = 40,
        IFC_Column = 41,
        IFC_ComplexProperty = 42,
        IFC_CompositeCurve = 43,
        IFC_CompositeCurveSegment = 44,
        IFC_ConnectedFaceSet = 45,
        IFC_ConnectionCurveGeometry = 46,
        IFC_ConnectionSurfaceGeometry = 47,
        IFC_ControllerType = 48,
        IFC_ConversionBasedUnit = 49,
        IFC_CooledBeamType = 50,
        IFC_Covering = 51,
        IFC_CurtainWall = 52,
        IFC_CurveBoundedPlane = 53,
        IFC_CurveStyle = 54,
        IFC_DamperType = 55,
        IFC_DerivedUnit = 56,
        IFC_DerivedUnitElement = 57,
        IFC_DimensionalExponents = 58,
        IFC_Direction = 59,
        IFC_DistributionChamberElement = 60,
        IFC_DistributionChamberElementType = 61,
        IFC_DistributionControlElement = 62,
        IFC_DistributionPort = 63,
        IFC_Door = 64,
        IFC_DoorLininigProperties = 65,
        IFC_DoorPanelProperties = 66,
        IFC_DoorStyle = 67,
        IFC_DuctFittingType = 68,
        IFC_DuctSegmentType = 69,
        IFC_DuctSilencerType = 70,
        IFC_ElectricalCircuit = 71,
        IFC_ElectricApplianceType = 72,
        IFC_ElectricDistributionBoardType = 73,
        IFC_ElectricDistributionPoint = 74,
        IFC_ElectricHeaterType = 75,
        IFC_ElectricMotorType = 76,
        IFC_ElementQuantity = 77,
        IFC_EnergyConversionDevice = 78,
        IFC_ExtrudedAreaSolid = 79,
        IFC_Face = 80,
        IFC_FaceBasedSurfaceModel = 81,
        IFC_FaceBound = 82,
        IFC_FaceOuterBound = 83,
        IFC_FacetedBrep = 84,
        IFC_FanType = 85,
        IFC_FilterType = 86,
        IFC_FireSuppressionTerminalType = 87,
        IFC_Floor = 88,
        IFC_FlowController = 89,
        IFC_FlowFitting = 90,
        IFC_FlowInstrumentType = 91,
        IFC_FlowMeterType = 92,
        IFC_FlowMovingDevice = 93,
        IFC_FlowSegment = 94,
        IFC_FlowStorageDevice = 95,
        IFC_FlowTerminal = 96,
        IFC_FlowTreatmentDevice = 97,
        IFC_FlowTreatmentDeviceType = 98,
        IFC_FurnishingElement = 99,
        IFC_FurnishingElementType = 100,
        IFC_GeometricCurveSet = 101,
        IFC_GeometricRepresentationContext = 102,
        IFC_GeometricRepresentationSubContext = 103,
        IFC_GeometricSet = 104,
        IFC_Grid = 105,
        IFC_GridAxis = 106,
        IFC_HalfSpaceSolid = 107,
        IFC_HeatExchangerType = 108,
        IFC_HumidifierType = 109,
        IFC_JunctionBoxType = 110,
        IFC_LightFixtureType = 111,
        IFC_Line = 112,
        IFC_LocalPlacement = 113,
        IFC_MappedItem = 114,
        IFC_Material = 115,
        IFC_MaterialLayer = 116,
        IFC_MaterialLayerSet = 117,
        IFC_MaterialLayerSetUsage = 118,
        IFC_MeasureWithUnit = 119,
        IFC_OpeningElement = 120,
        IFC_OpenShell = 121,
        IFC_Organization = 122,
        IFC_OutletType = 123,
        IFC_OwnerHistory = 124,
        IFC_Person = 125,
        IFC_PersonAndOrganization = 126,
        IFC_PipeFittingType = 127,
        IFC_PipeSegmentType = 128,
        IFC_Plane = 129,
        IFC_Point2d = 130,
        IFC_Point3d = 131,
        IFC_PolygonalBoundedHalfSpace = 132,
        IFC_Polyline = 133,
        IFC_Polyloop = 134,
        IFC_PostalAddress = 135,
        IFC_PresentationLayerAssignment = 136,
        IFC_PresentationLayerWithStyle = 137,
        IFC_PresentationStyleAssignment = 138,
        IFC_ProductDefinitionShape = 139,
        IFC_ProductRepresentation = 140,
        IFC_Project = 141,
        IFC_PropertyBoundedValue = 142,
        IFC_PropertyEnumeratedValue = 143,
        IFC_PropertyListValue = 144,
        IFC_PropertySet = 145,
        IFC_PropertySingleValue = 146,
        IFC_ProtectiveDeviceType = 147,
        IFC_Proxy = 148,
        IFC_PumpType = 149,
        IFC_QuantityArea = 150,
        IFC_QuantityCount = 151,
        IFC_QuantityLength = 152,
        IFC_QuantityTime = 153,
        IFC_QuantityVolume = 154,
        IFC_QuantityWeight = 155,
        IFC_Railing = 156,
        IFC_RectangleHollowProfileDef = 157,
        IFC_RectangleProfileDef = 158,
        IFC_RelAggregates = 159,
        IFC_RelAssignsToGroup = 160,
        IFC_RelAssociatesClassification = 161,
        IFC_RelAssociatesMaterial = 162,
        IFC_RelConnectsPathElements = 163,
        IFC_RelConnectsPorts = 164,
        IFC_RelConnectsPortToElement = 165,
        IFC_RelContainedInSpatialStructure = 166,
        IFC_RelCoversBldgElements = 167,
        IFC_RelDefines = 168,
        IFC_RelDefinesByProperties = 169,
        IFC_RelDefinesByType = 170,
        IFC_RelFillsElement = 171,
        IFC_RelNests = 172,
        IFC_RelServicesBuildings = 173,
        IFC_RelSpaceBoundary = 174,
        IFC_RelVoidsElement = 175,
        IFC_RepresentationContext = 176,
        IFC_RepresentationMap = 177,
        IFC_Roof = 178,
        IFC_RoofSlab = 179,
        IFC_SanitaryTerminalType = 180,
        IFC_SensorType = 181,
        IFC_ShapeRepresentation = 182,
        IFC_ShellBasedSurfaceModel = 183,
        IFC_Site = 184,
        IFC_SiUnit = 185,
        IFC_Slab = 186,
        IFC_SlabType = 187,
        IFC_Space = 188,
        IFC_SpaceHeaterType = 189,
        IFC_Stair = 190,
        IFC_StyledItem = 191,
        IFC_SurfaceOfLinearExtrusion = 192,
        IFC_SurfaceStyle = 193,
        IFC_SurfaceStyleRendering = 194,
        IFC_SwitchingDeviceType = 195,
        IFC_System = 196,
        IFC_TankType = 197,
        IFC_TrimmedCurve = 198,
        IFC_TypeObject = 199,
        IFC_UnitaryEquipmentType = 200,
        IFC_UnitAssignment = 201,
        IFC_ValveType = 202,
        IFC_Vector = 203,
        IFC_VirtualElement = 204,
        IFC_Wall = 205,
        IFC_WallStandardCase = 206,
        IFC_WallType = 207,
        IFC_WasteTerminalType = 208,
        IFC_Window = 209,
        IFC_WindowLininigProperties = 210,
        IFC_WindowPanelProperties = 211,
        IFC_WindowStyle = 212,
        IFC_Zone = 213,
        /// <summary>
        /// This is the largest value, so named values span 0 to 214. Casting an int outside that
        /// range still compiles and runs in C#, and gives a value with no name.
        /// </summary>
        ISO_10303_21 = 214
    }
    /// <summary>
    /// The three members hold 0 to 2, so a default or zero-initialised field reads as enComplex.
    /// </summary>
    public enum enumElementComposition : int
    {
        enComplex = 0,
        enElement = 1,
        enPartial = 2
    }
    /// <summary>
    /// This is a three-state value and cannot stand in for a bool by testing for nonzero. Yes is 1
    /// and Unknown is 2, so both are nonzero. The default is No.
    /// </summary>
    public enum logical : int
    {
        No = 0,
        Yes = 1,
        Unknown = 2
    }
}

namespace CLI.IfcUnit
{
    /// <summary>
    /// The 96 members use each integer from 0 to 95 exactly once, but the numbers do not follow the
    /// listed order. For example, AmountOfSubstanceMeasure, listed third, is 66, while
    /// AngularVelocityMeasure, listed fourth, is 3. Zero is UnspecifiedMeasure, so an unset field
    /// reads as unspecified.
    /// </summary>
    public enum enumMeasure : int
    {
        AbsorbedDoseMeasure = 1,
        AccelerationMeasure = 2,
        AmountOfSubstanceMeasure = 66,
        AngularVelocityMeasure = 3,
        AreaMeasure = 67,
        CompoundPlaneAngleMeasure = 4,
        ContextDependentMeasure = 68,
        CountMeasure = 69,
        CurvatureMeasure = 52,
        DescriptiveMeasure = 70,
        DoseEquivalentMeasure = 5,
        DynamicViscosityMeasure = 6,
        ElectricCapacitanceMeasure = 7,
        ElectricChargeMeasure = 8,
        ElectricConductanceMeasure = 9,
        ElectricCurrentMeasure = 71,
        ElectricResistanceMeasure = 10,
        ElectricVoltageMeasure = 11,
        EnergyMeasure = 12,
        ForceMeasure = 13,
        FrequencyMeasure = 14,
        HeatFluxDensityMeasure = 15,
        IlluminanceMeasure = 16,
        InductanceMeasure = 17,
        IntegerCountRateMeasure = 18,
        IsothermalMoisturecapacityMeasure = 19,
        KinematicViscosityMeasure = 20,
        LengthMeasure = 72,
        LinearForceMeasure = 21,
        LinearMomentMeasure = 22,
        LinearStiffnessMeasure = 23,
        LinearVelocityMeasure = 24,
        LuminousFluxMeasure = 25,
        LuminousIntensityDistributionMeasure = 63,
        LuminousIntensityMeasure = 73,
        MagneticFluxDensityMeasure = 26,
        MagneticFluxMeasure = 27,
        MassDensityMeasure = 28,
        MassFlowRateMeasure = 29,
        MassMeasure = 74,
        ModulusOfElasticityMeasure = 30,
        ModulusOfLinearSubgradeReactionMeasure = 61,
        ModulusOfRotationalSubgradeReactionMeasure = 62,
        ModulusOfSubgradeReactionMeasure = 31,
        MoistureDiffusivityMeasure = 32,
        MolecularWeightMeasure = 33,
        MomentOfInertiaMeasure = 34,
        MonetaryMeasure = 35,
        MassPerLengthMeasure = 53,
        NormalisedRatioMeasure = 75,
        NumericMeasure = 76,
        ParameterValue = 77,
        PlanarForceMeasure = 36,
        PlaneAngleMeasure = 78,
        PositiveLengthMeasure = 79,
        PositivePlaneAngleMeasure = 80,
        PositiveRatioMeasure = 81,
        PowerMeasure = 37,
        PressureMeasure = 38,
        RadioActivityMeasure = 39,
        RatioMeasure = 82,
        RotationalFrequencyMeasure = 40,
        RotationalMassMeasure = 54,
        RotationalStiffnessMeasure = 41,
        SectionalAreaIntegralMeasure = 55,
        SectionModulusMeasure = 56,
        ShearModulusMeasure = 42,
        SolidAngleMeasure = 83,
        SoundPowerMeasure = 64,
        SoundPressureMeasure = 65,
        SpecificHeatCapacityMeasure = 43,
        TemperatureGradientMeasure = 57,
        ThermalAdmittanceMeasure = 44,
        ThermalConductivityMeasure = 45,
        ThermalExpansionCoefficientMeasure = 60,
        ThermalResistanceMeasure = 46,
        ThermalTransmittanceMeasure = 47,
        ThermodynamicTemperatureMeasure = 84,
        TimeMeasure = 85,
        TimeStamp = 48,
        TorqueMeasure = 49,
        VaporPermeabilityMeasure = 50,
        VolumeMeasure = 86,
        VolumetricFlowRateMeasure = 51,
        WarpingConstantMeasure = 58,
        WarpingMomentMeasure = 59,
        /// <summary>
        /// From ComplexNumber through ErroneousMeasure, the members take 87 to 95 in listed order,
        /// so ErroneousMeasure is the highest value.
        /// </summary>
        ComplexNumber = 87,
        Integer = 88,
        Real = 89,
        Boolean = 90,
        Logical = 91,
        Identifier = 92,
        Label = 93,
        Text = 94,
        ErroneousMeasure = 95,
        UnspecifiedMeasure = 0
    }
    /// <summary>
    /// The named units run 1 to 30 in listed order, with UnspecifiedUnitName at 0 as the default
    /// and ErroneousUnitName at 31 as the top value.
    /// </summary>
    public enum enumUnitName : int
    {
        Metre = 1,
        Square_Metre = 2,
        Cubic_Metre = 3,
        Gram = 4,
        Second = 5,
        Ampere = 6,
        Kelvin = 7,
        Degree_Celsius = 8,
        Mole = 9,
        Candela = 10,
        Radian = 11,
        Steradian = 12,
        Hertz = 13,
        Newton = 14,
        Pascal = 15,
        Joule = 16,
        Watt = 17,
        Coulomb = 18,
        Volt = 19,
        Farad = 20,
        Ohm = 21,
        Siemens = 22,
        Weber = 23,
        Tesla = 24,
        Henry = 25,
        Lumen = 26,
        Lux = 27,
        Becquerel = 28,
        Gray = 29,
        Sievert = 30,
        ErroneousUnitName = 31,
        UnspecifiedUnitName = 0
    }
    /// <summary>
    /// The values rank the prefixes by size, from Yocto at 0 to Yotta at 20, with None at 10 in the
    /// middle. The distance from 10 counts steps, not powers of ten. Kilo is 13, three steps up,
    /// which matches its power of three. Mega is 14, only four steps up, though its power is six. A
    /// scale factor therefore cannot be computed by subtracting 10.
    /// </summary>
    public enum enumUnitPrefix : int
    {
        Atto = 2,
        Centi = 8,
        Deci = 9,
        Deka = 11,
        Exa = 18,
        Femto = 3,
        Giga = 15,
        Hecto = 12,
        Kilo = 13,
        Mega = 14,
        Micro = 6,
        Milli = 7,
        Nano = 5,
        /// <summary>
        /// None is 10, not 0, so a zero-initialised prefix field reads as Yocto. Code that builds a
        /// unit struct must set the prefix to None explicitly to mean "no prefix".
        /// </summary>
        None = 10,
        Peta = 17,
        Pico = 4,
        Tera = 16,
        Yocto = 0,
        Yotta = 20,
        Zepto = 1,
        Zetta = 19,
        /// <summary>
        /// ErroneousPrefix, at 21, sits just above the largest real prefix.
        /// </summary>
        ErroneousPrefix = 21
    }
    /// <summary>
    /// The 64 members use each integer from 0 to 63 exactly once, out of listed order.
    /// FrequencyUnit (16) is listed before IlluminanceUnit (14). The run from DynamicViscosityUnit
    /// to ThermodynamicTemperatureUnit counts down from 35 to 27. Zero is UnspecifiedUnitType, the
    /// default.
    /// </summary>
    public enum enumUnitType : int
    {
        AbsorbeddoseUnit = 1,
        AmountOfSubstanceUnit = 2,
        AngleUnit = 3,
        AreaUnit = 4,
        DoseequivalentUnit = 5,
        DurationUnit = 6,
        ElectricCapacitanceUnit = 7,
        ElectricChargeUnit = 8,
        ElectricCurrentUnit = 9,
        ElectricResistanceUnit = 10,
        ElectricVoltageUnit = 11,
        EnergyUnit = 12,
        ForceUnit = 13,
        FrequencyUnit = 16,
        IlluminanceUnit = 14,
        InductanceUnit = 15,
        IntegerCountrateUnit = 39,
        IsoThermalMoistureCapacityUnit = 40,
        KinematicViscosityUnit = 41,
        LengthUnit = 17,
        LinearForceUnit = 42,
        LinearMomentUnit = 43,
        LinearStiffnessUnit = 44,
        LuminousFluxUnit = 18,
        LuminousIntensityDistributionUnit = 45,
        LuminousIntensityUnit = 19,
        MagneticFluxDensityUnit = 20,
        MagneticFluxUnit = 21,
        MassDensityUnit = 46,
        MassFlowrateUnit = 47,
        MassUnit = 22,
        MolecularWeightUnit = 49,
        MoistureDiffusivityUnit = 48,
        PhUnit = 50,
        PlaneAngleUnit = 23,
        PowerUnit = 24,
        PressureUnit = 25,
        RatioUnit = 26,
        RotationalFrequencyUnit = 51,
        RotationalMassUnit = 52,
        RotationalStiffnessUnit = 53,
        SoundPowerUnit = 54,
        SoundPressureUnit = 55,
        ThermalAdmittanceUnit = 56,
        ThermalConductanceUnit = 57,
        ThermalExpansionCoefficientUnit = 58,
        ThermalResistanceUnit = 59,
        DynamicViscosityUnit = 35,
        CurvatureUnit = 34,
        CompoundPlaneAngleUnit = 33,
        VelocityUnit = 32,
        AccelerationUnit = 31,
        UserDefinedUnitType = 30,
        VolumeUnit = 29,
        TimeUnit = 28,
        ThermodynamicTemperatureUnit = 27,
        HeatFluxDensityUnit = 37,
        HeatCapacityUnit = 36,
        HeatingValueUnit = 38,
        TemperatureGradientUnit = 60,
        TorqueUnit = 61,
        VolumetricFlowrateUnit = 62,
        ErroneousUnitType = 63,
        UnspecifiedUnitType = 0
    }
}

namespace CLI.SpaceBoundary
{
    /// <summary>
    /// Internal is 0, so an unset field reads as Internal rather than NotDefined. NotDefined has to
    /// be assigned explicitly as 2.
    /// </summary>
    public enum enumInternalOrExternal : int
    {
        External = 1,
        Internal = 0,
        NotDefined = 2
    }
    /// <summary>
    /// Net is 0 and is therefore the default. Only Gross needs an explicit assignment.
    /// </summary>
    public enum enumNaming : int
    {
        Gross = 1,
        Net = 0
    }
}

namespace CLI.IfcUnitType
{
    /// <summary>
    /// A zero-initialised area holds UnknownAreaUnit together with the Yocto prefix, because both
    /// fields default to 0.
    /// </summary>
    public struct area
    {
        public enumAreaUnit Area;
        public IfcUnit.enumUnitPrefix AreaUnitPrefix;
    }
    /// <summary>
    /// Unlike area, length, power and volume, this struct carries no prefix field, so the angle is
    /// given by the enum alone.
    /// </summary>
    public struct angle
    {
        public enumAngleUnit Angle;
    }
    /// <summary>
    /// Each unit enum in this namespace reserves 0 for its Unknown member. A default struct
    /// therefore reports an unknown unit instead of silently picking a real one.
    /// </summary>
    public enum enumAngleUnit : int
    {
        Degree = 2,
        Radian = 1,
        UnknownAngleUnit = 0
    }
    /// <summary>
    /// SquareMetre is 1, SquareInch 2 and SquareFeet 3. The numbering matches enumLengthUnit (Metre
    /// 1, Inch 2, Feet 3) and enumVolumeUnit (CubicMetre 1, CubicInch 2, CubicFeet 3), so the same
    /// integer lines up across the three.
    /// </summary>
    public enum enumAreaUnit : int
    {
        SquareFeet = 3,
        SquareInch = 2,
        SquareMetre = 1,
        UnknownAreaUnit = 0
    }
    public enum enumLengthUnit : int
    {
        Feet = 3,
        Inch = 2,
        Metre = 1,
        UnknownLengthUnit = 0
    }
    public enum enumPowerUnit : int
    {
        Watt = 1,
        UnknownPowerUnit = 0
    }
    /// <summary>
    /// Pascal is 1 and Bar is 2. No struct in this namespace pairs this enum with a prefix.
    /// </summary>
    public enum enumPressureUnit : int
    {
        Bar = 2,
        Pascal = 1,
        UnknownPressureUnit = 0
    }
    /// <summary>
    /// The order is Celsius 1, Fahrenheit 2, Kelvin 3. It does not match the numbering of the
    /// Kelvin and Degree_Celsius members of enumUnitName, so the two enums cannot be cast into each
    /// other.
    /// </summary>
    public enum enumTemperatureUnit : int
    {
        Celsius = 1,
        Fahrenheit = 2,
        Kelvin = 3,
        UnknownTemperatureUnit = 0
    }
    /// <summary>
    /// The values rise with the length of the unit, from Second at 1 to Day at 4. They are ranks
    /// only: going from Minute (2) to Hour (3) is one step, not a factor of sixty.
    /// </summary>
    public enum enumTimeUnit : int
    {
        Day = 4,
        Hour = 3,
        Minute = 2,
        Second = 1,
        UnknownTimeUnit = 0
    }
    public enum enumVolumeUnit : int
    {
        CubicFeet = 3,
        CubicInch = 2,
        CubicMetre = 1,
        UnknownVolumeUnit = 0
    }
    /// <summary>
    /// Both fields default to 0, giving UnknownLengthUnit with the Yocto prefix. Metre without a
    /// prefix therefore needs Length set to Metre and LengthUnitPrefix set to None.
    /// </summary>
    public struct length
    {
        public enumLengthUnit Length;
        public IfcUnit.enumUnitPrefix LengthUnitPrefix;
    }
    /// <summary>
    /// Watt is the only named power unit, so the prefix field carries every scale difference
    /// between power values.
    /// </summary>
    public struct power
    {
        public enumPowerUnit Power;
        public IfcUnit.enumUnitPrefix PowerUnitPrefix;
    }
    /// <summary>
    /// Like angle, this struct has no prefix field.
    /// </summary>
    public struct temperature
    {
        public enumTemperatureUnit Temperature;
    }
    /// <summary>
    /// The same zero rule applies: an unset VolumeUnitPrefix is Yocto, not None.
    /// </summary>
    public struct volume
    {
        public enumVolumeUnit Volume;
        public IfcUnit.enumUnitPrefix VolumeUnitPrefix;
    }
    /// <summary>
    /// The volume part and the time part each carry their own prefix, and both default to Yocto.
    /// Setting only Volume to CubicMetre and Time to Second still leaves both prefix fields at 0
    /// until each is set to None (10).
    /// </summary>
    public struct volumetricFlowrate
    {
        public enumVolumeUnit Volume;
        public IfcUnit.enumUnitPrefix VolumeUnitPrefix;
        public enumTimeUnit Time;
        public IfcUnit.enumUnitPrefix TimeUnitPrefix;
    }
}
