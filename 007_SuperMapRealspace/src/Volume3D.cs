/*
 * Describes a bounding volume on a native 3D layer through managed values: top and bottom heights,
 * a 2D bounds rectangle and a list of file names. The values are held only in this object. Once
 * the file list holds at least one name, each change to Top, Bottom or Bounds calls Reset.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SuperMap.Data;
using UGC;

namespace SuperMap.Realspace
{
    public partial class Volume3D
    {
        /// <summary>
        /// Set once by the constructor, which rejects a null pointer with ObjectDisposedException.
        /// </summary>
        private protected unsafe UGLayer3D* m_pUGLayer3D;
        double m_top;
        double m_bottom;
        Rectangle2D m_bounds;
        List<string> m_fileNames;

        internal unsafe Volume3D(UGLayer3D* pLayer3D)
        {
            if (pLayer3D == null)
                throw new ObjectDisposedException("Volume3D", RS.GetString(RS.HasDisposed));
            // Starts empty, so setting Top, Bottom or Bounds only stores the value until a name
            // has been added.
            m_fileNames = new List<string>();
            m_pUGLayer3D = pLayer3D;
        }

        /// <summary>
        /// 获取和设置包围盒的上表面高度。
        /// </summary>
        public unsafe double Top
        {
            get
            {
                if (m_pUGLayer3D == null)
                    throw new ObjectDisposedException("Volume3D", RS.GetString(RS.HasDisposed));
                return m_top;
            }
            set
            {
                if (m_pUGLayer3D == null)
                    throw new ObjectDisposedException("Volume3D", RS.GetString(RS.HasDisposed));
                // The value is stored before Reset, so Reset sees the new top height; with no file
                // names, Reset is skipped.
                m_top = value;
                if (m_fileNames.Count != 0)
                {
                    Reset();
                }
            }
        }

        /// <summary>
        /// 获取和设置包围盒的下表面高度。
        /// </summary>
        public unsafe double Bottom
        {
            get
            {
                if (m_pUGLayer3D == null)
                    throw new ObjectDisposedException("Volume3D", RS.GetString(RS.HasDisposed));
                return m_bottom;
            }
            set
            {
                if (m_pUGLayer3D == null)
                    throw new ObjectDisposedException("Volume3D", RS.GetString(RS.HasDisposed));
                m_bottom = value;
                if (m_fileNames.Count != 0)
                {
                    Reset();
                }
            }
        }

        /// <summary>
        /// 获取和设置包围盒的边界，表示单体化的范围。
        /// </summary>
        public unsafe Rectangle2D Bounds
        {
            get
            {
                if (m_pUGLayer3D == null)
                    throw new ObjectDisposedException("Volume3D", RS.GetString(RS.HasDisposed));
                return m_bounds;
            }
            set
            {
                if (m_pUGLayer3D == null)
                    throw new ObjectDisposedException("Volume3D", RS.GetString(RS.HasDisposed));
                m_bounds = value;
                if (m_fileNames.Count != 0)
                {
                    Reset();
                }
            }
        }

        /// <summary>
        /// 获取文件名集合。
        /// </summary>
        public unsafe List<string> FileNames
        {
            get
            {
                if (m_pUGLayer3D == null)
                    throw new ObjectDisposedException("Volume3D", RS.GetString(RS.HasDisposed));
                // Returns the live list, so callers add names directly. Adding names does not call
                // Reset; only a later change to Top, Bottom or Bounds does.
                return m_fileNames;
            }
        }
    }
}
