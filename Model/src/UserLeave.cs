/*
 * Describes one leave application with its own ID, the applicant's UserID, reason, application
 * time, state and note, plus the user's name, position and part. All values are strings behind
 * properties that forward to public fields starting at null.
 */
namespace Model
{
    public class UserLeave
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

        /// <summary>
        /// LeaveRea is backed by the field MyUserLeaveRea, whose name differs from the property's.
        /// </summary>
        public string LeaveRea
        {
            get { return MyUserLeaveRea; }
            set { MyUserLeaveRea = value; }
        }
        public string MyUserLeaveRea = null;

        public string ApplicationTime
        {
            get { return MyApplicationTime; }
            set { MyApplicationTime = value; }
        }
        public string MyApplicationTime = null;

        public string Applicationstate
        {
            get { return MyApplicationstate; }
            set { MyApplicationstate = value; }
        }
        public string MyApplicationstate = null;

        public string Note
        {
            get { return MyNote; }
            set { MyNote = value; }
        }
        public string MyNote = null;

        /// <summary>
        /// Nothing in this class ties these three values to a User object, so they hold whatever
        /// was last set here.
        /// </summary>
        public string UserName
        {
            get { return MyUserName; }
            set { MyUserName = value; }
        }
        public string MyUserName = null;

        public string UserPos
        {
            get { return MyUserPos; }
            set { MyUserPos = value; }
        }
        public string MyUserPos = null;

        public string UserPart
        {
            get { return MyUserPart; }
            set { MyUserPart = value; }
        }
        public string MyUserPart = null;

    }
}
