/*
 * Writes amounts in Russian words. Пропись splits the whole part into groups of three digits, from
 * trillions down to units. Each group is written by Тройка in the gender of the word that follows
 * it, then gets its rank word from Согласовать. The caller's unit comes last, agreed to the
 * number's last two digits. ApplyCaps sets capitals afterwards, and Валюта pairs a main unit with
 * a fractional one, as in Рубли.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Calnorel.Egaiska.Report
{
	/// <summary>Which letters of a written amount are capitals.</summary>
	public enum Заглавные
	{
		Нет,
		Первая,
		Все
	}

	public enum Род
	{
		Мужской,
		Женский,
		Средний
	}

	/// <summary>A counted unit: its gender and its forms after 1, 2 and 5 (рубль, рубля, рублей).</summary>
	public class ЕдиницаИзмерения
	{
		public ЕдиницаИзмерения(Род род, string один, string два, string пять)
		{
			Род = род;
			Один = один;
			Два = два;
			Пять = пять;
		}

		public Род Род { get; }
		public string Один { get; }
		public string Два { get; }
		public string Пять { get; }
	}

	public class Валюта
	{
		public static readonly Валюта Рубли = new Валюта(
			new ЕдиницаИзмерения(Род.Мужской, "рубль", "рубля", "рублей"),
			new ЕдиницаИзмерения(Род.Женский, "копейка", "копейки", "копеек"));

		public Валюта(ЕдиницаИзмерения основнаяЕдиница, ЕдиницаИзмерения дробнаяЕдиница)
		{
			ОсновнаяЕдиница = основнаяЕдиница;
			ДробнаяЕдиница = дробнаяЕдиница;
		}

		public ЕдиницаИзмерения ОсновнаяЕдиница { get; }
		public ЕдиницаИзмерения ДробнаяЕдиница { get; }
	}

	/// <summary>Whole numbers in Russian words, with the unit agreed to the number.</summary>
	public static class Число
	{
		private static readonly string[] Сотни = { "", "сто", "двести", "триста", "четыреста", "пятьсот", "шестьсот", "семьсот", "восемьсот", "девятьсот" };
		/// <summary>
		/// Entries 0 and 1 are empty because 10 to 19 come whole from ОтДесяти.
		/// </summary>
		private static readonly string[] Десятки = { "", "", "двадцать", "тридцать", "сорок", "пятьдесят", "шестьдесят", "семьдесят", "восемьдесят", "девяносто" };
		private static readonly string[] ОтДесяти = { "десять", "одиннадцать", "двенадцать", "тринадцать", "четырнадцать", "пятнадцать", "шестнадцать", "семнадцать", "восемнадцать", "девятнадцать" };
		private static readonly string[] Единицы = { "", "один", "два", "три", "четыре", "пять", "шесть", "семь", "восемь", "девять" };

		/// <summary>Thousands, millions, billions, trillions.</summary>
		private static readonly ЕдиницаИзмерения[] Разряды =
		{
			new ЕдиницаИзмерения(Род.Женский, "тысяча", "тысячи", "тысяч"),
			new ЕдиницаИзмерения(Род.Мужской, "миллион", "миллиона", "миллионов"),
			new ЕдиницаИзмерения(Род.Мужской, "миллиард", "миллиарда", "миллиардов"),
			new ЕдиницаИзмерения(Род.Мужской, "триллион", "триллиона", "триллионов")
		};

		/// <summary>Appends the whole part of число in words and the unit, e.g. "двадцать один рубль".</summary>
		public static StringBuilder Пропись(decimal число, ЕдиницаИзмерения единица, StringBuilder result)
		{
			// The fraction is dropped, so 12.99 is written as twelve; kopecks are left to the
			// caller.
			var n = decimal.Truncate(число);
			var слова = new List<string>();
			// For zero, the loop adds nothing, and the unit takes the "5" form: "ноль рублей".
			if (n == 0) слова.Add("ноль");
			// For each i from 4 down to 0, the divisor is 1000^i. For 2021, i = 1 gives the group
			// 2, written "две тысячи" because thousands are feminine, and i = 0 gives 21, written
			// "двадцать один".
			for (var i = Разряды.Length; i >= 0; i--)
			{
				var тройка = (uint)(decimal.Truncate(n / (decimal)Math.Pow(1000, i)) % 1000);
				// Zero groups are skipped, so 1000005 reads "один миллион пять".
				if (тройка == 0) continue;
				Тройка(тройка, i == 0 ? единица.Род : Разряды[i - 1].Род, слова);
				if (i > 0) слова.Add(Согласовать(Разряды[i - 1], тройка));
			}
			// The unit form depends only on the last two digits: 2021 gives 21, so "рубль"; 1000
			// gives 0, so "рублей".
			слова.Add(Согласовать(единица, (ulong)(n % 100)));
			return result.Append(string.Join(" ", слова));
		}

		public static StringBuilder Пропись(double число, ЕдиницаИзмерения единица, StringBuilder result)
		{
			return Пропись((decimal)число, единица, result);
		}

		/// <summary>The form of the unit that goes after the number: 1 рубль, 3 рубля, 11 рублей.</summary>
		public static string Согласовать(ЕдиницаИзмерения единица, ulong число)
		{
			var last2 = число % 100;
			var last = число % 10;
			// Numbers ending in 11 to 14 take the "5" form even though their last digit is 1 to 4:
			// 112 рублей, but 22 рубля.
			if (last2 >= 11 && last2 <= 14) return единица.Пять;
			return last == 1 ? единица.Один : last >= 2 && last <= 4 ? единица.Два : единица.Пять;
		}

		public static string ApplyCaps(StringBuilder text, Заглавные заглавные)
		{
			var s = text.ToString();
			switch (заглавные)
			{
				case Заглавные.Все:
					return s.ToUpperInvariant();
				case Заглавные.Первая:
					// An empty string is returned unchanged.
					return s.Length == 0 ? s : char.ToUpperInvariant(s[0]) + s.Substring(1);
				default:
					return s;
			}
		}

		private static void Тройка(uint тройка, Род род, List<string> слова)
		{
			// For 115, this adds "сто"; 15 then comes from ОтДесяти, with no separate units word.
			if (тройка >= 100) слова.Add(Сотни[тройка / 100]);
			var last2 = тройка % 100;
			if (last2 >= 10 && last2 < 20)
			{
				слова.Add(ОтДесяти[last2 - 10]);
				return;
			}
			if (last2 >= 20) слова.Add(Десятки[last2 / 10]);
			var last = last2 % 10;
			// Only 1 and 2 change with gender: одна тысяча, две копейки, одно for neuter.
			if (last == 1) слова.Add(род == Род.Женский ? "одна" : род == Род.Средний ? "одно" : "один");
			else if (last == 2) слова.Add(род == Род.Женский ? "две" : "два");
			else if (last > 0) слова.Add(Единицы[last]);
		}
	}
}
