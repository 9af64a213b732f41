using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Calnorel.Egaiska.Client.Controls;
using Calnorel.Egaiska.Client.Licensing;
using Calnorel.Egaiska.Client.ServiceUtm;
using Calnorel.Egaiska.Client.Subscription;
using Calnorel.Egaiska.Client.Utils;
using Calnorel.Egaiska.Dto;
using Calnorel.Egaiska.Dto.Fsrar;
using Calnorel.Egaiska.Report;
using Calnorel.Egaiska.Client.Properties;

namespace Calnorel.Egaiska.Client.Inventory
{
  public partial class InventoryView : UserControl, ISectionSelectable
  {
    private readonly CompanyInfoVm _companyInfo;

    private List<InventoryGridItem> _items = new List<InventoryGridItem>();

    private InventoryList _alcoItems;
    private InventoryList _beerItems;

    private InventoryStateVm _state = new InventoryStateVm();

    public InventoryView(CompanyInfoVm companyInfo)
    {
      _companyInfo = companyInfo;

      InitializeComponent();
      dataGridViewInventoryPlan.DoubleBuffered(true);

      // Both lists are views over the same _items, split by the flag. Any change to _items needs
      // both bindings refreshed.
      _alcoItems = new InventoryList(_items, true);
      _beerItems = new InventoryList(_items, false);

      inventoryGridViewAlco.BindingSource.DataSource = _alcoItems;
      inventoryGridViewBeer.BindingSource.DataSource = _beerItems;

      inventoryGridViewBeer.ListUpdated += InventoryGridViewBeer_ListUpdated;
      inventoryGridViewAlco.ListUpdated += InventoryGridViewAlco_ListUpdated;

      inventoryGridViewBeer.GridView.CellEndEdit += GridView_CellEndEditBeer;
      inventoryGridViewAlco.GridView.CellEndEdit += GridView_CellEndEditAlco;

      Disposed += InventoryView_Disposed;
    }

    private void InventoryView_Load(object sender, EventArgs e)
    {
      UpdateValidationStatus();
      // The handler is attached here, but the timer only starts in OnSelected.
      timer.Tick += Timer_TickAsync;
    }

    private async void Timer_TickAsync(object sender, EventArgs e)
    {
      // Skip this tick while any cell is being edited; a reload would reset the bindings and drop
      // the edit. The next tick tries again.
      if (inventoryGridViewAlco.GridView.IsCurrentCellInEditMode || inventoryGridViewBeer.GridView.IsCurrentCellInEditMode)
      {
        return;
      }

      // The timer stops for the whole await so a slow load cannot overlap the next 30-second tick.
      timer.Stop();

      await LoadDataAsync();

      timer.Start();
    }

    private async Task LoadInventoryStateAsync()
    {
      if (!IsCurrentSection)
      {
        return;
      }

      try
      {
        _state = await Program.Utm.GetInventoryStateAsync(_companyInfo.Id);

        UpdateStatusInfo();
        UpdateControls();
        await UpdateActualRestsAsync();
        await UpdateInventoryPlanAsync();
      }
      catch (Exception e)
      {
        Notification.Error(e);
      }
    }

    private async Task UpdateActualRestsAsync()
    {
      // && binds tighter than ||, so this skips the fetch when the list already has items, or when
      // the last inventory ended successfully in Ready. Without it, each 30-second tick would
      // replace the user's edited counts with the service's rests.
      if (_items.Any() || _state.Status == InventoryStatusVm.Ready && _state.IsSuccess)
      {
        return;
      }

      try
      {
        InventoryItemVm[] items = await Program.Utm.GetActualRestsAsync(_companyInfo.Id);
        _items.Clear();
        AddItems(items.Select(x => Map(x)), InventoryDuplicateAction.Add);
      }
      catch (Exception e)
      {
        Notification.Error(e);
      }
    }

