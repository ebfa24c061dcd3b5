/*
 * Describes a supply center by its type, ID, maximum weight and resource value. Its setters reject
 * undefined enum values and negative numbers, while the ID accepts any integer. The copy
 * constructor copies all four fields, and the default constructor starts with type Null, ID -1 and
 * both numbers at zero.
 */
using System;

namespace SuperMap.Analyst.NetworkAnalyst
{
	public class SupplyCenter
	{
		public SupplyCenterType Type
		{
			get
			{
				return this.m_type;
			}
			set
			{
				// Enum.IsDefined rejects integers cast to the enum that match no member, so
				// (SupplyCenterType)99 throws InvalidEnumArgumentException.
				if (!Enum.IsDefined(typeof(SupplyCenterType), value))
				{
					throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(SupplyCenterType));
				}
				this.m_type = value;
			}
		}

		public int ID
		{
			get
			{
				return this.m_id;
			}
			set
			{
				this.m_id = value;
			}
		}

		public double MaxWeight
		{
			get
			{
				return this.m_maxWeight;
			}
			set
			{
				// Only negative values are rejected. Zero is allowed, and -0.5 throws.
				if (value < 0.0)
				{
					throw new ArgumentException(SuperMap.Data.RS.GetString(SuperMap.Data.RS.CannotLessZero), "value");
				}
				this.m_maxWeight = value;
			}
		}

		public double ResourceValue
		{
			get
			{
				return this.m_resourceValue;
			}
			set
			{
				if (value < 0.0)
				{
					throw new ArgumentException(SuperMap.Data.RS.GetString(SuperMap.Data.RS.CannotLessZero), "value");
				}
				this.m_resourceValue = value;
			}
		}

		public SupplyCenter(SupplyCenter supplyCenter)
		{
			if (supplyCenter == null)
			{
				throw new ArgumentNullException("supplyCenter", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
			}
			// The copy is field by field, so the source's validated values are carried over
			// without running the setters again.
			this.m_type = supplyCenter.m_type;
			this.m_id = supplyCenter.m_id;
			this.m_maxWeight = supplyCenter.m_maxWeight;
			this.m_resourceValue = supplyCenter.m_resourceValue;
		}

		public SupplyCenter()
		{
			this.m_type = SupplyCenterType.Null;
			// The default ID is -1.
			this.m_id = -1;
			this.m_maxWeight = 0.0;
			this.m_resourceValue = 0.0;
		}

		private SupplyCenterType m_type;

		private int m_id;

		private double m_maxWeight;

		private double m_resourceValue;
	}
}
