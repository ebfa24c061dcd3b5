using System.Runtime.InteropServices;

namespace SuperMap.Data
{
    public partial class PrjCoordSys
    {
        /// <summary>
        /// Frees the native coordinate system when this object owns it, then unlinks it and its
        /// child wrappers.
        /// </summary>
        private unsafe void ReleaseUnmanaged()
        {
            if (m_isDisposable && m_pUGPrjCoordSys != null)
            {
                Module1.delete(m_pUGPrjCoordSys);
            }
            ClearHandle();
        }

        // A system of its own, set from the EPSG code; an unknown code leaves the engine's
        // default system.
        private unsafe PrjCoordSys(int epsgCode) : this(UGC.UGPrjCoordSys.New(), true)
        {
            FromEPSGCode(epsgCode);
        }

        // The engine keeps units as their codes, which are the Unit values.
        public unsafe Unit CoordUnit
        {
            get
            {
                CheckIsNotDisposed();
                return Module1.ToUnit(UGC.UGPrjCoordSys.GetCoordUnit(m_pUGPrjCoordSys));
            }
            set
            {
                CheckIsNotDisposed();
                UGC.UGPrjCoordSys.SetCoordUnit(m_pUGPrjCoordSys, (long)value);
            }
        }

        public unsafe Unit DistanceUnit
        {
            get
            {
                CheckIsNotDisposed();
                return Module1.ToUnit(UGC.UGPrjCoordSys.GetDistanceUnit(m_pUGPrjCoordSys));
            }
            set
            {
                CheckIsNotDisposed();
                UGC.UGPrjCoordSys.SetDistanceUnit(m_pUGPrjCoordSys, (long)value);
            }
        }

        internal unsafe string ToXML(int version)
        {
            CheckIsNotDisposed();
            return UGC.UGPrjCoordSys.ToXML(m_pUGPrjCoordSys, version);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal unsafe bool FromXML(string xml, int version)
        {
            CheckIsNotDisposed();
            return UGC.UGPrjCoordSys.FromXML(m_pUGPrjCoordSys, xml, version) != 0;
        }
    }
}
