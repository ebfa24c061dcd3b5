/*
 * Defines a serializable data holder pairing a workspace hash code with layer XML strings.
 */
using System;

namespace SuperMap.UI
{
    #region serializable class
    [Serializable]
    class LayerClipData
    {
        public int WorkspaceHashCode;
        public string[] LayerXMLs;     
    }
    #endregion
}
