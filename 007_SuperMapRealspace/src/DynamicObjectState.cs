/*
 * Holds the state of one dynamic object in plain managed fields: an ID, longitude, latitude and
 * altitude, heading and pitch, a per-axis scale, a self-rotation axis with its speed and angle, a
 * color, a ribbon length and an offset. No native handle is kept. Every property only stores or
 * returns its field, with no range, null or consistency checks. The constructor sets the defaults
 * that a caller gets for any property it never assigns.
 */
using UGC;

namespace SuperMap.Realspace
{
    public unsafe class DynamicObjectState
    {
        /// <summary>
        /// Starts at -1 from the constructor. The setter accepts any int, including negative
        /// values.
        /// </summary>
        private int m_id;

        private double m_longitude;

        private double m_latitude;

        private double m_altitude;

        private double m_heading;

        private double m_pitch;

        private SuperMap.Data.Point3D m_scale;

        private SuperMap.Data.Point3D m_selfRotAxis;

        private double m_rotationSpeed;

        private SuperMap.Data.Point3D m_offset;

        private double m_rotationAngle;

        private System.Drawing.Color m_color;

        private double m_ribbonLength;

        /// <summary>
        /// Default values: position, heading, pitch, rotation speed and rotation angle are 0; scale
        /// is 1 on each axis; the self-rotation axis is the unit Z axis; the color is white; the
        /// ribbon length is 20; the offset is zero.
        /// </summary>
        public DynamicObjectState()
        {
            m_id = -1;
            m_longitude = 0.0;
            m_latitude = 0.0;
            m_altitude = 0.0;

            m_heading = 0.0;
            m_pitch = 0.0;

            // A factor of 1.0 on X, Y and Z leaves the object's size unchanged until a caller sets
            // Scale.
            m_scale = new SuperMap.Data.Point3D(1.0,1.0,1.0);
            // Points along +Z, so with no other setting any rotation driven by RotationSpeed turns
            // about the vertical axis.
            m_selfRotAxis =new SuperMap.Data.Point3D(0.0,0.0,1.0);
            m_rotationSpeed = 0.0;
            m_color = System.Drawing.Color.White;
            m_ribbonLength = 20;

            m_rotationAngle = 0;

            m_offset = new SuperMap.Data.Point3D(0,0,0);
 
        }

        public int ID
        {
            set
            {
                m_id = value;
            }
            get
            {
                return m_id;
            }
        }
                
        public double Longitude
        {
            set
            {
                m_longitude = value;
            }
            get
            {
                return m_longitude;
            }
        }
                
        public double Latitude
        {
            set
            {
                m_latitude = value;
            }
            get
            {
                return m_latitude;
            }
        }
                
        public double Altitude
        {
            set
            {
                m_altitude = value;
            }
            get
            {
                return m_altitude;
            }
        }

        /// <summary>
        /// Stores whatever Point3D it is given, null included. Nothing is checked or normalized
        /// here.
        /// </summary>
        public SuperMap.Data.Point3D Scale
        {
            set
            {
                m_scale = value;
            }
            get
            {
                return m_scale;
            }

        }

        public double Heading
        {
            set
            {
                m_heading = value;
            }
            get
            {
                return m_heading;
            }
        }

        public double Pitch
        {
            set
            {
                m_pitch = value;
            }
            get
            {
                return m_pitch;
            }
        }

        /// <summary>
        /// The axis is stored as given. It is not normalized, so a caller who needs a unit vector
        /// must supply one.
        /// </summary>
        public SuperMap.Data.Point3D SelfRotAxis
        {
            set
            {
                m_selfRotAxis = value;
            }
            get
            {
                return m_selfRotAxis;
            }

        }

        /// <summary>
        /// Defaults to 0. It is stored independently of RotationAngle, and this class never
        /// advances RotationAngle from it.
        /// </summary>
        public double RotationSpeed
        {
            set
            {
                m_rotationSpeed = value;
            }
            get
            {
                return m_rotationSpeed;
            }
        }


        public System.Drawing.Color ObjectColor
        {
            set
            {
                m_color = value;
            }
            get
            {
                return m_color;
            }

        }

        /// <summary>
        /// Defaults to 20. Negative or zero values are stored as they are.
        /// </summary>
        public double RibbonLength
        {
            set
            {
                m_ribbonLength = value;
            }
            get
            {
                return m_ribbonLength;
            }

        }

        public double RotationAngle
        {
            set
            {
                m_rotationAngle = value;
            }
            get
            {
                return m_rotationAngle;
            }
        }

        /// <summary>
        /// Defaults to (0,0,0) from the constructor.
        /// </summary>
        public SuperMap.Data.Point3D Offset
        {
            set
            {
                m_offset = value;
            }
            get
            {
                return m_offset;
            }
        }
    }
}
