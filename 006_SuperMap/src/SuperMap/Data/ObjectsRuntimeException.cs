/*
 * Exception that carries only a message, passed unchanged to Exception.
 */
namespace SuperMap.Data
{
	using System;

	public class ObjectsRuntimeException : Exception
	{
		public ObjectsRuntimeException(string message)
			: base(message)
		{
		}
	}
}
