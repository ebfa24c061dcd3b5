/*
 * Backs the design-time smart-tag panel of a Workspace component. The constructor casts the given
 * component to Workspace, so any other component type fails there, and it fetches the designer
 * action UI service. Every property reads and writes straight through the workspace's
 * DesignerConnectionInfo, so panel edits change that object in place. GetSortedActionItems picks
 * which of these properties the panel lists. WorkspaceDesigner creates the instance and caches it
 * with its action lists.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing;
using System.Drawing.Design;
using Microsoft.Win32;
using SuperMap.Data;
using Size = System.Drawing.Size;
using Rectangle = System.Drawing.Rectangle;

namespace SuperMap.Data
{
    internal class WorkspaceActionList : DesignerActionList
	{
        private Workspace m_workspace;
        DesignerActionUIService designerActionUISvc = null;
        /// <summary>
        /// Looks up one of this list's own public properties by name through TypeDescriptor; a name
        /// with no matching property raises ArgumentException, with the name passed as the
        /// parameter name.
        /// </summary>
        private PropertyDescriptor GetPropertyByName(String propName) 
        {
            PropertyDescriptor prop = TypeDescriptor.GetProperties(this)[propName];

            if (null == prop) {
                throw new ArgumentException("Matching ColorLabel property not found!", propName);
            } else {
                return prop;
            }
        }

        //Constructor
        public WorkspaceActionList(IComponent component): base(component) {
            m_workspace = (Workspace)component;
            // The 'as' cast leaves this field null when the host offers no
            // DesignerActionUIService.
            designerActionUISvc = GetService(typeof(DesignerActionUIService)) as DesignerActionUIService;
        }

        //Properties
        //These properties are bound to editors in the TaskItem. 
        // if a property is changed through code, 
        // call updateChanges() on DesignerActionUIService to
        // notify the ActionList of an update.
        public string Name {
            get { return m_workspace.DesignerConnectionInfo.Name; }
            set { m_workspace.DesignerConnectionInfo.Name = value; }
        }

        public WorkspaceType Type {
            get { return m_workspace.DesignerConnectionInfo.Type; }
            set { m_workspace.DesignerConnectionInfo.Type = value; }
        }

        public string Server {
            get { return m_workspace.DesignerConnectionInfo.Server; }
            set { m_workspace.DesignerConnectionInfo.Server = value; }
        }

        /// <summary>
        /// FileServer and Server share the same Server value; the editor attribute only makes
        /// FileServer show a file-picker dialog, so a chosen file path becomes the server string.
        /// </summary>
        [Editor(typeof(System.Windows.Forms.Design.FileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string FileServer {
            get { return m_workspace.DesignerConnectionInfo.Server; }
            set { m_workspace.DesignerConnectionInfo.Server = value; }
        }

        public string Database {
            get { return m_workspace.DesignerConnectionInfo.Database; }
            set { m_workspace.DesignerConnectionInfo.Database = value; }
        }

        public string User {
            get { return m_workspace.DesignerConnectionInfo.User; }
            set { m_workspace.DesignerConnectionInfo.User = value; }
        }

        public string  Password {
            get { return m_workspace.DesignerConnectionInfo.Password; }
            set { m_workspace.DesignerConnectionInfo.Password = value; }
        }

        public string Driver {
            get { return m_workspace.DesignerConnectionInfo.Driver; }
            set { m_workspace.DesignerConnectionInfo.Driver = value; }
        }

        public WorkspaceVersion Version {
            get { return m_workspace.DesignerConnectionInfo.Version; }
            set { m_workspace.DesignerConnectionInfo.Version = value; }
        }

        //Methods that are bound to TaskItems, which display them as links 
        // in the SmartTag task pane. When a TaskItem is invoked, it calls the bound method. 
        public void OpenWorkspace() {
            // Only raises the workspace's IsDesignerOpen flag; nothing is opened within this
            // class.
            m_workspace.IsDesignerOpen = true;
        }


        /// <summary>
        /// Of the bound properties only Server is listed, under a ConnectionInfo category header;
        /// the item's first argument must match a public property name of this list, or the panel
        /// cannot bind it to an editor.
        /// </summary>
        public override DesignerActionItemCollection GetSortedActionItems() {
            DesignerActionItemCollection items = new DesignerActionItemCollection();
            try
            {
                items.Add(new DesignerActionHeaderItem("ConnectionInfo"));
                string property = "Server";
                items.Add(new DesignerActionPropertyItem(property, property, "ConnectionInfo", "Use Multi Select or not"));
            }
            catch (System.Exception)
            {
            }
            // If building the items throws, the exception is dropped and the panel shows whatever
            // was added before the failure.
            return items;
        }

    }

}
