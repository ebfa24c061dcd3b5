/*
 * Supplies design-time behaviour for the workspace component. ActionLists builds its lists on
 * first read by appending a WorkspaceActionList to the base lists, then caches the result in
 * actionLists. Verbs and DoDefaultAction only show message boxes.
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
    internal class WorkspaceDesigner : ComponentDesigner
	{
        //Field for context menu item
        DesignerActionListCollection actionLists;

        //Constructor
        public WorkspaceDesigner() { }

        public override void Initialize(IComponent component)
        {
            base.Initialize(component);//当界面中Control加载到窗体上时会调用一次
        }

        public override void DoDefaultAction() 
        {
            MessageBox.Show("The event handler for the default action was invoked.");
        }

      
        //Add a custom verb command to the Control Designer 
        public override DesignerVerbCollection Verbs {
            get {
                DesignerVerb[] verbs = new DesignerVerb[1];

                // A new verb collection is built on every read of Verbs, holding one verb wired to
                // onVerb.
                verbs[0] = new DesignerVerb("Example Designer Verb Command", new EventHandler(onVerb));

                return new DesignerVerbCollection(verbs);
            }
        }

        //Add DesignerActionList to the Control Designer 
        public override DesignerActionListCollection ActionLists {
        
            get {
                try
                {
                    // Caching keeps repeated reads from appending another WorkspaceActionList. Any
                    // exception is dropped, so the getter returns null if base.ActionLists failed,
                    // and once the field is set a failed Add is not retried.
                    if (null == actionLists) {
                        actionLists = base.ActionLists;
                        actionLists.Add(new WorkspaceActionList(Component));
                    }
                }
                catch (System.Exception)
                {
                }

                return actionLists;
            }
        }

        private void onVerb(object sender, EventArgs e) {
            MessageBox.Show("The event handler for the Example Designer Verb Command was invoked.");
        }
	}
}
