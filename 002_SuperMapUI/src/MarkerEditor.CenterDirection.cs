/*
 * Declares MarkerEditor's nested CenterDirection enum: vertical, horizontal, both-way, rotate and
 * mirror modes.
 */
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.UI
{
    partial class MarkerEditor : System.Windows.Forms.UserControl
    {
        internal enum CenterDirection
	    {
            Vertical,//垂直
            Horizontal,//水平
            Both,//双向
            Rotate,//旋转
            Mirror	//镜像
	    }

    }

}
