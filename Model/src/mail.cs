/*
 * Holds one message made of an ID, recipients, theme, sender, contents, send time and three state
 * strings. Each property forwards to a public field initialised to null. The class has no methods,
 * so nothing here sends, validates or formats a message.
 */
namespace Model
{
    public class mail
    {
        public string ID
        {
            get { return MyID; }
            set { MyID = value; }
        }
        public string MyID = null;

        /// <summary>
        /// Recipients is a single string, so this class does not model several recipients as
        /// separate values.
        /// </summary>
        public string Recipients
        {
            get { return MyRecipients; }
            set { MyRecipients = value; }
        }
        public string MyRecipients = null;

        public string Theme
        {
            get { return MyTheme; }
            set { MyTheme = value; }
        }
        public string MyTheme = null;

        public string Senduser
        {
            get { return MySenduser; }
            set { MySenduser = value; }
        }
        public string MySenduser = null;

        public string MailContents
        {
            get { return MyMailContents; }
            set { MyMailContents = value; }
        }
        public string MyMailContents = null;

        public string SendTime
        {
            get { return MySendTime; }
            set { MySendTime = value; }
        }
        public string MySendTime = null;

        /// <summary>
        /// UserState, ReState and State are independent strings, and setting one never changes the
        /// others.
        /// </summary>
        public string UserState
        {
            get { return MyUserState; }
            set { MyUserState = value; }
        }
        public string MyUserState = null;

        public string ReState
        {
            get { return MyReState; }
            set { MyReState = value; }
        }
        public string MyReState = null;

        public string State
        {
            get { return MyState; }
            set { MyState = value; }
        }
        public string MyState = null;
    }
}
