/*
 * Carries an announcement's ID, title, contents, author and release time as strings, with no logic
 * of its own. Each property passes straight through to a public field that starts as null, so
 * setting either the field or the property changes the same value.
 */
namespace Model
{
    public class Announcement
    {
        public string ID
        {
            get { return MyID; }
            set { MyID=value;}
        }
        public string MyID=null;

        public string Title
        {
            get { return MyTitle; }
            set { MyTitle = value; }
        }
        public string MyTitle = null;

        public string Contents
        {
            get { return MyContents; }
            set { MyContents = value; }
        }
        public string MyContents = null;

        public string Author
        {
            get { return MyAuthor; }
            set { MyAuthor = value; }
        }
        public string MyAuthor = null;

        public string ReleaseTime
        {
            get { return MyReleaseTime; }
            set { MyReleaseTime = value; }
        }
        /// <summary>
        /// Release time is kept as text, and nothing here parses it or checks its format.
        /// </summary>
        public string MyReleaseTime = null;
    }
}
