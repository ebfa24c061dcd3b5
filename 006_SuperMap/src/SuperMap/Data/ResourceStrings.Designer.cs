namespace SuperMap.Data {
    using System;

    internal class ResourceStrings {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager Resource {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SuperMapData.Resources", typeof(ResourceStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        internal static string GetString(string name) {
            return Resource.GetString(name, resourceCulture);
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        #region license Error Message
        internal readonly static String LicenseContainerNotFound = "LicenseContainerNotFound";
        internal readonly static String LicenseFeatureNotFound = "LicenseFeatureNotFound";
        internal readonly static String LicenseInvalid = "LicenseInvalid";
        #endregion
        internal readonly static String MustBeRegion = "MustBeRegion";

        #region product Production
        internal readonly static String ProductionName = "ProductionName";
        internal readonly static String ProductionVersion = "ProductionVersion";
        internal readonly static String ProductionAdditionMessage = "ProductionAdditionMessage";
        #endregion

        internal readonly static String ResolutionIsTooHigh = "ResolutionIsTooHigh";
        internal readonly static String NotImplemented = "The method is not implemented.";
        internal readonly static String NotEnoughMemory = "NotEnoughMemory";
        internal readonly static String ArgumentOutOfRange = "ArgumentOutOfRange";
        internal readonly static String HasDisposed = "HasDisposed";
        internal readonly static String ArgumentInvalid = "ArgumentInvalid";
        internal readonly static String ArgumentTypeInvalid = "ArgumentTypeInvalid";
        internal readonly static String ArgumentGeometryTypeInvalid = "ArgumentGeometryTypeInvalid";
        internal readonly static String ArgumentTypeCanNotDifferent = "ArgumentTypeCanNotDifferent";
        internal readonly static String ArgumentDatasetOrRecordsetTypeInvalid = "ArgumentDatasetOrRecordsetTypeInvalid";
        internal readonly static String ArgumentDatasetOrRecordsetTypeInvalidMustBeRegion = "ArgumentDatasetOrRecordsetTypeInvalidMustBeRegion";
        internal readonly static String SpecifiedFileTypeIsInvalid = "SpecifiedFileTypeIsInvalid";
        internal readonly static String DirectoryNotFound = "DirectoryNotFound";
        internal readonly static String FileNotFound = "FileNotFound";

        internal readonly static String IsReadOnly_CannotModify = "IsReadOnly_CannotModify";
        internal readonly static String SourceAndTargetFilesCountMustEqual = "SourceAndTargetFilesCountMustEqual";
        internal readonly static String UnsupportedType = "UnsupportedType";
        internal readonly static String MustBeTheSameType = "MustBeTheSameType";
        internal readonly static String MustBeLine = "MustBeLine";
        internal readonly static String TheLengthOfSeparatorMustBeOne = "TheLengthOfSeparatorMustBeOne";
        internal readonly static String MustBePoint = "MustBePoint";
        internal readonly static String MustBeTabular = "MustBeTabular";
        internal readonly static String CannotBeNullOrDisposed = "CannotBeNullOrDisposed";
        internal readonly static String MustUnderTheSameWorkspace = "MustUnderTheSameWorkspace";
        internal readonly static String RenderEnvironmentInvalid = "RenderEnvironmentInvalid";
        internal readonly static string HasDynamicRole_CannotDelete = "HasDynamicRole_CannotDelete";
        internal readonly static string OnlySupportCOMPOSITEByNotHasFME = "OnlySupportCOMPOSITEByNotHasFME";
        internal readonly static string OnlySupportSimpleObject = "OnlySupportSimpleObject";

        internal readonly static String StringIsNull = "StringIsNull";
        internal readonly static String StringIsEmpty = "StringIsEmpty";
        internal readonly static String StringIsNullOrEmpty = "StringIsNullOrEmpty";

        internal readonly static String SpecifiedNameNotExists = "SpecifiedNameNotExists";
        internal readonly static String SpecifiedIDNotExists = "SpecifiedIDNotExists";

        internal readonly static string CannotLessZero = "CannotLessZero";
        internal readonly static string CannotLessOrEqualsZero = "CannotLessOrEqualsZero";
        internal readonly static string CannotLessTwo = "CannotLessTwo";
        internal readonly static string InvalidValue = "InvalidValue";
        internal readonly static string Invalid_Ratio = "Invalid_Ratio";

        internal readonly static string Object_Cannot_Dispose = "Object_Cannot_Dispose";
        internal readonly static string CannotDispose = "CannotDispose";

        #region Invalid_Name of FileName
        internal readonly static string InvalidName_OutOfRange = "InvalidName_OutOfRange";
        internal readonly static string InvalidName_InvalidChar = "InvalidName_InvalidChar";
        internal readonly static string InvalidName_PrefixError = "InvalidName_PrefixError";
        #endregion

        internal readonly static string SpecifiedNameNotExist = "SpecifiedNameNotExist";

        internal readonly static String UnsupportedOperation = "UnsupportedOperation";
        internal readonly static String CannotBeEmpty = "CannotBeEmpty";
        internal readonly static String SpecifiednameAlreadyExist = "SpecifiednameAlreadyExist";
        internal readonly static String ArgumentIsNull = "ArgumentIsNull";
        internal readonly static string MustGreaterThanZero = "MustGreaterThanZero";
        internal readonly static string MustEqualsOrGreaterThanZero = "MustEqualsOrGreaterThanZero";
        internal readonly static string MustEqualsOrGreaterThanOne = "MustEqualsOrGreaterThanOne";
        internal readonly static string MustEqualsOrGreaterThanFour = "MustEqualsOrGreaterThanFour";
        internal readonly static string ContainDisposedObject = "ContainDisposedObject";
        internal readonly static string ArgumentBetweenEPAndNEP = "ArgumentBetweenEPAndNEP";
        internal readonly static string MustEqualsOrLessThanMax = "MustEqualsOrLessThanMax";
        internal readonly static string MustBeDifferentPoints = "MustBeDifferentPoints";
        internal readonly static string TheseThreePointsCannotBeOnTheSameBeeline = "TheseThreePointsCannotBeOnTheSameBeeline";
        internal readonly static string NameAlreadyExist = "NameAlreadyExist";
        internal readonly static string SpecifiedMapNotExist = "SpecifiedMapNotExist";
        internal readonly static string MustBetween0And100 = "MustBetween0And100";
        internal readonly static String MustBetween0And90 = "MustBetween0And90";
        internal readonly static String MustBetween0And1 = "MustBetween0And1";
        internal readonly static String MustLargerThan0 = "MustLargerThan0";
        internal readonly static String AngleMusBeGreater0AndLesser180 = "AngleMusBeGreater0AndLesser180";
        internal readonly static string Color_MustBetween0And255 = "Color_MustBetween0And255";
        internal readonly static string CountOfNewValueNotValid = "Count_Of_New_Value_Not_Valid";
        internal readonly static String TrafficTransferAnalystDatasetTypeMustBeLine = "TrafficTransferAnalystDatasetTypeMustBeLine";
        internal readonly static String TrafficTransferAnalystDatasetTypeMustBeNetwork = "TrafficTransferAnalystDatasetTypeMustBeNetwork";
        internal readonly static String ControlError = "ControlError";
        internal readonly static String FileTypeNotMatch = "FileTypeNotMatch";
        internal readonly static String FileError = "FileError";
        internal readonly static String GlobalIDShouldGreaterThanZero = "GlobalIDShouldGreaterThanZero";
        internal readonly static String CostShouldGreaterThanZero = "CostShouldGreaterThanZero";
        internal readonly static String DemandGreaterThanZero = "DemandGreaterThanZero";
        internal readonly static String GlobalArrayLengthShouldGreaterThanZero = "GlobalArrayLengthShouldGreaterThanZero";
        internal readonly static String TheTypeShouldBeSame = "TheTypeShouldBeSame";
        internal readonly static String VehicleLoadWeightGreaterThanZero = "VehicleLoadWeightGreaterThanZero";
        internal readonly static String VehicleLoadWeightSizeNotSame = "VehicleLoadWeightSizeNotSame";
        internal readonly static String DemandSizeAndLoadWeightCountNotSame = "DemandSizeAndLoadWeightCountNotSame";
        internal readonly static string SourceDatasetCannotMatchedRule = "SourceDatasetCannotMatchedRule";

        #region Point2Ds
        internal readonly static String Point2Ds_User_HasDisposed = "Point2Ds_User_HasDisposed";
        internal readonly static String Point2Ds_HasBeenRemovedByUser = "Point2Ds_HasBeenRemovedByUser";
        internal readonly static String Point2Ds_Cannot_Clear = "Point2Ds_Cannot_Clear";
        internal readonly static string Point2Ds_CountMustEqualsOrGreaterThanTwo = "Point2Ds_CountMustEqualsOrGreaterThanTwo";
        internal readonly static string Point2Ds_CountMustEqualOrGreateThanThree = "Point2Ds_CountMustEqualOrGreateThanThree";
        #endregion
        #region Point3Ds
        internal readonly static String Point3Ds_User_HasDisposed = "Point3Ds_User_HasDisposed";
        internal readonly static String Point3Ds_HasBeenRemovedByUser = "Point3Ds_HasBeenRemovedByUser";
        internal readonly static String Point3Ds_Cannot_Clear = "Point3Ds_Cannot_Clear";
        #endregion
        #region PointMs
        internal readonly static String PointMs_User_HasDisposed = "PointMs_User_HasDisposed";
        internal readonly static String PointMs_HasBeenRemovedByUser = "PointMs_HasBeenRemovedByUser";
        internal readonly static String PointMs_Cannot_Clear = "PointMs_Cannot_Clear";
        #endregion


        internal readonly static String Rectangle2D_BoundInvalid = "Rectangle2D_BoundInvalid";
        internal readonly static String Rectangle2D_GeoLineBoundInvalid = "Rectangle2D_GeoLineBoundInvalid";
        internal readonly static String GeometryType_InvalidType = "GeometryType_InvalidType";
        internal readonly static String GeometryType_NotExistedType = "GeometryType_NotExistedType";
        internal readonly static String StartPoint_CannotEqualTo_EndPoint = "StartPoint_CannotEqualTo_EndPoint";
        internal readonly static String ThePointIsOnTheLine = "ThePointIsOnTheLine";
        internal readonly static String CannotComputeConvexHull = "CannotComputeConvexHull";
        internal readonly static string PointsCountMustLargerThanMinPilePointCount = "PointsCountMustLargerThanMinPilePointCount";
        internal readonly static String CannotBeAngleUnit = "CannotBeAngleUnit";
        internal readonly static string ResultClassFieldAndResultRegionDatasetNotNull = "ResultClassFieldAndResultRegionDatasetNotNull";
        internal readonly static string FieldNotSystemField = "FieldNotSystemField";
        internal readonly static string DatasetNameInvalide = "DatasetNameInvalide";
        internal readonly static String GeometryTypeCannotBeGeoPlacemark = "GeometryTypeCannotBeGeoPlacemark";

        #region GeoLine
        internal readonly static string GeoLine_CannotConverToRegion = "GeoLine_CannotConverToRegion";
        internal readonly static string GeoLine_DistanceLessZero = "GeoLine_DistanceLessZero";
        internal readonly static string GeoLine_InvalidPionts = "GeoLine_InvalidPionts";
        internal readonly static String GeoLine_SubPoints_InvalidOperation = "GeoLine_SubPoints_InvalidOperation";
        #endregion
        #region GeoLine3D
        internal readonly static string GeoLine3D_CannotConverToRegion3D = "GeoLine3D_CannotConverToRegion3D";
        internal readonly static string GeoLine3D_InvalidPiont3Ds = "GeoLine3D_InvalidPiont3Ds";
        internal readonly static String GeoLine3D_SubPoints_InvalidOperation = "GeoLine3D_SubPoints_InvalidOperation";
        #endregion
        #region GeoLineM
        internal readonly static string GeoLineM_CannotConverToLine = "GeoLineM_CannotConverToLine";
        internal readonly static string GeoLineM_CannotConverToRegion = "GeoLineM_CannotConverToRegion";
        internal readonly static string GeoLineM_DistanceLessZero = "GeoLineM_DistanceLessZero";
        internal readonly static string GeoLineM_InvalidPointMs = "GeoLineM_InvalidPointMs";
        internal readonly static String GeoLineM_SubPointMs_InvalidOperation = "GeoLineM_SubPointMs_InvalidOperation";
        #endregion
        #region GeoRegion
        internal readonly static string GeoRegion_InvalidPoints = "GeoRegion_InvalidPoints";
        internal readonly static String GeoRegion_SubPoints_InvalidOperation = "GeoRegion_SubPoints_InvalidOperation";
        #endregion
        #region GeoRegion3D
        internal readonly static string GeoRegion3D_InvalidPoint3Ds = "GeoRegion3D_InvalidPoint3Ds";
        internal readonly static string GeoRegion3D_SubPoints_InvalidOperation = "GeoRegion3D_SubPoints_InvalidOperation";
        #endregion

        #region
        internal readonly static string WidthMustBePlus = "WidthMustBePlus";
        internal readonly static string HeightMustBePlus = "HeightMustBePlus";
        internal readonly static string MajorAxisMustBePlus = "MajorAxisMustBePlus";
        internal readonly static string MinorAxisMustBePlus = "MinorAxisMustBePlus";
        internal readonly static string InvalidRadius = "InvalidRadius";
        #endregion
        internal readonly static String GeoText_StyleCannotBeSet = "GeoText_StyleCannotBeSet";
        internal readonly static string StartPoint_MiddlePoint_EndPoint_OnABeeline = "StartPoint_MiddlePoint_EndPoint_OnABeeline";
        internal readonly static string MustBetween_0_And_360 = "MustBetween（0，360）";
        internal readonly static string MustInACertainRange = "MustBetween(-360,360)";
        internal readonly static string PointIsNotOnTheArc = "PointIsNotOnTheArc";
        internal readonly static string GeoMapGridTypeForbidden = "GeoMapGridTypeForbidden";
        #region TextPart
        internal readonly static string TextPart_HasBeenDiposedByGeoText = "TextPart_HasBeenDiposedByGeoText";
        internal readonly static string TextPart_HasBeenRemoveByGeoText = "TextPart_HasBeenRemoveByGeoText";
        #endregion
        #region FieldInfo
        internal readonly static string FieldInfo_InvalidOperation = "FieldInfo_InvalidOperation";
        internal readonly static string FieldInfo_InvadlidName = "FieldInfo_InvadlidName";
        internal readonly static string FieldInfo_CanNotChanged = "FieldInfo_CanNotChanged";
        #endregion
        #region FieldInfos 
        internal readonly static string FieldInfos_NameAlreadyExist = "FieldInfos_NameAlreadyExist";
        internal readonly static string FieldInfos_InvalidOperation = "FieldInfos_InvalidOperation";
        internal readonly static string FieldInfos_SpecifiedNameNotExist = "FieldInfos_SpecifiedNameNotExist";
        internal readonly static string FieldInfos_ArrayExistDuplicateName = "FieldInfos_ArrayExistDuplicateName";
        internal readonly static String FieldInfos_CanNotChanged = "FieldInfos_CanNotChanged";
        #endregion
        #region FieldType
        internal readonly static String FieldType_InvalidType = "FieldType_InvalidType";
        internal readonly static String FieldType_NotExistedType = "FieldType_NotExistedType";
        #endregion
        internal readonly static String BatchBeginIsBegginning = "BatchBeginIsBegginning";
        #region MyRegion
        internal readonly static string StandardMargin_MustBeEight = "StandardMargin_MustBeEight";
        internal readonly static string StandardMargin_MustBeBetween_1_60 = "StandardMargin_MustBeBetween_1_60";
        #endregion
        #region Maps
        internal readonly static string Maps_HasBeenDisopsedByWorkspace = "Maps_HasBeenDisopsedByWorkspace";
        internal readonly static string Maps_InvalidNewName = "Maps_InvalidNewName";
        #endregion
        #region UDBConnectionInfo
        internal readonly static string DatasourceConnectionInfo_MaxConnetionLess1 = "DatasourceConnectionInfo_MaxConnetionLess1";
        internal readonly static string DatasourceConnectionInfo_MinConnetionLess1 = "DatasourceConnectionInfo_MinConnetionLess1";
        internal readonly static string DatasourceConnectionInfo_ConnectionIncrementStepLess0 = "DatasourceConnectionInfo_ConnectionIncrementStepLess0";
        #endregion
        #region Workspace
        internal readonly static string Workspace_CannotChangeConnectionInfo = "Workspace_CannotChangeConnectionInfo";
        internal readonly static String WorkspaceFileInvalid = "WorkspaceFileInvalid";
        internal readonly static string Workspace_Must_Exist = "Workspace_Must_Exist";
        internal readonly static String Workspace_DefaultTypeConnotSave = "Workspace_DefaultTypeConnotSave";
        internal readonly static string Workspace_ConnotSaveAsToDefatultType = "Workspace_ConnotSaveAsToDefatultType";
        #endregion
        #region DatasetVector
        internal readonly static string DatasetVector_CannotRemveSystemField = "DatasetVector_CannotRemveSystemField";
        internal readonly static String DatasetVector_CannotAddsmField = "DatasetVector_CannotAddsmField";
        internal readonly static String DatasetVector_FieldNameCanNotBeEmpty = "DatasetVector_FieldNameCanNotBeEmpty";
        internal readonly static string DatasetVector_CannotUpdateSystemField = "DatasetVector_CannotUpdateSystemField";
        internal readonly static String DatasetVector_CannotStatistic = "DatasetVector_CannotStatistic";
        internal readonly static string DatasetVector_BuildSpatialIndexUnsupportTheSpatialIndexType = "DatasetVector_BuildSpatialIndexUnsupportTheSpatialIndexType";
        internal readonly static String DatasetVector_OpenFirst = "DatasetVector_OpenFirst";
        internal readonly static String DatasetVector_MustBeClosed = "DatasetVector_MustBeClosed";
        internal readonly static String DatasetVector_TabularUnsupport = "DatasetVector_TabularUnsupport";
        internal readonly static String DatasetVector_InvalidSpatialQueryParam = "DatasetVector_InvalidSpatialQueryParam";
        #endregion
        internal readonly static String Datasource_CannotChangeConnectionInfo = "Datasource_CannotChangeConnectionInfo";
        internal readonly static String Colors_CountMustGreater0 = "Colors_CountMustGreater0";
        internal readonly static String Colors_arrayLengthMustGreater1 = "Colors_arrayLengthMustGreater1";
        internal readonly static String DatasetMustBeOpen = "DatasetMustBeOpen";
        internal readonly static string DatasetType_MustBe_Vector = "DatasetType_MustBe_Vector";

        internal readonly static string CannotSupportDatasetType = "CannotSupportDatasetType";
        internal readonly static String Datasets_NetworkNameBeyondLengthLimit = "Datasets_NetworkNameBeyondLengthLimit";
        internal readonly static String CannotSupportAnyEncodeType = "CannotSupportAnyEncodeType";
        internal readonly static String DatasetVectorInfo_InvalidType = "DatasetVectorInfo_InvalidType";
        
        #region QueryParameter
        internal readonly static String QueryParameter_InvalidSpatialFilter = "QueryParameter_InvalidSpatialFilter";
        internal readonly static String QueryParameter_ArrayContainInvalidValue = "QueryParameter_ArrayContainInvalidValue";
        internal readonly static String QueryParameter_UnSupportedType = "QueryParameter_UnSupportedType";
        #endregion
        #region
        internal readonly static String Sequence_NotExist = "Sequence_NotExist";
        internal readonly static String Sequence_IsMax = "Sequence_IsMax";
        #endregion
        #region Recordset
        internal readonly static String Recordset_UnSupportType = "Recordset_UnSupportType";
        internal readonly static String Recordset_SystemFieldIsReadOnly = "Recordset_SystemFieldIsReadOnly";
        internal readonly static String Recordset_FieldIsRequired = "Recordset_FieldIsRequired";
        internal readonly static String Recordset_Batch_SetCountMustBeforeBegin = "Recordset_Batch_SetCountMustBeforeBegin";
        internal readonly static String Recordset_RepresentationFieldMustBeLongBinary = "Recordset_RepresentationFieldMustBeLongBinary";
        #endregion
        #region MapControl
        internal readonly static String LogoFilePath = "LogoFilePath";
        internal readonly static String AboutTitle = "AboutTitle";
        internal readonly static String MustBeFour = "MustBeFour";
        #endregion
        #region Image and grid dataset
        internal readonly static string DatasetImage_MustBeMultiBandForThisOperation = "DatasetImage_MustBeMultiBandForThisOperation";
        internal readonly static string DatasetImage_LengthOfIndexesMustMatchColorSpaceType = "DatasetImage_LengthOfIndexesMustMatchColorSpaceType";

        internal readonly static String DatasetGrid_MustBeMultiBandForThisOperation = "DatasetGrid_MustBeMultiBandForThisOperation";
        #endregion
        internal readonly static String TopologyDatasetRelationItem_MustBetween_1_5 = "TopologyDatasetRelationItem_MustBeBetween_1_60";
        internal readonly static string TopologyDatasetRelationItem_CannotAddSameDatasetSecondly = "TopologyDatasetRelationItem_CannotAddSameDatasetSecondly";
        #region VersionManager
        internal readonly static String VersionManager_CannotDeleteRootVersion = "VersionManager_CannotDeleteRootVersion";
        internal readonly static String VersionManager_CannotDeleteCurrentVersion = "VersionManager_CannotDeleteCurrentVersion";

        internal readonly static String VersionManager_QueryParameter_CursorTypeMustBeStatic = "VersionManager_QueryParameter_CursorTypeMustBeStatic";
        internal readonly static String VersionManager_NotTheSameDatasource = "VersionManager_NotTheSameDatasource";
        #endregion

        #region DuplicateManager
        internal readonly static String DuplicateManager_QueryParameter_CursorTypeMustBeStatic = "DuplicateManager_QueryParameter_CursorTypeMustBeStatic";
        internal readonly static String DuplicateManager_NotTheSameDatasource = "DuplicateManager_NotTheSameDatasource";
        #endregion
        #region Transformation
        internal readonly static string OriginalAndTargetControlPointsCountMustEqual = "Transformation_OriginalAndTargetControlPointsCountMustEqual";
        internal readonly static string ControlPointsCountCannotBeZero = "Transformation_ControlPointsCountCannotBeZero";
        internal readonly static string RectModeNeedLeastTwoControlPoints = "Transformation_RectModeNeedLeastTwoControlPoints";
        internal readonly static string LinearModeNeedLeastFourControlPoints = "Transformation_LinearModeNeedLeastFourControlPoints";
        internal readonly static string SquareModeNeedLeastSevenControlPoints = "Transformation_SquareModeNeedLeastSevenControlPoints";
        #endregion
        #region Theme
        internal readonly static String NameCannotBeNull = "NameCannotBeNull";
        internal readonly static String CannotSupportSymbolType = "CannotSupportSymbolType";
        internal readonly static String CannotSupportFileType = "CannotSupportFileType";

        internal readonly static String ThemeRange_StartMustLessEnd = "ThemeRange_StartMustLessEnd";

        internal readonly static String ThemeLabel_MaxLabelLengthMustMoreThanZero = "ThemeLabel_MaxLabelLengthMustMoreThanZero";
        internal readonly static String ThemeLabel_MaxLabelLineMustMoreThanZero = "ThemeLabel_MaxLabelLineMustMoreThanZero";

        internal readonly static String ThemeUnique_OnlySupportIntegerField = "ThemeUnique_OnlySupportIntegerField";
        #endregion
        #region LayerSettingImage
        internal readonly static string LayerSettingImage_Between0_100 = "LayerSettingImage_Between0_100";
        internal readonly static string LayerSettingImage_LengthOfDisplayBandIndexesMustMatchDisplayColorSpace = "LayerSettingImage_LengthOfDisplayBandIndexesMustMatchDisplayColorSpace";
        internal readonly static string LayerSettingImage_OperationIsInvalidWhenLayerHasNoDatasetImageOrDatasetImageIsNotMultiBand = "LayerSettingImage_OperationIsInvalidWhenLayerHasNoDatasetImageOrDatasetImageIsNotMultiBand";
        internal readonly static String LayerSettingImage_OperationIsInvalidWhenLayerHasNoDatasetOrDatasetTypeIsNotWMS = "LayerSettingImage_OperationIsInvalidWhenLayerHasNoDatasetOrDatasetTypeIsNotWMS";
        #endregion
        #region ThemeGridRange
        internal readonly static String ThemeGridRange_UnSupportedRangeMode = "ThemeGridRange_UnSupportedRangeMode";
        internal readonly static String ThemeGridRange_MinOrMaxValueLessZero = "ThemeGridRange_MinOrMaxValueLessZero";
        #endregion
        #region ThemeGridUnique
        internal readonly static String ThemeGridUnique_UniqueValueAlreadyExist = "ThemeGridUnique_UniqueValueAlreadyExist";
        internal readonly static String ThemeGridUnique_PixelFormatOnlyIntegerValid = "ThemeGridUnique_PixelFormatOnlyIntegerValid";
        #endregion
        #region ThemeDotDensity
        internal readonly static String ThemeDotDensity_OnlySupportNumberField = "ThemeDotDensity_OnlySupportNumberField";
        #endregion

        internal readonly static String Layer_AdditionalSettingInvalid = "Layer_AdditionalSettingInvalid";
        internal readonly static String Layer_InvalidAdditionalSettingType = "Layer_InvalidAdditionalSettingType";
        internal readonly static string Layer_DatasetVectorMustTheSame = "Layer_DatasetVectorMustTheSame";
        internal readonly static string Layer_AddLayerToLayersFirst = "Layer_AddLayerToLayersFirst";
        internal readonly static string LayerSettingImage_ImageStretchOptionInvalid = "LayerSettingImage_ImageStretchOptionInvalid";

        internal readonly static String Layers_NotTheSameWorkspace = "Layers_NotTheSameWorkspace";
        internal readonly static String Layers_ThemeAndDatasetNotMatched = "Layers_ThemeAndDatasetNotMatched";
        internal readonly static String Selection_CannotSetDataset = "Selection_CannotSetDataset";
        internal readonly static String Selection_GeometryIDNotFound = "Selection_GeometryIDNotFound";
        internal readonly static String Selection_MustTheSameDataset = "Selection_MustTheSameDataset";
        internal readonly static String Selection_DatasetIsNullOrDisposed = "Selection_DatasetIsNullOrDisposed";
        internal readonly static String VectorizationSetting_MapControlMustBeTheSame = "VectorizationSetting_MapControlMustBeTheSame";
        internal readonly static string MixedTextStyle_SplitIndexesMustBeSortAscending = "MixedTextStyle_SplitIndexesMustBeSortAscending";
        internal readonly static String Layer_CannotSetSelection = "Layer_CannotSetSelection";
        #region
        internal readonly static String Map_OutputImageTypeIsNOTSupported = "Map_OutputImageTypeIsNOTSupported";
        #endregion
        #region
        internal readonly static String AddressMarch_DictFileInvalid = "AddressMarch_DictFileInvalid";
        internal readonly static String AddressMarch_IndexFileInvalid = "AddressMarch_IndexFileInvalid";
        #endregion
        #region
        internal readonly static string RoundBufferNotSupportDifferBufferDistance = "RoundBufferNotSupportDifferBufferDistance";
        internal readonly static string CanNotBeNegativeOrBothZero = "CanNotBeNegativeOrBothZero";
        internal readonly static string CanNotBeZero = "CanNotBeZero";
        internal readonly static String BufferAnalyst_DistenceOfStringTypeIsInvalidForGeometryBuffer = "BufferAnalyst_DistenceOfStringTypeIsInvalidForGeometryBuffer";
        internal readonly static string BufferAnalyst_LeftDistenceAndRightDistanceMustBeTheSameType = "BufferAnalyst_LeftDistenceAndRightDistanceMustBeTheSameType";
        internal readonly static string BufferAnalyst_EndTypeMustBeRound = "BufferAnalyst_EndTypeMustBeRound";
        #endregion
        #region
        internal readonly static String NameIsInvalid = "NameIsInvalid";
        internal readonly static String DatasetType_MustBe_Point = "DatasetType_MustBe_Point";
        #endregion
        #region DensityAnalyst
        internal readonly static String MaxDistance_CannotBeLess_MinDistance = "MaxDistance_CannotBeLess_MinDistance";
        #endregion
        #region InterpolationDensity
        internal readonly static String PixelFormat_Cannot_Support = "PixelFormat_Cannot_Support";
        internal readonly static String Resolution_TooSmall = "Resolution_TooSmall";
        #endregion
        #region FilterByRelation
        internal readonly static String Interpolator_CountMustEqual = "Interpolator_CountMustEqual";
        internal readonly static String GeoCoordSys_MustNotBe_Different = "GeoCoordSys_MustNotBe_Different";
        internal readonly static String Relation_Has_Exist = "Relation_Has_Exist";
        internal readonly static String Relation_Has_Not_Exist = "Relation_Has_Not_Exist";
        internal readonly static String Datasource_MustBe_Same = "Datasource_MustBe_Same";
        internal readonly static String Projection_Not_Same = "Projection_Not_Same";
        #endregion
        internal readonly static String Unsupport3DDatasetVector = "Unsupport3DDatasetVector";
        #region SpatialAnalyst
        internal readonly static String GeometryIDsMustBeUnique = "GeometryIDMustBeUnique";
        internal readonly static String GeometryTypeMustBeSame = "GeometryTypeMustBeSame";
        internal readonly static String IllegalLatitudeValue = "IllegalLatitudeValue";
        internal readonly static String IllegalDayValue = "IllegalDayValue";
        internal readonly static String IllegalHourValue = "IllegalHourValue";
        internal readonly static String StartHourCannotGreaterThanEndHour = "StartHourCannotGreaterThanEndHour";
        internal readonly static String InvalidFunctionType = "InvalidFunctionType";
        internal readonly static String GridDatasetIsTooLarge = "GridDatasetIsTooLarge";
        internal readonly static String NeighbourhoodIsTooLarge = "NeighbourhoodIsTooLarge";
        internal readonly static String StatisticsFieldAndStaticsTypeCountMustEqual = "StatisticsFieldAndStaticsTypeCountMustEqual";
        #endregion
        #region Transportation
        internal readonly static String NeedToLoadModel = "NeedToLoadModel";
        internal readonly static String SpecifiedWeightNameNotExist = "SpecifiedWeightNameNotExist";
        internal readonly static String SpecifiedTurnWeighFieldNameNotExist = "SpecifiedTurnWeighFieldNameNotExist";
        internal readonly static String BothCanNotBeZero = "BothCanNotBeZero";
        internal readonly static String BothCanNotBeEmpty = "BothCanNotBeEmpty";
        internal readonly static String TransportationAnalyst_CountsMustEqual = "TransportationAnalyst_CountsMustEqual";
        internal readonly static String NetWorkDatasetIsEmpty = "NetWorkDatasetIsEmpty";
        #endregion
        internal readonly static String CannotBeNull = "CannotBeNull";
        internal readonly static String LengthCannotBeZero = "LengthCannotBeZero";
        internal readonly static String ExpectedSupplyCenterCountCannotBeGreaterThanCountOfSupplyCenters = "ExpectedSupplyCenterCountCannotBeGreaterThanCountOfSupplyCenters";
        internal readonly static string DatasetType_MustBe_Line = "DatasetType_MustBe_Line";
        internal readonly static String Facility_Sinks_Sources_cannot_Null = "Facility_Sinks_Sources_cannot_Null";
        internal readonly static String Network_DatasetName_LenthLimited = "Network_DatasetName_LenthLimited";
        internal readonly static String NotMatchWithLoadModel = "NotMatchWithLoadModel";
        internal readonly static string TransferAnalyst_StartEndPointTooClose = "TransferAnalyst_StartEndPointTooClose";
        internal readonly static string TransferAnalyst_StartOrEndIDNotExist = "TransferAnalyst_StartOrEndIDNotExist";
        internal readonly static string UseLoadToLoadModel = "UseLoad()ToLoadModel";
        #region 3D
        internal readonly static string SSCEnvironmentNotInitialize = "SSCEnvironmentNotInitialize";
        internal readonly static string BoundsInvalid = "BoundsInvalid";
        internal readonly static string EndTimeMustLargerThanStartTime = "EndTimeMustLargerThanStartTime";
        internal readonly static string ServerTimeIllegal = "ServerTimeIllegal";
        internal readonly static String TrackingLayer3D_MustBe3DGeometry = "TrackingLayer3D_MustBe3DGeometry";
        #region Camera
        internal readonly static String Camera_MustBetween_0_And_180 = "Camera_MustBetween_0_And_180";
        internal readonly static String Camera_NearClipDistanceTooLarge = "Camera_NearClipDistanceTooLarge";
        internal readonly static String Camera_FarClipDistanceTooSmall = "Camera_FarClipDistanceTooSmall";
        #endregion

        #region Layer3D
        internal readonly static String Layer3D_InvalidAdditionalSettingType = "Layer3D_InvalidAdditionalSettingType";
        internal readonly static String Layer3D_AdditionalSettingInvalid = "Layer3D_AdditionalSettingInvalid";
        internal readonly static String Layer3D_TypeMustBeDataset = "Layer3D_TypeMustBeDataset";
        internal readonly static String Layer3D_NotSupportedPrjCoordSysType = "Layer3D_NotSupportedPrjCoordSysType";
        #endregion

        #region Layers3D
        internal readonly static String Layer3Ds_ObjectAndLayer3DSettingNotMatched = "Layer3Ds_ObjectAndLayer3DSettingNotMatched";
        internal readonly static String Layer3Ds_InvalidObjectType = "Layer3Ds_InvalidObjectType";
        internal readonly static String Layer3Ds_Theme3DAndDatasetNotMatched = "Layer3Ds_Theme3DAndDatasetNotMatched";
        internal readonly static String CannotSupportLayer3DSettingType = "CannotSupportLayer3DSettingType";
        internal readonly static String Layer3Ds_DataNameAndLayerTypeNotMatched = "Layer3Ds_DataNameAndLayerTypeNotMatched";
        internal readonly static String Layer3Ds_NotTheSameWorkspace = "Layer3Ds_NotTheSameWorkspace";
        internal readonly static String TerrainLayers_NotTheSameWorkspace = "TerrainLayers_NotTheSameWorkspace";
        #endregion

        internal readonly static String ThemeRange3D_StartMustLessEnd = "ThemeRange3D_StartMustLessEnd";

        #region StatusBar
        internal readonly static string StatusBar_NLat = "StatusBar_NLat";
        internal readonly static string StatusBar_SLat = "StatusBar_SLat";
        internal readonly static string StatusBar_ELong = "StatusBar_ELong";
        internal readonly static string StatusBar_WLong = "StatusBar_WLong";
        internal readonly static string StatusBar_Altitude = "StatusBar_Altitude";
        internal readonly static string StatusBar_CameraAltitude = "StatusBar_CameraAltitude";
        internal readonly static string StatusBar_AverageFPS = "StatusBar_AverageFPS";
        internal readonly static string StatusBar_BestFPS = "StatusBar_BestFPS";
        internal readonly static string StatusBar_WorstFPS = "StatusBar_WorstFPS";
        internal readonly static string StatusBar_TrianglesCount = "StatusBar_TrianglesCount";
        #endregion
        #region LatLongGrid
        internal readonly static string LatLongGrid_ArcticCircle = "LatLongGrid_ArcticCircle";
        internal readonly static string LatLongGrid_TropicOfCancer = "LatLongGrid_TropicOfCancer";
        internal readonly static string LatLongGrid_Equator = "LatLongGrid_Equator";
        internal readonly static string LatLongGrid_TropicOfCapricorn = "LatLongGrid_TropicOfCapricorn";
        internal readonly static string LatLongGrid_AntarcticCircle = "LatLongGrid_AntarcticCircle";
        internal readonly static string LatLongGrid_PrimeMeridian = "LatLongGrid_PrimeMeridian";
        internal readonly static string LatLongGrid_Antimeridian = "LatLongGrid_Antimeridian";
        internal readonly static string LatLongGrid_NLat = "LatLongGrid_NLat";
        internal readonly static string LatLongGrid_SLat = "LatLongGrid_SLat";
        internal readonly static string LatLongGrid_ELong = "LatLongGrid_ELong";
        internal readonly static string LatLongGrid_WLong = "LatLongGrid_WLong";
        #endregion
        #region Performance3D
        internal readonly static string Performance3D_Important = "Performance3D_Important";
        internal readonly static string Performance3D_Advice = "Performance3D_Advice";
        internal readonly static string Performance3D_BadPerformance = "Performance3D_BadPerformance";
        internal readonly static string Performance3D_BetterPerformance = "Performance3D_BetterPerformance";
        internal readonly static string Performance3D_BuildMapCache = "Performance3D_BuildMapCache";
        internal readonly static string Performance3D_BuildPyramidAdvice = "Performance3D_BuildPyramidAdvice";
        internal readonly static string Performance3D_BuildSceneCache = "Performance3D_BuildSceneCache";
        internal readonly static string Performance3D_BuildSpatialIndexAdvice = "Performance3D_BuildSpatialIndexAdvice";
        internal readonly static string Performance3D_CADLayer = "Performance3D_CADLayer";
        internal readonly static string Performance3D_CPUFrequency = "Performance3D_CPUFrequency";
        internal readonly static string Performance3D_CPUKernel = "Performance3D_CPUKernel";
        internal readonly static string Performance3D_DatasetGrid = "Performance3D_DatasetGrid";
        internal readonly static string Performance3D_DatasetImage = "Performance3D_DatasetImage";
        internal readonly static string Performance3D_DatasetVector = "Performance3D_DatasetVector";
        internal readonly static string Performance3D_DXTZ = "Performance3D_DXTZ";
        internal readonly static string Performance3D_EvaluateResult = "Performance3D_EvaluateResult";
        internal readonly static string Performance3D_Failed = "Performance3D_Failed";
        internal readonly static string Performance3D_Fill3D = "Performance3D_Fill3D";
        internal readonly static string Performance3D_FilterPixelSize = "Performance3D_FilterPixelSize";
        internal readonly static string Performance3D_FrequencyAdvice = "Performance3D_FrequencyAdvice";
        internal readonly static string Performance3D_GeoParticle = "Performance3D_GeoParticle";
        internal readonly static string Performance3D_GoodPerformance = "Performance3D_GoodPerformance";
        internal readonly static string Performance3D_HighPerformance = "Performance3D_HighPerformance";
        internal readonly static string Performance3D_KernelAdvice = "Performance3D_KernelAdvice";
        internal readonly static string Performance3D_KMLLayer = "Performance3D_KMLLayer";
        internal readonly static string Performance3D_KMLLayerAdvice = "Performance3D_KMLLayerAdvice";
        internal readonly static string Performance3D_Layer = "Performance3D_Layer";
        internal readonly static string Performance3D_LayerCount = "Performance3D_LayerCount";
        internal readonly static string Performance3D_LayerCountAdvice = "Performance3D_LayerCountAdvice";
        internal readonly static string Performance3D_LevelWidth = "Performance3D_LevelWidth";
        internal readonly static string Performance3D_LevelWidthAdvice = "Performance3D_LevelWidthAdvice";
        internal readonly static string Performance3D_LevelWidthXMLNode = "Performance3D_LevelWidthXMLNode";
        internal readonly static string Performance3D_LOD = "Performance3D_LOD";
        internal readonly static string Performance3D_MapAndSceneCache = "Performance3D_MapAndSceneCache";
        internal readonly static string Performance3D_MapLayer = "Performance3D_MapLayer";
        internal readonly static string Performance3D_Memory = "Performance3D_Memory";
        internal readonly static string Performance3D_MemoryAdvice = "Performance3D_MemoryAdvice";
        internal readonly static string Performance3D_Normal = "Performance3D_Normal";
        internal readonly static string Performance3D_NormalPerformance = "Performance3D_NormalPerformance";
        internal readonly static string Performance3D_NotUDBAdvice = "Performance3D_NotUDBAdvice";
        internal readonly static string Performance3D_ObjectFillMode3D = "Performance3D_ObjectFillMode3D";
        internal readonly static string Performance3D_ObjectVisibleDistance = "Performance3D_ObjectVisibleDistance";
        internal readonly static string Performance3D_OSAdvice = "Performance3D_OSAdvice";
        internal readonly static string Performance3D_QuickRender = "Performance3D_QuickRender";
        internal readonly static string Performance3D_RuleCacheQuickRender_Failed = "Performance3D_RuleCacheQuickRender_Failed";
        internal readonly static string Performance3D_RuleHardware_Failed = "Performance3D_RuleHardware_Failed";
        internal readonly static string Performance3D_RuleLayerSetting_Failed = "Performance3D_RuleLayerSetting_Failed";
        internal readonly static string Performance3D_RuleReduceEffect_Failed = "Performance3D_RuleReduceEffect_Failed";
        internal readonly static string Performance3D_RuleSpatialIndexOrPyramid_Failed = "Performance3D_RuleSpatialIndexOrPyramid_Failed";
        internal readonly static string Performance3D_RuleUDB_Failed = "Performance3D_RuleUDB_Failed";
        internal readonly static string Performance3D_SceneAntialias = "Performance3D_SceneAntialias";
        internal readonly static string Performance3D_VectorFileLayer = "Performance3D_VectorFileLayer";
        internal readonly static string Performance3D_VectorLayer = "Performance3D_VectorLayer";
        internal readonly static string Performance3D_VideoCardAdvice = "Performance3D_VideoCardAdvice";
        internal readonly static string Performance3D_VideoMemory = "Performance3D_VideoMemory";
        internal readonly static string Performance3D_VideoMemoryAdvice = "Performance3D_VideoMemoryAdvice";
        internal readonly static string Performance3D_VisibleAltitude = "Performance3D_VisibleAltitude";
        #endregion
        #endregion

        internal readonly static String TopologyProcessing_DatasetTypeMustBeLineOrNetwork = "TopologyProcessing_DatasetTypeMustBeLineOrNetwork";
        internal readonly static String TopologyProcessing_DatasetTypeMustBeRegion = "TopologyProcessing_DatasetTypeMustBeRegion";
        internal readonly static String TopologyProcessing_DatasetTypeMustBeLine = "TopologyProcessing_DatasetTypeMustBeLine";
        internal readonly static String TopologyValidator_TheLengthOfDatasetVectorsAndPrecisionOrdersMustBeEqual = "TopologyValidator_TheLengthesOfDatasetVectorsAndPrecisionOrdersMustBeEqual";
        #region
        internal readonly static String Printer_InvalidPrinter = "Printer_InvalidPrinter";
        internal readonly static String Printer_ValueMustLessThanMaxValueOfShort = "Printer_ValueMustLessThanMaxValueOfShort";
        internal readonly static String Printer_OverlapLengthOfPrinterPaper_Between0And100 = "Printer_OverlapLengthOfPrinterPaper_Between0And100";
        #endregion
        #region layout
        internal readonly static String LayoutElement_MustAddWithWorkspace = "LayoutElement_MustAddWithWorkspace";
        #endregion
        #region Cache
        internal readonly static String CacheBuilder_InvalidDataset = "CacheBuilder_InvalidDataset";
        internal readonly static String CacheBuilder_OutputFolderNotExists = "CacheBuilder_OutputFolderNotExists";
        internal readonly static String CacheBuilder_EndLevelCannotBeLessThanBeginLevel = "CacheBuilder_EndLevelCannotBeLessThanBeginLevel";
        internal readonly static String CacheBuilder_InvalidCacheAlias = "CacheBuilder_InvalidCacheAlias";
        internal readonly static String CacheBuilder_InvalidOutputScales = "CacheBuilder_InvalidOutputScales";
        internal readonly static String CacheBuilder_VersionNotSupport = "CacheBuilder_VersionNotSupport";
        internal readonly static String CacheBuilder_DatasetIsOnlyForV70 = "CacheBuilder_DatasetIsOnlyForV70";
        internal readonly static String CacheBuilder_Dataset_CannotBeNull = "CacheBuilder_Dataset_CannotBeNull";
        internal readonly static String ModelPathField_CannotBeEmpty = "ModelPathField_CannotBeEmpty";
        internal readonly static String ModelPathField_CannotFindInDatasetVector = "ModelPathField_CannotFindInDatasetVector";
        internal readonly static String LatitudeField_CannotBeEmpty = "LatitudeField_CannotBeEmpty";
        internal readonly static String LatitudeField_CannotFindInDatasetVector = "LatitudeField_CannotFindInDatasetVector";
        internal readonly static String LongitudeField_CannotBeEmpty = "LongitudeField_CannotBeEmpty";
        internal readonly static String LongitudeField_CannotFindInDatasetVector = "LongitudeField_CannotFindInDatasetVector";
        internal readonly static String Level_CannotLessThanZero = "Level_CannotLessThanZero";
        internal readonly static String UpdateSize_CannnotLessThanZero = "UpdateSize_CannnotLessThanZero";
        internal readonly static String Bounds_CannotBeEmpty = "Bounds_CannotBeEmpty";
        internal readonly static String OutputFolder_CannotBeEmpty = "OutputFolder_CannotBeEmpty";
        internal readonly static String MustBetween3And10 = "MustBetween3And10";
        internal readonly static String TileFormat_MustBe_PBF = "TileFormat_MustBe_PBF";
        #endregion
        #region ExportSetting
        internal readonly static string ExportSetting_CannotSetTargetFileTypeInDerivedClass = "ExportSetting_CannotSetTargetFileTypeInDerivedClass";
        internal readonly static string ExportSetting_BaseClassCannotChooseFileTypeWhichMatchingOneOfDerivedClasses = "ExportSetting_BaseClassCannotChooseFileTypeWhichMatchingOneOfDerivedClasses";
        #endregion
        #region ImportSetting
        internal readonly static string ImportSetting_GridCannotSuportMultiBandImportMode = "ImportSetting_GridCannotSuportMultiBandImportMode";
        #endregion
        #region FME
        internal readonly static String UnFme_UnSupportedFileType = "UnFme_UnSupportFileType";
        internal readonly static String Fme_UnSupportedFileType = "Fme_UnSupportedFileType";
        internal readonly static String Fme_Lack_FmeLicense = "Fme_Lack_FmeLicense";
        #endregion
        internal readonly static String PolyhedronNotClosed = "PolyhedronNotClosed";
        internal readonly static String NoValidDataset = "NoValidDataset";
        internal readonly static String FeatureObjectIDSeuqenceNameIsNotExist = "FeatureObjectIDSeuqenceNameIsNotExist";
        internal readonly static String FeatureDatasetC_AGGRIsNotExist = "FeatureDatasetC_AGGRIsNotExist";
        internal readonly static String FeatureDatasetC_ASSOIsNotExist = "FeatureDatasetC_ASSOIsNotExist";
        internal readonly static String FeatureAcronymInvalid = "FeatureAcronymInvalid";
        internal readonly static String S57FeatureObjectIDInfoInvalid = "S57FeatureObjectIDInfoInvalid";
        internal readonly static String DatasetGroupNotChartGroup = "NotChartDatasetGroup";
        internal readonly static String DatasetGroupIsNotExist = "DatasetGroupIsNotExist";

        internal readonly static String MustBeLayerChartSub = "MustBeLayerChartSub";
        internal readonly static String LayerNotEditable = "LayerNotEditable";

        #region SuperMap.Data.Analystmodule
        internal readonly static String UnsupportedEngineType = "UnsupportedEngineType";

        internal readonly static string SettingAnalystMemorySizeFailed = "SettingAnalystMemorySizeFailed";
        internal readonly static string AngleMustBetween0And180 = "AngleMustBetween0And180";

        #region PointsAnalyst
        internal readonly static string MustBeEarthLongitudeLatitude = "MustBeEarthLongitudeLatitude";
        #endregion
        #region NearestFacilityAnalyst
        internal readonly static string ArgumentValueOutOfRange = "ArgumentValueOutOfRange";
        internal readonly static string SourceGeometyCountMustBeGreaterThan0 = "SourceGeometyCountMustBeGreaterThan0";
        internal readonly static string SSCEnvironmentConnectedDataCannotChangeTolerance = "SSCEnvironmentConnectedDataCannotChangeTolerance";
        #endregion
        #region SuperMap.Data.AnalystMoudle.PathAnalyst
        internal readonly static string PathAnalystSettingLoadFailed = "PathAnalystSettingLoadFailed";
        #endregion
        #endregion
    }

    /// <summary>
    /// The same resource keys and GetString under the shorter name other files use.
    /// </summary>
    internal class RS : ResourceStrings {
    }
}
