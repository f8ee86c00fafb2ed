/*
 * Has the same five string members as WorkPlan but is a separate class with no shared base, so a
 * change to one does not carry over to the other. Properties forward to public fields that start
 * as null.
 */
namespace Model
{
    public class WorkPro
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
