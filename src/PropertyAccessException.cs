using System;

/// <summary>
/// This is the exception for the PropertyAccessor business
/// </summary>
internal class PropertyAccessException : Exception
{
	/// <summary>
	/// Thrown by PropertyAccessor when the property lacks the requested get or set method.
	/// </summary>
	public PropertyAccessException(string message):
		base(message){ }
}
