/*
 * Adds to a partial edit form 24 public static, parameterless methods, each returning its own
 * fixed string literal of 32 lowercase hexadecimal characters. They hold no fields and touch no
 * shared state. They neither call each other nor depend on the form's controls, so callers may use
 * them in any order without first creating or showing the form.
 */
using AngleSharp;
using Microsoft.Web.WebView2.Core;
using Obsalin.Shared;
using Sunny.UI;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Net;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using static System.Net.WebRequestMethods;

namespace Obsalin
{
    public partial class FrmDomiportaPlSetting : UIEditForm
    {
        /// <summary>
        /// Being static, this can be reached as
        /// FrmDomiportaPlSetting.d115cd3f4de9b927744d22d8c24d87a7() with no instance. Each call
        /// yields the same string value, so callers can compare results with ordinary string
        /// equality.
        /// </summary>
        public static string d115cd3f4de9b927744d22d8c24d87a7()
        {
            // Like every other getter here, the literal is exactly 32 characters drawn only from
            // 0-9 and a-f. Code that parses or checks these values may rely on that shape only
            // while each body keeps it.
            return "d477d309dea88dea39bce3961a4e42c9";
        }
        public static string d9c2edf350ffada13e014300a6ed31d4()
        {
            return "d8eddcfd5b54499db34765d845b2fd1a";
        }
        public static string def7bf695bbe51ae874db444c95dfacc()
        {
            return "b35631ee01054034d53805a65316e0c9";
        }
        public static string b3478cae1e2bcd09a0a2113d7682b593()
        {
            return "dd4d68d65f7221c717d48aa2a024186d";
        }
        public static string f1355f7ea96baba8485b53fe4831d22f()
        {
            return "bc6c14a34775116acc68bbb8e0982c13";
        }
        public static string defbd6c4398f7dc6f3b08afc7b4fd300()
        {
            return "de7252f5e802df82e6390028380990d5";
        }
        public static string b39ffbceafff84038426399f308f4c4f()
        {
            return "df703cd5031ebc21d40f0d21b5020d85";
        }
        public static string d49f4bf0e8cc3cd26203982554de336d()
        {
            return "da1639e1f7ed61d7ce50df17185fa86d";
        }
        public static string dfd4fdb57ea1daadff0443a142d3fb2c()
        {
            return "fa4b06eaedcb14c7176f854574f486c8";
        }
        public static string e0a46e76d8859ac6aed2908beeb3eaa5()
        {
            return "d8871dd60f08d1a79da8008dcf995539";
        }
        /// <summary>
        /// Editing any one literal changes only what that method's callers receive. The other
        /// getters are independent, and nothing here checks or caches the value.
        /// </summary>
        public static string dec35025e4a7bb706203e5ddc96d520c()
        {
            return "b958d50f1e474ba473c5036d8f3e57ba";
        }
        public static string c878e8b25a9d5aa6d8b5aa75e9890758()
        {
            return "d3eeea0b794a03faae95dd4dbfaa1137";
        }
        public static string f7e9a43ccb7629a7696a9ea8ed03cb0a()
        {
            return "df9ce473e11d04a7ad262b10a2775fbc";
        }
        public static string d21fbe4bedf87166ed81d4bede72d9cb()
        {
            return "ec6afd96cbd1bf8950e5daef5e7499e1";
        }
        public static string cf8f309d6f6b25bb863d3144e4249680()
        {
            return "df45c0908a72fdfd845a0ddb534ecbdd";
        }
        public static string f15cf0d76acc219782422e34ec2de06f()
        {
            return "b16c5055f0856ef03f9a4c38184ba6bd";
        }
        public static string af1f908460cf3aade23e20cc4cb1b620()
        {
            return "d0211d1129c71fc89c8380f533487c3d";
        }
        public static string b17c6f710693f33cd2f9134304da39e8()
        {
            return "db42ae478cfcfa1d527974adb00e6b5e";
        }
        public static string de25c08ce1bbda0beaa1df8bbe359f91()
        {
            return "b7a67c011d9637c20845db5bed7e12b3";
        }
        public static string d154da23df6ff5830bb6d50d73ad2019()
        {
            return "d078a97a8bbf8f5e3f5ccc99582811de";
        }
        public static string d3fc15dafc1de812ded27dbd85de23e5()
        {
            return "d4324e2e3cbd3b7b136c906bf0c1ddc4";
        }
        public static string dfd53d4d957379ba0a495a3c17c3608c()
        {
            return "db32daceccee5c8a22a88dfacb54d02d";
        }
        public static string dc1d9a0cd7a40d29143a06d8a67e4f6d()
        {
            return "f2518e89c00bb30e6580d0dbf082dd1e";
        }
        /// <summary>
        /// Last of the 24 getters, following the same pattern with no shared state. All of them may
        /// be called repeatedly, in any order and from any thread, with no coordination.
        /// </summary>
        public static string c0a5c97e4f9118d843e76d7bafafbe2c()
        {
            return "dda9cf15ddbc4eab70c323516efe46a2";
        }
    }
}