    private async Task UpdateInventoryPlanAsync()
    {
      if (_state.Status == InventoryStatusVm.ConfirmPreparedDocs || _state.Status == InventoryStatusVm.WaitingForChargeOnAndTransfer
                                                                 || _state.Status == InventoryStatusVm.WaitingForWriteOff || _state.Status == InventoryStatusVm.WaitingForFinalRests)
      {
        // The plan is loaded once per run of these statuses. Later ticks keep it until the status
        // leaves the set, and then it is cleared.
        if (inventoryPlanItemVmBindingSource.Count == 0)
        {
          await LoadInventoryPlanAsync();
        }
      }
      else
      {
        inventoryPlanItemVmBindingSource.Clear();
      }
    }

    private void UpdateControls()
    {
      if (!IsCurrentSection)
      {
        return;
      }

      switch (_state.Status)
      {
        case InventoryStatusVm.Ready:
          // Start is allowed only while every entry is valid.
          Program.MainForm.SetInventoryReadyControls(NumberOfInvalidEntries == 0);
          EnableRestsGrids();
          break;
        case InventoryStatusVm.WaitingForRests:
          Program.MainForm.SetInventoryWaitControls();
          DisableRestsGrids();
          break;
        case InventoryStatusVm.ConfirmPreparedDocs:
          Program.MainForm.SetInventoryConfirmDocsControls();
          DisableRestsGrids();
          break;
        case InventoryStatusVm.WaitingForChargeOnAndTransfer:
        case InventoryStatusVm.WaitingForWriteOff:
        case InventoryStatusVm.WaitingForFinalRests:
          Program.MainForm.SetInventoryWaitControls();
          DisableRestsGrids();
          break;
      }
    }

    private void EnableRestsGrids()
    {
      inventoryGridViewAlco.EnableEditing();
      inventoryGridViewBeer.EnableEditing();
    }

    private void DisableRestsGrids()
    {
      inventoryGridViewAlco.DisableEditing();
      inventoryGridViewBeer.DisableEditing();
    }

    private void UpdateStatusInfo()
    {
      string statusDesc = string.Empty;

      switch (_state.Status)
      {
        case InventoryStatusVm.Ready:
          labelStatusText.Text = Resources.inventoryStatusTextReady;
          // No FinishedOn means no inventory has finished yet.
          if (!_state.FinishedOn.HasValue)
          {
            statusDesc = Resources.inventoryStatusDescFirstTime;
          }
          else
          {
            // On success, a non-null Error is added on a new line after the success text.
            statusDesc = _state.IsSuccess
              ? string.Format(Resources.inventoryStatusDescSuccess + (_state.Error != null ? Environment.NewLine + _state.Error : null), _state.FinishedOn)
              : string.Format(Resources.inventoryStatusDescError, _state.FinishedOn, _state.Error);
          }

          statusDesc += Environment.NewLine + Environment.NewLine + Resources.inventoryStatusDescStartNew;
          break;
        case InventoryStatusVm.WaitingForRests:
          labelStatusText.Text = Resources.inventoryStatusTextReadyWaitingForRests;
          statusDesc = Resources.inventoryStatusDescLongWait;
          break;
        case InventoryStatusVm.ConfirmPreparedDocs:
          labelStatusText.Text = Resources.inventoryStatusTextConfirmPreparedDocs;
          statusDesc = Resources.inventoryStatusDescCheckPlan;
          break;
        case InventoryStatusVm.WaitingForChargeOnAndTransfer:
          labelStatusText.Text = Resources.inventoryStatusTextWaitingForChargeOnAndTransfer;
          statusDesc = Resources.inventoryStatusDescLongWait;
          break;
        case InventoryStatusVm.WaitingForWriteOff:
          labelStatusText.Text = Resources.inventoryStatusTextWaitingForWriteOff;
          statusDesc = Resources.inventoryStatusDescLongWait;
          break;
        case InventoryStatusVm.WaitingForFinalRests:
          labelStatusText.Text = Resources.inventoryStatusTextWaitingForFinalRests;
          statusDesc = Resources.inventoryStatusDescFinal + Environment.NewLine;
          statusDesc += Resources.inventoryStatusDescLongWait;
          break;
        default:
          Notification.UnknownInventoryState();
          break;
      }

      textBoxStatusDesc.Text = statusDesc;
    }

