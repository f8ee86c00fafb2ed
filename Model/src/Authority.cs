/*
 * Holds one node record made of an ID, display text, URL, image, description and parent ID, all
 * strings. Every property is a plain wrapper over a public field that starts as null, and nothing
 * validates the values or links them to each other.
 */
namespace Model
{
    public class Authority
    {
        public string ID
        {
            get { return MyID; }
            set { MyID = value; }
        }
        public string MyID = null;

        public string NodeText
        {
            get { return MyNodeText; }
            set { MyNodeText = value; }
        }
        public string MyNodeText = null;

        public string NodeURL
        {
            get { return MyNodeURL; }
            set { MyNodeURL = value; }
        }
        public string MyNodeURL = null;

        public string NodeImage
        {
            get { return MyNodeImage; }
            set { MyNodeImage = value; }
        }
        public string MyNodeImage = null;

        public string NodeDes
        {
            get { return MyNodeDes; }
            set { MyNodeDes = value; }
        }
        public string MyNodeDes = null;

        /// <summary>
        /// This is only a string: no code here checks that it matches another Authority's ID, and a
        /// null parent is left as it is.
        /// </summary>
        public string ParentID
        {
            get { return MyParentID; }
            set { MyParentID = value; }
        }
        public string MyParentID = null;

    }
}
