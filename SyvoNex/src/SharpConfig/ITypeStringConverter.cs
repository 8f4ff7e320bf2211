/*
 * Contract for converting values of one Type to strings and back, with a target type hint.
 */
using System;

namespace SharpConfig
{
	public interface ITypeStringConverter
	{
		Type ConvertibleType { get; }

		string ConvertToString(object value);

		object ConvertFromString(string value, Type hint);
	}
}
