namespace SuperMap.UI.Properties
{
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    ///   利用此类并为其成员创建属性更改重写。
    ///   例如，若要为查找的资源更改属性名称为 BindToAttribute，将下面的名称
    ///   更改为 &quot;XXXXXX&quot;。为每一个资源字符串重复此操作。
    /// </summary>
    internal partial class StringResources 
    {
        /// <summary>
        ///   If the reference is illegal, reset the value of the maximum possible error.
        ///   使用类似于 大于 {0} 的值重载当前线程的 CurrentUICulture 属性查找
        ///   本地化的字符串。
        /// </summary>
        internal static string String_TextBoxButtonForDouble_ToolTipTitleMaxErrorTwo 
        {
            get 
            {
                return ResourceManager.GetString("String_TextBoxButtonForDouble_ToolTipTitleMaxErrorTwo", resourceCulture);
            }
        }

        /// <summary>
        ///   If the reference is illegal, reset the value of the minimum probable error.
        ///   使用类似于 小于 {0} 的值重载当前线程的 CurrentUICulture 属性查找
        ///   本地化的字符串。
        /// </summary>
        internal static string String_TextBoxButtonForDouble_ToolTipTitleMinError 
        {
            get 
            {
                return ResourceManager.GetString("String_TextBoxButtonForDouble_ToolTipTitleMinError", resourceCulture);
            }
        }

        /// <summary>
        ///   If the reference is illegal, reset the value of the minimum probable error.
        ///   使用类似于 小于 {0} 的值重载当前线程的 CurrentUICulture 属性查找
        ///   本地化的字符串。
        /// </summary>
        internal static string String_TextBoxButtonForDouble_ToolTipTitleMinErrorTwo 
        {
            get 
            {
                return ResourceManager.GetString("String_TextBoxButtonForDouble_ToolTipTitleMinErrorTwo", resourceCulture);
            }
        }

        /// <summary>
        ///   Height 的本地化字符串。
        /// </summary>
        internal static string String_TextHeight 
        {
            get 
            {
                return ResourceManager.GetString("String_TextHeight", resourceCulture);
            }
        }

        /// <summary>
        ///   Center 的本地化字符串。
        /// </summary>
        internal static string String_TextStyleControl_InnerPoint 
        {
            get 
            {
                return ResourceManager.GetString("String_TextStyleControl_InnerPoint", resourceCulture);
            }
        }

        /// <summary>
        ///   Label 的本地化字符串。
        /// </summary>
        internal static string String_TextStyleControl_LabelFontScale 
        {
            get 
            {
                return ResourceManager.GetString("String_TextStyleControl_LabelFontScale", resourceCulture);
            }
        }

        /// <summary>
        ///   Label 的本地化字符串。
        /// </summary>
        internal static string String_TextStyleControl_LabelItalicAngle 
        {
            get 
            {
                return ResourceManager.GetString("String_TextStyleControl_LabelItalicAngle", resourceCulture);
            }
        }

        /// <summary>
        ///   Label 的本地化字符串。
        /// </summary>
        internal static string String_TextStyleControl_LabelOpaqueRate 
        {
            get 
            {
                return ResourceManager.GetString("String_TextStyleControl_LabelOpaqueRate", resourceCulture);
            }
        }

        /// <summary>
        ///   Label 的本地化字符串。
        /// </summary>
        internal static string String_TextStyleControl_LabelWeight 
        {
            get 
            {
                return ResourceManager.GetString("String_TextStyleControl_LabelWeight", resourceCulture);
            }
        }

        /// <summary>
        ///   SampleText 的本地化字符串。
        /// </summary>
        internal static string String_TextStyleControl_SampleText 
        {
            get 
            {
                return ResourceManager.GetString("String_TextStyleControl_SampleText", resourceCulture);
            }
        }

