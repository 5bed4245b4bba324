/*
 * Holds an administrator's ID and user name from the lookup by name.
 */
namespace QuasaLia.WAModel.Management
{
    public class Administrators
    {
        public int ID { get; set; }
        public string UserName { get; set; }
    }
}
