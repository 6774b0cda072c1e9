using Newtonsoft.Json;

namespace LORVINOR.Utilities.Http
{
    /// <summary>
    /// Reads a web API's JSON answer.
    /// </summary>
    public class HttpJsonSerializer
    {
        public Task<T> DeserializeAsync<T>(string content) => Task.FromResult(JsonConvert.DeserializeObject<T>(content));
    }

    /// <summary>
    /// Reads a web API's XML answer.
    /// </summary>
    public class HttpXmlSerializer
    {
        public Task<T> DeserializeAsync<T>(string content)
        {
            using var reader = new StringReader(content);
            return Task.FromResult((T)new System.Xml.Serialization.XmlSerializer(typeof(T)).Deserialize(reader));
        }
    }
}
