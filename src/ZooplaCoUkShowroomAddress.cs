/*
 * Holds one showroom address as eight strings, each in a private field behind a plain get/set
 * property with no checks. ZooplaCoUkUserData points to one instance of it through its
 * showroom_address property.
 */
using System.Diagnostics;
using Obsalin;
using Newtonsoft.Json;
namespace Obsalin
{
    public class ZooplaCoUkShowroomAddress
    {
        /// <summary>
        /// Each backing field carries DebuggerBrowsable Never, so the debugger shows only the
        /// properties and not every value twice.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _pincode;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _addressLine1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _addressLine2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _locality;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _city;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _state;

        /// <summary>
        /// Latitude and longitude are strings, so nothing here parses them or checks their range;
        /// any text or null is kept as given.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _latitude;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _longitude;

        /// <summary>
        /// Pincode is the only property that starts with a capital letter, while the rest are
        /// lower-case as written.
        /// </summary>
        public string Pincode { get { return _pincode; } set { _pincode = value; } }
        public string addressLine1 { get { return _addressLine1; } set { _addressLine1 = value; } }
        public string addressLine2 { get { return _addressLine2; } set { _addressLine2 = value; } }
        public string locality { get { return _locality; } set { _locality = value; } }
        public string city { get { return _city; } set { _city = value; } }
        public string state { get { return _state; } set { _state = value; } }
        public string latitude { get { return _latitude; } set { _latitude = value; } }
        public string longitude { get { return _longitude; } set { _longitude = value; } }
    }
}
