/*
 * Kinds of value a JSON node can hold; None is the enum's default (zero) value.
 */
using System;

namespace LitJson
{
	public enum JsonType
	{
		None,
		Object,
		Array,
		String,
		Int,
		Long,
		Double,
		Boolean
	}
}
