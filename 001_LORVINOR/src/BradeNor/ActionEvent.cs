/*
 * JSON-bound event with a required action and optional data. Its properties only have setters, so
 * the values stay in private fields.
 */
using Newtonsoft.Json;

namespace BradeNor
{
    [JsonObject]
    public class ActionEvent
    {
        private string _action;

        [JsonProperty("action", Required = Required.Always)]
        public string Action { set => _action = value; }

        private string _data;
        [JsonProperty("data")]
        public string Data { set => _data = value; }
    }
}
