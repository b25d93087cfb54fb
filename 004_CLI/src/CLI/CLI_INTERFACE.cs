/*
 * Declares the integer-coded vocabulary shared across the CLI namespaces: entity kinds, element
 * subtypes, relationship roles, units and measures, schema names, and style options for doors,
 * windows, materials and space boundaries. There are no methods, so no control flow runs here;
 * what other code relies on is the numbers. The flow-element subtype enumerations take their
 * values from IFC_PartInstType by cast, so a value can move between them by integer conversion.
 * The unit structs pair a prefix with a unit. Because every member has an explicit value, the zero
 * member of each enum becomes the default for any unassigned field.
 */
namespace CLI
{
	/// <summary>
	/// Entity-kind codes for records in a STEP physical file: the section keywords, the IFC entity
	/// names and two sentinels. Values run consecutively from 0 to 292 with no gaps or duplicates,
	/// so each code fits a lookup table of 293 slots. Every value is written out, so inserting a
	/// member in the middle means renumbering everything after it. The five subtype enumerations
	/// below cast members of this enum to int, so their numbers follow any such change
	/// automatically.
	/// </summary>
	public enum IFC_PartInstType
	{
		/// <summary>
		/// The first seven codes, 0 to 6, are the STEP section and header keywords rather than IFC
		/// entities, so a range test on values 0 to 6 separates file structure from building data.
		/// </summary>
		DATA                                                        = 0,
		END_ISO_10303_21                                            = 1,
		ENDSEC                                                      = 2,
		FILE_DESCRIPTION                                            = 3,
		FILE_NAME                                                   = 4,
		FILE_SCHEMA                                                 = 5,
		HEADER                                                      = 6,
		IFC_2dCompositeCurve                                        = 7,
		/// <summary>
		/// IFC__Error (8) and IFC__Unknown (9) are sentinels sorted among the entity names.
		/// IFC__Unknown is the shared "unknown" value in every flow subtype enumeration below, so
		/// all five of those unknown members equal 9.
		/// </summary>
		IFC__Error                                                  = 8,
		IFC__Unknown                                                = 9,
		IFC_Actuator                                                = 10,
		IFC_ActuatorType                                            = 11,
		IFC_AirTerminal                                             = 12,
		IFC_AirTerminalBox                                          = 13,
		IFC_AirTerminalType                                         = 14,
		IFC_AirToAirHeatRecovery                                    = 15,
		IFC_AirToAirHeatRecoveryType                                = 16,
		IFC_Alarm                                                   = 17,
		IFC_AlarmType                                               = 18,
		IFC_Application                                             = 19,
		IFC_ArbitraryClosedProfileDef                               = 20,
		IFC_ArbitraryOpenProfileDef                                 = 21,
		IFC_ArbitraryProfileDefWithVoids                            = 22,
		IFC_AudioVisualAppliance                                    = 23,
		IFC_Axis2Placement2D                                        = 24,
		IFC_Axis2Placement3D                                        = 25,
		IFC_Beam                                                    = 26,
		IFC_BeamType                                                = 27,
		IFC_Boiler                                                  = 28,
		IFC_BoilerType                                              = 29,
		IFC_BooleanClippingResult                                   = 30,
		IFC_BooleanResult                                           = 31,
		IFC_BoundingBox                                             = 32,
		IFC_Building                                                = 33,
		IFC_BuildingElementProxy                                    = 34,
		IFC_BuildingStorey                                          = 35,
		IFC_Burner                                                  = 36,
		IFC_CableCarrierFitting                                     = 37,
		IFC_CableCarrierFittingType                                 = 38,
		IFC_CableCarrierSegment                                     = 39,
		IFC_CableCarrierSegmentType                                 = 40,
		IFC_CableFitting                                            = 41,
		IFC_CableSegment                                            = 42,
		IFC_CableSegmentType                                        = 43,
		IFC_CartesianPoint                                          = 44,
		IFC_CartesianTransformationOperator3D                       = 45,
		IFC_CartesianTransformationOperator3DnonUniform             = 46,
		IFC_Chiller                                                 = 47,
		IFC_Circle                                                  = 48,
		IFC_CircleHollowProfileDef                                  = 49,
		IFC_CircleProfileDef                                        = 50,
		IFC_Classification                                          = 51,
		IFC_ClassificationReference                                 = 52,
		IFC_ClosedShell                                             = 53,
		IFC_Coil                                                    = 54,
		IFC_CoilType                                                = 55,
		IFC_ColourRGB                                               = 56,
		IFC_Column                                                  = 57,
		IFC_ColumnType                                              = 58,
		IFC_ComplexProperty                                         = 59,
		IFC_CompositeCurve                                          = 60,
		IFC_CompositeCurveSegment                                   = 61,
		IFC_Compressor                                              = 62,
		IFC_Condenser                                               = 63,
		IFC_ConnectedFaceSet                                        = 64,
		IFC_ConnectionCurveGeometry                                 = 65,
		IFC_ConnectionSurfaceGeometry                               = 66,
		IFC_Controller                                              = 67,
		IFC_ControllerType                                          = 68,
		IFC_ConversionBasedUnit                                     = 69,
		IFC_CooledBeam                                              = 70,
		IFC_CooledBeamType                                          = 71,
		IFC_CoolingTower                                            = 72,
		IFC_Covering                                                = 73,
		IFC_CurtainWall                                             = 74,
		IFC_CurveBoundedPlane                                       = 75,
		IFC_CurveStyle                                              = 76,
		IFC_Damper                                                  = 77,
		IFC_DamperType                                              = 78,
		IFC_DerivedUnit                                             = 79,
		IFC_DerivedUnitElement                                      = 80,
		IFC_DimensionalExponents                                    = 81,
		IFC_Direction                                               = 82,
		IFC_DiscreteAccessory                                       = 83,
		IFC_DiscreteAccessoryType                                   = 84,
		IFC_DistributionChamberElement                              = 85,
		IFC_DistributionChamberElementType                          = 86,
		IFC_DistributionCircuit                                     = 87,
		IFC_DistributionControlElement                              = 88,
		IFC_DistributionPort                                        = 89,
		IFC_Door                                                    = 90,
		IFC_DoorLininigProperties                                   = 91,
		IFC_DoorPanelProperties                                     = 92,
		IFC_DoorStyle                                               = 93,
		IFC_DuctFitting                                             = 94,
		IFC_DuctFittingType                                         = 95,
		IFC_DuctSegment                                             = 96,
		IFC_DuctSegmentType                                         = 97,
		IFC_DuctSilencer                                            = 98,
		IFC_DuctSilencerType                                        = 99,
		IFC_ElectricalCircuit                                       = 100,
		IFC_ElectricAppliance                                       = 101,
		IFC_ElectricApplianceType                                   = 102,
		IFC_ElectricDistributionBoard                               = 103,
		IFC_ElectricDistributionBoardType                           = 104,
		IFC_ElectricDistributionPoint                               = 105,
		IFC_ElectricHeaterType                                      = 106,
		IFC_ElectricMotor                                           = 107,
		IFC_ElectricMotorType                                       = 108,
		IFC_ElectricTimeControl                                     = 109,
		IFC_ElementAssembly                                         = 110,
		IFC_ElementQuantity                                         = 111,
		IFC_EnergyConversionDevice                                  = 112,
		IFC_Engine                                                  = 113,
		IFC_EvaporativeCooler                                       = 114,
		IFC_Evaporator                                              = 115,
		IFC_ExtrudedAreaSolid                                       = 116,
		IFC_Face                                                    = 117,
		IFC_FaceBasedSurfaceModel                                   = 118,
		IFC_FaceBound                                               = 119,
		IFC_FaceOuterBound                                          = 120,
		IFC_FacetedBrep                                             = 121,
		IFC_Fan                                                     = 122,
		IFC_FanType                                                 = 123,
		IFC_Filter                                                  = 124,
		IFC_FilterType                                              = 125,
		IFC_FireSuppressionTerminal                                 = 126,
		IFC_FireSuppressionTerminalType                             = 127,
		IFC_Floor                                                   = 128,
		/// <summary>
		/// IFC_FlowController, IFC_FlowFitting, IFC_FlowMovingDevice, IFC_FlowSegment and
		/// IFC_FlowTerminal each have a matching subtype enumeration after this enum. Members of
		/// those enumerations reuse the numbers of the specific kinds listed here, such as
		/// IFC_Valve and IFC_PipeFitting.
		/// </summary>
		IFC_FlowController                                          = 129,
		IFC_FlowFitting                                             = 130,
		IFC_FlowInstrument                                          = 131,
		IFC_FlowInstrumentType                                      = 132,
		IFC_FlowMeter                                               = 133,
		IFC_FlowMeterType                                           = 134,
		IFC_FlowMovingDevice                                        = 135,
		IFC_FlowSegment                                             = 136,
		IFC_FlowStorageDevice                                       = 137,
		IFC_FlowTerminal                                            = 138,
		IFC_FlowTreatmentDevice                                     = 139,
		IFC_FlowTreatmentDeviceType                                 = 140,
		IFC_FurnishingElement                                       = 141,
		IFC_FurnishingElementType                                   = 142,
		IFC_GeometricCurveSet                                       = 143,
		IFC_GeometricRepresentationContext                          = 144,
		IFC_GeometricRepresentationSubContext                       = 145,
		IFC_GeometricSet                                            = 146,
		IFC_Grid                                                    = 147,
		IFC_GridAxis                                                = 148,
		IFC_HalfSpaceSolid                                          = 149,
		IFC_HeatExchanger                                           = 150,
		IFC_HeatExchangerType                                       = 151,
		IFC_Humidifier                                              = 152,
		IFC_HumidifierType                                          = 153,
		IFC_Interceptor                                             = 154,
		IFC_IShapeProfileDef                                        = 155,
		IFC_JunctionBox                                             = 156,
		IFC_JunctionBoxType                                         = 157,
		IFC_LightFixtureType                                        = 158,
		IFC_Line                                                    = 159,
		IFC_LocalPlacement                                          = 160,
		IFC_LShapeProfileDef                                        = 161,
		IFC_MappedItem                                              = 162,
		IFC_Material                                                = 163,
		IFC_MaterialLayer                                           = 164,
		IFC_MaterialLayerSet                                        = 165,
		IFC_MaterialLayerSetUsage                                   = 166,
		IFC_MeasureWithUnit                                         = 167,
		IFC_MechanicalFastener                                      = 168,
		IFC_MedicalDevice                                           = 169,
		IFC_MedicalDeviceType                                       = 170,
		IFC_Member                                                  = 171,
		IFC_MemberType                                              = 172,
		IFC_OpeningElement                                          = 173,
		IFC_OpenShell                                               = 174,
		IFC_Organization                                            = 175,
		IFC_Outlet                                                  = 176,
		IFC_OutletType                                              = 177,
		IFC_OwnerHistory                                            = 178,
		IFC_Person                                                  = 179,
		IFC_PersonAndOrganization                                   = 180,
		IFC_PipeFitting                                             = 181,
		IFC_PipeFittingType                                         = 182,
		IFC_PipeSegment                                             = 183,
		IFC_PipeSegmentType                                         = 184,
		IFC_Plane                                                   = 185,
		IFC_Plate                                                   = 186,
		IFC_PlateType                                               = 187,
		IFC_Point2d                                                 = 188,
		IFC_Point3d                                                 = 189,
		IFC_PolygonalBoundedHalfSpace                               = 190,
		IFC_Polyline                                                = 191,
		IFC_Polyloop                                                = 192,
		IFC_PostalAddress                                           = 193,
		IFC_PresentationLayerAssignment                             = 194,
		IFC_PresentationLayerWithStyle                              = 195,
		IFC_PresentationStyleAssignment                             = 196,
		IFC_ProductDefinitionShape                                  = 197,
		IFC_ProductRepresentation                                   = 198,
		IFC_Project                                                 = 199,
		IFC_ProjectLibrary                                          = 200,
		IFC_PropertyBoundedValue                                    = 201,
		IFC_PropertyEnumeratedValue                                 = 202,
		IFC_PropertyListValue                                       = 203,
		IFC_PropertySet                                             = 204,
		IFC_PropertySingleValue                                     = 205,
		IFC_ProtectiveDevice                                        = 206,
		IFC_ProtectiveDeviceTrippingUnit                            = 207,
		IFC_ProtectiveDeviceType                                    = 208,
		IFC_Proxy                                                   = 209,
		IFC_Pump                                                    = 210,
		IFC_PumpType                                                = 211,
		IFC_QuantityArea                                            = 212,
		IFC_QuantityCount                                           = 213,
		IFC_QuantityLength                                          = 214,
		IFC_QuantityTime                                            = 215,
		IFC_QuantityVolume                                          = 216,
		IFC_QuantityWeight                                          = 217,
		IFC_Railing                                                 = 218,
		IFC_RectangleHollowProfileDef                               = 219,
		IFC_RectangleProfileDef                                     = 220,
		IFC_RelAggregates                                           = 221,
		IFC_RelAssignsToGroup                                       = 222,
		IFC_RelAssociatesClassification                             = 223,
		IFC_RelAssociatesMaterial                                   = 224,
		IFC_RelConnectsPathElements                                 = 225,
		IFC_RelConnectsPorts                                        = 226,
		IFC_RelConnectsPortToElement                                = 227,
		IFC_RelContainedInSpatialStructure                          = 228,
		IFC_RelCoversBldgElements                                   = 229,
		IFC_RelDeclares                                             = 230,
		IFC_RelDefines                                              = 231,
		IFC_RelDefinesByProperties                                  = 232,
		IFC_RelDefinesByType                                        = 233,
		IFC_RelFillsElement                                         = 234,
		IFC_RelNests                                                = 235,
		IFC_RelServicesBuildings                                    = 236,
		IFC_RelSpaceBoundary                                        = 237,
		IFC_RelVoidsElement                                         = 238,
		IFC_RepresentationContext                                   = 239,
		IFC_RepresentationMap                                       = 240,
		IFC_Roof                                                    = 241,
		IFC_RoofSlab                                                = 242,
		IFC_SanitaryTerminal                                        = 243,
		IFC_SanitaryTerminalType                                    = 244,
		IFC_SectionedSpine                                          = 245,
		IFC_Sensor                                                  = 246,
		IFC_SensorType                                              = 247,
		IFC_ShapeRepresentation                                     = 248,
		IFC_ShellBasedSurfaceModel                                  = 249,
		IFC_Site                                                    = 250,
		IFC_SiUnit                                                  = 251,
		IFC_Slab                                                    = 252,
		IFC_SlabType                                                = 253,
		IFC_Space                                                   = 254,
		IFC_SpaceHeater                                             = 255,
		IFC_SpaceHeaterType                                         = 256,
		IFC_SpaceType                                               = 257,
		IFC_StackTerminal                                           = 258,
		IFC_Stair                                                   = 259,
		IFC_StyledItem                                              = 260,
		IFC_SurfaceOfLinearExtrusion                                = 261,
		IFC_SurfaceStyle                                            = 262,
		IFC_SurfaceStyleRendering                                   = 263,
		IFC_SwitchingDevice                                         = 264,
		IFC_SwitchingDeviceType                                     = 265,
		IFC_System                                                  = 266,
		IFC_Tank                                                    = 267,
		IFC_TankType                                                = 268,
		IFC_Transformer                                             = 269,
		IFC_TrimmedCurve                                            = 270,
		IFC_TubeBundle                                              = 271,
		IFC_TypeObject                                              = 272,
		IFC_UnitaryControlElement                                   = 273,
		IFC_UnitaryEquipment                                        = 274,
		IFC_UnitaryEquipmentType                                    = 275,
		IFC_UnitAssignment                                          = 276,
		IFC_UShapeProfileDef                                        = 277,
		IFC_Valve                                                   = 278,
		IFC_ValveType                                               = 279,
		IFC_Vector                                                  = 280,
		IFC_VirtualElement                                          = 281,
		IFC_Wall                                                    = 282,
		IFC_WallStandardCase                                        = 283,
		IFC_WallType                                                = 284,
		IFC_WasteTerminal                                           = 285,
		IFC_WasteTerminalType                                       = 286,
		IFC_Window                                                  = 287,
		IFC_WindowLininigProperties                                 = 288,
		IFC_WindowPanelProperties                                   = 289,
		IFC_WindowStyle                                             = 290,
		IFC_Zone                                                    = 291,
		/// <summary>
		/// ISO_10303_21 is the highest code. A new kind added after it takes 293 and leaves every
		/// existing number and every derived subtype value unchanged.
		/// </summary>
		ISO_10303_21                                                = 292
	}

