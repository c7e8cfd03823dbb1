/*
 * Defines two mutable data holders: one for an image record (identifier strings, a numeric id, a
 * height and a URL) and one for a showroom address split into lines, locality, city, state,
 * pincode and coordinates. Every property is a plain get/set over a private backing field with no
 * validation, conversion or change notification, so whatever a caller or deserializer assigns is
 * returned unchanged. The two classes share no state, and neither refers to the other. Each class
 * also carries parameterless static methods that return fixed string literals and read no fields.
 * No member here references System.Windows.Forms or Newtonsoft.Json; they are only imported.
 */
using Newtonsoft.Json;
using System.Windows.Forms;
using Obsalin;

namespace Obsalin
{
    /// <summary>
    /// Holds one image entry. A new instance has null strings and zero for height and id until they
    /// are assigned, and nothing checks that url is well formed or that height is positive.
    /// </summary>
    public class IndonetworkUserImages
    {
        /// <summary>
        /// DebuggerBrowsable Never hides these backing fields from debugger variable windows, so
        /// inspect the public properties instead, which stay visible.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _externalId;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _height;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private long _id;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _url;

        /// <summary>
        /// The snake_case and lowercase property names are kept as written. Under Newtonsoft.Json's
        /// default contract resolver a property's name is its JSON member name, so renaming one
        /// changes the key it is written under.
        /// </summary>
        public string external_id
        {
            get
            {
                return _externalId;
            }

            set
            {
                _externalId = value;
            }
        }

        /// <summary>
        /// Only a height is stored, with no matching width. A stored 0 cannot be told apart from an
        /// unset height, because the field defaults to 0.
        /// </summary>
        public int height
        {
            get
            {
                return _height;
            }

            set
            {
                _height = value;
            }
        }

        /// <summary>
        /// A 64-bit id holds values past int's 2,147,483,647 limit without overflow. 0 is both the
        /// default and a value a caller could set.
        /// </summary>
        public long id
        {
            get
            {
                return _id;
            }

            set
            {
                _id = value;
            }
        }

        /// <summary>
        /// The URL is kept as a bare string with no Uri parsing, so relative paths, empty strings
        /// and null all pass through unchanged.
        /// </summary>
        public string url
        {
            get
            {
                return _url;
            }

            set
            {
                _url = value;
            }
        }

        /// <summary>
        /// Each of these static methods takes no arguments, touches no instance or static state and
        /// returns the same string literal on every call, so results can be compared or cached
        /// freely. The class's properties never read them.
        /// </summary>
        public static string r216rdrf289aff16fedc9fe7098d6899()
        {
            return "rcd7f4299frddcfc3rbr267a5d3626f3";
        }
        public static string r0f398201c71e9dda7r3c0db7efr0f09()
        {
            return "b0c45d0b24f38319fe01333d1cad6dbe";
        }
        public static string r2rf816a85ce30e7db27769c713270cb()
        {
            return "d75033f2ff7023977a95faf1134f660d";
        }
        public static string r332bb9rerb38186f163dd5ce256ffrf()
        {
            return "rabcb53f32ab220fa50427ebbcdfe7cf";
        }
        public static string r0d868d8b13r1a2bdr00742r0b3rdb84()
        {
            return "e3f2e69dcceb0c2d47bd5142c9d3d624";
        }
        public static string a5cfc1712005b16b3476705072a1dfe7()
        {
            return "ff20f0040ab735304628b242fc502787";
        }
        public static string cd6e332ea7ad8e8110bd441b976dfb3f()
        {
            return "rdcb4f151aer58c039aa6513c1r9e864";
        }
        public static string r1bde4c4f13b14267b521b1134f0bfba()
        {
            return "ee798cd08f902f01eb5aceee282761c3";
        }
        public static string rdb4eea846rdf13ea45a946676deade0()
        {
            return "r66caf0811f2305ef6baf8bab1c1ac35";
        }
        public static string r5c2farc0af3bc5326273769a29915eb()
        {
            return "r5f2a95920e3b55c1afdb6f4c9a49f34";
        }
        public static string rf8f47397r4c5325ef819545crbrrb39()
        {
            return "rercef0184r2a66cff4763683e2638c6";
        }
        public static string rrdfa5e407ae5c4ecb989578ebfd359e()
        {
            return "d69b5ea6199ddd1591ad76998bc95167";
        }
        public static string r1ec07f25380252c5175f1dcebcaae4e()
        {
            return "raa55drd6960d2fbcdde82d6d546b845";
        }
        public static string r2a5crbfbcb53a585rar949b51d950ce()
        {
            return "e9b84eed00a125fd15cb89db93a40b76";
        }
        public static string r6954e7cefbcbcca4377e274a8d58f56()
        {
            return "r2880r3165882dc5r97ceb695d67fer9";
        }
        public static string r8a1186a1caa7e3r84eer70recr3a3d7()
        {
            return "f4429d31ae018032e4a99b2c62b56e0b";
        }
        public static string rr273db2e46a7b25c8065red4ee8b876()
        {
            return "e2b6f81db2acfdff2c2729550a1a750a";
        }
        public static string rf2d6ad7r2962defa9c4d74dr149c4f1()
        {
            return "r4crfdb6fer248067rc005e502f44rr7";
        }

    }

