using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Calnorel.Egaiska.Client.ServiceUtm;

namespace Calnorel.Egaiska.Client.Controls
{
    /// <summary>
    /// Tree of companies: each company node maps to its default section, its child nodes to
    /// sub-sections. Selecting a node forwards it to Adapter.
    /// </summary>
    public class TreeViewSectionNavigator : TreeView
    {
        private const string ProductsNode = "ProductsNode";
        private const string CashierNode = "CashierNode";

        private Section _currentBold;
        private TreeViewSectionsInfo _info;

        /// <summary>
        /// Setting Info rebuilds the whole tree. A null value leaves the current nodes as they are.
        /// </summary>
        public TreeViewSectionsInfo Info { get => _info; set { _info = value; UpdateView(); } }

        public SectionNavAdapter<TreeNode> Adapter { get; } = new SectionNavAdapter<TreeNode>();

        public TreeViewSectionNavigator()
        {
            InitializeComponent();
            Adapter.Navigator = this;
            UpdateView();
        }

        private void UpdateView()
        {
            if (_info == null)
            {
                return;
            }
            SuspendLayout();

            Nodes.Clear();

            if (_info.Sections != null)
            {
                foreach (var section in _info.Sections)
                {
                    Nodes.Add(BuildCompanyNode(section));
                }
            }

            // Selecting the first node raises AfterSelect, so the adapter is told about the
            // initial section.
            if (Nodes.Count > 0)
            {
                SelectedNode = Nodes[0];
            }

            ResumeLayout(true);
        }

        private TreeNode BuildCompanyNode(TreeViewSectionsInfo.TreeViewSection section)
        {
            var companyNode = new TreeNode(
                string.IsNullOrWhiteSpace(section.Company.CompanyName)
                ? "Неизвестно"
                : section.Company.CompanyName);

            // The company node itself stands for the company's default section.
            Adapter.Map(companyNode, section.Default);

            foreach (var sub in section.SubSections)
            {
                var subNode = new TreeNode(sub.Name);
                companyNode.Nodes.Add(subNode);
                Adapter.Map(subNode, sub);
            }
            return companyNode;
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            AfterSelect += new TreeViewEventHandler(TreeViewSectionNavigator_AfterSelect);
            ResumeLayout(false);
        }

        private void TreeViewSectionNavigator_AfterSelect(object sender, TreeViewEventArgs e)
        {
            Adapter.Select(e.Node);
        }

        internal void SelectCashierNode()
        {
            // Only top-level nodes are searched. The selection becomes null when none matches.
            SelectedNode = Nodes.Cast<TreeNode>().FirstOrDefault(x => x.Name == CashierNode);
        }

        internal void SelectSection(Section section)
        {
            SelectedNode = Adapter.GetElement(section);
        }

        internal void AddSections(ICollection<TreeViewSectionsInfo.TreeViewSection> sections)
        {
            foreach (var action in sections)
            {
                AddSection(action);
            }
        }
        private void AddSection(TreeViewSectionsInfo.TreeViewSection section)
        {
            _info.Sections.Add(section);
            var tree = BuildCompanyNode(section);

            tree.ExpandAll();
            // New companies go before the ProductsNode entry, so it stays below them; without it they go last.
            var index = Nodes.IndexOfKey(ProductsNode);
            Nodes.Insert(index < 0 ? Nodes.Count : index, tree);
        }

        internal void ResetCurrentCompany()
        {
            if (_currentBold != null)
            {
                SetRegularSection(_currentBold);
            }
        }

        internal void SetCurrentCompany(string fsrarId)
        {
            if (string.IsNullOrWhiteSpace(fsrarId))
            {
                return;
            }
            var node = _info.Sections.FirstOrDefault(x => x.Company.FsrarId == fsrarId)?.Default;
            if (node == null)
            {
                return;
            }
            HighlightSection(node);
        }

        private void SetBoldSection(Section section)
        {
            var node = Adapter.GetElement(section);
            node.NodeFont = new System.Drawing.Font(Font, Font.Style | System.Drawing.FontStyle.Bold);
            // Reassigning Text makes the node re-measure with the new font, so bold text is not
            // clipped.
            node.Text = node.Text;
            node.Expand();
        }

        private void SetRegularSection(Section section)
        {
            var node = Adapter.GetElement(section);
            node.NodeFont = new System.Drawing.Font(Font, Font.Style | System.Drawing.FontStyle.Regular);
            node.Text = node.Text;
        }

        /// <summary>
        /// Only one section is bold at a time. The previous one is reset first.
        /// </summary>
        internal void HighlightSection(Section section)
        {
            if (_currentBold != null)
            {
                SetRegularSection(_currentBold);
            }
            SetBoldSection(section);
            _currentBold = section;
        }

        public void RemoveCompanies(IEnumerable<CompanyInfoVm> removed)
        {
            // Materialized first because _info.Sections is modified in the loop below.
            var toRemove = _info.Sections.Where(x => removed.Any(a => a.FsrarId == x.Company.FsrarId)).ToList();
            // Nodes are removed before Unmap, since GetElement needs the mapping.
            foreach (var companyNode in toRemove.Select(x => Adapter.GetElement(x.Default)))
            {
                Nodes.Remove(companyNode);
            }

            foreach (var removeOrg in toRemove)
            {
                _info.Sections.Remove(removeOrg);
                Adapter.Unmap(removeOrg.Default);
            }
        }
    }
}
