/*
 * Holds a username and password; PasswordCredential adds a resource name and a save flag, and its
 * constructor fills in the resource and both credentials.
 */
namespace Miralix.WebApis.ShareModels.Models
{
    public class UserModel
    {
        public string UserName { get; set; }

        public string Password { get; set; }
    }
    public class PasswordCredential : UserModel
    {
        /// <summary>
        /// The constructor does not set this, so it stays false until it is assigned.
        /// </summary>
        public bool NeedSave { private get; set; }

        public string Resource { private get; set; }

        public PasswordCredential(string resource, string userName, string password)
        {
            Resource = resource;
            UserName = userName;
            Password = password;
        }
    }
}
