/*
 * Gives the control's designer its smart-tag lists, made of the base control designer's lists plus
 * one WorkspaceTreeActionList for the designed component.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using System.Drawing.Design;

namespace SuperMap.UI
{
    [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
    class WorkspaceTreeDesigner : ControlDesigner
    {
        private DesignerActionListCollection actLists;
        public override DesignerActionListCollection ActionLists
        {
            get
            {
                try
                {
                    // The lists are built once and cached, so later reads do not add another
                    // WorkspaceTreeActionList.
                    if (actLists == null)
                    {
                        actLists = base.ActionLists;
                        actLists.Add(new WorkspaceTreeActionList(this.Component));
                    }
                }
                catch (System.Exception ex)
                {
                    // After a failure is shown, whatever actLists holds is returned, possibly
                    // still null.
                    TraceMessage.Show(ex);
                }
                return actLists;
            }
        }
    }
}
