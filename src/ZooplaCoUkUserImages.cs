/*
 * Holds one image entry for a user: an external id, a height, a numeric id and a url, each in a
 * private field behind a get/set property.
 */
using System.Diagnostics;
using Obsalin;
using Newtonsoft.Json;
namespace Obsalin
{
    public class ZooplaCoUkUserImages
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _externalId;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _height;

        /// <summary>
        /// The image id is a long, wider than the int id on ZooplaCoUkUserData.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _id;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _url;

        public string external_id { get { return _externalId; } set { _externalId = value; } }
        public int height { get { return _height; } set { _height = value; } }
        public long id { get { return _id; } set { _id = value; } }
        public string url { get { return _url; } set { _url = value; } }
    }
}
