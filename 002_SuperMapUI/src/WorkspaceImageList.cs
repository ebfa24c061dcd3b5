/*
 * Builds the image list for a workspace tree and maps each tree node to the string key of its icon
 * in that list. A static constructor fills two shared tables: one maps a type name to an
 * image-name fragment, the other maps a node data type to a key function. The instance constructor
 * turns every fragment into a key of the form Image_{fragment}_Normal, loads the matching resource
 * image and adds a few fixed keys. GetNodeImageKey is the entry point; it prefers the node's user
 * type and otherwise dispatches on the node type. Key methods log any exception with TraceMessage
 * and return an empty string.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Chart;
using SuperMap.Layout;
using SuperMap.Realspace;

namespace SuperMap.UI
{
    /// <summary>
    /// Both tables are static and shared by all instances, so the key methods need no instance;
    /// each instance owns its own ImageList, filled once in the constructor.
    /// </summary>
    internal class WorkspaceImageList
    {
        /// <summary>
        /// Signature of a per-node-type key function: it takes a tree node and returns its image
        /// key, or an empty string when the key cannot be formed.
        /// </summary>
        internal delegate string GetWorkspaceManagerNodeImageKey(WorkspaceTreeNodeBase node);

        /// <summary>
        /// Image-name fragments for workspace nodes; the static constructor maps the SMWU and SXWU
        /// workspace types onto the default fragment as well.
        /// </summary>
        private static string g_WorkspaceTypeDefault = "WorkspaceDefault";
        private static string g_WorkspaceTypeSMW = "WorkspaceSMW";
        private static string g_WorkspaceTypeSXW = "WorkspaceSXW";
        private static string g_WorkspaceTypeSQL = "WorkspaceSQL";
        private static string g_WorkspaceTypeOracle = "WorkspaceOracle";
        /// <summary>
        /// Names of structural nodes; in g_basicType each of these maps to itself, so Maps yields
        /// the key Image_Maps_Normal.
        /// </summary>
        private static string g_Datasources = "Datasources";
        /// <summary>
        /// Format fragments into which an engine name or a dataset type name is inserted, so the
        /// dataset type Mosaic becomes Dataset_Mosaic and its key Image_Dataset_Mosaic_Normal.
        /// </summary>
        private static string g_DatasourceType = "Datasource_{0}";
        private static string g_DatasetType = "Dataset_{0}";
        private static string g_TopologyDatasetRelations = "TopologyDatasetRelations";
        private static string g_TopologyErrorDatasets = "TopologyErrorDatasets";
        private static string g_DatasetGroup = "DatasetGroup";
        private static string g_Maps = "Maps";
        private static string g_Map = "Map";
        private static string g_Layouts = "Layouts";
        private static string g_Layout = "Layout";
        private static string g_Scenes = "Scenes";
        private static string g_Scene = "Scene";
        private static string g_Resources = "Resources";
        private static string g_SymbolMarker = "SymbolMarker";
        private static string g_SymbolLine = "SymbolLine";
        private static string g_SymbolFill = "SymbolFill";

        /// <summary>
        /// The only status suffix used by any key built here; the disabled images are registered
        /// under separately spelled literal keys in BuildImageList.
        /// </summary>
        private static string g_StatusNormal = "Normal";
        /// <summary>
        /// Every generated key is Image_{fragment}_{status}; resource names in ControlsResources
        /// must follow the same pattern, because BuildImageList looks images up by this exact key.
        /// </summary>
        private static string g_imageKeyFormat = "Image_{0}_{1}";
        /// <summary>
        /// Maps a type name to its image-name fragment. It is keyed by plain names from several
        /// sources, so a name occurring in more than one source keeps only the value assigned last
        /// in the static constructor.
        /// </summary>
        private static Dictionary<string, string> g_basicType = null;

        /// <summary>
        /// Built once per instance by BuildImageList and handed out unchanged by the ImageList
        /// property.
        /// </summary>
        private ImageList m_treeIamgeList = null;

        /// <summary>
        /// Dispatch table read by GetNodeImageKey; a node type without an entry gets no key.
        /// </summary>
        private static Dictionary<WorkspaceTreeNodeDataType, GetWorkspaceManagerNodeImageKey> g_getNodeImageKeyFuncs = null;

        /// <summary>
        /// A static constructor runs before any member is used, so both tables are complete before
        /// the instance constructor reads g_basicType and before any key method runs.
        /// </summary>
        static WorkspaceImageList()
        {
            g_basicType = new Dictionary<string, String>();
            g_basicType[g_DatasetGroup] = g_DatasetGroup;
            g_basicType[g_TopologyErrorDatasets] = g_TopologyErrorDatasets;
            g_basicType[g_TopologyDatasetRelations] = g_TopologyDatasetRelations;

            g_basicType[g_Maps] = g_Maps;
            g_basicType[g_Map] = g_Map;

            g_basicType[g_Layouts] = g_Layouts;
            g_basicType[g_Layout] = g_Layout;

            g_basicType[g_Scenes] = g_Scenes;
            g_basicType[g_Scene] = g_Scene;

            g_basicType[g_Resources] = g_Resources;
            g_basicType[g_SymbolMarker] = g_SymbolMarker;
            g_basicType[g_SymbolLine] = g_SymbolLine;
            g_basicType[g_SymbolFill] = g_SymbolFill;

            // Chart dataset group names map to themselves; GetNodeImageKeyDatasetGroup relies on
            // this for LabelFlow and StackedHistogram.
            String[] names = Enum.GetNames(typeof(ChartDatasetGroupType));
            foreach (String name in names)
            {
                g_basicType[name] = name;
            }

            // These loops run after the identity entries, so a dataset or engine name equal to an
            // earlier key replaces its value, and an engine name equal to a dataset type name
            // replaces the dataset fragment.
            names = Enum.GetNames(typeof(DatasetType));
            foreach (String name in names)
            {
                g_basicType[name] = String.Format(g_DatasetType, name);
            }

            names = Enum.GetNames(typeof(EngineType));
            foreach (String name in names)
            {
                g_basicType[name] = String.Format(g_DatasourceType, name);
            }
            // Assigned after the engine loop, so this entry keeps its identity value whatever
            // engine names exist.
            g_basicType[g_Datasources] = g_Datasources;

            // Workspace types are written last and win over any equal name from the enums above.
            // Default, SMWU and SXWU all point at the default fragment, so these three entries
            // produce the same key Image_WorkspaceDefault_Normal.
            g_basicType[WorkspaceType.Default.ToString()] = g_WorkspaceTypeDefault;
            g_basicType[WorkspaceType.Oracle.ToString()] = g_WorkspaceTypeOracle;
            g_basicType[WorkspaceType.SMW.ToString()] = g_WorkspaceTypeSMW;
            g_basicType[WorkspaceType.SQL.ToString()] = g_WorkspaceTypeSQL;
            g_basicType[WorkspaceType.SXW.ToString()] = g_WorkspaceTypeSXW;
            g_basicType[WorkspaceType.SMWU.ToString()] = g_WorkspaceTypeDefault;
            g_basicType[WorkspaceType.SXWU.ToString()] = g_WorkspaceTypeDefault;

            // Dictionary.Add throws on a repeated node type; an exception in a static constructor
            // makes the whole type unusable, so each node type may be registered only once.
            g_getNodeImageKeyFuncs = new Dictionary<WorkspaceTreeNodeDataType, GetWorkspaceManagerNodeImageKey>();
            g_getNodeImageKeyFuncs.Add(WorkspaceTreeNodeDataType.Workspace, GetNodeImageKeyWorkspace);
            g_getNodeImageKeyFuncs.Add(WorkspaceTreeNodeDataType.Datasources, GetNodeImageKeyDatasources);
            g_getNodeImageKeyFuncs.Add(WorkspaceTreeNodeDataType.Datasource, GetNodeImageKeyDatasource);
            g_getNodeImageKeyFuncs.Add(WorkspaceTreeNodeDataType.DatasetVector, GetNodeImageKeyDatasetVector);
            g_getNodeImageKeyFuncs.Add(WorkspaceTreeNodeDataType.DatasetTabular, GetNodeImageKeyDatasetTabular);
            g_getNodeImageKeyFuncs.Add(WorkspaceTreeNodeDataType.DatasetImage, GetNodeImageKeyDatasetImage);
            g_getNodeImageKeyFuncs.Add(WorkspaceTreeNodeDataType.DatasetGrid, GetNodeImageKeyDatasetGrid);
            g_getNodeImageKeyFuncs.Add(WorkspaceTreeNodeDataType.DatasetVolume, GetNodeImageKeyDatasetVolume); 
            g_getNodeImageKeyFuncs.Add(WorkspaceTreeNodeDataType.DatasetTopology, GetNodeImageKeyDatasetTopology);
            g_getNodeImageKeyFuncs.Add(WorkspaceTreeNodeDataType.DatasetRelationship, GetNodeImageKeyDatasetRelationship);
            g_getNodeImageKeyFuncs.Add(WorkspaceTreeNodeDataType.DatasetUnknown, GetNodeImageKeyDatasetUnknown);
            g_getNodeImageKeyFuncs.Add(WorkspaceTreeNodeDataType.DatasetGroup, GetNodeImageKeyDatasetGroup);
            g_getNodeImageKeyFuncs.Add(WorkspaceTreeNodeDataType.DatasetMosaic, GetNodeImageKeyDatasetMosaic);

            g_getNodeImageKeyFuncs.Add(WorkspaceTreeNodeDataType.Maps, GetNodeImageKeyMaps);
            g_getNodeImageKeyFuncs.Add(WorkspaceTreeNodeDataType.MapName, GetNodeImageKeyMap);

            g_getNodeImageKeyFuncs.Add(WorkspaceTreeNodeDataType.Layouts, GetNodeImageKeyLayouts);
            g_getNodeImageKeyFuncs.Add(WorkspaceTreeNodeDataType.LayoutName, GetNodeImageKeyLayout);

            g_getNodeImageKeyFuncs.Add(WorkspaceTreeNodeDataType.Scenes, GetNodeImageKeyScenes);
            g_getNodeImageKeyFuncs.Add(WorkspaceTreeNodeDataType.SceneName, GetNodeImageKeyScene);

            g_getNodeImageKeyFuncs.Add(WorkspaceTreeNodeDataType.Resources, GetNodeImageKeyResources);
            g_getNodeImageKeyFuncs.Add(WorkspaceTreeNodeDataType.SymbolMarker, GetNodeImageKeySymbolMarker);
            g_getNodeImageKeyFuncs.Add(WorkspaceTreeNodeDataType.SymbolLine, GetNodeImageKeySymbolLine);
            g_getNodeImageKeyFuncs.Add(WorkspaceTreeNodeDataType.SymbolFill, GetNodeImageKeySymbolFill);

            g_getNodeImageKeyFuncs.Add(WorkspaceTreeNodeDataType.TopologyDatasetRelations, GetNodeImageKeyTopologyDatasetRelations);
            g_getNodeImageKeyFuncs.Add(WorkspaceTreeNodeDataType.TopologyErrorDatasets, GetNodeImageKeyTopologyErrorDatasets);

            // Collections and their items reach GetImageKeyDataset too, but the vector collection
            // itself uses the fixed VectorCollection type instead of reading the node.
            g_getNodeImageKeyFuncs.Add(WorkspaceTreeNodeDataType.DatasetGridCollection, GetNodeImageKeyDatasetGridCollection);
            g_getNodeImageKeyFuncs.Add(WorkspaceTreeNodeDataType.DatasetImageCollection, GetNodeImageKeyDatasetImageCollection);
            g_getNodeImageKeyFuncs.Add(WorkspaceTreeNodeDataType.DatasetGridCollectionItem, GetNodeImageKeyDatasetGridCollectionItem);
            g_getNodeImageKeyFuncs.Add(WorkspaceTreeNodeDataType.DatasetImageCollectionItem, GetNodeImageKeyDatasetImageCollectionItem);
            g_getNodeImageKeyFuncs.Add(WorkspaceTreeNodeDataType.DatasetVectorCollection, GetNodeImageKeyDatasetVectorCollection);
            g_getNodeImageKeyFuncs.Add(WorkspaceTreeNodeDataType.DatasetVectorCollectionItem, GetNodeImageKeyDatasetVectorCollectionItem);
        }

        public WorkspaceImageList()
        {
            // The list is filled here, at construction, and this class does not change it
            // afterwards.
            BuildImageList();
        }

        private void BuildImageList()
        {
            try
            {
                m_treeIamgeList = new ImageList();
                String key;
                System.Drawing.Image image;
                // Each entry of g_basicType yields one candidate key; the resource is fetched
                // under that key, and a null result (no such resource, or one that is not an
                // Image) is skipped, so only images that exist are added.
                foreach (KeyValuePair<String, String> p in g_basicType)
                {
                    key = String.Format(g_imageKeyFormat, p.Value, g_StatusNormal);
                    // The inner try keeps one failing lookup from stopping the remaining entries;
                    // the outer try only guards list creation and the fixed images.
                    try
                    {
                        image = SuperMap.UI.Properties.ControlsResources.ResourceManager.GetObject(key) as System.Drawing.Image;
                        if (image != null)
                        {
                            m_treeIamgeList.Images.Add(key, image);
                        }
                    }
                    catch (Exception ex)
                    {
                        TraceMessage.Show(ex);
                    }
                }

                //缺省数据源
                m_treeIamgeList.Images.Add("Image_DatasourceDefault", SuperMap.UI.Properties.ControlsResources.Image_Datasource_Normal);
                // Disabled variants of the group nodes and the sort and category icons are added
                // under literal keys that no key method in this class returns, so callers use
                // these names directly. If one of these adds throws, the remaining fixed adds are
                // skipped.
                m_treeIamgeList.Images.Add("Image_Datasources_Disable", SuperMap.UI.Properties.ControlsResources.Image_Datasources_Disable);

                m_treeIamgeList.Images.Add("Image_Maps_Disable", SuperMap.UI.Properties.ControlsResources.Image_Maps_Disable);

                m_treeIamgeList.Images.Add("Image_Layouts_Disable", SuperMap.UI.Properties.ControlsResources.Image_Layouts_Disable);

                m_treeIamgeList.Images.Add("Image_Scenes_Disable", SuperMap.UI.Properties.ControlsResources.Image_Scenes_Disable);

                m_treeIamgeList.Images.Add("Image_Resources_Disable", SuperMap.UI.Properties.ControlsResources.Image_Resources_Disable);

                m_treeIamgeList.Images.Add("Image_SortAtoZ", SuperMap.UI.Properties.ControlsResources.Image_SortAtoZ);
                m_treeIamgeList.Images.Add("Image_SortZtoA", SuperMap.UI.Properties.ControlsResources.Image_SortZtoA);
                m_treeIamgeList.Images.Add("Image_SortCreateTime_Order", SuperMap.UI.Properties.ControlsResources.Image_SortCreateTime_Order);
                m_treeIamgeList.Images.Add("Image_SortCreateTime_Reverse", SuperMap.UI.Properties.ControlsResources.Image_SortCreateTime_Reverse);
                m_treeIamgeList.Images.Add("Image_Categorized", SuperMap.UI.Properties.ControlsResources.Image_Categorized);
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
        }

        /// <summary>
        /// Returns Image_WorkspaceDefault_Normal for every workspace node; the node is not
        /// inspected, so the key does not depend on the workspace type.
        /// </summary>
        internal static string GetNodeImageKeyWorkspace(WorkspaceTreeNodeBase node)
        {
            String imageKey = String.Empty;
            try
            {
                imageKey = String.Format(g_imageKeyFormat, g_WorkspaceTypeDefault, g_StatusNormal);
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return imageKey;
        }

        /// <summary>
        /// Reads the Datasources entry, which maps to itself, giving Image_Datasources_Normal.
        /// </summary>
        internal static string GetNodeImageKeyDatasources(WorkspaceTreeNodeBase node)
        {
            String imageKey = String.Empty;
            try
            {
                imageKey = String.Format(g_imageKeyFormat, g_basicType[g_Datasources], g_StatusNormal);
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return imageKey;
        }

        /// <summary>
        /// An engine name found in g_basicType gives Image_Datasource_{engine}_Normal. Any other
        /// value, such as an undefined numeric engine value whose ToString is a number, falls back
        /// to Image_DatasourceDefault, which BuildImageList registers with the normal datasource
        /// image. A key found here does not prove its image was loaded, since missing resources
        /// were skipped.
        /// </summary>
        internal static string GetImageKeyDatasource(EngineType engType, WorkspaceTreeNodeStatus nodeStatus)
        {
            String imageKey = String.Empty;
            try
            {
                String nameOld = engType.ToString();
                if (g_basicType.ContainsKey(nameOld))
                {
                    imageKey = String.Format(g_imageKeyFormat, g_basicType[nameOld], g_StatusNormal);
                }
                else
                {
                    imageKey = "Image_DatasourceDefault";
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return imageKey;
        }

        internal static string GetNodeImageKeyDatasource(WorkspaceTreeNodeBase node)
        {
            String imageKey = String.Empty;
            try
            {
                // The as cast yields null for a node of another class; the following member access
                // then throws, the exception is logged and the empty key is returned.
                WorkspaceTreeNodeDatasource nodeData = node as WorkspaceTreeNodeDatasource;
                imageKey = GetImageKeyDatasource(nodeData.Datasource.EngineType, node.NodeStatus);
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return imageKey;
        }

        /// <summary>
        /// Indexes g_basicType directly, so a dataset type with no entry, such as an undefined
        /// numeric value, throws KeyNotFoundException, which is logged and yields an empty key.
        /// Example: DatasetType.Mosaic gives Dataset_Mosaic and then Image_Dataset_Mosaic_Normal.
        /// </summary>
        internal static string GetImageKeyDataset(DatasetType type, WorkspaceTreeNodeStatus nodeStatus)
        {
            String imageKey = String.Empty;
            try
            {
                imageKey = String.Format(g_imageKeyFormat, g_basicType[type.ToString()], g_StatusNormal);
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return imageKey;
        }

        /// <summary>
        /// Returns an empty key without consulting either table.
        /// </summary>
        internal static string GetImageKeyDatasetUnknown()
        {
            String imageKey = String.Empty;

            return imageKey;
        }

        /// <summary>
        /// Registered for DatasetUnknown nodes; it yields an empty key, which GetNodeImageKey
        /// passes on unchanged.
        /// </summary>
        internal static string GetNodeImageKeyDatasetUnknown(WorkspaceTreeNodeBase node)
        {
            String imageKey = String.Empty;

            return imageKey;
        }

        /// <summary>
        /// Uses the fixed Mosaic dataset type instead of reading the node, so every node dispatched
        /// here gets Image_Dataset_Mosaic_Normal.
        /// </summary>
        internal static string GetNodeImageKeyDatasetMosaic(WorkspaceTreeNodeBase node)
        {
            String imageKey = String.Empty;
            try
            {
                imageKey = String.Format(g_imageKeyFormat, g_basicType[DatasetType.Mosaic.ToString()], g_StatusNormal);
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return imageKey;
        }

        /// <summary>
        /// The node is not read; the key is always the one for DatasetType.VectorCollection, namely
        /// Image_Dataset_VectorCollection_Normal.
        /// </summary>
        internal static string GetNodeImageKeyDatasetVectorCollection(WorkspaceTreeNodeBase node)
        {
            String imageKey = String.Empty;
            try
            {
                imageKey = String.Format(g_imageKeyFormat, g_basicType[DatasetType.VectorCollection.ToString()], g_StatusNormal);
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return imageKey;
        }

        /// <summary>
        /// An item takes its type from its DatasetInfo, so it shows the icon of its own dataset
        /// type, not that of the collection it belongs to.
        /// </summary>
        internal static string GetNodeImageKeyDatasetVectorCollectionItem(WorkspaceTreeNodeBase node)
        {
            String imageKey = String.Empty;
            try
            {
                WorkspaceTreeNodeDatasetVectorCollectionItem nodeData = node as WorkspaceTreeNodeDatasetVectorCollectionItem;
                imageKey = GetImageKeyDataset(nodeData.DatasetInfo.DatasetType, node.NodeStatus);
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return imageKey;
        }

        /// <summary>
        /// A null node or null group falls back to the generic group key. Otherwise the group's
        /// chart type picks the icon: only LabelFlow and StackedHistogram get their own key, e.g.
        /// Image_LabelFlow_Normal, and every other chart type uses Image_DatasetGroup_Normal.
        /// </summary>
        internal static string GetNodeImageKeyDatasetGroup(WorkspaceTreeNodeBase node)
        {
            String imageKey = String.Empty;
            try
            {
                WorkspaceTreeNodeDatasetGroup nodeData = node as WorkspaceTreeNodeDatasetGroup;
                if (nodeData != null && nodeData.DatasetGroup != null)
                {
                    ChartDatasetGroupType type = ChartDatasetGroup.GetChartDatasetGroupType(nodeData.DatasetGroup);
                    switch (type)
                    {
                        case ChartDatasetGroupType.LabelFlow:
                        case ChartDatasetGroupType.StackedHistogram:
                            imageKey = String.Format(g_imageKeyFormat, g_basicType[type.ToString()], g_StatusNormal);
                            break;
                        default:
                            imageKey = String.Format(g_imageKeyFormat, g_basicType[g_DatasetGroup], g_StatusNormal);
                            break;
                    }
                }
                else
                {
                    imageKey = String.Format(g_imageKeyFormat, g_basicType[g_DatasetGroup], g_StatusNormal);
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return imageKey;
        }

        /// <summary>
        /// Vector and tabular nodes both read DatasetVector.Type, so the icon follows the actual
        /// type of the underlying vector dataset.
        /// </summary>
        internal static string GetNodeImageKeyDatasetVector(WorkspaceTreeNodeBase node)
        {
            String imageKey = String.Empty;
            try
            {
                WorkspaceTreeNodeDatasetVector nodeData = node as WorkspaceTreeNodeDatasetVector;
                imageKey = GetImageKeyDataset(nodeData.DatasetVector.Type, node.NodeStatus);
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return imageKey;
        }

        internal static string GetNodeImageKeyDatasetTabular(WorkspaceTreeNodeBase node)
        {
            String imageKey = String.Empty;
            try
            {
                WorkspaceTreeNodeDatasetTabular nodeData = node as WorkspaceTreeNodeDatasetTabular;
                imageKey = GetImageKeyDataset(nodeData.DatasetVector.Type, node.NodeStatus);
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return imageKey;
        }

        /// <summary>
        /// Image, grid, volume, topology and relationship nodes each read the type from their own
        /// dataset object and share the GetImageKeyDataset path.
        /// </summary>
        internal static string GetNodeImageKeyDatasetImage(WorkspaceTreeNodeBase node)
        {
            String imageKey = String.Empty;
            try
            {
                WorkspaceTreeNodeDatasetImage nodeDataImage = node as WorkspaceTreeNodeDatasetImage;
                imageKey = GetImageKeyDataset(nodeDataImage.DatasetImage.Type, node.NodeStatus);
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return imageKey;
        }

        internal static string GetNodeImageKeyDatasetGrid(WorkspaceTreeNodeBase node)
        {
            String imageKey = String.Empty;
            try
            {
                WorkspaceTreeNodeDatasetGrid nodeData = node as WorkspaceTreeNodeDatasetGrid;
                imageKey = GetImageKeyDataset(nodeData.DatasetGrid.Type, node.NodeStatus);
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return imageKey;
        }

        internal static string GetNodeImageKeyDatasetVolume(WorkspaceTreeNodeBase node)
        {
            String imageKey = String.Empty;
            try
            {
                WorkspaceTreeNodeDatasetVolume nodeData = node as WorkspaceTreeNodeDatasetVolume;
                imageKey = GetImageKeyDataset(nodeData.DatasetVolume.Type, node.NodeStatus);
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return imageKey;
        }

        /// <summary>
        /// Image and grid collections and their items read DatasetType straight from the node
        /// instead of from a dataset object.
        /// </summary>
        internal static string GetNodeImageKeyDatasetImageCollectionItem(WorkspaceTreeNodeBase node)
        {
            String imageKey = String.Empty;
            try
            {
                WorkspaceTreeNodeDatasetImageCollectionItem nodeData = node as WorkspaceTreeNodeDatasetImageCollectionItem;
                imageKey = GetImageKeyDataset(nodeData.DatasetType, node.NodeStatus);
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return imageKey;
        }

        internal static string GetNodeImageKeyDatasetGridCollectionItem(WorkspaceTreeNodeBase node)
        {
            String imageKey = String.Empty;
            try
            {
                WorkspaceTreeNodeDatasetGridCollectionItem nodeData = node as WorkspaceTreeNodeDatasetGridCollectionItem;
                imageKey = GetImageKeyDataset(nodeData.DatasetType, node.NodeStatus);
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return imageKey;
        }

        internal static string GetNodeImageKeyDatasetImageCollection(WorkspaceTreeNodeBase node)
        {
            String imageKey = String.Empty;
            try
            {
                WorkspaceTreeNodeDatasetImageCollection nodeData = node as WorkspaceTreeNodeDatasetImageCollection;
                imageKey = GetImageKeyDataset(nodeData.DatasetType, node.NodeStatus);
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return imageKey;
        }

        internal static string GetNodeImageKeyDatasetGridCollection(WorkspaceTreeNodeBase node)
        {
            String imageKey = String.Empty;
            try
            {
                WorkspaceTreeNodeDatasetGridCollection nodeData = node as WorkspaceTreeNodeDatasetGridCollection;
                imageKey = GetImageKeyDataset(nodeData.DatasetType, node.NodeStatus);
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return imageKey;
        }

        /// <summary>
        /// A null DatasetTopology on the node ends like a node of the wrong class: the access
        /// throws, the exception is logged and the key is empty.
        /// </summary>
        internal static string GetNodeImageKeyDatasetTopology(WorkspaceTreeNodeBase node)
        {
            String imageKey = String.Empty;
            try
            {
                WorkspaceTreeNodeDatasetTopology nodeData = node as WorkspaceTreeNodeDatasetTopology;
                imageKey = GetImageKeyDataset(nodeData.DatasetTopology.Type, node.NodeStatus);
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return imageKey;
        }

        internal static string GetNodeImageKeyDatasetRelationship(WorkspaceTreeNodeBase node)
        {
            String imageKey = String.Empty;
            try
            {
                WorkspaceTreeNodeDatasetRelationship nodeData = node as WorkspaceTreeNodeDatasetRelationship;
                imageKey = GetImageKeyDataset(nodeData.DatasetRelationship.Type, node.NodeStatus);
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return imageKey;
        }

        /// <summary>
        /// Constant key Image_TopologyDatasetRelations_Normal; the node argument is not read.
        /// </summary>
        internal static string GetNodeImageKeyTopologyDatasetRelations(WorkspaceTreeNodeBase node)
        {
            String imageKey = String.Empty;
            try
            {
                imageKey = String.Format(g_imageKeyFormat, g_basicType[g_TopologyDatasetRelations], g_StatusNormal);
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return imageKey;
        }

        /// <summary>
        /// Constant key Image_TopologyErrorDatasets_Normal, independent of the node.
        /// </summary>
        internal static string GetNodeImageKeyTopologyErrorDatasets(WorkspaceTreeNodeBase node)
        {
            String imageKey = String.Empty;
            try
            {
                imageKey = String.Format(g_imageKeyFormat, g_basicType[g_TopologyErrorDatasets], g_StatusNormal);
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return imageKey;
        }

        /// <summary>
        /// Map, layout, scene and resource group nodes and their children each use one constant
        /// fragment, e.g. Maps gives Image_Maps_Normal and Map gives Image_Map_Normal; the node
        /// argument is not read.
        /// </summary>
        internal static string GetNodeImageKeyMaps(WorkspaceTreeNodeBase node)
        {
            String imageKey = String.Empty;
            try
            {
                imageKey = String.Format(g_imageKeyFormat, g_basicType[g_Maps], g_StatusNormal);
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return imageKey;
        }

        internal static string GetNodeImageKeyMap(WorkspaceTreeNodeBase node)
        {
            String imageKey = String.Empty;
            try
            {
                imageKey = String.Format(g_imageKeyFormat, g_basicType[g_Map], g_StatusNormal);
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return imageKey;
        }

        internal static string GetNodeImageKeyLayouts(WorkspaceTreeNodeBase node)
        {
            String imageKey = String.Empty;
            try
            {
                imageKey = String.Format(g_imageKeyFormat, g_basicType[g_Layouts], g_StatusNormal);
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return imageKey;
        }

        internal static string GetNodeImageKeyLayout(WorkspaceTreeNodeBase node)
        {
            String imageKey = String.Empty;
            try
            {
                imageKey = String.Format(g_imageKeyFormat, g_basicType[g_Layout], g_StatusNormal);
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return imageKey;
        }

        internal static string GetNodeImageKeyScenes(WorkspaceTreeNodeBase node)
        {
            String imageKey = String.Empty;
            try
            {
                imageKey = String.Format(g_imageKeyFormat, g_basicType[g_Scenes], g_StatusNormal);
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return imageKey;
        }

        internal static string GetNodeImageKeyScene(WorkspaceTreeNodeBase node)
        {
            String imageKey = String.Empty;
            try
            {
                imageKey = String.Format(g_imageKeyFormat, g_basicType[g_Scene], g_StatusNormal);
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return imageKey;
        }

        internal static string GetNodeImageKeyResources(WorkspaceTreeNodeBase node)
        {
            String imageKey = String.Empty;
            try
            {
                imageKey = String.Format(g_imageKeyFormat, g_basicType[g_Resources], g_StatusNormal);
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return imageKey;
        }

        /// <summary>
        /// Symbol library nodes: marker, line and fill each have their own constant key, e.g.
        /// Image_SymbolMarker_Normal.
        /// </summary>
        internal static string GetNodeImageKeySymbolMarker(WorkspaceTreeNodeBase node)
        {
            String imageKey = String.Empty;
            try
            {
                imageKey = String.Format(g_imageKeyFormat, g_basicType[g_SymbolMarker], g_StatusNormal);
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return imageKey;
        }

        internal static string GetNodeImageKeySymbolLine(WorkspaceTreeNodeBase node)
        {
            String imageKey = String.Empty;
            try
            {
                imageKey = String.Format(g_imageKeyFormat, g_basicType[g_SymbolLine], g_StatusNormal);
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return imageKey;
        }

        internal static string GetNodeImageKeySymbolFill(WorkspaceTreeNodeBase node)
        {
            String imageKey = String.Empty;
            try
            {
                imageKey = String.Format(g_imageKeyFormat, g_basicType[g_SymbolFill], g_StatusNormal);
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return imageKey;
        }

        /// <summary>
        /// Resolves the icon for any tree node. A non-empty UserType is returned as the key itself,
        /// without formatting or any check against the list, so a caller can show a custom image
        /// added under that name. Otherwise NodeType selects a function from
        /// g_getNodeImageKeyFuncs. A null node, a null UserType or an unregistered NodeType throws
        /// inside the try, is logged and gives an empty key.
        /// </summary>
        internal static string GetNodeImageKey(WorkspaceTreeNodeBase node)
        {
            String imageKey = String.Empty;
            try
            {
                GetWorkspaceManagerNodeImageKey getImageKey = null;

                // UserType takes precedence over NodeType; an empty string means the node has no
                // custom type.
                if (node.UserType.Length > 0)
                {
                    imageKey = node.UserType;
                }
                else
                {
                    // The indexer throws for an unregistered NodeType, so a new node type needs an
                    // entry in the static constructor to get an icon.
                    getImageKey = g_getNodeImageKeyFuncs[node.NodeType];
                    imageKey = getImageKey(node);
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
            }
            return imageKey;
        }

        /// <summary>
        /// Returns this instance's list, the same object on every call, to be paired with the keys
        /// produced by the static methods.
        /// </summary>
        internal ImageList ImageList
        {
            get
            {
                return m_treeIamgeList;
            }
        }
    }
}
