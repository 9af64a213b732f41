/*
 * Wraps the client's service calls for bonus cards and applies the loyalty rules kept in
 * application settings. GetSettings parses the tier setting into the shared static _discounts
 * list, which CalculateBonus and ChangeBonusCardType then read. CalculateBonus adds a receipt to a
 * card under the configured bonus type and saves the card. ChangeBonusCardType resets a company's
 * cards to a new type after the user confirms, then may email the owners through SendMessage.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Windows.Forms;
using Calnorel.Egaiska.Client.ServiceUtm;
using Calnorel.Egaiska.Client.Properties;

namespace Calnorel.Egaiska.Client.BonusCard
{
	public static class BonusCardService
	{
		/// <summary>
		/// Shared tier list. Each non-empty GetSettings call replaces it, and an empty setting
		/// returns it unchanged.
		/// </summary>
		private static BindingList<DiscountTemp> _discounts = new BindingList<DiscountTemp>();

		public static int GetCount(int companyId)
		{
			return Program.Utm.GetBonusCardCount(companyId);
		}

		public static ICollection<BonusCardVm> GetBonusCards(int companyId)
		{
			return Program.Utm.GetBonusCards(companyId);
		}

		private static BonusCardVm GetBonusCardByBarcode(string barcode)
		{
			return Program.Utm.FindBonusCardByBarcode(barcode);
		}

		public static BonusCardVm CreateBonusCard(BonusCardVm card)
		{
			return Program.Utm.CreateBonusCard(card);
		}

		public static void DeleteBonusCard(BonusCardVm card)
		{
			Program.Utm.DeleteBonusCard(card.Id);
		}

		private static void UpdateBonusCard(BonusCardVm card)
		{
			Program.Utm.UpdateBonusCardByBarcode(card);
		}

		public static BindingList<DiscountTemp> GetSettings()
		{
			int id = 0;
			// Tiers are ';'-separated [amount:discount] pairs. For example, [1000:5];[5000:10]
			// gives Id 0 at 1000 for 5% and Id 1 at 5000 for 10%.
			string[] parts = Settings.Default.SettingsBonusCard.Split(new char[1]
			{
				';'
			});
			if (parts.Length == 1 && string.IsNullOrEmpty(parts[0]))
			{
				return _discounts;
			}
			string[] source = parts;
			// Dots become commas before Convert.ToDecimal, which parses with the current culture.
			// Ids count up from 0 in setting order.
			_discounts = new BindingList<DiscountTemp>(source.Select((string x) => x.Replace("[", "").Replace("]", "").Split(new char[1]
				{
					':'
				})).Select((string[] result) => new DiscountTemp
				{
					Id = id++,
					Discount = Convert.ToDecimal(result[1].Replace(".", ",")),
					Amount = Convert.ToDecimal(result[0].Replace(".", ",")),
					View = "Скидка " + result[1] + "% при общей сумме покупок " + result[0] + " руб."
				}).ToList());
			return _discounts;
		}

		public static void CalculateBonus(BonusCardVm card, decimal amountSalesReceipt)
		{
			if (Settings.Default.TypeBonusCard == TypeBonusCard.Discount.ToString())
			{
				_discounts = GetSettings();
				decimal[] array = new decimal[1]
				{
					decimal.MaxValue
				};
				decimal discount = card.Discount;
				card.Amount += amountSalesReceipt;
				// Picks the tier with the highest threshold strictly below the new total. With
				// tiers 1000 and 5000 and a total of 6000, the differences are 5000 and 1000, so
				// the 5000 tier's discount wins. A total equal to a threshold, or below all of
				// them, keeps the old discount.
				foreach (DiscountTemp discount3 in _discounts)
				{
					if (card.Amount - discount3.Amount < array[0] && card.Amount - discount3.Amount > 0m)
					{
						array[0] = card.Amount - discount3.Amount;
						discount = discount3.Discount;
					}
				}
				card.Discount = discount;
			}
			else if (Settings.Default.TypeBonusCard == TypeBonusCard.Accumulative.ToString())
			{
				card.Amount += amountSalesReceipt;
				// Discount holds accumulated points here: a receipt of 500 with setting 2 adds 500
				// / 100 * 2 = 10.
				card.Discount += amountSalesReceipt / 100m * decimal.Parse(Settings.Default.SettingsBonusCard);
			}
			else if (Settings.Default.TypeBonusCard == TypeBonusCard.OwnBonus.ToString())
			{
				// OwnBonus setting is "[target;percent]"; element 0 is compared against Discount
				// as the prize threshold.
				string[] array2 = Settings.Default.SettingsBonusCard.Replace("[", "").Replace("]", "").Split(new char[1]
				{
					';'
				});
				card.Amount += amountSalesReceipt;
				card.Discount += amountSalesReceipt / 100m * decimal.Parse(array2[1]);
				// On reaching the target, the user is told and the points restart from zero.
				if (card.Discount >= decimal.Parse(array2[0]))
				{
					MessageBox.Show("По бонусной карте достигнуто необходимое количество бонусных баллов, для получения приза", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					card.Discount = 0m;
				}
			}
			// Saves the card in every case, including an unrecognised bonus type where nothing
			// changed.
			UpdateBonusCard(card);
		}

		public static void ChangeBonusCardType(int companyId, TypeBonusCard targetType)
		{
			ICollection<BonusCardVm> bonusCards = GetBonusCards(companyId);
			if (MessageBox.Show("Вы хотите изменить тип существующих бонусных карт? При этом скидка по карте будет равна начальным данным выбранного варианта", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
			{
				return;
			}
			switch (targetType)
			{
			case TypeBonusCard.Discount:
			{
				BindingList<DiscountTemp> settings = GetSettings();
				{
					foreach (BonusCardVm item in bonusCards)
					{
						item.Type = targetType;
						// Each card restarts at the lowest tier discount with a zero total. An
						// empty tier list makes Min throw.
						item.Discount = settings.Min((DiscountTemp x) => x.Discount);
						item.Amount = 0m;
						Program.Utm.UpdateBonusCardByBarcode(item);
					}
					break;
				}
			}
			case TypeBonusCard.Accumulative:
			case TypeBonusCard.OwnBonus:
			{
				// These types reset points to zero but keep the purchase total.
				foreach (BonusCardVm item2 in bonusCards)
				{
					item2.Type = targetType;
					item2.Discount = 0m;
					Program.Utm.UpdateBonusCardByBarcode(item2);
				}
				break;
			}
			}
			// Owners are notified only after all updates, and only when both settings allow it.
			if (Settings.Default.IsSendNotifications)
			{
				if (Settings.Default.IsCorrectEmailSettings)
				{
					SendMessage(bonusCards);
				}
				else
				{
					MessageBox.Show("Данные об отправителе заполнены некорректно", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
		}

		private static void SendMessage(ICollection<BonusCardVm> cards)
		{
			try
			{
				MailMessage mailMessage = new MailMessage
				{
					From = new MailAddress(Settings.Default.SenderEmail),
					Subject = Settings.Default.SubjectEmail,
					Body = Settings.Default.MessageTextEmail
				};
				SmtpClient smtpClient = new SmtpClient
				{
					Port = Settings.Default.SmtpPort,
					Host = Settings.Default.SmtpHost,
					EnableSsl = Settings.Default.SmtpSsl,
					UseDefaultCredentials = false,
					Credentials = new NetworkCredential(Settings.Default.SenderEmail, Settings.Default.SenderPassword),
					DeliveryMethod = SmtpDeliveryMethod.Network
				};
				// One message goes to every owner with an email address. Any failure, such as a
				// bad address or an SMTP error, is shown to the user instead of propagating.
				foreach (BonusCardVm item in from card in cards
				where !string.IsNullOrEmpty(card.EmailOwner)
				select card)
				{
					mailMessage.To.Add(new MailAddress(item.EmailOwner));
				}
				smtpClient.Send(mailMessage);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
	}
}
