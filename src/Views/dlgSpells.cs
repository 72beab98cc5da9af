using System;
using System.Windows.Forms;
using SpellSpeak.Interfaces;

namespace SpellSpeak.Views
{
    /// <summary>
    /// The spells under their categories. Double-clicking a spell, or pressing Enter on it, chooses
    /// it.
    /// </summary>
    public partial class dlgSpells : Form, IdlgSpells
    {
        public event EventHandler<FormClosingEventArgs> SpellsClosing;
        public event EventHandler<StringEventArgs> SpellSelected;

        public dlgSpells()
        {
            InitializeComponent();
        }

        public void AddCategory(string cat)
        {
            if (!tvSpells.Nodes.ContainsKey(cat))
            {
                tvSpells.Nodes.Add(cat, cat);
            }
        }

        public void AddSpell(string cat, string spell)
        {
            AddCategory(cat);
            tvSpells.Nodes[cat].Nodes.Add(spell, spell);
            tvSpells.Nodes[cat].Expand();
        }

        protected void ChooseSpell(TreeNode node)
        {
            if (node != null && node.Parent != null)
            {
                SpellSelected?.Invoke(this, new StringEventArgs(node.Text));
            }
        }

        protected void HandleNodeDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            ChooseSpell(e.Node);
        }

        protected void HandleKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                ChooseSpell(tvSpells.SelectedNode);
                e.Handled = true;
            }
        }

        protected void HandleFormClosing(object sender, FormClosingEventArgs e)
        {
            SpellsClosing?.Invoke(this, e);
        }
    }
}