    /// <summary>
    /// Subtypes of a flow controller, each numerically equal to its IFC_PartInstType counterpart.
    /// For example, IfcValve is (int)IFC_Valve, which is 278, so
    /// (IFC_PartInstType)(int)enumIfcFlowControllerSubType.IfcValve yields IFC_Valve. Casting a
    /// kind that has no member here, such as IFC_Wall (282), still compiles and produces an unnamed
    /// value; Enum.IsDefined returns false for it.
    /// </summary>
    public enum enumIfcFlowControllerSubType
    {
      IfcValve                                                      = (int)IFC_PartInstType.IFC_Valve ,
      IfcSwitchingDevice                                            = (int)IFC_PartInstType.IFC_SwitchingDevice ,
      IfcProtectiveDevice                                           = (int)IFC_PartInstType.IFC_ProtectiveDevice ,
      IfcFlowMeter                                                  = (int)IFC_PartInstType.IFC_FlowMeter ,
      IfcElectricTimeControl                                        = (int)IFC_PartInstType.IFC_ElectricTimeControl ,
      IfcElectricDistributionBoard                                  = (int)IFC_PartInstType.IFC_ElectricDistributionBoard ,
      IfcDamper                                                     = (int)IFC_PartInstType.IFC_Damper ,
      IfcAirTerminalBox                                             = (int)IFC_PartInstType.IFC_AirTerminalBox ,
      /// <summary>
      /// The unknown member is 9, taken from IFC__Unknown. It is not zero, so
      /// default(enumIfcFlowControllerSubType) is 0, which names no member of this enum.
      /// </summary>
      IfcUnknownFlowController                                      = (int)IFC_PartInstType.IFC__Unknown 
    } ;