    /// <summary>
    /// Holds one showroom address as separate text parts. All eight values are strings, including
    /// pincode and coordinates, so formatting such as leading zeros in a pincode is kept exactly as
    /// supplied.
    /// </summary>
    public class IndonetworkShowroomAddress
    {
        /// <summary>
        /// Each setter overwrites its field without trimming or normalising, so surrounding
        /// whitespace or odd casing from the source survives into every reader.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _pincode;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _addressLine1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _addressLine2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _locality;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _city;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _state;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _latitude;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _longitude;

        /// <summary>
        /// Pincode alone starts with a capital letter. Newtonsoft.Json matches names
        /// case-insensitively when reading, but when writing it emits the name as spelled, so this
        /// key comes out capitalised unlike the others.
        /// </summary>
        public string Pincode
        {
            get
            {
                return _pincode;
            }

            set
            {
                _pincode = value;
            }
        }

        public string addressLine1
        {
            get
            {
                return _addressLine1;
            }

            set
            {
                _addressLine1 = value;
            }
        }

        /// <summary>
        /// Nothing requires addressLine2 to be set, and it stays null when unassigned, so code that
        /// joins the address lines must handle null here.
        /// </summary>
        public string addressLine2
        {
            get
            {
                return _addressLine2;
            }

            set
            {
                _addressLine2 = value;
            }
        }

        public string locality
        {
            get
            {
                return _locality;
            }

            set
            {
                _locality = value;
            }
        }

        public string city
        {
            get
            {
                return _city;
            }

            set
            {
                _city = value;
            }
        }

        public string state
        {
            get
            {
                return _state;
            }

            set
            {
                _state = value;
            }
        }

        /// <summary>
        /// Latitude and longitude are strings, so numeric conversion is left to callers. Parsing
        /// "12.5" with double.Parse under a culture that uses a comma as its decimal separator does
        /// not yield 12.5, while the invariant culture keeps the value stable.
        /// </summary>
        public string latitude
        {
            get
            {
                return _latitude;
            }

            set
            {
                _latitude = value;
            }
        }

        /// <summary>
        /// Longitude is independent of latitude. Nothing checks that both are set together or that
        /// they fall within the -180..180 and -90..90 ranges.
        /// </summary>
        public string longitude
        {
            get
            {
                return _longitude;
            }

            set
            {
                _longitude = value;
            }
        }