    private async Task LoadInventoryPlanAsync()
    {
      try
      {
        // The plan is sorted by FullName for display.
        inventoryPlanItemVmBindingSource.DataSource = (await Program.Utm.GetInventoryPlanAsync(_companyInfo.Id)).OrderBy(x => x.FullName).ToList();
      }
      catch (Exception e)
      {
        Notification.Error(e);
      }
    }

    private void RefreshAlcoList()
    {
      // Validate(false) validates the active control, so a value typed into a cell is pushed
      // before the bindings reset.
      Validate(false);
      inventoryGridViewAlco.ResetBindings();

      UpdateValidationStatus();
    }

    private void RefreshBeerList()
    {
      Validate(false);
      inventoryGridViewBeer.ResetBindings();
      UpdateValidationStatus();
    }

    private void InventoryView_Disposed(object sender, EventArgs e)
    {
      // Unsubscribes every handler attached in the constructor.
      Disposed -= InventoryView_Disposed;
      inventoryGridViewBeer.ListUpdated -= InventoryGridViewBeer_ListUpdated;
      inventoryGridViewAlco.ListUpdated -= InventoryGridViewAlco_ListUpdated;
      inventoryGridViewBeer.GridView.CellEndEdit -= GridView_CellEndEditBeer;
      inventoryGridViewAlco.GridView.CellEndEdit -= GridView_CellEndEditAlco;
    }

    /// <summary>
    /// A change in one grid also alters the shared _items, so the other grid is refreshed.
    /// </summary>
    private void InventoryGridViewAlco_ListUpdated(object sender, EventArgs e)
    {
      RefreshBeerList();
    }

    private void InventoryGridViewBeer_ListUpdated(object sender, EventArgs e)
    {
      RefreshAlcoList();
    }

    private void GridView_CellEndEditAlco(object sender, DataGridViewCellEventArgs e)
    {
      if (e.ColumnIndex != 0)
      {
        return;
      }

      DataGridView gridView = inventoryGridViewAlco.GridView;
      BindingSource bindingSource = inventoryGridViewAlco.BindingSource;

      // Mono's grid raises this before it moves on to the next cell, so the rows under it change
      // only once it has moved.
      // Product info is looked up before the dedupe check, so a rejected duplicate has already
      // triggered a service call.
      BeginInvoke(new Action(() =>
      {
        UpdateRowProductInfo(e.RowIndex, gridView);
        DedupeEntry(e.RowIndex, gridView, bindingSource);

        RefreshAlcoList();
        RefreshBeerList();
      }));
    }

    private void GridView_CellEndEditBeer(object sender, DataGridViewCellEventArgs e)
    {
      if (e.ColumnIndex != 0)
      {
        return;
      }

      DataGridView gridView = inventoryGridViewBeer.GridView;
      BindingSource bindingSource = inventoryGridViewBeer.BindingSource;

      BeginInvoke(new Action(() =>
      {
        UpdateRowProductInfo(e.RowIndex, gridView);
        DedupeEntry(e.RowIndex, gridView, bindingSource);

        RefreshAlcoList();
        RefreshBeerList();
      }));
    }

    private void DataGridViewInventoryPlan_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
    {
      string columnName = dataGridViewInventoryPlan.Columns[e.ColumnIndex].Name;

      if (columnName == nameof(Total))
      {
        InventoryPlanItemVm planItem = (InventoryPlanItemVm)dataGridViewInventoryPlan.Rows[e.RowIndex].DataBoundItem;

        // Total is an unbound column computed here: stock + shop + charge-on − write-off. Transfer
        // is left out. Example: 10 + 5 + 2 − 3 = 14.
        e.Value = planItem.QuantityInStock + planItem.QuantityInShop + planItem.QuantityToChargeOn - planItem.QuantityToWriteOff;
      }

      if (columnName == nameof(quantityToWriteOffDataGridViewTextBoxColumn)
          || columnName == nameof(quantityToChargeOnDataGridViewTextBoxColumn)
          || columnName == nameof(quantityToTransferDataGridViewTextBoxColumn)
          || columnName == nameof(quantityInStockDataGridViewTextBoxColumn)
          || columnName == nameof(quantityInShopDataGridViewTextBoxColumn)
          || columnName == nameof(Total))
      {
        // The cast expects a boxed decimal, and null counts as zero. Zero quantities show as blank
        // cells instead of "0.00".
        if ((decimal)(e.Value ?? 0m) == 0m)
        {
          e.Value = string.Empty;
          e.FormattingApplied = true;
        }
      }
    }

