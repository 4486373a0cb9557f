/*
 * Internal JSON parser context states, plus delegate shapes for exporting values to a writer and
 * converting imported values.
 */
namespace LitJson
{
	internal enum Condition
	{
		InArray = 0,
		InObject = 1,
		NotAProperty = 2,
		Property = 3,
		Value = 4,
	}

	internal delegate void ExporterFunc(object obj, JsonWriter writer);
	public delegate void ExporterFunc<T>(T obj, JsonWriter writer);
	internal delegate object ImporterFunc(object input);
	public delegate TValue ImporterFunc<TJson, TValue>(TJson input);
}
