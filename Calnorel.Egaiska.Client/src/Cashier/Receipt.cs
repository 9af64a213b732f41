/*
 * Holds the lines of one cashier receipt, adds alcohol and food goods with barcode and mark
 * checks, and carries the receipt through registration. RegisterToUtm checks the receipt, splits
 * its lines between one or two fiscal registers of the shift, and runs Registration for each part.
 * For each part, Registration sends alcohol lines to the UTM service and writes journal entries,
 * then prints the fiscal receipt and stores the sale in the database. _lastUtmReply is shared
 * state: RegisterReceipt fills it and Print2D prints one 2D barcode per stored reply, so
 * registration must come before printing.
 */
using Equipment;
using Calnorel.Egaiska.Client.Logger;
using Calnorel.Egaiska.Client.Properties;
using Calnorel.Egaiska.Client.ServiceUtm;
using static Calnorel.Egaiska.Client.ServiceUtm.ReceiptVm;
using Calnorel.Egaiska.Client.Utils;
using Calnorel.Egaiska.Dto.Fsrar;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Calnorel.Egaiska.Client.Cashier
{
	public class Receipt
	{
		readonly Shift _shift;
		public Receipt(Shift shift) => _shift = shift;
		public BindingList<CashierGridItem> Positions { get; } = new BindingList<CashierGridItem>();
		/// <summary>
		/// Recomputed on every read, with each double quantity converted to decimal; a price of
		/// 120.50 with quantity 2 adds 241.00.
		/// </summary>
		public decimal Total => Positions.Sum(x => x.Price * Convert.ToDecimal(x.Quantity));
		/// <summary>
		/// RegisterReceipt refills it for each register, and Print2D then reads it; Remove and
		/// RegisterToUtm reset it to an empty list.
		/// </summary>
		List<UtmReply> _lastUtmReply;
		public decimal CashSumm;
		/// <summary>
		/// Passed to the register just before CloseCheck in PrintReceipt.
		/// </summary>
		public int _PaymentType;

		/// <summary>
		/// Returns null when the cashier cancels a dialog or a check fails; otherwise returns the
		/// new line, or the existing line after merging.
		/// </summary>
		public CashierGridItem AddProductAlc(ProductVm product, string barcode = null)
		{
			if (product == null)
				return null;
			if (!EnsureEanIsPresent(product))
				return null;
			FsrarMark tempMark;
			// EnsureMarkForAP returns true to accept the mark, false to stop because the dialog
			// was cancelled, and null after a rejected scan, so that the loop asks again. Each
			// pass builds a fresh mark from the same barcode argument.
			bool? isMarkOk = false;
			do
			{
				tempMark = Barcode.CreateNewFsrarMark(barcode);
				isMarkOk = EnsureMarkForAP(product, tempMark);
				if (isMarkOk != null && !isMarkOk.Value)
					return null;
			}
			while (isMarkOk == null);
			// A mark may appear only once per receipt, because each scanned mark identifies one
			// bottle.
			if (IsAlreadyInReceipt(tempMark))
			{
				Notification.Error("Товар с такой маркой уже присутствует в чеке. Добавление невозможно");
				return null;
			}
			// Goods that are not strong alcohol and have the same id and name are merged by adding
			// 1 to the quantity. Strong alcohol always gets its own line, which keeps one mark per
			// line.
			if (Positions.Any(x => x.ProductId == product.Id && x.ProductName == product.FullName) && !Misc.IsStrongAlcohol(product.ProductVCode))
			{
				var item = Positions.Where(x => x.ProductId == product.Id).ElementAt(0);
				item.Quantity++;
				return item;
			}
			// With TaxType 1 the product's own tax is used; otherwise the group's tax is used, or
			// 0 when the product has no group.
			int tax = 0;
			if (Settings.Default.TaxType == 1) tax = product.Tax;
			else
			{
				if (product.ProductGroup != null)
					tax = product.ProductGroup.Tax;
			}

			// PDF417Mark becomes an empty string, not null, when the mark is invalid. This keeps
			// such lines out of the food filters, which test for a null PDF417Mark.
			var result = new CashierGridItem
			{
				ProductName = product.FullName,
				Price = product.Price,
				Tax = tax,
				ProductId = product.Id,
				Quantity = 1,
				PDF417Mark = tempMark.IsValid ? tempMark.MarkSource : string.Empty,
				Capacity = product.Capacity,
				ProductVCode = product.ProductVCode,
				DepartmentNumber = product.DepartmentId,
				Product = product
			};
			Positions.Add(result);
			return result;
		}

		/// <summary>
		/// Piece and weighed goods without marks: no EAN or mark prompts are shown, and a quantity
		/// is taken as given.
		/// </summary>
		public CashierGridItem AddProductProd(ProductVm product, string barcode = null, double quantity = 1)
		{
			if (product == null)
				return null;
			// Weighed goods are never merged, so each weighing becomes its own line. Merged piece
			// goods grow by the quantity entered.
			if (Positions.Any(x => x.ProductId == product.Id && x.ProductName == product.FullName && !IsWeighingProduct(x.CodeUnits)))
			{
				// Adding 2 pieces to a line that already holds 3 leaves one line with quantity 5.
				var item = Positions.Where(x => x.ProductId == product.Id).ElementAt(0);
				item.Quantity += quantity;
				return item;
			}
			int tax = 0;
			if (Settings.Default.TaxType == 1) tax = product.Tax;
			else
			{
				if (product.ProductGroup != null)
					tax = product.ProductGroup.Tax;
			}

			var result = new CashierGridItem
			{
				ProductName = product.FullName,
				Price = product.Price,
				Tax = tax,
				ProductId = product.Id,
				Quantity = quantity,
				Barcode = product.Barcode,
				CodeUnits = Convert.ToInt32(product.CodeUnits),
				DepartmentNumber = product.DepartmentId,
				Product = product
			};
			Positions.Add(result);
			return result;
		}

		void RemoveByFsrarMark(ProductVm product, string barcode) // для обработки товара по фсрар марке
		{
			// Looks for a line that matches both the mark and the product, and reports an error
			// when none does.
			var itemToDelete = Positions.FirstOrDefault(x => x.PDF417Mark == barcode && x.ProductId == product.Id);
			if (itemToDelete == null)
			{
				Notification.Error("Позиция с такой маркой не найдена");
				return;
			}
		}

		void RemoveByEan(ProductVm product, string barcode) // для обработки товара по ЕАН-коду
		{
			// Strong alcohol needs a freshly scanned mark that passes validation before the lookup
			// by mark. Other goods take the first line of the product and lower it by one:
			// quantity 3 becomes 2, while quantity 1 or less, such as a 0.5 weighing, removes the
			// line.
			if (Misc.IsStrongAlcohol(product.ProductVCode))
			{
				using (var form = new ReadBarcodeForm(BarcodeFormType.PdfMark))
				{
					if (form.ShowDialog() != DialogResult.OK)
						return;
					if (!Barcode.CreateNewFsrarMark(form.Barcode).IsValid)
					{
						Notification.Error("Введённая марка является некорректной");
						return;
					}
					RemoveByFsrarMark(product, form.Barcode);
				}
			}
			else
			{
				var item = Positions.FirstOrDefault(x => x.ProductId == product.Id);
				if (item == null)
					return;
				if (item.Quantity > 1)
				{
					item.Quantity--;
					return;
				}
				Positions.Remove(item);
			}
		}

		public void Remove()
		{
			// Empties both the lines and the UTM replies, so a new receipt starts with no stale 2D
			// barcodes.
			Positions.Clear();
			_lastUtmReply = new List<UtmReply>();
		}

		static bool IsWeighingProduct(int codeUnits)
		{
			// Lines in the units гр, кг or т count as weighed and are never merged.
			return new[] { Convert.ToInt32(CodeUnits.гр), Convert.ToInt32(CodeUnits.кг), Convert.ToInt32(CodeUnits.т) }.Contains(codeUnits);
		}

		/// <summary>
		/// When the product has no EAN, asks for one through a reader form and saves it to the
		/// product and to the UTM service. Returns false on a cancelled dialog or a failed update,
		/// so AddProductAlc stops.
		/// </summary>
		static bool EnsureEanIsPresent(ProductVm product)
		{
			if (string.IsNullOrWhiteSpace(product.Barcode)) //если штрихкод не задан - заполнить из ридера
			{
				using (var form = new ReadBarcodeForm(BarcodeFormType.Ean))
				{
					if (form.ShowDialog() != DialogResult.OK)
						return false;
					product.Barcode = form.Barcode;
					try
					{
						Program.Utm.UpdateProduct(product);
					}
					catch (Exception ex)
					{
						Notification.Error(ex);
						return false;
					}
				}
			}
			return true;
		}

		bool? EnsureMarkForAP(ProductVm product, FsrarMark mark)
		{
			// Goods that are not strong alcohol, and marks that are already valid, need no prompt.
			if (!Misc.IsStrongAlcohol(product.ProductVCode) || mark.IsValid)
				return true;
			using (var form = new ReadBarcodeForm(BarcodeFormType.PdfMark))
			{
				if (form.ShowDialog() != DialogResult.OK)
					return false;
				// The scanned text first goes through KeyboardMapper.TranslateFromCyrillic.
				mark.MarkSource = KeyboardMapper.TranslateFromCyrillic(form.Barcode);
				// The alcohol code is looked up only for 150-character marks, using the id of the
				// first configured company. Lookup exceptions are ignored, and mark.IsValid then
				// decides whether the mark is accepted.
				if (mark.MarkSource.Length == 150)
				{
					try
					{
						mark.AlcCode = Program.Utm.GetAlcCodeByMark(Program.Utm.GetCompanyInfo(Settings.Default.KKMFirstCompany).Id, mark.MarkSource).ToString();
					}
					catch { }
				}
				if (!mark.IsValid)
				{
					Notification.Error("Введённая марка является некорректной");
					return null;
				}
				// The code in the mark must equal the product's AlcCode. A mismatch returns null,
				// so the caller asks for another scan.
				if (mark.AlcCode != product.AlcCode)
				{
					Notification.Error("Код продукции в марке не соответствует коду продукции в номенклатуре с данным EAN-кодом");
					return null;
				}
			}
			return true;
		}

		bool IsAlreadyInReceipt(FsrarMark mark)
		{
			// Invalid marks never count as duplicates, so lines without a mark do not block each
			// other.
			if (!mark.IsValid)
				return false;
			return Positions.Any(x => x.PDF417Mark == mark.MarkSource);
		}

		bool Registration(List<CashierGridItem> positionsKkm, iRegister register, string bonusCard, Equipment.Register.CheckTypes currenttype)
		{
			// An empty list returns true without touching the register, so a register with no
			// goods for this receipt is skipped.
			if (positionsKkm.Count > 0) // если есть позиции, логируем
			{
				if (!RegisterReceipt(register, positionsKkm, Equipment.Register.IsRefund(currenttype)))
					return false;
				// Set only after the UTM step has succeeded, and before printing, so the database
				// record shows the sale was sent even when printing later fails partly.
				positionsKkm.ForEach(x => x.IsSendEgais = true);
				// 0 means the receipt and 2D code were printed. 2 means the fiscal part was
				// printed but the 2D code was not. Any other code, such as 1 or 11, stops before
				// the database step.
				switch (PrintReceipt(register, positionsKkm, currenttype)) // касса
				{
					case 0: // печать прошла успешно
						positionsKkm.ForEach(x => x.IsBreachedOnKkm = true);
						positionsKkm.ForEach(x => x.IsPrintedQrCode = true);
						break;
					case 2: // ошибка печати 2Д кода
						positionsKkm.ForEach(x => x.IsBreachedOnKkm = true);
						break;
					default: // совсем не напечатано, ошибка 
						LoggerService.WriteLog("Ошибка печати на ККМ ", LevelOfLogging.Error);
						Notification.Error("Ошибка печати на ККМ ");
						return false;
				}
				// отправляем данные чека в локальную базу данных v2
				try
				{
					// A database failure is only logged and shown; the sale has already been
					// printed, so Registration still returns true.
					SendReceiptToDatabase(register, positionsKkm, currenttype, bonusCard);
				}
				catch (Exception ex)
				{
					LoggerService.WriteLog("Ошибка регистрации продажи в базе данных. Позиции чека не были внесены в БД. " + ex.Message, LevelOfLogging.Error);
					Notification.Error("Ошибка регистрации продажи в базе данных\r\n" + ex.Message);
				}

			}
			return true;
		}

		public bool RegisterToUtm(Equipment.Register.CheckTypes currenttype, string bonusCard)
		{
			// Reset before the checks, so a rejected receipt leaves no replies behind.
			_lastUtmReply = new List<UtmReply>();
			if (!Positions.Any())
			{
				Notification.Error("Невозможно провести пустой чек");
				return false;
			}

			// Zero or negative prices block the receipt, since ValidatePrices accepts only prices
			// above zero.
			if (!ValidatePrices())
			{
				Notification.Error("В чеке имеются позиции с нулевой стоимостью. Отправка чека невозможна");
				return false;
			}

			// Two-register mode needs both the setting and a second register on the shift.
			// Register1 is handled first. If it fails, Register2 is not tried; if Register2 fails,
			// Register1 has already printed.
			if (Settings.Default.UseMoreKKM && _shift.Register2 != null)
			{
				List<CashierGridItem> positionsKkm1 = null;
				List<CashierGridItem> positionsKkm2 = null;

				if (Settings.Default.MethodDivision == Forms.KKMSettingsUC.MethodDivision.ProductType.ToString())
				{
					var productType1 = (Forms.KKMSettingsUC.ProductType)Settings.Default.KKMFirstProductType;
					var department1 = Settings.Default.KKMFirstDepartment;
					positionsKkm1 = GetPositionsToKkm(productType1, department1);

					var productType2 = (Forms.KKMSettingsUC.ProductType)Settings.Default.KKMSecondProductType;
					var department2 = Settings.Default.KKMSecondDepartment;
					positionsKkm2 = GetPositionsToKkm(productType2, department2);
				}
				else
				{
					var department1 = Settings.Default.KKMFirstDepartment;
					positionsKkm1 = GetPositionsToKkm(Forms.KKMSettingsUC.ProductType.None, department1);

					var department2 = Settings.Default.KKMSecondDepartment;
					positionsKkm2 = GetPositionsToKkm(Forms.KKMSettingsUC.ProductType.None, department2);
				}
				if (!Registration(positionsKkm1, _shift.Register1, bonusCard, currenttype))
					return false;
				if (!Registration(positionsKkm2, _shift.Register2, bonusCard, currenttype))
					return false;
			}
			else
			if (!Registration(Positions.ToList(), _shift.Register1, bonusCard, currenttype))
				return false;
			return true;

		}

		/// <summary>
		/// In ProductType mode, each flag set in productType adds its matching lines and department
		/// is ignored. In DepartmentNumber mode, only the department number counts. Any other
		/// MethodDivision value gives an empty list.
		/// </summary>
		public List<CashierGridItem> GetPositionsToKkm(Forms.KKMSettingsUC.ProductType productType, int department)
		{
			var positionsKkm = new List<CashierGridItem>();
			if (Settings.Default.MethodDivision == Forms.KKMSettingsUC.MethodDivision.ProductType.ToString())
			{
				if (productType.HasFlag(Forms.KKMSettingsUC.ProductType.AlcWithMark))
					positionsKkm.AddRange(Positions.Where(x => x.ProductVCode != null && Misc.IsStrongAlcohol(x.ProductVCode)));
				if (productType.HasFlag(Forms.KKMSettingsUC.ProductType.AlcWithoutMark))
					positionsKkm.AddRange(Positions.Where(x => !Misc.IsStrongAlcohol(x.ProductVCode)));
				if (productType.HasFlag(Forms.KKMSettingsUC.ProductType.Prod))
					positionsKkm.AddRange(Positions.Where(x => x.Capacity == null && x.PDF417Mark == null && x.ProductVCode == null));

			}
			else if (Settings.Default.MethodDivision == Forms.KKMSettingsUC.MethodDivision.DepartmentNumber.ToString())
			{
				positionsKkm.AddRange(Positions.Where(x => x.DepartmentNumber == department));

			}
			return positionsKkm;
		}

		bool RegisterReceipt(iRegister register, List<CashierGridItem> positions, bool isRefund)
		{
			#region Сначала регистрация И ЗАПИСЬ В ЖУРНАЛ алкогольной продукции
			_lastUtmReply = new List<UtmReply>();
			var tempPositions = new List<CashierGridItem>();
			tempPositions.AddRange(positions);

			// отправляем данные чека на сервер УТМ
			var sendPositions = positions.Where(x => x.ProductVCode != null && Misc.IsStrongAlcohol(x.ProductVCode)).ToList();
			if (sendPositions.Any())
			{
				var reply = UTMAccess.SendReceiptRetry(sendPositions, register.ReceiptNumber, isRefund, register.SessionNumber, register.RegVM.Id);
				if (reply == null) // отмена
					return false;
				_lastUtmReply.Add(reply);
				AddJournalEntries(register, sendPositions, isRefund);
			}
			#endregion

			#region Затем регистрация И ЗАПИСЬ В ЖУРНАЛ слабоалкогольной продукции
			// If a later group is cancelled, the strong-alcohol group has already been sent and
			// written to the journal.
			sendPositions = positions.Where(x => !Misc.IsStrongAlcohol(x.ProductVCode)).ToList();
			if (sendPositions.Any())
			{
				// When GenerateBeerCheck is off, these lines are written only to the journal and
				// get no UTM reply or 2D code.
				if (Settings.Default.GenerateBeerCheck)
				{
					var reply = UTMAccess.SendReceiptRetry(sendPositions, register.ReceiptNumber, isRefund, register.SessionNumber, register.RegVM.Id);
					if (reply == null) // отмена
						return false;
					_lastUtmReply.Add(reply);
				}
				AddJournalEntries(register, sendPositions, isRefund);
			}
			#endregion

			#region И в самом конце регистрация И ЗАПИСЬ В ЖУРНАЛ продовольственной продукции
			// AddProductProd never sets Capacity, PDF417Mark or ProductVCode, so its lines land
			// here, while AddProductAlc lines are excluded.
			sendPositions = positions.Where(x => x.Capacity == null && x.PDF417Mark == null && x.ProductVCode == null).ToList();
			if (sendPositions.Any())
			{
				AddJournalProductProdEntries(register, sendPositions, isRefund);
			}
			#endregion

			return true;
		}

		CompanyInfoVm FindCompany(int id)
		{
			return Program.Utm.GetCompanyInfo(id);
		}

		/// <summary>
		/// The header takes its three status flags from the first line, since Registration sets
		/// them on every line of the list together. Each position records its unit price as Amount.
		/// </summary>
		void SendReceiptToDatabase(iRegister register, List<CashierGridItem> positions, Equipment.Register.CheckTypes currenttype, string bonusCard)
		{
			var salesReceipt = Program.Utm.CreateSalesReceipt(new SalesReceiptVm
			{
				Amount = positions.Sum(x => x.Price * Convert.ToDecimal(x.Quantity)),
				Company = FindCompany(register.RegVM.CompanyId),
				KKMNumber = register.SerialNumber,
				ShiftNumber = register.SessionNumber,
				SalesReceiptId = register.ReceiptNumber,
				Date = DateTime.Now,
				Type = Equipment.Register.IsRefund(currenttype) ? TypeReceipt.Refund : TypeReceipt.Sale,
				IsSendEgais = positions.ElementAt(0).IsSendEgais,
				IsBreachedOnKkm = positions.ElementAt(0).IsBreachedOnKkm,
				IsPrintedQrCode = positions.ElementAt(0).IsPrintedQrCode,
				BonusCard = bonusCard
			});
			foreach (var pos in positions)
				Program.Utm.CreateSalesReceiptPosition(new SalesReceiptPositionsVm { ProductId = pos.ProductId.ToString(), Quantity = Convert.ToDecimal(pos.Quantity), Amount = pos.Price, SalesReceipt = salesReceipt, FsrarMark = pos.PDF417Mark });
		}

		/// <summary>
		/// Refund quantities are negated, so 2 becomes -2. An exception stops the remaining entries
		/// and is logged and shown, but registration still succeeds.
		/// </summary>
		void AddJournalEntries(iRegister register, ICollection<CashierGridItem> positions, bool isRefund)
		{
			try
			{
				foreach (var pos in positions)
					Program.Utm.CreateJournalEntry(new JournalEntryVm
					{
						CompanyId = register.RegVM.CompanyId,
						CreatedOn = DateTime.Now,
						Product = new ProductVm { Id = pos.ProductId },
						Quantity = isRefund ? Convert.ToDecimal(pos.Quantity) * -1 : Convert.ToDecimal(pos.Quantity),
						FsrarMark = pos.PDF417Mark
					});
			}
			catch (Exception ex)
			{
				LoggerService.WriteLog("Ошибка регистрации журнала продаж алкогольной продукции в базе данных. Позиции чека не были внесены в БД", LevelOfLogging.Error);
				Notification.Error(ex);
			}
		}

		/// <summary>
		/// Works the same way as AddJournalEntries, but writes to the food journal, where entries
		/// carry no mark.
		/// </summary>
		void AddJournalProductProdEntries(iRegister register, ICollection<CashierGridItem> positions, bool isRefund)
		{
			try
			{
				foreach (var pos in positions)
					Program.Utm.CreateJournalProductProdEntry(new JournalProductProdEntryVm
					{
						CompanyId = register.RegVM.CompanyId,
						CreatedOn = DateTime.Now,
						Product = new ProductVm { Id = pos.ProductId },
						Quantity = isRefund ? Convert.ToDecimal(pos.Quantity) * -1 : Convert.ToDecimal(pos.Quantity)
					});
			}
			catch (Exception ex)
			{
				LoggerService.WriteLog("Ошибка регистрации журнала продаж продовольственной продукции в базе данных. Позиции чека не были внесены в БД", LevelOfLogging.Error);
				Notification.Error(ex);
			}
		}

		bool ValidatePrices()
		{
			// An empty receipt passes this check; RegisterToUtm rejects empty receipts before
			// calling it.
			return Positions.All(x => x.Price > 0);
		}

		/// <summary>
		/// Returns 1 when the register call returns nonzero, and 0 otherwise. Check types other
		/// than cash income and cash outcome make no call and return 0.
		/// </summary>
		public int CashOperation(decimal summ, Equipment.Register.CheckTypes currenttype)
		{
			var register = _shift.Register1;
			register.CheckSum1 = summ;
			var sc = 0;
			if (currenttype == Equipment.Register.CheckTypes.cashincome) sc = register.CashIncome();
			if (currenttype == Equipment.Register.CheckTypes.cashoutcame) sc = register.CashOutcome();
			if (sc != 0)
			{
				return 1;
			}
			return 0;
		}

		/// <summary>
		/// Returns 11 when opening or closing the check fails, 1 when a sale line fails, 2 when
		/// only the 2D code fails, and 0 on full success.
		/// </summary>
		public int PrintReceipt(iRegister register, List<CashierGridItem> positionsCashierGridItems, Equipment.Register.CheckTypes currenttype)
		{
			register.CheckType = currenttype;

			if (register.OpenCheck() != 0)
			{
				Notification.Error(register.LastMessage);
				return 11;
			}

			var taxType = Settings.Default.TaxType;
			// TaxType 0 applies the company's tax to the whole check through SummTax. TaxTypes 1
			// and 2 set the tax on each line, with TaxDestination 1.
			if (taxType == 0)
			{
				//регистрация НДС из УТМ - Вся касса
				var info = Program.Utm.GetCompanyInfo(register.RegVM.CompanyId);
				register.Tax = info.Tax;
				register.TaxDestination = 0;
				register.SummTax();
			}
			foreach (var pos in positionsCashierGridItems)
			{
				register.Title = pos.ProductName;
				register.Quantity = pos.Quantity;
				register.Price = pos.Price;
				var withTax = false;
				if (taxType == 1 || taxType == 2)
				{
					//регистрация НДС из позиции чека - По позиции
					register.Tax = pos.Tax;
					register.TaxDestination = 1;
					withTax = true;
				}

				var handle = register.Sale(withTax);

				if (handle != 0)
				{
					Notification.Error(handle + ") Ошибка регистрации на ККМ");
					return 1;
				}
			}
			// The check sum is taken from the lines passed in, not from Total, so each register is
			// paid only for its own part.
			var cheksumm = positionsCashierGridItems.Sum(x => Convert.ToDecimal(x.Quantity) * x.Price);
			register.CheckSum1 = cheksumm;
			register.PaymentType = _PaymentType;
			if (register.CloseCheck() != 0)
			{
				Notification.Error(register.LastCode + " " + register.LastMessage);
				return 11;
			}
			var result = Print2D(register);
			if (result != 0)
			{
				LoggerService.WriteLog(result + " - Ошибка печати 2D кода", 1);
				return 2;
			}
			return 0;
		}

		int Print2D(iRegister register)
		{
			// The finally block closes the non-fiscal document even when printing returns early.
			// With no UTM replies, the document is opened and closed and the method returns 0.
			register.OpenNonFiscalDocument();
			try
			{
				foreach (var item in _lastUtmReply)
				{
					// An emulated register receives the reply object directly.
					if (register.RegVM.Type == KKMType.Emul)
						(register as RegEmul).utmreply = item;
					var status = true;
					do
					{
						register.D2BarcodeData = item.ChequeUrl;
						var handle = register.Print2DBarcode();
						// Code 80 makes the loop wait 500 ms and try again, with no limit. Any
						// other nonzero code ends printing with 1.
						if (handle == 80) // 80 - бумага не вставлена!
						{
							Thread.Sleep(500);
							continue;
						}
						if (handle != 0)
						{
							return 1;
						}
						status = false;
					}
					while (status);
				}
				return 0;
			}
			finally
			{
				register.CloseNonFiscalDocument();
			}
		}
	}
}