    /// <summary>
    /// Fitting subtypes, again numerically equal to their IFC_PartInstType counterparts.
    /// IfcPipeFitting is 181 and IfcJunctionBox is 156, and the unknown member is 9.
    /// </summary>
    public enum enumIfcFlowFittingSubType
    {
      IfcPipeFitting                                                = (int)IFC_PartInstType.IFC_PipeFitting ,
      IfcJunctionBox                                                = (int)IFC_PartInstType.IFC_JunctionBox ,
      IfcDuctFitting                                                = (int)IFC_PartInstType.IFC_DuctFitting ,
      IfcCableFitting                                               = (int)IFC_PartInstType.IFC_CableFitting ,
      IfcCableCarrierFitting                                        = (int)IFC_PartInstType.IFC_CableCarrierFitting ,
      IfcUnknownFlowFitting                                         = (int)IFC_PartInstType.IFC__Unknown 
    } ;

    /// <summary>
    /// Moving-device subtypes. IfcPump is 210, IfcFan is 122 and IfcCompressor is 62; the unknown
    /// member is 9 as elsewhere.
    /// </summary>
    public enum enumIfcFlowMovingDeviceSubType
    {
      IfcPump                                                       = (int)IFC_PartInstType.IFC_Pump ,
      IfcFan                                                        = (int)IFC_PartInstType.IFC_Fan ,
      IfcCompressor                                                 = (int)IFC_PartInstType.IFC_Compressor ,
      IfcUnknownMovingDevice                                        = (int)IFC_PartInstType.IFC__Unknown
    } ;

