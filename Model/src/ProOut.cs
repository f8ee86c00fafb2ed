/*
 * Records one entry made of an ID, name, count, two person names and a time, all strings. Each
 * property forwards to a public field that starts as null, with no checks or conversions, and the
 * class has no methods.
 */
namespace Model
{
    public class ProOut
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

        /// <summary>
        /// Count is held as text like the other fields, so this class performs no parsing or range
        /// check on it.
        /// </summary>
        public string ProCount
        {
            get { return MyProCount; }
            set { MyProCount = value; }
        }
        public string MyProCount = null;

        public string PersonName
        {
            get { return MyPersonName; }
            set { MyPersonName = value; }
        }
        public string MyPersonName = null;

        public string ProOutPreName
        {
            get { return MyProOutPreName; }
            set { MyProOutPreName = value; }
        }
        public string MyProOutPreName = null;

        public string ProOutTime
        {
            get { return MyProOutTime; }
            set { MyProOutTime = value; }
        }
        public string MyProOutTime = null;
    }
}
