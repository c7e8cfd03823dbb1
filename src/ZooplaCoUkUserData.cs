/*
 * Describes one user record: flags, identifiers, text fields, a list of images and a showroom
 * address, each in a private field behind an unchecked get/set property. It sits under
 * ZooplaCoUkUser.data and links down to ZooplaCoUkUserImages and ZooplaCoUkShowroomAddress, so a
 * full record is a small tree of these objects. The public property names use snake_case and the
 * private fields use camelCase.
 */
using System.Diagnostics;
using Obsalin;
using Newtonsoft.Json;
namespace Obsalin
{
    public class ZooplaCoUkUserData
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _about;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _anonymous;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _hasPhone;

        /// <summary>
        /// The user id is a 32-bit int, while ZooplaCoUkUserImages.id is a long, so a value above
        /// 2,147,483,647 would not fit here.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _id;

        /// <summary>
        /// The images array stays null unless assigned, so callers may meet either null or an empty
        /// array and must handle both.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ZooplaCoUkUserImages[] _images;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isBanned;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isBusiness;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isPhoneVisible;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _lang;

        /// <summary>
        /// The locations value is typed as object, so it holds whatever is assigned, and callers
        /// must check its runtime type before use.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private object _locations;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _name;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _nameProvided;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _phone;

        /// <summary>
        /// The showroom_address value is null until an address object is set.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ZooplaCoUkShowroomAddress _showroomAddress;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _verificationStatus;

        public string about { get { return _about; } set { _about = value; } }
        public bool anonymous { get { return _anonymous; } set { _anonymous = value; } }
        public bool has_phone { get { return _hasPhone; } set { _hasPhone = value; } }
        public int id { get { return _id; } set { _id = value; } }
        public ZooplaCoUkUserImages[] images { get { return _images; } set { _images = value; } }
        public bool is_banned { get { return _isBanned; } set { _isBanned = value; } }
        public bool is_business { get { return _isBusiness; } set { _isBusiness = value; } }
        public bool is_phone_visible { get { return _isPhoneVisible; } set { _isPhoneVisible = value; } }
        public string lang { get { return _lang; } set { _lang = value; } }
        public object locations { get { return _locations; } set { _locations = value; } }
        public string name { get { return _name; } set { _name = value; } }
        public bool name_provided { get { return _nameProvided; } set { _nameProvided = value; } }
        public string phone { get { return _phone; } set { _phone = value; } }
        public ZooplaCoUkShowroomAddress showroom_address { get { return _showroomAddress; } set { _showroomAddress = value; } }
        public string verification_status { get { return _verificationStatus; } set { _verificationStatus = value; } }
    }
}
