/*
 * Converts objects to and from JSON strings with DataContractJsonSerializer, using in-memory
 * streams.
 */
#region Using

using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;

#endregion

namespace Common.Utils
{
	public abstract class JsonUtil
	{
		#region Serialize

		public static string Serialize (object objectToSerialize)
		{
			using (MemoryStream memoryStream = new MemoryStream ()) {
				// The serializer is built for the runtime type, and a null argument fails at
				// GetType.
				DataContractJsonSerializer contractSerializer = new DataContractJsonSerializer (objectToSerialize.GetType ());
				contractSerializer.WriteObject (memoryStream, objectToSerialize);

				memoryStream.Position = 0;
				using (StreamReader streamReader = new StreamReader (memoryStream)) {
					return (streamReader.ReadToEnd ());
				}
			}
		}

		#endregion

		#region Deserialize

		public static T Deserialize<T> (string jsonString)
		{
			// The string is passed as UTF-16 bytes, and the JSON reader detects that encoding
			// itself.
			using (MemoryStream memoryStream = new MemoryStream (Encoding.Unicode.GetBytes (jsonString))) {
				DataContractJsonSerializer contractDeserializer = new DataContractJsonSerializer (typeof(T));
				return ((T)contractDeserializer.ReadObject (memoryStream));
			}
		}

		#endregion
	}
}
