/*
 * Each overload writes a property name followed by its value, so the caller must already have
 * opened a JSON object on the writer.
 */
using LitJson;


namespace west
{
	public static class LitJsonExtensionMethods
	{
		public static void WriteProperty(this JsonWriter w, string propertyName, decimal propertyValue)
		{
			w.WritePropertyName(propertyName);
			w.Write(propertyValue);
		}

		public static void WriteProperty(this JsonWriter w, string propertyName, bool propertyValue)
		{
			w.WritePropertyName(propertyName);
			w.Write(propertyValue);
		}

		public static void WriteProperty(this JsonWriter w, string propertyName, string propertyValue)
		{
			w.WritePropertyName(propertyName);
			w.Write(propertyValue);
		}

	}
}