    /// <summary>
    /// The unknown member is declared second here rather than last. Because every value is
    /// explicit, declaration order does not matter: it is still 9. Enum.GetValues lists members by
    /// value, so IfcUnknownFlowSegment (9) comes before IfcCableCarrierSegment (39).
    /// </summary>
    public enum enumIfcFlowSegmentSubType
    {
      IfcCableCarrierSegment                                        = (int)IFC_PartInstType.IFC_CableCarrierSegment ,
      IfcUnknownFlowSegment                                         = (int)IFC_PartInstType.IFC__Unknown ,
      IfcPipeSegment                                                = (int)IFC_PartInstType.IFC_PipeSegment ,
      IfcDuctSegment                                                = (int)IFC_PartInstType.IFC_DuctSegment ,
      IfcCableSegment                                               = (int)IFC_PartInstType.IFC_CableSegment
    } ;

    /// <summary>
    /// Terminal subtypes, equal to the IFC_PartInstType codes of the same names. For example,
    /// IfcAirTerminal is 12 and IfcWasteTerminal is 285. Values are not in ascending declaration
    /// order, so iterate through Enum.GetValues rather than relying on source order.
    /// </summary>
    public enum enumIfcFlowTerminalSubType
    {
      IfcWasteTerminal                                              = (int)IFC_PartInstType.IFC_WasteTerminal ,
      IfcStackTerminal                                              = (int)IFC_PartInstType.IFC_StackTerminal ,
      IfcSpaceHeater                                                = (int)IFC_PartInstType.IFC_SpaceHeater ,
      IfcSanitaryTerminal                                           = (int)IFC_PartInstType.IFC_SanitaryTerminal ,
      IfcOutlet                                                     = (int)IFC_PartInstType.IFC_Outlet ,
      IfcMedicalDevice                                              = (int)IFC_PartInstType.IFC_MedicalDevice ,
      IfcFireSuppressionTerminal                                    = (int)IFC_PartInstType.IFC_FireSuppressionTerminal ,
      IfcElectricAppliance                                          = (int)IFC_PartInstType.IFC_ElectricAppliance ,
      IfcAudioVisualAppliance                                       = (int)IFC_PartInstType.IFC_AudioVisualAppliance ,
      IfcAirTerminal                                                = (int)IFC_PartInstType.IFC_AirTerminal ,
      IfcUnknownFlowTerminal                                        = (int)IFC_PartInstType.IFC__Unknown
    } ;

    /// <summary>
    /// Role an object plays in a decomposition relation. Zero is enNoDecomposition, so a field of
    /// this type that has never been assigned reads as "no decomposition" rather than as either
    /// side of the relation.
    /// </summary>
    public enum enumIfcRelDecomposes
    {
      enNoDecomposition   = 0 ,
      enRelatingObject    = 1 ,
      enRelatedObject     = 2
    } ;

    /// <summary>
    /// Three-valued truth. No is 0 and Unknown is 2, so default(logical) is No, not Unknown. Code
    /// that must tell "never set" apart from "false" has to assign Unknown explicitly. Comparing to
    /// 1 picks out Yes only.
    /// </summary>
    public enum logical
    {
      Yes     = 1 ,
      No      = 0 ,
      Unknown = 2
    } ;

    /// <summary>
    /// Composition level of an element. Zero is enComplex, so an unassigned field defaults to the
    /// complex level rather than to a plain element.
    /// </summary>
    public enum enumElementComposition
    {
      enComplex = 0,
      enElement = 1,
      enPartial = 2
    };

    /// <summary>
    /// Covering kinds numbered 0 to 10. The last member, the erroneous marker, holds the highest
    /// value, so every meaningful member, including the user-defined and not-defined ones, lies
    /// numerically below 10. Zero is enCeiling, which therefore becomes the default for an
    /// unassigned field.
    /// </summary>
    public enum enumCoveringType
    {
      enCeiling                             = 0,
      enFlooring                            = 1,
      enCladding                            = 2,
      enRoofing                             = 3,
      enInsulation                          = 4,
      enMembrane                            = 5,
      enSleeving                            = 6,
      enWrapping                            = 7,
      enUserDefinedCoveringType             = 8,
      enNotDefinedCoveringType              = 9,
      enErroneousCoveringType               = 10
    };
}

namespace CLI.BsFittingType
{
  /// <summary>
  /// Fitting category. The namespace CLI.BsSegmentType declares a different enum with the same name
  /// Classification, so a file importing both namespaces must qualify which one it means. Values
  /// run 0 to 5, with the erroneous marker at 5.
  /// </summary>
  public enum Classification
  {
    enNotDefined        = 0,
    enDuctFitting       = 1,
    enPipeFitting       = 2,
    enJunctionBox       = 3,
    enUserDefinedFitting= 4,
    ErroneousFittingType= 5,
  } ;

  /// <summary>
  /// Primary role of a fitting. enConnector is 4 but is declared before enBend, which is 3, so
  /// source order and numeric order differ here. Anything that sorts or indexes by value sees
  /// enBend before enConnector. The erroneous marker, 9, is the highest value.
  /// </summary>
  public enum PrimaryClassification
  {
    enNotDefinedPrimary         = 0 ,
    enEntry                     = 1 ,
    enExit                      = 2 ,
    enConnector                 = 4 ,
    enBend                      = 3 ,
    enTransition                = 5 ,
    enJunction                  = 6 ,
    enObstruction               = 7 ,
    enUserDefinedPrimaryFitting = 8 , 
    ErroneousPrimaryFittingType = 9
  } ;
}// namespace BsFittingType

