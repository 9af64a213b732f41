/*
 * A user control for the catering write-off section that keeps a grid of scanned alcohol marks for
 * one company and saves grid edits through Program.Utm. Selecting the section subscribes to the
 * barcode reader and starts a 30-second timer. Each tick reloads the state, and it reloads the
 * items when the grid has invalid or missing entries or the status has just become Ready. The
 * loaded state decides whether the grid is enabled, whether scans are accepted and which main-form
 * controls show. Start, cancel, file import and export are public actions; all but the export
 * report failures through Notification.
 */
using Calnorel.Egaiska.Client.Controls;
using Calnorel.Egaiska.Client.Properties;
using Calnorel.Egaiska.Client.RetailEquipment;
using Calnorel.Egaiska.Client.ServiceUtm;
using Calnorel.Egaiska.Client.Utils;
using Calnorel.Egaiska.Dto.Fsrar;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Calnorel.Egaiska.Client.WriteOff
{
	public partial class CateringWriteOffView : UserControl, ISectionSelectable
	{
		private readonly CompanyInfoVm _companyInfo;

		/// <summary>
		/// Null until a LoadStateAsync call succeeds while the section is current; UpdateControls
		/// does nothing while it is null.
		/// </summary>
		private CateringWriteOffStateVm _state;

		/// <summary>
		/// Reads and writes go straight to the grid's list. The designer sets it to null, so the
		/// load handler replaces it with an empty list before anything reads Count.
		/// </summary>
		private IList<WriteOffGridItem> Items
		{
			get => writeOffGridView.Items;
			set => writeOffGridView.Items = value;
		}

		public bool IsCurrentSection { get; private set; }

		public bool IgnoreBarcodeReader { get; private set; }

		private async void CateringWriteOffView_LoadAsync(object sender, EventArgs e)
		{
			Items = new List<WriteOffGridItem>();
			writeOffGridView.GridChanged += WriteOffGridView_GridChanged;
			writeOffGridView.GridUpdated += WriteOffGridView_GridUpdated;
			await LoadItemsAsync();
		}

		/// <summary>
		/// Each grid update sends the whole mapped list for this company; on failure the error is
		/// shown and the grid keeps its edits.
		/// </summary>
		private void WriteOffGridView_GridUpdated(object sender, EventArgs e)
		{
			try
			{
				Program.Utm.SaveCateringWriteOffItems(_companyInfo.Id, MapItems());
			}
			catch (Exception exception)
			{
				Notification.Error(exception);
			}
		}

		private async void Timer_TickAsync(object sender, EventArgs e)
		{
			// Stopping the timer during the awaited reloads keeps ticks from overlapping. Both
			// loads catch their own exceptions, so the restart is reached.
			timer.Stop();
			// Taken before the reload so that a move into Ready can be detected. For example,
			// WaitingForWriteOff before and Ready after reloads the items, while Ready both times
			// does not unless the grid reports invalid or missing entries.
			WriteOffStatusVm? currentStatus = _state?.Status;
			await LoadStateAsync();
			if (writeOffGridView.NumberOfInvalidEntries > 0 || writeOffGridView.SomeItemsMissing || (_state != null && currentStatus != WriteOffStatusVm.Ready && _state.Status == WriteOffStatusVm.Ready))
			{
				await LoadItemsAsync();
			}
			timer.Start();
		}

		private void WriteOffGridView_GridChanged(object sender, EventArgs e)
		{
			UpdateControls();
		}

		private void OnBarcodeRead(string data)
		{
			bool iErrorStatus = true;
			// Scans are dropped while a waiting status has set IgnoreBarcodeReader, or before the
			// window handle exists, which Invoke needs.
			if (IgnoreBarcodeReader || !IsHandleCreated)
			{
				return;
			}
			// Invoke runs the grid update on the UI thread and waits for it; the error flag is not
			// used afterwards.
			if (InvokeRequired)
			{
				Invoke((Action)delegate
				{
					ProcessBarcode(data, true, out iErrorStatus);
				});
			}
			else
			{
				ProcessBarcode(data, true, out iErrorStatus);
			}
		}

		/// <summary>
		/// On return, iErrorStatus true means the mark counts as invalid; UploadAlcoMarks tallies
		/// these.
		/// </summary>
		public void ProcessBarcode(string data, bool IsShowError, out bool iErrorStatus)
		{
			writeOffGridView.ProcessBarcode(data, _companyInfo.Id, IsShowError, out iErrorStatus);
		}

		public async Task LoadItemsAsync()
		{
			try
			{
				CateringWriteOffItemVm[] source = await Program.Utm.GetCateringWriteOffItemsAsync(_companyInfo.Id);
				writeOffGridView.SetItems(source);
			}
			catch (Exception exception)
			{
				Notification.Error(exception);
			}
		}

		private async Task LoadStateAsync()
		{
			// While the section is hidden, the timer and the actions do not refresh anything, and
			// _state keeps its older value.
			if (!IsCurrentSection)
			{
				return;
			}
			try
			{
				_state = await Program.Utm.GetCateringWriteOffStateAsync(_companyInfo.Id);
				UpdateStatusInfo();
				UpdateControls();
			}
			catch (Exception exception)
			{
				Notification.Error(exception);
			}
		}

		private void UpdateStatusInfo()
		{
			string text = Resources.inventoryStatusDescLongWait;
			// Statuses other than Ready keep the default long-wait description. Ready appends
			// either the success line or the error text carried by the state.
			switch (_state.Status)
			{
			case WriteOffStatusVm.Ready:
				labelStatusVal.Text = Resources.inventoryStatusTextReady;
				text = Resources.writeOffStatusDescReady + Environment.NewLine + Environment.NewLine;
				text += Resources.writeOffStatusDescResult;
				if (string.IsNullOrWhiteSpace(_state.Error))
				{
					text = text + Environment.NewLine + Resources.writeOffStatusDescSuccess;
				}
				else
				{
					text += _state.Error;
				}
				break;
			case WriteOffStatusVm.RestsReady:
				labelStatusVal.Text = Resources.writeOffStatusTextRestsReady;
				break;
			case WriteOffStatusVm.WaitingForRests:
				labelStatusVal.Text = Resources.inventoryStatusTextReadyWaitingForRests;
				break;
			case WriteOffStatusVm.WaitingForWriteOff:
				labelStatusVal.Text = Resources.writeOffStatusTextWaitingForWriteOff;
				break;
			}
			textBoxDescription.Text = text;
		}

		private void UpdateControls()
		{
			if (!IsCurrentSection || _state == null)
			{
				return;
			}
			switch (_state.Status)
			{
			case WriteOffStatusVm.Ready:
				// Ready controls are enabled only with at least one item and no invalid entries;
				// for example, 3 items with 1 invalid passes false.
				Program.MainForm.SetCateringReadyControls(writeOffGridView.NumberOfInvalidEntries == 0 && Items.Count > 0);
				IgnoreBarcodeReader = false;
				writeOffGridView.EnableGrid();
				break;
			case WriteOffStatusVm.WaitingForWriteOff:
			case WriteOffStatusVm.RestsReady:
			// During any waiting status the grid is locked and scans are ignored, so items cannot
			// change while a write-off runs.
			case WriteOffStatusVm.WaitingForRests:
				Program.MainForm.SetCateringWaitControls();
				IgnoreBarcodeReader = true;
				writeOffGridView.DisableGrid();
				break;
			}
		}

		/// <summary>
		/// Calling this twice without DisableBarcodeReader in between adds the handler twice, so
		/// each scan would be processed twice.
		/// </summary>
		private void EnableBarcodeReader()
		{
			if (Program.BarcodeReader != null)
			{
				Program.BarcodeReader.OnRead += OnBarcodeRead;
			}
		}

		public void DisableBarcodeReader()
		{
			if (Program.BarcodeReader != null)
			{
				Program.BarcodeReader.OnRead -= OnBarcodeRead;
			}
		}

		/// <summary>
		/// Marks are copied into a new array for each item, so later grid edits do not alter the
		/// DTOs.
		/// </summary>
		private CateringWriteOffItemVm[] MapItems()
		{
			return (from x in Items
				select new CateringWriteOffItemVm
				{
					AlcCode = x.AlcCode,
					Quantity = x.Quantity,
					Marks = x.Marks.ToArray(),
					IsNewMark = x.IsNewMark,
					Price = x.Price,
					F2RegId = x.F2RegId
				}).ToArray();
		}

		/// <summary>
		/// Removes the handler from the static Program.BarcodeReader, which otherwise keeps a
		/// reference to this control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
				if (Program.BarcodeReader != null)
				{
					Program.BarcodeReader.OnRead -= OnBarcodeRead;
				}
			}
			base.Dispose(disposing);
		}

		public CateringWriteOffView(CompanyInfoVm companyInfo)
		{
			InitializeComponent();
			_companyInfo = companyInfo;
		}

		public void OnDeselected()
		{
			IsCurrentSection = false;
			timer.Stop();
			DisableBarcodeReader();
			Program.MainForm.HideCateringWriteOffPanel();
		}

		public async void OnSelected()
		{
			// IsCurrentSection must be set first because LoadStateAsync and UpdateControls return
			// early without it. The timer starts only after the first state load finishes.
			IsCurrentSection = true;
			EnableBarcodeReader();
			Program.MainForm.ActivateCateringWriteOffPanel();
			await LoadStateAsync();
			timer.Start();
		}

		public void LoadProductsFromEgais()
		{
			Notification.Info(Resources.restsRequestProdInfo);
			try
			{
				// Only rows the grid marks invalid are queried. The info notice appears before the
				// request, even if the request then fails.
				IEnumerable<string> alcCodes = from x in Items
					where !x.IsValid
					select x.AlcCode;
				Program.Utm.QueryProductsByAlcCode(alcCodes.ToArray());
			}
			catch (Exception exception)
			{
				Notification.Error(exception);
			}
		}

		public async void StartWriteOffAsync()
		{
			using WriteOffStartForm form = new WriteOffStartForm();
			if (form.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			try
			{
				Cursor = Cursors.WaitCursor;
				// For reason index 0, each item's price is sent by alcohol code before the start
				// request. A zero price stops with a message, and prices sent for earlier items
				// stay sent; the finally block still resets the cursor.
				if (form.WriteOffReasonIndex == 0)
				{
					foreach (WriteOffGridItem item in Items)
					{
						if (item.Price == 0m)
						{
							MessageBox.Show("Цена за бутылку не может быть равной 0.", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							return;
						}
						await Program.Utm.UpdateProductPriceByAlcCodeAsync(item.AlcCode, item.Price);
					}
				}
				await Program.Utm.StartCateringWriteOffAsync(new CateringWriteOffInfoVm
				{
					CompanyId = _companyInfo.Id,
					WriteOffNote = form.WriteOffNote,
					WriteOffReason = form.WriteOffReasonIndex,
					Items = MapItems()
				});
				// Refreshes the state at once so the waiting controls appear without waiting for a
				// tick.
				await LoadStateAsync();
			}
			catch (Exception exception)
			{
				Notification.Error(exception);
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		public async void CancelWriteOffAsync()
		{
			if (Notification.Question("Действительно прервать списание?", "Остановка списания") != DialogResult.Yes)
			{
				return;
			}
			try
			{
				await Program.Utm.StopCateringWriteOffAsync(_companyInfo.Id);
				await LoadStateAsync();
			}
			catch (Exception exception)
			{
				Notification.Error(exception);
			}
		}

		/// <summary>
		/// Returns each non-blank trimmed line and reuses one FsrarMark to check it. With
		/// IsShowError false, invalid lines are kept for ProcessBarcode to flag; with true, the
		/// first invalid line throws.
		/// </summary>
		private IEnumerable<string> LoadAlcoMarksFromFile(string fileName, bool IsShowError)
		{
			List<string> list = new List<string>();
			FsrarMark fsrarMark = Barcode.CreateNewFsrarMark("", 0);
			using (FileStream stream = File.OpenRead(fileName))
			{
				using StreamReader streamReader = new StreamReader(stream);
				string text;
				while ((text = streamReader.ReadLine()?.Trim()) != null)
				{
					if (!string.IsNullOrWhiteSpace(text))
					{
						fsrarMark.MarkSource = text;
						if (!fsrarMark.IsValid && IsShowError)
						{
							throw new Exception("Марка \"" + fsrarMark.MarkSource + "\" не является корректной");
						}
						list.Add(text);
					}
				}
				return list;
			}
		}

		public async void UploadAlcoMarks()
		{
			using OpenFileDialog dialog = new OpenFileDialog();
			dialog.Filter = "Текстовые файлы | *.txt";
			if (dialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			try
			{
				// The whole file is read before the duplicate question, so refusing processes no
				// marks at all.
				IEnumerable<string> barcodes = LoadAlcoMarksFromFile(dialog.FileName, IsShowError: false);
				if (barcodes.HasDuplicates((string x) => x) && MessageBox.Show("Файл содержит дубликаты марок. Продолжить добавление?", "Обработка дубликатов", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
				{
					return;
				}
				Cursor = Cursors.WaitCursor;
				int totalBarCodeCount = 0;
				int totalInvalidCount = 0;
				// Each mark takes the scan path without popups. For example, 10 lines with 2
				// flagged reports 10 total, 8 loaded and 2 invalid.
				foreach (string barcode in barcodes)
				{
					ProcessBarcode(barcode, IsShowError: false, out var iErrorStatus);
					totalBarCodeCount++;
					if (iErrorStatus)
					{
						totalInvalidCount++;
					}
				}
				MessageBox.Show("Файл содержит " + totalBarCodeCount + " марок. Загружено - " + (totalBarCodeCount - totalInvalidCount) + ". Ошибочные - " + totalInvalidCount, "Результат импорта", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			catch (Exception exception)
			{
				Notification.Error(exception);
			}
			// This runs after handled errors too; the duplicate-refusal return happens before the
			// wait cursor is set.
			Cursor = Cursors.Default;
		}

		/// <summary>
		/// Writes every mark of every row, one per line, into a fresh file that replaces any
		/// existing one. Errors go only to the console.
		/// </summary>
		public async void SaveInFile()
		{
			if (Items.Count == 0)
			{
				MessageBox.Show("На форме нет отсканированных марок для экспорта", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			SaveFileDialog dialog = new SaveFileDialog
			{
				FileName = "WriteOffData_" + DateTime.Now.ToString("ddMMyyyy_HHmm"),
				Filter = "(*.txt)|*.txt"
			};
			if (dialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			Cursor = Cursors.WaitCursor;
			FileInfo fileInfo = new FileInfo(dialog.FileName);
			try
			{
				if (fileInfo.Exists)
				{
					fileInfo.Delete();
				}
				using StreamWriter streamWriter = fileInfo.CreateText();
				foreach (WriteOffGridItem item in Items)
				{
					foreach (string mark in item.Marks)
					{
						streamWriter.WriteLine(mark.ToString());
					}
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.ToString());
			}
			Cursor = Cursors.Default;
		}
	}
}
