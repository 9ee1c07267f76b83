/*
 * Request shape for a CIS role update, with role, email and euid fields.
 */
namespace RegistrationUI.Models
{
    public class UpdateCisRoleModel
    {
        public string cflrrole { get; set; }
        public string emailid { get; set; }
        public string euid { get; set; }

    }
}