namespace CLI.BsSegmentType
{
  /// <summary>
  /// Segment category, numbered 0 to 7. It shares the type name Classification with
  /// CLI.BsFittingType but is a separate type; converting between the two needs an explicit cast,
  /// and equal numbers do not denote the same category.
  /// </summary>
  public enum Classification
  {
    enNotDefined                = 0 ,
    enCableSegment              = 1 ,
    enCableCarrierSegment       = 2 ,
    enDuctSegment               = 3 ,
    enPipeSegment               = 4 ,
    enGutter                    = 5 ,
    enUserDefined               = 6 ,
    ErroneousSegmentType        = 7
  } ;
}// namespace BsSegmentType

namespace CLI.BsTreatment
{
  /// <summary>
  /// Distribution chamber kinds, 0 to 10. The not-defined member is zero and so is the default, and
  /// the erroneous marker sits at the top of the range.
  /// </summary>
  public enum enumIfcDistributionChamberElementType
  {
    enNotDefinedChamberType     = 0 ,
    enFormedDuct                = 1 ,
    enInspectionChamber         = 2 ,
    enInspectionPit             = 3 ,
    enManHole                   = 4 ,
    enMeterChamber              = 5 ,
    enSump                      = 6 ,
    enTrench                    = 7 ,
    enValveChamber              = 8 ,
    enUserDefinedChamberType    = 9 ,
    enErroneousChamberType      = 10
  } ;
}// namespace BsTreatment

namespace CLI.BsDistribution
{
  /// <summary>
  /// Distribution system kinds, consecutive from 0 to 44. enNotDefinedSystem is the zero default,
  /// and the erroneous marker, 44, bounds the valid range from above.
  /// </summary>
  public enum enumSystem
  {
    enNotDefinedSystem      = 0 ,
    enAirConditioning       = 1 ,
    enAudioVisual           = 2 ,
    enChemical              = 3 ,
    enChilledWater          = 4 ,
    enCommunication         = 5 ,
    enCompressedAir         = 6 ,
    enCondenserWater        = 7 ,
    enControl               = 8 ,
    enConveying             = 9 ,
    enData                  = 10,
    enDisposal              = 11,
    enDomesticColdWater     = 12,
    enDomesticHotWater      = 13,
    enDrainage              = 14,
    enEarthing              = 15,
    enElectrical            = 16,
    enElectroAcoustic       = 17,
    enExhaust               = 18,
    enFireProtection        = 19,
    enFuel                  = 20,
    enGas                   = 21,
    enHhazardous            = 22,
    enHeating               = 23,
    enLighting              = 24,
    enLightingProtection    = 25,
    enMunicipalSolidWaste   = 26,
    enOil                   = 27,
    enOperational           = 28,
    enPowerGeneration       = 29,
    enRainWater             = 30,
    enRefrigeration         = 31,
    enSecurity              = 32,
    enSeware                = 33,
    enSignal                = 34,
    enStormWater            = 35,
    enTelephone             = 36,
    enTV                    = 37,
    enVacuum                = 38,
    enVent                  = 39,
    enVentilation           = 40,
    enWasteWater            = 41,
    enWaterSupply           = 42,
    enUserDefindSystem      = 43,
    enErroneousSystem       = 44
  } ;
}// namespace BsDistribution

namespace CLI.IfcFile
{
  /// <summary>
  /// Access mode for a file. enRead is zero, so a mode field that is never assigned reads as read
  /// mode rather than enUnknown, which is 4.
  /// </summary>
  public enum mode
  {
    enRead    = 0 ,
    enWrite   = 1 ,
    enAppend  = 2 ,
    enRemove  = 3 ,
    enUnknown = 4
  };
}

namespace CLI.IfcUnit
{
  /// <summary>
  /// Named units, 0 to 31. UnspecifiedUnitName is zero and is the default. ErroneousUnitName, 31,
  /// is one past the last real unit, Sievert at 30.
  /// </summary>
  public enum enumUnitName
  {
    UnspecifiedUnitName	        = 0 ,
    Metre	                      = 1 ,
    Square_Metre	              = 2 ,
    Cubic_Metre	                = 3 ,
    Gram	                      = 4 ,
    Second	                    = 5 ,
    Ampere	                    = 6 ,
    Kelvin	                    = 7 ,
    Degree_Celsius	            = 8 ,
    Mole	                      = 9 ,
    Candela	                    = 10,
    Radian	                    = 11,
    Steradian	                  = 12,
    Hertz	                      = 13,
    Newton	                    = 14,
    Pascal	                    = 15,
    Joule	                      = 16,
    Watt	                      = 17,
    Coulomb	                    = 18,
    Volt	                      = 19,
    Farad	                      = 20,
    Ohm	                        = 21,
    Siemens	                    = 22,
    Weber	                      = 23,
    Tesla	                      = 24,
    Henry	                      = 25,
    Lumen	                      = 26,
    Lux	                        = 27,
    Becquerel	                  = 28,
    Gray	                      = 29,
    Sievert	                    = 30,
    ErroneousUnitName           = 31
	} ;

  /// <summary>
  /// Unit prefixes, declared from largest to smallest. Values are ordinal ranks, not powers of ten:
  /// Atto is 0, None is 8 and Exa is 16, so a numeric comparison orders prefixes by size. The steps
  /// are not uniform in exponent, though. Kilo (11) is three ranks above None and stands for 10^3,
  /// while Mega (12) is one rank above Kilo and stands for 10^6. A scale factor therefore needs a
  /// per-member mapping, not arithmetic on the value.
  /// </summary>
  public enum enumUnitPrefix
  {
    Exa                         = 16 ,
    Peta                        = 15 ,
    Tera                        = 14 ,
    Giga                        = 13 ,
    Mega                        = 12 ,
    Kilo                        = 11 ,
    Hecto                       = 10 ,
    Deka                        = 9  ,
    /// <summary>
    /// None is the unprefixed rank, 8. It is not zero: default(enumUnitPrefix) is 0, which is Atto,
    /// so any prefix field left unassigned means Atto rather than "no prefix".
    /// </summary>
    None                        = 8  ,
    Deci                        = 7  ,
    Centi                       = 6  ,
    Milli                       = 5  ,
    Micro                       = 4  ,
    Nano                        = 3  ,
    Pico                        = 2  ,
    Femto                       = 1  ,
    Atto                        = 0  ,
    /// <summary>
    /// ErroneousPrefix (17) lies just above Exa (16). A test that a prefix exceeds None to mean
    /// "larger than the base unit" would also accept this marker unless it is excluded first.
    /// </summary>
    ErroneousPrefix             = 17
  } ;

