/*
 * Builds the design-time smart-tag panel for a WorkspaceTree. The panel binds each property item
 * to the property of this class with the same member name. Getters read the tree directly, while
 * setters go through the tree's PropertyDescriptor.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace SuperMap.UI
{
    class WorkspaceTreeActionList : DesignerActionList
    {
        private WorkspaceTree m_workspaceTree;
        private DesignerActionUIService actUIService;

        public WorkspaceTreeActionList(IComponent comp)
            : base(comp)
        {
            m_workspaceTree = comp as WorkspaceTree;
            actUIService = GetService(typeof(DesignerActionUIService)) as DesignerActionUIService;
        }

        /// <summary>
        /// MultiSelect属性
        /// </summary>
        public bool MultiSelect
        {
            get
            {
                return m_workspaceTree.MultiSelect;
            }
            set
            {
                // Setting through the PropertyDescriptor instead of assigning the tree's property
                // directly lets the designer host raise component-change notifications, so the
                // edit is serialized and can be undone like a Properties-window change.
                GetPropertyByName("MultiSelect").SetValue(m_workspaceTree, value);
            }
        }

        /// <summary>
        /// Workspace属性
        /// </summary>
        public Data.Workspace Workspace
        {
            get
            {
                return m_workspaceTree.Workspace;
            }
            set
            {
                GetPropertyByName("Workspace").SetValue(m_workspaceTree, value);
            }
        }

        /// <summary>
        /// AllowDefaultAction属性
        /// </summary>
        public bool AllowDefaultAction
        {
            get
            {
                return m_workspaceTree.AllowDefaultAction;
            }
            set
            {
                GetPropertyByName("IsDefaultActionAllowed").SetValue(m_workspaceTree, value);
            }
        }

        private PropertyDescriptor GetPropertyByName(String name)
        {
            // TypeDescriptor looks the name up among the tree's properties as the designer exposes
            // them. An unknown name yields null, which is turned into an ArgumentException that
            // carries the name as its parameter name.
            PropertyDescriptor prop = TypeDescriptor.GetProperties(m_workspaceTree)[name];
            if (prop == null)
            {
                throw new ArgumentException("Matching ColorLabel property not found!", name);
            }
            else
                return prop;
        }

        public override DesignerActionItemCollection GetSortedActionItems()
        {
            DesignerActionItemCollection items = new DesignerActionItemCollection();
            try
            {
                items.Add(new DesignerActionHeaderItem("Appearance"));
                // The first argument must match a public property of this class. The second is
                // only the label shown in the panel.
                items.Add(new DesignerActionPropertyItem("AllowDefaultAction", "IsDefaultActionAllowed", "Appearance", "Use Default Action or not"));
                items.Add(new DesignerActionPropertyItem("MultiSelect", "IsMultiSelect", "Appearance", "Use Multi Select or not"));
                items.Add(new DesignerActionPropertyItem("Workspace", "Workspace", "Appearance", "Bind workspace"));

            }
            catch (System.Exception ex)
            {
                // If adding an item throws, the exception is shown and the items added so far are
                // still returned.
                TraceMessage.Show(ex);
            }

            return items;
        }
    }
}