    private void DedupeEntry(int rowIndex, DataGridView grid, BindingSource bindSrc)
    {
      // The row index can equal Rows.Count, which indexes past the last row, so return instead of
      // reading it.
      if (rowIndex == grid.Rows.Count)
      {
        return;
      }

      InventoryGridItem row = (InventoryGridItem)grid.Rows[rowIndex].DataBoundItem;
      // The cast to object makes this a reference comparison, so only the edited row itself is
      // excluded even if equality is overridden.
      InventoryGridItem dupe = _items.FirstOrDefault(x => x.AlcCode == row.AlcCode && (object)x != row);

      if (dupe != null)
      {
        MessageBox.Show("Такой алкокод уже есть в списке для инвентаризации", "Обработка дубликатов",
          MessageBoxButtons.OK, MessageBoxIcon.Stop);
        // The newly edited row is the one removed; the entry that was already in the list keeps
        // its quantity.
        bindSrc.Remove(row);
      }
    }

    private void UpdateRowProductInfo(int rowIndex, DataGridView grid)
    {
      if (rowIndex == grid.Rows.Count)
      {
        return;
      }

      try
      {
        InventoryGridItem row = (InventoryGridItem)grid.Rows[rowIndex].DataBoundItem;
        IEnumerable<InventoryGridItem> items = ValidateItems(new[] {row.AlcCode});

        if (!items.Any())
        {
          row.IsValid = false;
          return;
        }

        UpdateProductInfo(_items, items);
      }
      catch (Exception e)
      {
        Notification.Error(e);
      }
    }

    private IEnumerable<InventoryGridItem> ParseAlcoCodesFile(string fileName)
    {
      List<InventoryGridItem> result = new List<InventoryGridItem>();

      using (FileStream fileStream = File.OpenRead(fileName))
      using (StreamReader reader = new StreamReader(fileStream))
      {
        string line;

        while ((line = reader.ReadLine()) != null)
        {
          // Each line is code<TAB>quantity, for example "code\t12". Extra tokens are ignored.
          // decimal.Parse uses the current culture and throws on a bad number, and any bad line
          // aborts the whole file before anything is added.
          string[] tokens = line.Split('\t');

          if (tokens.Length < 2)
          {
            throw new Exception("Неправильный формат файла. Каждая строка должна содержать AlcCode и количество, разделённые одним символом табуляции");
          }

          InventoryGridItem row = new InventoryGridItem
          {
            AlcCode = tokens[0].Trim(),
            Quantity = decimal.Parse(tokens[1].Trim())
          };

          result.Add(row);
        }
      }

      return result;
    }

    private IEnumerable<string> LoadAlcoMarksFromFile(string fileName)
    {
      List<string> result = new List<string>();
      // One mark object is reused for every line; only MarkSource changes.
      FsrarMark fsrarMark = Barcode.CreateNewFsrarMark(string.Empty, 0);

      using (FileStream fileStream = File.OpenRead(fileName))
      using (StreamReader reader = new StreamReader(fileStream))
      {
        string line;

        // The ?. stops Trim from throwing at end of file, where ReadLine returns null.
        while ((line = reader.ReadLine()?.Trim()) != null)
        {
          if (string.IsNullOrWhiteSpace(line))
          {
            continue;
          }

          fsrarMark.MarkSource = line;

          // One invalid mark rejects the whole file; marks are collected locally, so nothing is
          // added.
          if (!fsrarMark.IsValid)
          {
            throw new Exception("Марка \"" + fsrarMark.MarkSource + "\" не является корректной");
          }

          result.Add(line);
        }
      }

      return result;
    }

