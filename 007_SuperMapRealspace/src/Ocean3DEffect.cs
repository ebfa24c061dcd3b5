/*
 * Holds plain parameter sets for three water effects: rotor wash, ship wake and water impact. Each
 * class fills in its defaults in its parameterless constructor. Some fields are exposed through
 * properties that only read or write the field, with no validation and no UGC call.
 */
using UGC;

namespace SuperMap.Realspace
{
    /// <summary>
    /// 螺旋桨特效类。
    /// </summary>
    public class RotorWashParameters
    {
        /// <summary>
        /// 默认构造函数。
        /// </summary>
        public RotorWashParameters()
        {
            // The default diameter is 10, used until Diameter is set.
            this.m_dRotorDiameter = 10;
        }

        /// <summary>
        /// Backing field for Diameter; apart from the setter, only the constructor writes it.
        /// </summary>
        private double m_dRotorDiameter;

        /// <summary>
        /// 获取或设置螺旋桨直径。
        /// </summary>
        public double Diameter
        {
            get
            {
                return m_dRotorDiameter;
            }
            set
            {
                // Any value is stored, including zero or negative ones.
                m_dRotorDiameter = value;
            }
        }
    }

    /// <summary>
    /// 尾波特效类。
    /// </summary>
    public class WakeGeneratorParameters
    {
        /// <summary>
        /// 默认构造函数。
        /// </summary>
        public WakeGeneratorParameters()
        {
            // Every field gets its default here, matching the value noted beside its declaration,
            // for example Length 100, BeamWidth 20 and Draft 5.
            this.m_bSprayEffects = true;
            this.m_dBowSprayOffset = 50;
            // Float literals such as 1.0f are widened to double on assignment; 1.5f and 0.5f
            // convert exactly.
            this.m_dSprayVelocityScale = 1.0f;
            this.m_dSpraySizeScale = 1.0f;
            this.m_bBowWave = true;
            this.m_dBowWaveOffset = 50;
            this.m_dBowWaveScale = 1.0f;
            this.m_dBowWaveMax = -1.0f;
            this.m_dBowSize = 0.0f;
            this.m_bSternWaves = true;
            this.m_dSternWaveOffset = -50;
            this.m_dLength = 100;
            this.m_dBeamWidth = 20;
            this.m_dDraft = 5;
            this.m_bPropWash = true;
            this.m_dPropWashOffset = 0.0f;
            this.m_dPropWashWidthMultiplier = 1.5f;
            this.m_dPropWashFadeTime = 1000;
            // The hull spray count is an int and defaults to 0, while the other numeric settings
            // are doubles.
            this.m_nNumHullSprays = 0;
            this.m_dHullSprayStartOffset = 40;
            this.m_dHullSprayEndOffset = -50;
            this.m_dHullSprayScale = 0.5f;
            this.m_dHullSpraySizeScale = 1.0f;
            this.m_dHullSprayVerticalOffset = 0.0f;
            this.m_dBowWakeMultiplier = 1.0f;
            this.m_dSternWakeMultiplier = 1.0f;
        }


        private bool m_bSprayEffects; //!< 尾流是否有溅射效果, 默认true, sprayEffects
        private double m_dBowSprayOffset;  //!< 弧沫溅射偏移量, 默认50
        private double m_dSprayVelocityScale; //!< 溅射速度, 默认1.0
        private double m_dSpraySizeScale; //!< 溅射大小比例, 默认1.0
        private bool m_bBowWave; //!< 弓波是否可见, 默认true, bowWave
        private double m_dBowWaveOffset; //!< 弓波偏移量, 默认50
        private double m_dBowWaveScale; //!< 弓波倍缩放值, 默认1.0
        private double m_dBowWaveMax;  //!< 弓波缩放最大值, 默认-1.0
        private double m_dBowSize;  //!< 弓长, 默认0
        private bool m_bSternWaves; //!< 艏波是否可见, 默认true, sternWaves
        private double m_dSternWaveOffset; //!< 艏波偏移量, 默认-50
        private double m_dLength;  //!< 船长, 默认100
        private double m_dBeamWidth; //!< 船宽, 默认20
        private double m_dDraft; //!< 船深, 默认5
        private bool m_bPropWash; //!< 是否有螺旋桨的效果, 默认true, propWash
        private double m_dPropWashOffset; //!< 螺旋桨偏移量, 默认0.0
        private double m_dPropWashWidthMultiplier; //!< 螺旋桨宽度缩放系数, 默认1.5
        private double m_dPropWashFadeTime; //!< 螺旋桨消失时间, 默认1000
        private int m_nNumHullSprays; //!< 船体溅射粒子个数, 默认0, numHullSprays
        private double m_dHullSprayStartOffset; //!< 船体溅射开始偏移量, 默认40
        private double m_dHullSprayEndOffset; //!< 船体溅射结束偏移量, 默认-50
        private double m_dHullSprayScale; //!< 船体溅射倍缩放值, 默认0.5
        private double m_dHullSpraySizeScale; //!< 船体溅射规模缩放, 默认1.0
        private double m_dHullSprayVerticalOffset; //!< 船体溅纵向偏距值, 默认0.0
        private double m_dBowWakeMultiplier; //!< 弓波放大系数, 默认1.0
        private double m_dSternWakeMultiplier; //!< 艏波放大系数, 默认1.0


        /// <summary>
        /// 获取或设置船长。
        /// </summary>
        public double Length
        {
            get
            {
                return m_dLength;
            }
            set
            {
                // Stored as given; nothing here ties Length to BeamWidth or checks for positive
                // values.
                m_dLength = value;
            }
        }

        /// <summary>
        /// 获取或设置船宽。
        /// </summary>
        public double BeamWidth
        {
            get
            {
                return m_dBeamWidth;
            }
            set
            {
                m_dBeamWidth = value;
            }
        }
    }

    /// <summary>
    /// 水面撞击特效类。
    /// </summary>
    public class WaterImpactParameters
    {
        /// <summary>
        /// 默认构造函数。
        /// </summary>
        public WaterImpactParameters()
        {
            // The defaults are diameter 10 and mass 10000, and both can be replaced through the
            // properties below.
            m_dImpactorDiameter = 10;
            m_dMass = 10000;
        }

        /// <summary>
        /// Backing fields for Diameter and Mass, written only by the constructor and the setters.
        /// </summary>
        private double m_dImpactorDiameter;
        private double m_dMass;

        /// <summary>
        /// 获取或设置撞击物直径。
        /// </summary>
        public double Diameter
        {
            get
            {
                return m_dImpactorDiameter;
            }
            set
            {
                m_dImpactorDiameter = value;
            }
        }

        /// <summary>
        /// 获取或设置撞击质量。
        /// </summary>
        public double Mass
        {
            get
            {
                return m_dMass;
            }
            set
            {
                // Stored as given, without range checks.
                m_dMass = value;
            }
        }
    }
}