        /// <summary>
        ///   高级 的本地化字符串。
        /// </summary>
        internal static string String_TextStyleControl_TabPageFontAdvance 
        {
            get 
            {
                return ResourceManager.GetString("String_TextStyleControl_TabPageFontAdvance", resourceCulture);
            }
        }

        /// <summary>
        ///   文本 的本地化字符串。
        /// </summary>
        internal static string String_TextStyleControl_Text 
        {
            get 
            {
                return ResourceManager.GetString("String_TextStyleControl_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   文本字体大小必须为非零正数：
        /// </summary>
        internal static string String_TextStyleControl_TextSizeNoZero 
        {
            get 
            {
                return ResourceManager.GetString("String_TextStyleControl_TextSizeNoZero", resourceCulture);
            }
        }

        /// <summary>
        ///   Set label style 的本地化字符串。
        /// </summary>
        internal static string String_TextStyleDialog_Title 
        {
            get 
            {
                return ResourceManager.GetString("String_TextStyleDialog_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Theme 的本地化字符串。
        /// </summary>
        internal static string String_Theme 
        {
            get 
            {
                return ResourceManager.GetString("String_Theme", resourceCulture);
            }
        }

        /// <summary>
        ///   Times 的本地化字符串。
        /// </summary>
        internal static string String_Times 
        {
            get 
            {
                return ResourceManager.GetString("String_Times", resourceCulture);
            }
        }

        /// <summary>
        ///   The group already exists, and you could create a new one in another type. 的本地化字符串。
        /// </summary>
        internal static string String_Tip_ChildGroupAlreadyExist 
        {
            get 
            {
                return ResourceManager.GetString("String_Tip_ChildGroupAlreadyExist", resourceCulture);
            }
        }

        /// <summary>
        ///   Operation failed, and try again? 的本地化字符串。
        /// </summary>
        internal static string String_Tips_OperationFailed 
        {
            get 
            {
                return ResourceManager.GetString("String_Tips_OperationFailed", resourceCulture);
            }
        }

        /// <summary>
        ///   Confirm removal? 的本地化字符串。
        /// </summary>
        internal static string String_Tips_RemoveConfirm 
        {
            get 
            {
                return ResourceManager.GetString("String_Tips_RemoveConfirm", resourceCulture);
            }
        }

        /// <summary>
        ///   Import conversion of user ticket library failed! 的本地化字符串。
        /// </summary>
        internal static string String_Title_ImportImageSymbolFill 
        {
            get 
            {
                return ResourceManager.GetString("String_Title_ImportImageSymbolFill", resourceCulture);
            }
        }

        /// <summary>
        ///   Prompt 的本地化字符串。
        /// </summary>
        internal static string String_ToolTip 
        {
            get 
            {
                return ResourceManager.GetString("String_ToolTip", resourceCulture);
            }
        }

        /// <summary>
        ///   Pieces  的本地化字符串。
        /// </summary>
        internal static string String_TreeView_GeometryPart 
        {
            get 
            {
                return ResourceManager.GetString("String_TreeView_GeometryPart", resourceCulture);
            }
        }

        /// <summary>
        ///   Label Symbol Settings 的本地化字符串。
        /// </summary>
        internal static string String_TrueTypeSymbolEditForm 
        {
            get 
            {
                return ResourceManager.GetString("String_TrueTypeSymbolEditForm", resourceCulture);
            }
        }

        /// <summary>
        ///   Undo 的本地化字符串。
        /// </summary>
        internal static string String_Undo 
        {
            get 
            {
                return ResourceManager.GetString("String_Undo", resourceCulture);
            }
        }

        /// <summary>
        ///   Unknow的本地化字符串。
        /// </summary>
        internal static string String_Unknow 
        {
            get 
            {
                return ResourceManager.GetString("String_Unknow", resourceCulture);
            }
        }

        /// <summary>
        ///   New Scene 的本地化字符串。
        /// </summary>
        internal static string String_UntitledName 
        {
            get 
            {
                return ResourceManager.GetString("String_UntitledName", resourceCulture);
            }
        }

        /// <summary>
        ///   Delete object {0} ?
        ///Confirm deletion ?
        ///Select &quot;Yes&quot; to delete the objects chosen and clear them from the database.
        ///Select &quot;No&quot; to keep the objects selected unchanged.
        /// 的本地化字符串。
        /// </summary>
        internal static string String_validateKMLDeleteFeature3DMessage 
        {
            get 
            {
                return ResourceManager.GetString("String_validateKMLDeleteFeature3DMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   Delete {0} selected objects ?
        ///Confirm deletion ?
        ///Select &quot;Yes&quot; to delete the objects chosen and clear them from the database.
        ///Select &quot;No&quot; to keep the objects selected unchanged.
        /// 的本地化字符串。
        /// </summary>
        internal static string String_validateKMLDeleteFeature3DsMessage 
        {
            get 
            {
                return ResourceManager.GetString("String_validateKMLDeleteFeature3DsMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   Delete KML objects ? 的本地化字符串。
        /// </summary>
        internal static string String_validateKMLDeleteTitle 
        {
            get 
            {
                return ResourceManager.GetString("String_validateKMLDeleteTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Delete selected {0} {1} geometric objects ?
        ///Confirm deletion ?
        ///Select &quot;Yes&quot; to delete the objects chosen and clear them from the database.
        ///Select &quot;No&quot; to keep the objects selected unchanged.
        /// 的本地化字符串。
        /// </summary>
        internal static string String_validateRemoveGeomeryMessage 
        {
            get 
            {
                return ResourceManager.GetString("String_validateRemoveGeomeryMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   Delete the geometric object ? 的本地化字符串。
        /// </summary>
        internal static string String_validateRemoveGeomeryTitle 
        {
            get 
            {
                return ResourceManager.GetString("String_validateRemoveGeomeryTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Are you sure want to delete the 3d {0} layer ?
        ///Click &quot;Yes(Y)&quot; will remove the selected layer from scene.
        ///Click &quot;No(N)&quot; will keep the selected layer.
        /// 的本地化字符串。
        /// </summary>
        internal static string String_validateRemoveLayer3DMessage 
        {
            get 
            {
                return ResourceManager.GetString("String_validateRemoveLayer3DMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   Delete the vector layer ? 的本地化字符串。
        /// </summary>
        internal static string String_validateRemoveLayer3DTitle 
        {
            get 
            {
                return ResourceManager.GetString("String_validateRemoveLayer3DTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Delete {0} selected record？
        ///Confirm Deletion?
        ///Select &quot;Yes&quot; to delete the chosen record and and clear it from the database.
        ///Click &quot;No&quot; to keep the selected record unchanged.
        /// 的本地化字符串。
        /// </summary>
        internal static string String_validateRemoveRangeMessage 
        {
            get 
            {
                return ResourceManager.GetString("String_validateRemoveRangeMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   Delete the record ? 的本地化字符串。
        /// </summary>
        internal static string String_validateRemoveRangeTitle 
        {
            get 
            {
                return ResourceManager.GetString("String_validateRemoveRangeTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Delete the DEM &quot;{0}&quot; terrain between layer ?
        ///Click &quot;Yes(Y)&quot; will remove the selected layer from the current terrain.
        ///Click &quot;No(N)&quot; will keep the selected layer.
        /// 的本地化字符串。
        /// </summary>
        internal static string String_validateRemoveTerrainLayerMessage 
        {
            get 
            {
                return ResourceManager.GetString("String_validateRemoveTerrainLayerMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   Delete the current terrain between layer ?? 的本地化字符串。
        /// </summary>
        internal static string String_validateRemoveTerrainLayerTitle 
        {
            get 
            {
                return ResourceManager.GetString("String_validateRemoveTerrainLayerTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Warning 的本地化字符串。
        /// </summary>
        internal static string String_Warning 
        {
            get 
            {
                return ResourceManager.GetString("String_Warning", resourceCulture);
            }
        }

        /// <summary>
        ///   Width 的本地化字符串。
        /// </summary>
        internal static string String_Width 
        {
            get 
            {
                return ResourceManager.GetString("String_Width", resourceCulture);
            }
        }

        /// <summary>
        ///   Word spacing setting 的本地化字符串。
        /// </summary>
        internal static string String_WordSetting 
        {
            get 
            {
                return ResourceManager.GetString("String_WordSetting", resourceCulture);
            }
        }

        /// <summary>
        ///   Displays the node 的本地化字符串。
        /// </summary>
        internal static string String_WorkspaceBar_NodeVisible 
        {
            get 
            {
                return ResourceManager.GetString("String_WorkspaceBar_NodeVisible", resourceCulture);
            }
        }

        /// <summary>
        ///   Workspace 的本地化字符串。
        /// </summary>
        internal static string String_WorkspaceCaptionDefault 
        {
            get 
            {
                return ResourceManager.GetString("String_WorkspaceCaptionDefault", resourceCulture);
            }
        }

        /// <summary>
        ///   Ignore access alien(transfer) type document! 的本地化字符串。
        /// </summary>
        internal static string String_WorkspaceFileDroped 
        {
            get 
            {
                return ResourceManager.GetString("String_WorkspaceFileDroped", resourceCulture);
            }
        }

        /// <summary>
        ///   DataSources 的本地化字符串。
        /// </summary>
        internal static string String_WorkspaceNodeCaptionDatasources 
        {
            get 
            {
                return ResourceManager.GetString("String_WorkspaceNodeCaptionDatasources", resourceCulture);
            }
        }

        /// <summary>
        ///   Picture layout 的本地化字符串。
        /// </summary>
        internal static string String_WorkspaceNodeCaptionLayouts 
        {
            get 
            {
                return ResourceManager.GetString("String_WorkspaceNodeCaptionLayouts", resourceCulture);
            }
        }

        /// <summary>
        ///   Maps 的本地化字符串。
        /// </summary>
        internal static string String_WorkspaceNodeCaptionMaps 
        {
            get 
            {
                return ResourceManager.GetString("String_WorkspaceNodeCaptionMaps", resourceCulture);
            }
        }

        /// <summary>
        ///   MetaData 的本地化字符串。
        /// </summary>
        internal static string String_WorkspaceNodeCaptionMetaDataBases 
        {
            get 
            {
                return ResourceManager.GetString("String_WorkspaceNodeCaptionMetaDataBases", resourceCulture);
            }
        }

        /// <summary>
        ///   Relation Items 的本地化字符串。
        /// </summary>
        internal static string String_WorkspaceNodeCaptionRelationItems 
        {
            get 
            {
                return ResourceManager.GetString("String_WorkspaceNodeCaptionRelationItems", resourceCulture);
            }
        }

        /// <summary>
        ///   Resources 的本地化字符串。
        /// </summary>
        internal static string String_WorkspaceNodeCaptionResources 
        {
            get 
            {
                return ResourceManager.GetString("String_WorkspaceNodeCaptionResources", resourceCulture);
            }
        }

        /// <summary>
        ///   Scenes 的本地化字符串。
        /// </summary>
        internal static string String_WorkspaceNodeCaptionScenes 
        {
            get 
            {
                return ResourceManager.GetString("String_WorkspaceNodeCaptionScenes", resourceCulture);
            }
        }

        /// <summary>
        ///   SymbolFille 的本地化字符串。
        /// </summary>
        internal static string String_WorkspaceNodeCaptionSymbolFill 
        {
            get 
            {
                return ResourceManager.GetString("String_WorkspaceNodeCaptionSymbolFill", resourceCulture);
            }
        }

        /// <summary>
        ///   SymbolLine 的本地化字符串。
        /// </summary>
        internal static string String_WorkspaceNodeCaptionSymbolLine 
        {
            get 
            {
                return ResourceManager.GetString("String_WorkspaceNodeCaptionSymbolLine", resourceCulture);
            }
        }

        /// <summary>
        ///   SymbolMarker 的本地化字符串。
        /// </summary>
        internal static string String_WorkspaceNodeCaptionSymbolMarer 
        {
            get 
            {
                return ResourceManager.GetString("String_WorkspaceNodeCaptionSymbolMarer", resourceCulture);
            }
        }

        /// <summary>
        ///   Workspace 的本地化字符串。
        /// </summary>
        internal static string String_WorkspaceNodeCaptionWorkspace 
        {
            get 
            {
                return ResourceManager.GetString("String_WorkspaceNodeCaptionWorkspace", resourceCulture);
            }
        }

        /// <summary>
        ///   Add Datasource 的本地化字符串。
        /// </summary>
        internal static string String_WorkspaceTreeDatasourceNodeButton 
        {
            get 
            {
                return ResourceManager.GetString("String_WorkspaceTreeDatasourceNodeButton", resourceCulture);
            }
        }

        /// <summary>
        ///   Add Layout 的本地化字符串。
        /// </summary>
        internal static string String_WorkspaceTreeLayoutsNodeButton 
        {
            get 
            {
                return ResourceManager.GetString("String_WorkspaceTreeLayoutsNodeButton", resourceCulture);
            }
        }

        /// <summary>
        ///   Add Map 的本地化字符串。
        /// </summary>
        internal static string String_WorkspaceTreeMapsNodeButton 
        {
            get 
            {
                return ResourceManager.GetString("String_WorkspaceTreeMapsNodeButton", resourceCulture);
            }
        }

        /// <summary>
        ///   Add MetaDatabase 的本地化字符串。
        /// </summary>
        internal static string String_WorkspaceTreeMetaDatabasesNodeButton 
        {
            get 
            {
                return ResourceManager.GetString("String_WorkspaceTreeMetaDatabasesNodeButton", resourceCulture);
            }
        }

        /// <summary>
        ///   Add Toolbox 的本地化字符串。
        /// </summary>
        internal static string String_WorkspaceTreeResourcesNodeButton 
        {
            get 
            {
                return ResourceManager.GetString("String_WorkspaceTreeResourcesNodeButton", resourceCulture);
            }
        }

        /// <summary>
        ///   Add Scene 的本地化字符串。
        /// </summary>
        internal static string String_WorkspaceTreeScenesNodeButton 
        {
            get 
            {
                return ResourceManager.GetString("String_WorkspaceTreeScenesNodeButton", resourceCulture);
            }
        }

        /// <summary>
        ///   Microsoft YaHei 的本地化字符串。
        /// </summary>
        internal static string String_YaHei 
        {
            get 
            {
                return ResourceManager.GetString("String_YaHei", resourceCulture);
            }
        }

        /// <summary>
        ///   Yes 的本地化字符串。
        /// </summary>
        internal static string String_Yes 
        {
            get 
            {
                return ResourceManager.GetString("String_Yes", resourceCulture);
            }
        }

        /// <summary>
        ///   Phase 的本地化字符串。
        /// </summary>
        internal static string String_ZoomFree 
        {
            get 
            {
                return ResourceManager.GetString("String_ZoomFree", resourceCulture);
            }
        }

        /// <summary>
        ///   Zoom In 的本地化字符串。
        /// </summary>
        internal static string String_ZoomIn 
        {
            get 
            {
                return ResourceManager.GetString("String_ZoomIn", resourceCulture);
            }
        }

        /// <summary>
        ///   Zoom Out 的本地化字符串。
        /// </summary>
        internal static string String_ZoomOut 
        {
            get 
            {
                return ResourceManager.GetString("String_ZoomOut", resourceCulture);
            }
        }
    }
}
