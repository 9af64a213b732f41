using System;
using System.Text;

namespace Calnorel.Egaiska.Report
{
	public static class Сумма
	{
		public static StringBuilder Пропись(decimal сумма, Валюта валюта, StringBuilder result)
		{
			//Предполагаем, что сумма не отрицательная и содержит не более двух знаков после запятой
			decimal р = Math.Floor(сумма);
			// Kopecks are taken as the fractional part times 100, truncated; e.g. 12.345 gives 34.
			// ПроверитьСумму rejects such input.
			uint к = (uint)((сумма - р)*100);
			Число.Пропись(р, валюта.ОсновнаяЕдиница, result);
			return ДобавитьКопейки(к, валюта, result);
		}

		public static StringBuilder Пропись(double сумма, Валюта валюта, StringBuilder result)
		{
			//Предполагаем, что сумма не отрицательная и содержит не более двух знаков после запятой
			double р = Math.Floor(сумма);
			// Kopecks are the fractional part times 100, rounded to the nearest whole number,
			// so a double error (e.g. 0.29*100 = 28.999...) does not shift the kopeck count.
			uint к = (uint)Math.Round((сумма - р)*100);
			Число.Пропись(р, валюта.ОсновнаяЕдиница, result);
			return ДобавитьКопейки(к, валюта, result);
		}

		private static StringBuilder ДобавитьКопейки(uint дробная, Валюта валюта, StringBuilder result)
		{
			result.Append(' ');
			// Kopecks are always written as two digits (5 becomes "05"), while the rubles are
			// spelled out in words.
			result.Append(дробная.ToString("00"));
			result.Append(' ');
			result.Append(Число.Согласовать(валюта.ДробнаяЕдиница, дробная));
			return result;
		}

		/// <summary>
		/// Проверяет,
		/// что сумма не отрицательная
		/// и содержит не более двух знаков после запятой.
		/// </summary>
		/// <param name="сумма"></param>
		/// <returns>При отсутствии проблем возвращает null.</returns>
		public static string ПроверитьСумму(decimal сумма)
		{
			// A null return means the amount is valid; anything else is the message to show.
			if (сумма < decimal.Zero)
				return "Сумма должна быть неотрицательной.";

			decimal р = Math.Floor(сумма);
			decimal дробная = (сумма - р)*100;
			if (Math.Floor(дробная) != дробная)
				return "Сумма должна содержать не более двух цифр после запятой.";

			return null;
		}

		public static string Пропись(decimal n, Валюта валюта)
		{
			return Число.ApplyCaps(
				Пропись(n, валюта, new StringBuilder()), Заглавные.Нет);
		}

		public static string Пропись(decimal n, Валюта валюта, Заглавные заглавные)
		{
			return Число.ApplyCaps(
				Пропись(n, валюта, new StringBuilder()), заглавные);
		}

		public static string Пропись(double n, Валюта валюта)
		{
			return Число.ApplyCaps(
				Пропись(n, валюта, new StringBuilder()), Заглавные.Нет);
		}

		public static string Пропись(double n, Валюта валюта, Заглавные заглавные)
		{
			return Число.ApplyCaps(
				Пропись(n, валюта, new StringBuilder()), заглавные);
		}
	}
}