  /// <summary>
  /// Unit categories, 0 to 80. UnspecifiedUnitType is the zero default. Members up to 30 are
  /// roughly alphabetical, and the derived categories that follow start again at 31, so numeric
  /// order is not alphabetical over the whole range.
  /// </summary>
  public enum enumUnitType
  {
    UnspecifiedUnitType         = 0 ,
    AbsorbedDoseUnit            = 1 ,
    AmountOfSubstanceUnit       = 2 ,
    AngleUnit                   = 3 ,
    AreaUnit                    = 4 ,
    DoseEquivalentUnit          = 5 ,
    DurationUnit                = 6 ,
    ElectricCapacitanceUnit     = 7 ,
    ElectricChargeUnit          = 8 ,
    ElectricCurrentUnit	        = 9 ,
    ElectricResistanceUnit      = 10,
    ElectricVoltageUnit         = 11,
    EnergyUnit                  = 12,
    ForceUnit                   = 13,
    FrequencyUnit               = 14,
    IlluminanceUnit             = 15,
    InductanceUnit              = 16,
    LengthUnit                  = 17,
    LuminousFluxUnit            = 18,
    LuminousIntensityUnit       = 19,
    MagneticFluxDensityUnit     = 20,
    MagneticFluxUnit	          = 21,
    MassUnit	                  = 22,
    PlaneAngleUnit	            = 23,
    PowerUnit	                  = 24,
    PressureUnit                = 25,
    RatioUnit	                  = 26,
    SolidAngleUnit              = 27,
    ThermodynamicTemperatureUnit= 28,
    TimeUnit	                  = 29,
    VolumeUnit                  = 30,
    AccelerationUnit            = 31,
    AngularVelocityUnit         = 32,
    CompoundPlaneAngleUnit      = 33,
    CurvatureUnit               = 34,
    DynamicViscosityUnit        = 35,
    HeatFluxDensityUnit         = 36,
    HeatingValueUnit            = 37,
    IntegerCountrateUnit        = 38,
    IonConcentrationUnit        = 39,
    IsoThermalMoistureCapacityUnit= 40,
    KinematicViscosityUnit      = 41,
    LinearForceUnit             = 42,
    LinearMomentUnit            = 43,
    LinearStiffnessUnit         = 44,
    LinearVelocityUnit          = 45,
    LuminousIntensityDistributionUnit=46,
    MassDensityUnit             = 47,
    MassFlowrateUnit            = 48,
    MassPerlengthUnit           = 49,
    ModulusOfElasticityUnit     = 50,
    ModulusOfLinearSubGradeReactionUnit=51,
    ModulusOfRotationalSubGradeReactionUnit=52,
    ModulusOfSubGradeReactionUnit=53,
    MoistureDiffusivityUnit     = 54,
    MolecularWeightUnit         = 55,
    MomentOrinertiaUnit         = 56,
    PhUnit                      = 57,
    PlanarForceUnit             = 58,
    RotationalFrequencyUnit     = 59,
    RotationalMassUnit          = 60,
    RotationalStiffnessUnit     = 61,
    SectionAreaIntegralUnit     = 62,
    SectionModulusUnit          = 63,
    ShearModulusUnit            = 64,
    SoundPowerUnit              = 65,
    SoundPressureUnit           = 66,
    SpecificHeatCapacityUnit    = 67,
    ThermalAdmittanceUnit       = 68,
    ThermalConductanceUnit      = 69,
    ThermalExpansionCoefficientUnit=70,
    ThermalResistanceUnit       = 71,
    ThermalTransmittanceUnit    = 72,
    TemperatureGradientUnit     = 73,
    TorqueUnit                  = 74,
    VaporPermeAbitityUnit       = 75,
    VolumetricFlowrateUnit      = 76,
    WarpingConstantUnit         = 77,
    WarpingMomentUnit           = 78,
    /// <summary>
    /// UserDefinedUnitType (79) and ErroneousUnitType (80) close the range, so real predefined
    /// categories occupy 1 to 78.
    /// </summary>
    UserDefinedUnitType         = 79,
    ErroneousUnitType           = 80
	} ;

