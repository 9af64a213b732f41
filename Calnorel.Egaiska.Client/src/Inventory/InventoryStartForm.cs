using Calnorel.Egaiska.Client.Utils;
using System;
using System.Windows.Forms;

namespace Calnorel.Egaiska.Client.Inventory
{
	public partial class InventoryStartForm : Form
	{
		private const string RestsNotChanged = "останется неизменным";
		private const string RestsCompleteWriteOff = "спишется полностью";
		private const string RestsUpdated = "будет соответствовать загруженным остаткам";

		private readonly bool _beerIsAbsent;
		private readonly bool _alcoholIsAbsent;

		public bool ConfirmDocs
		{
			get => checkBoxConfirmDocs.Checked;
			private set => checkBoxConfirmDocs.Checked = value;
		}

		public bool IgnoreAlco => checkBoxIgnoreAlco.Checked;

		public bool IgnoreBeer => checkBoxIgnoreBeer.Checked;

		public bool ExcludeChargeOns => checkBoxExcludeChargeOns.Checked;

		public bool NeedRestRequest => checkBoxNeedRestRequest.Checked;

		public int WriteOffReasonIndex { get; set; }

		public string WriteOffNote { get; set; }
		
		public int ChargeOnReasonIndex { get; set; }
		
		public string ChargeOnNote { get; set; }

		/// <summary>
		/// Both reason lists must be non-empty, because setting SelectedIndex to 0 throws on an
		/// empty list.
		/// </summary>
		public InventoryStartForm(bool beerIsAbsent, bool alcoholIsAbsent, bool confirmDocs)
		{
			InitializeComponent();

			// init charge on combobox
			dropDownListChargeOnReason.Items.AddRange(EgaisConstants.ChargeOnReasons);
			dropDownListChargeOnReason.SelectedIndex = 0;

			dropDownListWriteOffReason.Items.AddRange(EgaisConstants.WriteOffReasons);
			dropDownListWriteOffReason.SelectedIndex = 0;

			_beerIsAbsent = beerIsAbsent;
			_alcoholIsAbsent = alcoholIsAbsent;
			// The confirm checkbox starts disabled and no code here enables it, so ConfirmDocs
			// returns the value passed in.
			ConfirmDocs = confirmDocs;

			groupBoxRestsSettings.Visible = _beerIsAbsent || _alcoholIsAbsent;

			checkBoxIgnoreAlco.Enabled = _alcoholIsAbsent;
			labelAlcoMissing.Enabled = _alcoholIsAbsent;

			checkBoxIgnoreBeer.Enabled = _beerIsAbsent;
			labelBeerMissing.Enabled = _beerIsAbsent;

			// This runs after the absence flags and checkbox states are set, since both the OK
			// button and the result texts read them.
			EnableOkButton();
			UpdateAlcoResultVal();
			UpdateBeerResultVal();
		}

		/// <summary>
		/// If data is missing, the text depends on the ignore checkbox: ignored leaves stock
		/// unchanged, otherwise it is fully written off.
		/// </summary>
		private void UpdateBeerResultVal()
		{
			string val = _beerIsAbsent
				? checkBoxIgnoreBeer.Checked
					? RestsNotChanged
					: RestsCompleteWriteOff
				: RestsUpdated;

			labelBeerResultVal.Text = val;
		}

		private void UpdateAlcoResultVal()
		{
			string val = _alcoholIsAbsent
				? checkBoxIgnoreAlco.Checked
					? RestsNotChanged
					: RestsCompleteWriteOff
				: RestsUpdated;

			labelAlcoResultVal.Text = val;
		}

		/// <summary>
		/// OK is disabled only when both categories are missing and both are ignored.
		/// </summary>
		private void EnableOkButton()
		{
			buttonOk.Enabled = (_beerIsAbsent || _alcoholIsAbsent) && (!checkBoxIgnoreBeer.Checked || !checkBoxIgnoreAlco.Checked) || (!_beerIsAbsent || !_alcoholIsAbsent);
		}

		private void CheckBoxIgnoreAlco_CheckedChanged(object sender, EventArgs e)
		{
			EnableOkButton();
			UpdateAlcoResultVal();
			UpdateBeerResultVal();
		}

		private void CheckBoxIgnoreBeer_CheckedChanged(object sender, EventArgs e)
		{
			EnableOkButton();
			UpdateAlcoResultVal();
			UpdateBeerResultVal();
		}

		/// <summary>
		/// Cancel skips this, so on cancel the reason indexes stay 0 and the notes stay null.
		/// </summary>
		private void ButtonOk_Click(object sender, EventArgs e)
		{
			ChargeOnReasonIndex = dropDownListChargeOnReason.SelectedIndex;
			WriteOffReasonIndex = dropDownListWriteOffReason.SelectedIndex;
			ChargeOnNote = textBoxChargeOnComment.Text;
			WriteOffNote = textBoxWriteOffComment.Text;
		}
	}
}
