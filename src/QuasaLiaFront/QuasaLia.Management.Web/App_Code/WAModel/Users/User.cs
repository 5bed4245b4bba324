/*
 * Carries only a user's nickname, the one column the lookup reads.
 */
namespace QuasaLia.WAModel.Users
{
    public class User
    {
        public string NickName { get; set; }
    }
}
