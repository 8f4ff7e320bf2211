/*
 * Conversion callbacks from one value to another, untyped internally and generic over source and
 * target types publicly.
 */
namespace LitJson
{
	internal delegate object ImporterFunc(object input);
	public delegate TValue ImporterFunc<TJson, TValue>(TJson input);
}