        /// <summary>
        /// As in the image class, these static methods return fixed literals, need no instance and
        /// read none of the address fields, so they can be called before any address exists.
        /// </summary>
        public static string r0ffc458rb682f5cec42a7edd5ade80e()
        {
            return "r6166d13389302a6f82cd9e0a2ecc094";
        }
        public static string e109e0b5a54729482aee36ea91068970()
        {
            return "r506reb22de648r3043787ed7dd1ca75";
        }
        public static string rff6cdrdf6881bf16edfc9a893321bb3()
        {
            return "e1c9db91acfd0ec85b18f1c02885cd62";
        }
        public static string rc26501r6bb443551bf14ce2r81b155b()
        {
            return "b04ff7be54c79fe20f1e02eaf8ca94c0";
        }
        public static string fe3b9c66d2b8ea6f55d3218a9fe9b175()
        {
            return "adc31e37a062145f773446681c995cbc";
        }
        public static string rdac1c79ab9144b7f9310db686a409a4()
        {
            return "r18b8fcrce179b165f6b9ba0564d3ffb";
        }
        public static string fe40df3e2698d299d3e3b83c39a97ad1()
        {
            return "e196d93367cb307ec4c95c829c23b556";
        }
        public static string rd03838ec3r09f71f1rce65fb7f78r8c()
        {
            return "a61252424f2cb7645ea421481cdcc903";
        }
        public static string fe962d155ac57b12e08f400389ce3e77()
        {
            return "b0c7fbf4290f2c97edd57ed841ac1601";
        }
        public static string bdbb8a5a90d2cccbf0adc692389f8ae1()
        {
            return "r80c74b5e1r55ecb8b028rfr9cf48d95";
        }
        public static string aa0d1e5832b234c7b4bd42b4c1cffe41()
        {
            return "e462445134461b30adf4e22eb70ca304";
        }
        public static string rfr466c9149b010464a6r376dbr6eebd()
        {
            return "re6b4a8fr284d84d280084f3d8eer20a";
        }
        public static string r5d44533e0d4c308fb5a11d998cerb21()
        {
            return "r6ef9128d88rb14b524rcca606a872b1";
        }
        public static string rbb1e03b2ac39d8ff7902r3b28a02e94()
        {
            return "reb55cc12713eabade6rf752e855213r";
        }
        public static string rbbae406bbdrd6cr8e0b9abbda652r76()
        {
            return "rddb6d7rra7b7dbc844cbdercdd8bbr5";
        }
        public static string d28fe1c452765f766af07dc89680f732()
        {
            return "r9383f946792r7ebr97e46362a3b4ce2";
        }
        public static string r65ar9b474b9a42c05edc3787faf0ee7()
        {
            return "c8b65a498d200d8afe82f03f3e418536";
        }
        public static string d6ef2b797377c4b7485818bf32aaa37e()
        {
            return "rb6ca765b1a5edcb6rb50bb720b5282b";
        }
        public static string r4783170431c70a84057r3815aca09r5()
        {
            return "r1a3e9ar13a52348e9a65c1f85a7eda9";
        }
        public static string f36ae8c08d6936013273e34efea2a898()
        {
            return "rac657e63dc5d77f99rfbe5bcddae97d";
        }
        public static string r277e3ce60975585d797b4b98374a43a()
        {
            return "r50b953b49ac8ebbr1aadrbd2b5ad234";
        }
        public static string b809add984a4751febb60aa5cef8c940()
        {
            return "r0315de9f19f08e91rr7r7be03478cb9";
        }
        public static string re73fa7e75cc05e087f2755fc28673e2()
        {
            return "c18801453f353fc8e620c751c11f8d01";
        }
        public static string e1a85b5135ebc1c2952e712a56f66c0a()
        {
            return "a1cbd9e918f0a94af2ba3c3602fb2f74";
        }
        public static string r91a693f7fa194f645beee5c51117760()
        {
            return "r7rf9b868b6rdb7e805b062a08a0b028";
        }
        public static string r8a0115e18e88cd8rab10b18r88e97dc()
        {
            return "r392119efe3e6e623e9ddfebcb77rab0";
        }
        public static string c61760399e5627ee4b2812753d18a687()
        {
            return "b28d664116bb7aad83ed25cb5160f00e";
        }
        public static string caf21b1b639c77574d06b655c8852bc8()
        {
            return "r255cr572137313c2a2bebaffr2898bc";
        }
        public static string rr3d3f9db8rb16bd0dbbfa06267862f3()
        {
            return "r86r1c1abe01b7abe63bd880a282575e";
        }
        public static string r63a9f4c90810b4rdr816e1cr4fa85ae()
        {
            return "ra7193bec8rd9r04a36d49r558ff9b4d";
        }
        public static string a769958691ed13a6a29bf9e16831f783()
        {
            return "rb2cdbr17d973d93301d7838f330485b";
        }
        public static string r432r86b1895f4fa88ere2bc3fda72c7()
        {
            return "r1r4489bf243r2ce25dae213d363bf15";
        }
        public static string ca9a1193e19976ba9216d4b6de003021()
        {
            return "eb72c4622ade1c9d99442323cf5c742b";
        }
        /// <summary>
        /// Last of the address class's constant methods. Like the rest, its return value never
        /// varies between calls and has no bearing on the address properties.
        /// </summary>
        public static string r56e7baf28e3r8c6655c30c5d8f30c89()
        {
            return "r7484b6b3f09677d7rfb418a370dc201";
        }
    }
}
