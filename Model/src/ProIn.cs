/*
 * Describes one record with an ID, name, style, count, price, two person names and a time, each
 * stored as a string. Each property only forwards to a public field initialised to null, so the
 * property and its field reach the same storage, and any text is accepted.
 */
namespace Model
{
    public class ProIn
    {
        public string ID
        {
            get { return MyID; }
            set { MyID = value; }
        }
        public string MyID = null;

        public string ProName
        {
            get { return MyProName; }
            set { MyProName = value; }
        }
        public string MyProName = null;

        public string ProStyle
        {
            get { return MyProStyle; }
            set { MyProStyle = value; }
        }
        public string MyProStyle = null;

        /// <summary>
        /// Count and price are text, so nothing here stops a non-numeric value from being set, and
        /// callers must parse them before doing arithmetic.
        /// </summary>
        public string ProCount
        {
            get { return MyProCount; }
            set { MyProCount = value; }
        }
        public string MyProCount = null;

        public string ProPrice
        {
            get { return MyProPrice; }
            set { MyProPrice = value; }
        }
        public string MyProPrice = null;

        public string ProPerName
        {
            get { return MyProPerName; }
            set { MyProPerName = value; }
        }
        public string MyProPerName = null;

        public string ProPerInName
        {
            get { return MyProPerInName; }
            set { MyProPerInName = value; }
        }
        public string MyProPerInName = null;

        public string ProInTime
        {
            get { return MyProInTime; }
            set { MyProInTime = value; }
        }
        public string MyProInTime = null;
    }
}