    private IEnumerable<InventoryGridItem> ParseAlcoMarks(IEnumerable<string> marks)
    {
      Dictionary<string, decimal> hash = new Dictionary<string, decimal>();
      FsrarMark fsrarMark = Barcode.CreateNewFsrarMark(string.Empty, 0);
      Exception lookupError = null;

      foreach (string mark in marks)
      {
        fsrarMark.MarkSource = mark;
        // Only 150-character marks get their code from the service, using the KKMFirstCompany
        // company. A failed lookup is reported and the mark keeps whatever code parsing gave it.
        if (fsrarMark.MarkSource.Length == 150)
        {
          try
          {
            fsrarMark.AlcCode = Program.Utm.GetAlcCodeByMark(Program.Utm.GetCompanyInfo(Settings.Default.KKMFirstCompany).Id, fsrarMark.MarkSource).ToString();
          }
          catch (Exception e)
          {
            lookupError = lookupError ?? e;
          }
        }

        // Marks whose code comes out as "-" are not counted.
        if (fsrarMark.AlcCode == "-")
        {
          continue;
        }

        decimal qty;
        hash.TryGetValue(fsrarMark.AlcCode, out qty);
        // Each mark counts as one unit, so three marks with the same code become one item with
        // quantity 3.
        hash[fsrarMark.AlcCode] = qty + 1;
      }

      // A failed lookup is reported once for the whole file, not once per mark.
      if (lookupError != null)
      {
        Notification.Error(lookupError);
      }

      return hash.Select(x => new InventoryGridItem { AlcCode = x.Key, Quantity = x.Value }).ToList();
    }

    private IEnumerable<InventoryGridItem> ValidateItems(IEnumerable<string> alcoCodes)
    {
      // Map runs lazily, so each enumeration of the result builds new items. Callers only read
      // them.
      return Program.Utm.ValidateProducts(alcoCodes.ToArray()).Select(x => Map(x));
    }

    private static InventoryGridItem Map(InventoryItemVm item)
    {
      return new InventoryGridItem
      {
        AlcCode = item.AlcCode,
        AlcVolume = item.AlcVolume,
        Capacity = item.Capacity,
        FullName = item.FullName,
        IsValid = item.IsValid,
        ProductVCode = item.ProductVCode,
        Quantity = item.Quantity,
        ProducerName = item.ProducerName,
        ProducerInn = item.ProducerInn,
        ProducerKpp = item.ProducerKpp
      };
    }

    private void UpdateProductInfo(IEnumerable<InventoryGridItem> dest, IEnumerable<InventoryGridItem> src)
    {
      foreach (InventoryGridItem item in src)
      {
        // Only product fields are copied; Quantity stays as counted. The first match by AlcCode
        // wins, and source items with no match are ignored.
        InventoryGridItem old = dest.FirstOrDefault(x => x.AlcCode == item.AlcCode);

        if (old != null)
        {
          old.AlcVolume = item.AlcVolume;
          old.Capacity = item.Capacity;
          old.FullName = item.FullName;
          old.ProductVCode = item.ProductVCode;
          old.IsValid = item.IsValid;
          old.ProducerName = item.ProducerName;
          old.ProducerInn = item.ProducerInn;
          old.ProducerKpp = item.ProducerKpp;
        }
      }
    }

