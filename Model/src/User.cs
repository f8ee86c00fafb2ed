/*
 * Holds one person's details as strings: ID, name, sex, age, birth, position, phone, part and
 * address. Each property wraps a public field initialised to null. Several properties use a field
 * with a different name, so code that touches the fields directly must use those names.
 */
namespace Model
{
    public class User
    {

        /// <summary>
        /// The ID property reads and writes the field UserID, not a separate value.
        /// </summary>
        public string ID
        {
            get { return UserID; }
            set {UserID=value;}
        }
        public string UserID = null;

        public string UserName
        {
            get { return Name; }
            set { Name = value; }
        }
        public string Name = null;

        public string Sex
        {
            get { return UserSex; }
            set { UserSex = value; }
        }
        public string UserSex = null;

        /// <summary>
        /// Age and Birth are separate strings, and nothing here keeps them consistent with each
        /// other.
        /// </summary>
        public string UserAge
        {
            get { return Age; }
            set { Age = value; }
        }
        public string Age = null;

        /// <summary>
        /// The property UserBrith and the field Birth hold the same value under two names.
        /// </summary>
        public string UserBrith
        {
            get { return Birth; }
            set { Birth = value; }
        }
        public string Birth = null;

        public string UserPos
        {
            get { return Pos; }
            set { Pos = value; }
        }
        public string Pos = null;

        public string UserTel
        {
            get { return Tel; }
            set { Tel = value; }
        }
        public string Tel = null;

        public string Part
        {
            get { return UserPart; }
            set { UserPart = value; }
        }
        public string UserPart = null;

        public string Address
        {
            get { return UserAddress; }
            set { UserAddress = value; }
        }
        public string UserAddress = null;
    }
}
