/*
 * Links a UserID to an AuthorityID under its own ID, all stored as strings in public fields behind
 * forwarding properties. No check ties them to existing User or Authority records.
 */
namespace Model
{
    public class UserPermissions
    {
        public string ID
        {
            get { return MyID; }
            set { MyID = value; }
        }
        public string MyID = null;

        public string UserID
        {
            get { return MyUserID; }
            set { MyUserID = value; }
        }
        public string MyUserID = null;

        public string AuthorityID
        {
            get { return MyAuthorityID; }
            set { MyAuthorityID = value; }
        }
        public string MyAuthorityID = null;
    }
}