    private void AddItems(IEnumerable<InventoryGridItem> items, InventoryDuplicateAction action)
    {
      if (action == InventoryDuplicateAction.Add)
      {
        // Add appends without checking codes. Callers use it only when no code clashes, or for a
        // freshly cleared list.
        _items.AddRange(items);
      }
      else
      {
        foreach (InventoryGridItem item in items)
        {
          InventoryGridItem itemInList = _items.FirstOrDefault(x => x.AlcCode == item.AlcCode);

          if (itemInList == null)
          {
            _items.Add(item);
          }
          else
          {
            switch (action)
            {
              case InventoryDuplicateAction.Skip:
                continue;
              case InventoryDuplicateAction.Sum:
                // Example: an existing 4 with an incoming 3 gives 7 for Sum and 3 for Replace.
                itemInList.Quantity += item.Quantity;
                break;
              case InventoryDuplicateAction.Replace:
                itemInList.Quantity = item.Quantity;
                break;
              default:
                // Callers return on Cancel before calling here, so Cancel reaches this branch only
                // if it got past them.
                throw new ArgumentOutOfRangeException(nameof(action));
            }
          }
        }
      }

      RefreshAlcoList();
      RefreshBeerList();
    }

    private void UpdateValidationStatus()
    {
      if (NumberOfInvalidEntries > 0)
        productValidityIndicator.SetInvalid(NumberOfInvalidEntries);
      else
        productValidityIndicator.SetValid();

      UpdateControls();
    }

    private static IEnumerable<InventoryGridItem> SumDuplicates(IEnumerable<InventoryGridItem> original)
    {
      return original.GroupBy(x => x.AlcCode).Select(x =>
      {
        // The first row of each group is reused and its Quantity is overwritten. Example: code
        // rows with 2 and 3 become one row with 5, at the first row's position.
        InventoryGridItem row = x.FirstOrDefault();
        row.Quantity = x.Sum(s => s.Quantity);
        return row;
      }).ToList();
    }

    private InventoryDuplicateAction AskForDuplicateAction(InventoryDuplicatesFormMode mode)
    {
      using (InventoryDuplicatesForm form = new InventoryDuplicatesForm(mode))
      {
        form.ShowDialog();
        return form.SelectedAction;
      }
    }

    public int NumberOfInvalidEntries => _items.Count(x => !x.IsValid);

    public bool IsCurrentSection { get; private set; }

    public void OnDeselected()
    {
      // A hidden section must not poll; the tick handler itself does not check IsCurrentSection.
      timer.Stop();

      IsCurrentSection = false;
      Program.MainForm.HideInventoryPanel();
    }

    public async void OnSelected()
    {
      // This must be set before loading, because LoadInventoryStateAsync does nothing unless the
      // section is current.
      IsCurrentSection = true;

      Program.MainForm.ActivateInventoryPanel();
      await LoadInventoryStateAsync();

      // Polling starts only after the first load has finished.
      timer.Start();
    }

