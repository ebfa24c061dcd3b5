using System;

namespace SuperMap.Data
{
	/// <summary>
	/// A big integer read from and written to big-endian two's-complement bytes, over
	/// System.Numerics.BigInteger.
	/// </summary>
	internal class BigInteger
	{
		private System.Numerics.BigInteger m_value;

		private BigInteger(System.Numerics.BigInteger value)
		{
			m_value = value;
		}

		public BigInteger(byte[] bytes)
		{
			byte[] littleEndian = (byte[])bytes.Clone();
			Array.Reverse(littleEndian);
			m_value = new System.Numerics.BigInteger(littleEndian);
		}

		public BigInteger modPow(BigInteger exponent, BigInteger modulus)
		{
			return new BigInteger(System.Numerics.BigInteger.ModPow(m_value, exponent.m_value, modulus.m_value));
		}

		public byte[] getBytes()
		{
			byte[] bytes = m_value.ToByteArray();
			Array.Reverse(bytes);
			return bytes;
		}
	}
}
