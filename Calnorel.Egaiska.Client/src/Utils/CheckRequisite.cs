/*
 * Static validators for Russian registration numbers, plus a date shape, a four-digit tax office
 * code and e-mail, each returning true or false. Null or blank input gives false everywhere except
 * IsKPPCorrectOrNull. Most checks test the value against a regular expression first. They then
 * recompute a control digit from weighted digit sums modulo 11 (ИНН, ОГРН, ОКАТО, ОКПО) or modulo
 * 101 (СНИЛС) and compare it with the trailing digits. ОКТМО, ОКАТО and ОКПО drop every non-digit
 * before testing. КПП relies on КодНалоговой.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Calnorel.Egaiska.Client.Utils
{
    public static class CheckRequisite
    {
        /// <summary>
        /// Проверяет правильность ИНН(для юридических и физических лиц)
        /// </summary>
        /// <param name="value">Контроляное значение</param>
        /// <returns>Верно или нет</returns>
        public static bool ИНН(string Value)
        {
            if (String.IsNullOrWhiteSpace(Value))
                return false;
            Value = Value.Trim();
            // The trimmed length picks the variant: 10 characters use the ten-digit check, 12 use
            // the twelve-digit check, and any other length is false.
            if (Value.Length == 10)
                return ИНН(Value, false);
            else if (Value.Length == 12)
                return ИНН(Value, true);
            return false;
        }

        /// <summary>
        /// Проверяет правильность ИНН
        /// </summary>
        /// <param name="value">Контроляное значение</param>
        /// <returns>Верно или нет</returns>
        public static bool ИНН(string Value, bool Physical)
        {
            if (String.IsNullOrWhiteSpace(Value))
                return false;

            Value = Value.Trim();

            if (Physical)
            {
                // The pattern requires two leading digits that are not both zero, followed by ten
                // more digits.
                var re_juridical_2 = new Regex(@"([0-9]{1}[1-9]{1}|[1-9]{1}[0-9]{1})[0-9]{10}");
                if (!re_juridical_2.Match(Value).Success)
                    return false;

                var arr_digits = Value.Select(x => (int)char.GetNumericValue(x)).ToArray();
                // Digit 11 is the weighted sum of digits 1–10, mod 11, then mod 10, so a remainder
                // of 10 becomes 0. For 1234567890, the sum 257 leaves remainder 4, so digit 11
                // must be 4.
                int control_digit_11 = ((7 * arr_digits[0] +
                                       2 * arr_digits[1] +
                                       4 * arr_digits[2] +
                                       10 * arr_digits[3] +
                                       3 * arr_digits[4] +
                                       5 * arr_digits[5] +
                                       9 * arr_digits[6] +
                                       4 * arr_digits[7] +
                                       6 * arr_digits[8] +
                                       8 * arr_digits[9]) % 11)
                        % 10;

                // Digit 12 uses eleven weights and includes digit 11. For 12345678904, the sum 282
                // leaves remainder 7, so 123456789047 passes.
                int control_digit_12 = ((3 * arr_digits[0] +
                                       7 * arr_digits[1] +
                                       2 * arr_digits[2] +
                                       4 * arr_digits[3] +
                                       10 * arr_digits[4] +
                                       3 * arr_digits[5] +
                                       5 * arr_digits[6] +
                                       9 * arr_digits[7] +
                                       4 * arr_digits[8] +
                                       6 * arr_digits[9] +
                                       8 * arr_digits[10]) % 11)
                        % 10;

                if (control_digit_11 != arr_digits[10])
                    return false;

                if (control_digit_12 != arr_digits[11])
                    return false;
            }
            else
            {
                var re_juridical_2 = new Regex(@"([0-9]{1}[1-9]{1}|[1-9]{1}[0-9]{1})[0-9]{8}");
                if (!re_juridical_2.Match(Value).Success)
                    return false;

                var arr_digits = Value.Select(x => (int)char.GetNumericValue(x)).ToArray();
                // Weights 2,4,10,3,5,9,4,6,8 apply to the first nine digits. For 123456789, the
                // sum 279 mod 11 is 4, so 1234567894 passes.
                int control_digit = ((2 * arr_digits[0] +
                                      4 * arr_digits[1] +
                                      10 * arr_digits[2] +
                                      3 * arr_digits[3] +
                                      5 * arr_digits[4] +
                                      9 * arr_digits[5] +
                                      4 * arr_digits[6] +
                                      6 * arr_digits[7] +
                                      8 * arr_digits[8]) % 11)
                        % 10;

                if (control_digit != arr_digits[9])
                    return false;
            }
            return true;
        }

        public static bool IsKPPCorrectOrNull(string Value, string Code = "")
        {
            // A missing value is accepted, which lets the field be optional; anything else must
            // pass the full КПП check.
            if(String.IsNullOrWhiteSpace(Value))
                return true;
            return КПП(Value, Code);
        }

        /// <summary>
        /// Проверяет правильность КПП
        /// </summary>
        /// <param name="value">Контроляное значение</param>
        /// <returns>Верно или нет</returns>
        public static bool КПП(string Value, string Code = "")
        {
            if (String.IsNullOrWhiteSpace(Value))
                return false;

            if (Value.Length != 9)
                return false;

            // Four digits, then two characters that are each an uppercase Latin letter or a digit,
            // then three digits, e.g. 7701AB001.
            var re_kpp = new Regex(@"[0-9]{4}[A-Z0-9]{2}[0-9]{3}");
            if (!re_kpp.Match(Value).Success)
                return false;

            // The prefix comparison runs only when Code contains four digits. The default empty
            // Code skips it, so with Code 7702 the value 7701AB001 is false.
            if (КодНалоговой(Code))
                if (Value.Substring(0, 4) != Code)
                    return false;

            return true;
        }

        /// <summary>
        /// Проверяет правильность ОГРН
        /// </summary>
        /// <param name="value">Контроляное значение</param>
        /// <returns>Верно или нет</returns>
        public static bool ОГРН(string Value)
        {
            if (String.IsNullOrWhiteSpace(Value))
                return false;

            // The pattern needs thirteen characters, starting with one from the listed set.
            var re_ogrn = new Regex(@"[1,2,3,5]{1}[0-9]{2}[0-9]{2}[0-9]{2}[0-9]{4}[0-9]{1}");
            if (!re_ogrn.Match(Value).Success)
                return false;

            try
            {
                // The first twelve digits are taken as one number mod 11. Substring or conversion
                // failures land in the catch below and give false.
                long ogrn_subNum = Convert.ToInt64(Value.Substring(0, 12)) % 11;

                int ogrn_control = (int)char.GetNumericValue(Value[12]);

                // A remainder of 10 requires control digit 0. 100000000000 mod 11 is 10, so
                // 1000000000000 passes.
                if (ogrn_subNum == 10)
                {
                    if (ogrn_control != 0)
                        return false;
                }
                else
                {
                    if (ogrn_control != ogrn_subNum)
                        return false;
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Проверяет правильность ОКТМО
        /// </summary>
        /// <param name="value">Контроляное значение</param>
        /// <returns>Верно или нет</returns>
        public static bool ОКТМО(string Value)
        {
            if (String.IsNullOrWhiteSpace(Value))
                return false;

            Value = Regex.Replace(Value, @"\D+", "");

            // Only the digit count is tested, with no control digit. For example, "45 000 000"
            // becomes 45000000 and passes.
            var re_okpo_1 = new Regex(@"[0-9]{8}|[0-9]{11}");
            if (re_okpo_1.Match(Value).Success)
                return true;

            return false;
        }

        /// <summary>
        /// Проверяет правильность ОКАТО
        /// </summary>
        /// <param name="value">Контроляное значение</param>
        /// <returns>Верно или нет</returns>
        public static bool ОКАТО(string Value)
        {
            if (String.IsNullOrWhiteSpace(Value))
                return false;

            Value = Regex.Replace(Value, @"\D+", "");

            // At least two digits must be present.
            var re_okato = new Regex(@"([0-9]{2,8}|[0-9]{11})");

            if (!re_okato.Match(Value).Success)
                return false;

            // Lengths outside 2, 3, 5, 6, 8 and 9, such as 11, are accepted without any
            // control-digit check.
            if (!(new List<int>() { 2, 3, 5, 6, 8, 9 }).Contains(Value.Length))
                return true;

            var arr_digits = Value.Select(x => (int)char.GetNumericValue(x)).ToArray();

            int control_digit = 0;
            // The first pass uses weights 1, 2, 3… If the sum mod 11 is 10, a second pass uses
            // weights 3, 4, 5…, and a second 10 becomes 0.
            for (int x = 0; x < arr_digits.Length - 1; x++)
            {
                control_digit += arr_digits[x] * (x + 1);
            }

            control_digit %= 11;
            if (control_digit == 10)
            {
                control_digit = 0;
                for (int x = 0; x < arr_digits.Length - 1; x++)
                {
                    control_digit += arr_digits[x] * (x + 3);
                }
                control_digit %= 11;
                if (control_digit == 10)
                {
                    control_digit = 0;
                }
            }

            // The last digit is the control digit. For 453, the sum 4·1+5·2=14 mod 11 is 3, which
            // matches, so 453 passes.
            int control_digit_last = arr_digits[arr_digits.Length - 1];

            if (control_digit != control_digit_last)
                return false;

            return true;
        }

        /// <summary>
        /// Проверяет правильность ОКПО
        /// </summary>
        /// <param name="value">Контроляное значение</param>
        /// <returns>Верно или нет</returns>
        public static bool ОКПО(string Value)
        {
            if (String.IsNullOrWhiteSpace(Value))
                return false;

            Value = Regex.Replace(Value, @"\D+", "");

            // Example: for 12345678, digits 1–7 with weights 1–7 sum to 140, and 140 mod 11 is 8,
            // which equals the last digit, so it passes.
            var re_okpo_1 = new Regex(@"[0-9]{8}|[0-9]{10}");

            if (!re_okpo_1.Match(Value).Success)
                return false;

            // A two-pass check like the one for OKATO is used, with the second pass starting at
            // weight 3 and the last digit as the control digit.
            var arr_digits = Value.Select(x => (int)char.GetNumericValue(x)).ToArray();

            int control_digit = 0;
            for (int x = 0; x < arr_digits.Length - 1; x++)
            {
                control_digit += arr_digits[x] * (x + 1);
            }

            control_digit %= 11;
            if (control_digit == 10)
            {
                control_digit = 0;
                for (int x = 0; x < arr_digits.Length - 1; x++)
                {
                    control_digit += arr_digits[x] * (x + 3);
                }

                control_digit %= 11;
                if (control_digit == 10)
                {
                    control_digit = 0;
                }
            }

            int control_digit_last = arr_digits[arr_digits.Length - 1];

            if (control_digit != control_digit_last)
                return false;

            return true;
        }

        /// <summary>
        /// Проверяет правильность ОКВЭД
        /// </summary>
        /// <param name="value">Контроляное значение</param>
        /// <returns>Верно или нет</returns>
        public static bool ОКВЭД(string Value)
        {
            if (String.IsNullOrWhiteSpace(Value))
                return false;
            Value = Value.Trim();

            // The value is trimmed and only needs to match one of the alternatives in this
            // pattern.
            var r = new Regex(@"(\d|\d\d|\d\d.\d|\d\d.\d\d|\d\d.\d\d.\d|\d\d.\d\d.\d\d)");

            return r.Match(Value).Success;
        }

        /// <summary>
        /// Проверяет правильность СНИЛС
        /// </summary>
        /// <param name="value">Контроляное значение</param>
        /// <returns>Верно или нет</returns>
        public static bool СНИЛС(string Value)
        {
            if (String.IsNullOrWhiteSpace(Value))
                return false;
            Value = Value.Trim();

            // The value must contain the exact layout of three digit groups joined by hyphens, a
            // space, then two digits.
            var re_snils = new Regex(@"\d\d\d-\d\d\d-\d\d\d \d\d");

            if (!re_snils.Match(Value).Success)
                return false;

            Value = Regex.Replace(Value, @"\D+", "");

            // Numbers whose first nine digits are below 001-001-998 are accepted with no checksum.
            if (Convert.ToInt32(Value.Substring(0, 9)) < Convert.ToInt32("001001998"))
                return true;

            var arr_digits = Value.Select(x => (int)char.GetNumericValue(x)).ToArray();

            // Weights run from 9 down to 1 over the first nine digits. For 112-233-445, the sum is
            // 95.
            int control_digit =
                9 * arr_digits[0] +
                8 * arr_digits[1] +
                7 * arr_digits[2] +
                6 * arr_digits[3] +
                5 * arr_digits[4] +
                4 * arr_digits[5] +
                3 * arr_digits[6] +
                2 * arr_digits[7] +
                1 * arr_digits[8];


            string str_control = null;

            // Sums below 100 are the control number itself, and 100 or 101 give 00. Larger sums
            // are taken mod 101, then mod 100, so a remainder of 100 also becomes 0.
            if (control_digit < 100)
                str_control = control_digit.ToString();
            else if (control_digit == 100 || control_digit == 101)
                str_control = "00";
            else
                str_control = (control_digit % 101 % 100).ToString();

            // Both sides compare as integers, so a control value of 5 equals the trailing "05".
            // Example: 112-233-445 95 passes.
            if (Convert.ToInt32(str_control) != Convert.ToInt32(Value.Substring(9, 2)))
                return false;

            return true;
        }

        /// <summary>
        /// Проверяет правильность формата даты
        /// </summary>
        /// <param name="value">Контроляное значение</param>
        /// <returns>Верно или нет</returns>
        public static bool ФорматДаты(string Value)
        {
            if (String.IsNullOrWhiteSpace(Value))
                return false;

            // Only the shape is tested: one or two digits, a dot, one or two digits, a dot, four
            // digits, such as 1.2.2020.
            var re_date = new Regex(@"(\d{1,2}\.\d{1,2}\.\d{4})");
            return re_date.Match(Value).Success;
        }

        /// <summary>
        /// Проверяет правильность Кода налоговой
        /// </summary>
        /// <param name="value">Контроляное значение</param>
        /// <returns>Верно или нет</returns>
        public static bool КодНалоговой(string Value)
        {
            if (String.IsNullOrWhiteSpace(Value))
                return false;

            // True when the value contains four consecutive digits; КПП uses this to decide
            // whether to compare its prefix.
            var re_code = new Regex(@"[0-9]{4}");
            return re_code.Match(Value).Success;
        }

        /// <summary>
        /// Проверяет правильность e-mail
        /// </summary>
        /// <param name="value">Контроляное значение</param>
        /// <returns>Верно или нет</returns>
        public static bool Email(string Value)
        {
            if (String.IsNullOrWhiteSpace(Value))
                return false;

            // Needs an @ with a dot somewhere after it.
            var re_email = new Regex(@".*\@.*\..*");
            return re_email.Match(Value).Success;
        }
    }
}
