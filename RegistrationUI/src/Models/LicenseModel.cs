/*
 * Holds a West ID and email, serialized as the body of the license activation request.
 */
namespace RegistrationUI.Models
{
    public class LicenseModel
    {
        public string West_ID { get; set; }
        public string Email { get; set; }
        public LicenseModel(string westId, string email)
        {
            West_ID = westId;
            Email = email;
        }
    }
}