    public async void StartInventoryAsync()
    {
      UtmRegInfoVm regInfo = Program.Utm.GetUtmRegInfo();

      // The key currently in the UTM must belong to this company, or the documents would be filed
      // under another organisation.
      if (_companyInfo.FsrarId != regInfo.FsrarId)
      {
        MessageBox.Show("Текущий ключ в УТМ не соответствует данной организации", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }

      // Without a valid licence only the subscription form is shown, and nothing is sent.
      if (!LicenseService.CheckLicense(regInfo.Inn, regInfo.FsrarId))
      {
        using (SubscriptionForm form = new SubscriptionForm(regInfo.Inn, regInfo.FsrarId))
        {
          form.ShowDialog();
        }
        return;
      }

      // The first two arguments tell the form whether the beer list and the alcohol list are
      // empty.
      using (InventoryStartForm form = new InventoryStartForm(!_beerItems.Any(), !_alcoItems.Any(), true))
      {
        if (form.ShowDialog() != DialogResult.OK)
        {
          return;
        }

        try
        {
          // Only code and quantity are sent; product details stay local.
          Program.Utm.StartInventory(new InventoryInfoVm
          {
            CompanyId = _companyInfo.Id,
            Items = _items.Select(x => new InventoryItemVm
            {
              AlcCode = x.AlcCode,
              Quantity = x.Quantity
            }).ToArray(),
            IgnoreAlco = form.IgnoreAlco,
            IgnoreBeer = form.IgnoreBeer,
            ConfirmDocs = form.ConfirmDocs,
            ChargeOnReason = form.ChargeOnReasonIndex,
            ChargeOnNote = form.ChargeOnNote,
            WriteOffReason = form.WriteOffReasonIndex,
            WriteOffNote = form.WriteOffNote,
            ExcludeChargeOns = form.ExcludeChargeOns,
            NeedRestRequest = form.NeedRestRequest
          });
        }
        catch (Exception e)
        {
          Notification.Error(e);
        }

        // Reloads even when the start failed, so the shown status matches the service.
        await LoadDataAsync();
      }
    }

    public void UploadBeer()
    {
      using (OpenFileDialog dlg = new OpenFileDialog())
      {
        dlg.Filter = "Текстовые файлы | *.txt";
        if (dlg.ShowDialog() != DialogResult.OK)
        {
          return;
        }

        try
        {
          IEnumerable<InventoryGridItem> rawItems = ParseAlcoCodesFile(dlg.FileName);

          if (rawItems.HasDuplicates(x => x.AlcCode))
          {
            if (AskForDuplicateAction(InventoryDuplicatesFormMode.InFile) == InventoryDuplicateAction.Cancel)
            {
              return;
            }

            // Any choice other than Cancel sums the duplicates within the file.
            rawItems = SumDuplicates(rawItems);
          }

          IEnumerable<InventoryGridItem> items = ValidateItems(rawItems.Select(x => x.AlcCode));
          UpdateProductInfo(rawItems, items);

          InventoryDuplicateAction action = InventoryDuplicateAction.Add;

          if (rawItems.Select(x => x.AlcCode).Concat(_items.Select(x => x.AlcCode)).HasDuplicates(x => x))
          {
            action = AskForDuplicateAction(InventoryDuplicatesFormMode.InList);
            if (action == InventoryDuplicateAction.Cancel)
            {
              return;
            }
          }

          AddItems(rawItems, action);
        }
        catch (Exception ex)
        {
          Notification.Error(ex);
        }
      }
    }

    public void UploadAlcoMarks()
    {
      using (OpenFileDialog dlg = new OpenFileDialog())
      {
        dlg.Filter = "Текстовые файлы | *.txt";
        if (dlg.ShowDialog() != DialogResult.OK)
        {
          return;
        }

        try
        {
          IEnumerable<string> marks = LoadAlcoMarksFromFile(dlg.FileName);

          // Duplicate marks are still counted once each if the user continues.
          if (marks.HasDuplicates(x => x) && MessageBox.Show("Файл содержит дубликаты марок. Продолжить добавление?", "Обработка дубликатов", MessageBoxButtons.YesNo,
                MessageBoxIcon.Warning) == DialogResult.No)
          {
            return;
          }

          IEnumerable<InventoryGridItem> parsedInfo = ParseAlcoMarks(marks);

          InventoryDuplicateAction action = InventoryDuplicateAction.Add;

          // Unlike UploadBeer, the clash check here runs before validation; validation does not
          // change codes, so the order only affects when the service is called.
          if (parsedInfo.Select(x => x.AlcCode).Concat(_items.Select(x => x.AlcCode)).HasDuplicates(x => x))
          {
            action = AskForDuplicateAction(InventoryDuplicatesFormMode.InList);
            if (action == InventoryDuplicateAction.Cancel)
            {
              return;
            }
          }

          IEnumerable<InventoryGridItem> items = ValidateItems(parsedInfo.Select(x => x.AlcCode));
          UpdateProductInfo(parsedInfo, items);

          AddItems(parsedInfo, action);
        }
        catch (Exception ex)
        {
          Notification.Error(ex);
        }
      }
    }

    public async Task LoadDataAsync()
    {
      await LoadInventoryStateAsync();
      // Validation runs on the thread pool. The awaits resume on the UI context, so the grid
      // refreshes after it run on the UI thread.
      string[] codes = _items.Select(x => x.AlcCode).ToArray();
      List<InventoryGridItem> items = await Task.Run(() =>
      {
        try
        {
          return ValidateItems(codes).ToList();
        }
        catch (Exception ex)
        {
          Notification.Error(ex);
          return null;
        }
      });

      if (items != null)
      {
        UpdateProductInfo(_items, items);
      }

      RefreshAlcoList();
      RefreshBeerList();
    }

    public void LoadProductsFromEgais()
    {
      Notification.Info(Resources.restsRequestProdInfo);
      try
      {
        // Only codes marked invalid are sent to the service.
        IEnumerable<string> items = _items.Where(x => !x.IsValid).Select(x => x.AlcCode);
        Program.Utm.QueryProductsByAlcCode(items.ToArray());
      }
      catch (Exception e)
      {
        Notification.Error(e);
      }
    }

    public async void ConfirmDocsAsync()
    {
      try
      {
        Program.Utm.ConfirmInventoryDocs(_companyInfo.Id);
      }
      catch (Exception e)
      {
        Notification.Error(e);
      }

      // Reloads even when the confirm failed, so the shown status matches the service.
      await LoadDataAsync();
    }

    public async void CancelInventoryAsync()
    {
      if (MessageBox.Show("Действительно прервать инвентаризацию? Все сформированные документы, включая план выполнения будут потеряны. Прервать?", "Отмена инвентаризации", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
      {
        return;
      }

      try
      {
        Program.Utm.CancelInventory(_companyInfo.Id);
      }
      catch (Exception e)
      {
        Notification.Error(e);
      }

      await LoadDataAsync();
    }

    internal void SaveInventoryRestsToExcel()
    {
      try
      {
        Cursor = Cursors.WaitCursor;
        if (_items == null || _items.Count == 0)
        {
          MessageBox.Show("Нет данных для экспорта. Сначала загрузите марки в инвентаризацию ", "Ошибка выгрузки в XLS", MessageBoxButtons.OK, MessageBoxIcon.Hand);
          return;
        }

        DateTime dToday = DateTime.Today;
        using (SaveFileDialog saveFileDialog1 = new SaveFileDialog())
        {
          saveFileDialog1.FileName = "Инвентаризация_" + Misc.ValidateFileName(_companyInfo.CompanyName) + "-" + _companyInfo.Inn + "-" + _companyInfo.Kpp + "-" + string.Format("{0:yyyy-MM-dd}", dToday);
          saveFileDialog1.Filter = "(*.xlsx)|*.xlsx";
          if (saveFileDialog1.ShowDialog() != DialogResult.OK)
          {
            return;
          }
          else
          {
            Calnorel.Egaiska.Report.Inventory forExcel = new Calnorel.Egaiska.Report.Inventory(new RestsDto
            {
              CreatedOn = dToday,
              Items = _items.Select(x => new StockItemDto()
              {
                AlcCode = x.AlcCode,
                FullName = x.FullName,
                Quantity = x.Quantity,
                QuantityDal = x.Quantity
              * ((x.Capacity == null) ? 0 : Convert.ToDecimal(x.Capacity, new CultureInfo("en-Us")))
              / 10,
                ProductVCode = x.ProductVCode,
                Capacity = x.Capacity == null ? 0 : Convert.ToDecimal(x.Capacity, new CultureInfo("en-Us")),
                ProducerName = x.ProducerName,
                Inn = x.ProducerInn,
                Kpp = x.ProducerKpp
              }).ToList()
            },
             new RestsInfoDto
             {
               CompanyName = _companyInfo.CompanyName,
               Kpp = _companyInfo.Kpp,
               Inn = _companyInfo.Inn,
               Address = _companyInfo.AddressPlaceBusiness,
               FsrarId = _companyInfo.FsrarId,
               CreatedOn = dToday
             }, saveFileDialog1.FileName
             );
            forExcel.ExportToExcel();
            // Opens the saved file in the program associated with .xlsx.
            Browser.Open(saveFileDialog1.FileName);
          }
        }
      }
      catch (Exception e)
      {
        Notification.Error(e);
      }
      finally
      {
        // Restores the cursor on every exit path, including the early returns.
        Cursor = Cursors.Default;
      }
    }
  }
}
