using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PowerExt;

namespace ObleDex
{
    /// <summary>
    /// Asks for a set of child addresses: a numbered range (prefix + number + postfix) or a list of names,
    /// one per line, and the level type they get.
    /// </summary>
    public partial class AddAddressRange : Form
    {
        public AddAddressRange(dbPowerExtDataContext context)
        {
            InitializeComponent();
            levelTypeXpCollection.Session = context;
            modeRadioGroup.SelectedIndex = 0;
        }

        public bool IsRange => modeRadioGroup.SelectedIndex == 0;
        public int MinRangeValue => (int)minSpinEdit.Value;
        public int MaxRangeValue => (int)maxSpinEdit.Value;
        public string Prefix => prefixTextEdit.Text;
        public string Postfix => postfixTextEdit.Text;
        public acc_LevelType levelType => levelTypeLookUpEdit.EditValue as acc_LevelType;
        public List<string> ListItems => (listMemoEdit.Text ?? "").Split('\r', '\n').Select(s => s.Trim()).Where(s => s != "").ToList();

        private void modeRadioGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            minSpinEdit.Enabled = maxSpinEdit.Enabled = IsRange;
            listMemoEdit.Enabled = !IsRange;
        }
    }
}
