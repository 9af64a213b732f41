using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Calnorel.Egaiska.Client.ServiceUtm;

namespace Calnorel.Egaiska.Client.Controls
{
    public class TreeViewSectionsInfo
    {
        /// <summary>
        /// Holds the sections that belong to one company.
        /// </summary>
        public class TreeViewSection
        {
            public CompanyInfoVm Company { get; set; }

            public ICollection<Section> SubSections { get; set; }

            public Section Default { get; set; }
        }

        /// <summary>
        /// This is null while Sections is null. Otherwise there is one entry per TreeViewSection,
        /// in order, and null companies are kept.
        /// </summary>
        public IEnumerable<CompanyInfoVm> Companies => Sections?
            .Select(x => x.Company)
            .ToList();

        public Section Products { get; set; }

        public Section ProductsProd { get; set; }

        public Section Cashier { get; set; }

        public ICollection<TreeViewSection> Sections { get; set; }
    }
}
