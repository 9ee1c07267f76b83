/*
 * Holds one record from the registration-info reply; JsonProperty maps the spaced names West ID
 * and Serial Key.
 */
using Newtonsoft.Json;

namespace CIAM_Module
{
    public class UserDataModel
    {
        public string Email { get; set; }

        [JsonProperty("West ID")]
        public string WestID { get; set; }

        [JsonProperty("Serial Key")]
        public string SerialKey { get; set; }
        public string Material { get; set; }
    }
}
