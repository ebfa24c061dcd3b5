/*
 * Holds one map action together with whether distance and angle measuring go with it, its
 * ActionType and an optional display text, as a plain mutable record with no checks on any value.
 */
using System;

namespace SuperMap.UI
{
    internal class ActionMode
    {
        private Action m_action;
        private bool m_measureDistance;
        private bool m_measureAngle;
        private ActionType m_actionType;
        private string m_actionText;

        public Action Action
        {
            get { return m_action; }
            set { m_action = value; }
        }

        public bool MeasureDistance
        {
            get { return m_measureDistance; }
            set { m_measureDistance = value; }
        }

        public bool MeasureAngle
        {
            get { return m_measureAngle; }
            set { m_measureAngle = value; }
        }

        public ActionType ActionType
        {
            get { return m_actionType; }
            set { m_actionType = value; }
        }

        /// <summary>
        /// 与Action value指定的地图操作的本地化文本，地图导航条控件显示
        /// </summary>
        public string ActionText
        {
            get { return m_actionText; }
            set { m_actionText = value; }
        }

        /// <summary>
        /// Leaves ActionText null, so callers that show the text must use the five-argument
        /// overload or set the property afterwards.
        /// </summary>
        public ActionMode(Action action, bool measureDistance, bool measureAngle, ActionType actionType)
        {
            m_action = action;
            m_measureDistance = measureDistance;
            m_measureAngle = measureAngle;
            m_actionType = actionType;
        }

        /// <summary>
        /// Same as the four-argument constructor, plus the text shown for this action; the text is
        /// stored as given, including null.
        /// </summary>
        public ActionMode(Action action, bool measureDistance, bool measureAngle, ActionType actionType, string actionText)
        {
            m_action = action;
            m_measureDistance = measureDistance;
            m_measureAngle = measureAngle;
            m_actionType = actionType;
            m_actionText = actionText;
        }

    }
}
