using Obsalin.Shared;
using Obsalin.Shared.Extension;
using System.Windows.Forms;
using System.Security.Policy;
using Obsalin.Shared.Service;
using Obsalin.Shared.Validator.Rule;
using Newtonsoft.Json;
using AngleSharp.Common;

namespace Obsalin
{
    public partial class FrmIndonetworkCoIdSetting : Sunny.UI.UIEditForm
    {
    }
}