  /// <summary>
  /// Measure kinds, 0 to 95, with UnspecifiedMeasure as the zero default. The members from 87
  /// upward are plain value kinds (numbers, booleans and strings) rather than physical measures.
  /// </summary>
  public enum enumMeasure
  {
    UnspecifiedMeasure            = 0 ,
    AbsorbedDoseMeasure           = 1 ,
    AccelerationMeasure           = 2 ,
    AngularVelocityMeasure        = 3 ,
    CompoundPlaneAngleMeasure     = 4 ,
    DoseEquivalentMeasure         = 5 ,
    DynamicViscosityMeasure       = 6 ,
    ElectricCapacitanceMeasure    = 7 ,
    ElectricChargeMeasure         = 8 ,
    ElectricConductanceMeasure    = 9 ,
    ElectricResistanceMeasure     = 10,
    ElectricVoltageMeasure        = 11,
    EnergyMeasure                 = 12,
    ForceMeasure                  = 13,
    FrequencyMeasure              = 14,
    HeatFluxDensityMeasure        = 15,
    IlluminanceMeasure            = 16,
    InductanceMeasure             = 17,
    IntegerCountRateMeasure       = 18,
    IsothermalMoisturecapacityMeasure = 19,
    KinematicViscosityMeasure     = 20,
    LinearForceMeasure            = 21,
    LinearMomentMeasure           = 22,
    LinearStiffnessMeasure        = 23,
    LinearVelocityMeasure         = 24,
    LuminousFluxMeasure           = 25,
    MagneticFluxDensityMeasure    = 26,                     
    MagneticFluxMeasure           = 27,                     
    MassDensityMeasure            = 28,                     
    MassFlowRateMeasure           = 29,                     
    ModulusOfElasticityMeasure    = 30,                     
    ModulusOfSubgradeReactionMeasure= 31,                     
    MoistureDiffusivityMeasure    = 32,                     
    MolecularWeightMeasure        = 33,                     
    MomentOfInertiaMeasure        = 34,                     
    MonetaryMeasure               = 35,                     
    PlanarForceMeasure            = 36,                     
    PowerMeasure                  = 37,                     
    PressureMeasure               = 38,                     
    RadioActivityMeasure          = 39,                     
    RotationalFrequencyMeasure    = 40,                     
    RotationalStiffnessMeasure    = 41,                     
    ShearModulusMeasure           = 42,                     
    SpecificHeatCapacityMeasure   = 43,                     
    ThermalAdmittanceMeasure      = 44,                     
    ThermalConductivityMeasure    = 45,                     
    ThermalResistanceMeasure      = 46,                     
    ThermalTransmittanceMeasure   = 47,                     
    TimeStamp                     = 48,                     
    TorqueMeasure                 = 49,                     
    VaporPermeabilityMeasure      = 50,                     
    VolumetricFlowRateMeasure     = 51,                     
    CurvatureMeasure              = 52,
    MassPerLengthMeasure          = 53,
    RotationalMassMeasure         = 54,                     
    SectionalAreaIntegralMeasure  = 55,                     
    SectionModulusMeasure         = 56,                     
    TemperatureGradientMeasure    = 57,                     
    WarpingConstantMeasure        = 58,                     
    WarpingMomentMeasure          = 59,                     
    ThermalExpansionCoefficientMeasure=60,                     
    ModulusOfLinearSubgradeReactionMeasure=61,                     
    ModulusOfRotationalSubgradeReactionMeasure=62,                     
    LuminousIntensityDistributionMeasure=63,                     
    SoundPowerMeasure             = 64,                     
    SoundPressureMeasure          = 65,                     
    AmountOfSubstanceMeasure      = 66,                     
    AreaMeasure                   = 67,                     
    ContextDependentMeasure       = 68,                     
    CountMeasure                  = 69,                     
    DescriptiveMeasure            = 70,                     
    ElectricCurrentMeasure        = 71,                     
    LengthMeasure                 = 72,                     
    LuminousIntensityMeasure      = 73,                     
    MassMeasure                   = 74,                     
    NormalisedRatioMeasure        = 75,                     
    NumericMeasure                = 76,                     
    ParameterValue                = 77,                     
    PlaneAngleMeasure             = 78,                     
    PositiveLengthMeasure         = 79,                     
    PositivePlaneAngleMeasure     = 80,                     
    PositiveRatioMeasure          = 81,                     
    RatioMeasure                  = 82,                     
    SolidAngleMeasure             = 83,                     
    ThermodynamicTemperatureMeasure=84,                     
    TimeMeasure                   = 85,                     
    VolumeMeasure                 = 86,
    ComplexNumber                 = 87,
    Integer                       = 88,
    Real                          = 89,
    Boolean                       = 90,
    Logical                       = 91,
    Identifier                    = 92,
    /// <summary>
    /// Text is 94 but is declared before Label at 93, so value order and source order differ.
    /// ErroneousMeasure, 95, is still the highest value.
    /// </summary>
    Text                          = 94,
    Label                         = 93,
    ErroneousMeasure              = 95
	} ;
}

namespace CLI.IfcUnitType
{
  /// <summary>
  /// Length units. The zero member means unknown, so a field left unassigned reads as
  /// UnknownLengthUnit. The area and volume enums below follow the same pattern, with metric at 1,
  /// inch-based at 2 and foot-based at 3.
  /// </summary>
  public enum enumLengthUnit
  {
    UnknownLengthUnit     = 0 ,
    Metre                 = 1 ,
    Inch                  = 2 ,
    Feet                  = 3
  } ;

  public enum enumAreaUnit
  {
    UnknownAreaUnit       = 0 ,
    SquareMetre           = 1 ,
    SquareInch            = 2 ,
    SquareFeet            = 3
  } ;

  public enum enumVolumeUnit
  {
    UnknownVolumeUnit     = 0 ,
    CubicMetre            = 1 ,
    CubicInch             = 2 ,
    CubicFeet             = 3
  } ;

  public enum enumAngleUnit
  {
    UnknownAngleUnit      = 0 ,
    Radian                = 1 ,
    Degree                = 2
  } ;

  public enum enumTimeUnit
  {
    UnknownTimeUnit       = 0 ,
    Second                = 1 ,
    Minute                = 2 ,
    Hour                  = 3 ,
    Day                   = 4
  } ;

  public enum enumPowerUnit
  {
    UnknownPowerUnit      = 0 ,
    Watt                  = 1
  } ;

  public enum enumPressureUnit
  {
    UnknownPressureUnit   = 0 ,
    Pascal                = 1 ,
    Bar                   = 2
  } ;

  public enum enumTemperatureUnit
  {
    UnknownTemperatureUnit= 0 ,
    Celsius               = 1 ,
    Fahrenheit            = 2 ,
    Kelvin                = 3
  } ;

  /// <summary>
  /// A length unit is a prefix plus a base unit. A default-initialised struct, such as new
  /// length(), holds LengthUnitPrefix = Atto (0) and Length = UnknownLengthUnit (0). Callers that
  /// mean plain metres must set the prefix to None as well as the unit to Metre. The same holds for
  /// area, volume and power.
  /// </summary>
  public struct length
  {
    public IfcUnit.enumUnitPrefix LengthUnitPrefix ;
    public enumLengthUnit         Length ;
  } ;

  public struct area
  {
    public IfcUnit.enumUnitPrefix AreaUnitPrefix ;
    public enumAreaUnit           Area ;
  } ;

  public struct volume
  {
    public IfcUnit.enumUnitPrefix VolumeUnitPrefix ;
    public enumVolumeUnit         Volume ;
  } ;
 
    /// <summary>
    /// A flow-rate unit is a volume unit over a time unit, and each part carries its own prefix.
    /// For example, litres per second would need VolumeUnitPrefix and Volume set together, with
    /// TimeUnitPrefix = None and Time = Second. A default instance has both prefixes at Atto and
    /// both units unknown.
    /// </summary>
    public struct volumetricFlowrate
  {
    public IfcUnit.enumUnitPrefix VolumeUnitPrefix ;
    public enumVolumeUnit         Volume ;
    public IfcUnit.enumUnitPrefix TimeUnitPrefix ;
    public enumTimeUnit           Time ;
  } ;

  /// <summary>
  /// Angle carries no prefix field, only the unit. A default instance is UnknownAngleUnit.
  /// </summary>
  public struct angle
  {
    public enumAngleUnit          Angle ;
  } ;

