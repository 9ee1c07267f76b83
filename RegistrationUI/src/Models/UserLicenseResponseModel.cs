/*
 * One registration record returned by the fetch call; the attributes map JSON names containing
 * spaces onto the West_ID and Serial_Key properties.
 */
using Newtonsoft.Json;

namespace RegistrationUI.Models
{
    public class UserLicenseResponseModel
    {
        public string Name { get; set; }
        public string Email { get; set; }
        
        [JsonProperty("West ID")]
        public string West_ID { get; set; }

        [JsonProperty("Serial Key")]
        public string Serial_Key { get; set; }
        public string Material { get; set; }
    }
}
