namespace RegistrationUI.Models
{
    /// <summary>
    /// Reply of the activation service: the serial key issued for the account (empty when none)
    /// and the status code the service reports.
    /// </summary>
    public class RegistrationResponseModel
    {
        public string key { get; set; }
        public int StatusCode { get; set; }
    }
}