  /// <summary>
  /// Power pairs a prefix with the single defined unit, Watt. A default instance has the Atto
  /// prefix and UnknownPowerUnit, so kilowatts need Kilo together with Watt.
  /// </summary>
  public struct power
  {
    public IfcUnit.enumUnitPrefix PowerUnitPrefix ;
    public enumPowerUnit          Power ;
  } ;

  /// <summary>
  /// Temperature has no prefix field. A default instance holds UnknownTemperatureUnit, the zero
  /// member.
  /// </summary>
  public struct temperature
  {
    public enumTemperatureUnit    Temperature ;
  } ;
}

namespace CLI.IfcSchema
{
  /// <summary>
  /// Schema identifiers. IFC2X_FINAL is zero, so an unassigned schema field defaults to that schema
  /// rather than to UnknownIfcShemaName (5). ErroneousSchema (6) is the highest value.
  /// </summary>
  public enum enumName
  {
    IFC2X_FINAL = 0,
    IFC2X2_FINAL = 1,
    IFC2X3 = 2,
    IFC2X3GE = 3,
    IFC4 = 4,
    UnknownIfcShemaName = 5,
    ErroneousSchema = 6
  };
}

namespace CLI.DoorStyle
{
  /// <summary>
  /// Door operation kinds, consecutive from 0 to 18. The erroneous marker holds the top value, and
  /// the single left swing is the zero default.
  /// </summary>
  public enum enumOperationType
  {
    enSingleSwingLeft = 0,
    enSingleSwingRight = 1,
    enDoubleDoorSingleSwing = 2,
    enDoubleDoorSingleSwingOppositeLeft = 3,
    enDoubleDoorSingleSwingOppositeRight = 4,
    /// <summary>
    /// enDoubleDoorDoubleSwing is 7 but is declared before the members holding 5 and 6. The values
    /// stay consecutive; only the source order is shuffled, so Enum.GetValues lists the double
    /// swings before it.
    /// </summary>
    enDoubleDoorDoubleSwing = 7,
    enDoubleSwingLeft = 5,
    enDoubleSwingRight = 6,
    enSlidingToLeft = 8,
    enSlidingToRight = 9,
    enDoubleDoorSliding = 10,
    enFoldingToLeft = 11,
    enFoldingToRight = 12,
    enDoubleDoorFolding = 13,
    enRevolving = 14,
    enRollingUp = 15,
    enUserDefinedOperationType = 16,
    enNotDefinedOperationType = 17,
    enErroneousOperationType = 18
  };

  /// <summary>
  /// Door construction materials, 0 to 9, with aluminium as the zero default. This shares its name
  /// with CLI.WindowStyle.enumConstructionType, so code using both namespaces must qualify it.
  /// </summary>
  public enum enumConstructionType
  {
    enAluminium = 0,
    enHighGradeSteel = 1,
    enSteel = 2,
    enWood = 3,
    enAluminiumWood = 4,
    enAluminiumPlastic =5,
    enPlastic = 6,
    enUserDefinedConstructionType = 7,
    enNotDefinedConstructionType = 8,
    enErroneousConstructionType = 9
  };
}

namespace CLI.MaterialSet
{
  /// <summary>
  /// Direction sense of a layer set. enPositive is zero and is therefore the default;
  /// ErroneousDirectionSense, 2, marks an invalid value.
  /// </summary>
  public enum enumDirectionSense
  {
    enPositive = 0, 
    enNegative = 1, 
    ErroneousDirectionSense = 2
  };

  /// <summary>
  /// Axis along which layers are laid out. enAxis1 is 0 although it is declared last, so a default
  /// field means Axis1. Axis2 and Axis3 are 1 and 2, and ErroneousDirection (3) is the top value.
  /// </summary>
  public enum enumLayerSetDirection
  {
    enAxis2=1,
    enAxis3=2,
    enAxis1=0,
    ErroneousDirection=3
  } ;
}

namespace CLI.SpaceBoundary
{
  /// <summary>
  /// Space boundary level. NotSet is 0 and therefore the default; Unknown is 3, so "not set" and
  /// "unknown" stay distinct values. First and second level are numbered 1 and 2 to match their
  /// names.
  /// </summary>
  public enum enumLevel
  { 
    Unknown          =  3,
    FirstLevel       =  1, 
    SecondLevel      =  2, 
    NotSet           =  0 
  } ;

  /// <summary>
  /// Physical is zero, so an unassigned field reads as Physical rather than NotKnown (2). Code that
  /// needs "unknown" must assign it explicitly.
  /// </summary>
  public enum enumPhysicalOrVirtual
  {
    Physical         =  0, 
    Virtual          =  1, 
    NotKnown         =  2
  } ;

  /// <summary>
  /// Internal is zero and therefore the default. NotDefined (2) must be set explicitly when the
  /// side is not known.
  /// </summary>
  public enum enumInternalOrExternal
  {
    Internal         =  0,
    External         =  1,
    NotDefined       =  2
  } ;

  /// <summary>
  /// Naming mode with only two members. Net is zero and therefore the default; Gross is 1.
  /// </summary>
  public enum enumNaming 
  {
    Net              =  0,
    Gross            =  1,
  } ;
}// spaceboundary

namespace CLI.WindowStyle
{
  /// <summary>
  /// Window panel arrangements, consecutive from 0 to 11. enSinglePanel is the zero default, and
  /// the erroneous marker holds the top value, 11.
  /// </summary>
  public enum enumOperationType
  {
    enSinglePanel =0,           
    enDoublePanelVertical =1,
    enDoublePanelHorizontal =2,
    enTriplePanelVertical =3,
    enTriplePanelBottom=4,
    enTriplePanelTop=5,
    enTriplePanelLeft=6,
    enTriplePanelRight=7,
    enTriplePanelHorizontal=8,
    enUserDefinedOperationType=9,
    enNotDefinedOperationType=10,
    enErroneousOperationType=11
  } ;

  /// <summary>
  /// Window construction materials, numbered to match the door construction enum value for value
  /// from 0 to 9, except that 7 here is enOtherConstructionType where the door enum has
  /// enUserDefinedConstructionType. A cast between the two keeps the number but changes that
  /// member's name.
  /// </summary>
  public enum enumConstructionType
  {
    enAluminium=0
    ,enHighGradeSteel=1
    ,enSteel=2
    ,enWood=3
    ,enAluminiumWood=4
    ,enAluminiumPlastic=5
    ,enPlastic=6
    ,enOtherConstructionType=7
    ,enNotDefinedConstructionType=8
    ,enErroneousConstructionType=9
  } ;
}// namespace windowstyle
