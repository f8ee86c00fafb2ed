/*
 * Holds a theme, contents, adding user and add time under an ID, all strings that default to null.
 * Each property forwards to a public field with the same name plus a My prefix, and no value is
 * checked or converted.
 */
namespace Model
{
    public class WorkPlan
    {
        public string ID
        {
            get { return MyID; }
            set { MyID = value; }
        }
        public string MyID = null;

        public string Theme
        {
            get { return MyTheme; }
            set { MyTheme = value; }
        }

        public string MyTheme = null;

        public string Contents
        {
            get { return MyContents; }
            set { MyContents = value; }
        }
        public string MyContents = null;

        public string AddUser
        {
            get { return MyAddUser; }
            set { MyAddUser = value; }
        }
        public string MyAddUser = null;

        public string AddTime
        {
            get { return MyAddTime; }
            set { MyAddTime = value; }
        }
        public string MyAddTime = null;
    }
}
