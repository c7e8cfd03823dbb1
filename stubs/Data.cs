// Stand-in for the host library's entities, repositories and lead lists ("pasarelas"), which keep
// their data in memory here instead of the host's database.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Obsalin.Entities;
using Obsalin.Pasarelas;
using Sunny.UI;

namespace Obsalin.Entities
{
    public class LeadTarget
    {
        public string Url { get; set; }
        public bool IsDone { get; set; }
    }

    public class Lead
    {
        public string Name { get; set; }
        public string Phone { get; set; }
        public string Address { get; set; }
        public string Url { get; set; }
        public bool IsSaved { get; set; }
    }

    public class Log
    {
        public string Url { get; set; }
    }

    public class Profile
    {
        public int Id { get; set; }
        public int ListId { get; set; }
        public int IsNational { get; set; }
        public int Used { get; set; }
    }

    /// <summary>A tenant's list of leads, keyed by the lead's URL.</summary>
    public class Pasarela
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public bool IsNational { get; set; }
        public Dictionary<string, Lead> Leads { get; } = new Dictionary<string, Lead>();
    }
}

namespace Obsalin.Extensions
{
    public static class DateTimeExtensions
    {
        /// <summary>Seconds since 1970-01-01 UTC.</summary>
        public static int ToSqlInt(this DateTime date)
        {
            return (int)(date.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
        }
    }
}

namespace Obsalin.Repositories
{
    public static class ProfilesRepository
    {
        private static readonly List<Profile> Profiles = new List<Profile>();

        /// <summary>A new, unused profile for the list.</summary>
        public static Profile GetNew(int listId, int national)
        {
            var profile = new Profile { Id = Profiles.Count + 1, ListId = listId, IsNational = national };
            Profiles.Add(profile);
            return profile;
        }

        public static void Update(Profile profile)
        {
            Profiles[Profiles.FindIndex(p => p.Id == profile.Id)] = profile;
        }
    }

    /// <summary>The tenants' lists; a list's id is its place among its tenant's lists.</summary>
    public static class PasarelasRepository
    {
        private static readonly Dictionary<int, List<Pasarela>> Lists = new Dictionary<int, List<Pasarela>>();

        public static List<Pasarela> GetAll(int tenantId)
        {
            if (!Lists.TryGetValue(tenantId, out var lists)) Lists[tenantId] = lists = new List<Pasarela>();
            return lists;
        }

        public static Pasarela Insert(int tenantId, string name)
        {
            var lists = GetAll(tenantId);
            var list = new Pasarela { Id = lists.Count, Name = name };
            lists.Add(list);
            return list;
        }

        /// <summary>Stores the lead in the list: true when it is new there, false when it replaced one with its URL.</summary>
        public static bool SaveLead(int tenantId, int listId, Lead lead)
        {
            var leads = GetAll(tenantId)[listId].Leads;
            var isNew = !leads.ContainsKey(lead.Url);
            leads[lead.Url] = lead;
            return isNew;
        }
    }
}

namespace Obsalin.Pasarelas
{
    public class UISelectNode : TreeNode
    {
        public string TagString { get; set; }
    }

    public static class PasarelaExtensions
    {
        /// <summary>Fills the tree with the tenant's lists, each tagged "id|national".</summary>
        public static Task AddPasarelaItems(this UIComboTreeView tree, int tenantId)
        {
            tree.Nodes.Clear();
            foreach (var list in Repositories.PasarelasRepository.GetAll(tenantId))
                tree.Nodes.Add(new UISelectNode
                {
                    Text = list.Name,
                    TagString = list.Id.ToString() + Constants.sLine + (list.IsNational ? Constants.sNational : "0")
                });
            return Task.CompletedTask;
        }

        public static void ActiveExpandPlus(this UIComboTreeView tree)
        {
            tree.ExpandAll();
        }
    }
}
