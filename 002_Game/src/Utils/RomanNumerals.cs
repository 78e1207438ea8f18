/*
 * Converts between the integers 1 to 3999 and Roman numerals, and lists every number whose numeral
 * has a given length. ToRoman works greedily from the largest value down. The subtractive pairs
 * such as CM sit in the tables, so they are emitted as single units. FromRoman reads right to left
 * and subtracts any symbol smaller than the largest added so far.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace TouchGame.Utils
{
    public static class RomanNumerals
    {
        /// <summary>
        /// Values and Symbols are parallel arrays sorted in descending order, and the greedy loop
        /// depends on that order.
        /// </summary>
        private static readonly int[] Values = { 1000, 900, 500, 400, 100, 90, 50, 40, 10, 9, 5, 4, 1 };
        private static readonly string[] Symbols = { "M", "CM", "D", "CD", "C", "XC", "L", "XL", "X", "IX", "V", "IV", "I" };

        public static string ToRoman(int number)
        {
            if (number < 1 || number > 3999)
                throw new ArgumentOutOfRangeException(nameof(number));

            var result = new StringBuilder();
            for (int i = 0; i < Values.Length; i++)
            {
                // For 1994: M leaves 994, CM leaves 94, XC leaves 4 and IV leaves 0, which gives
                // MCMXCIV.
                while (number >= Values[i])
                {
                    result.Append(Symbols[i]);
                    number -= Values[i];
                }
            }
            return result.ToString();
        }

        public static int FromRoman(string roman)
        {
            int result = 0;
            int previousValue = 0;
            for (int i = roman.Length - 1; i >= 0; i--)
            {
                int value = SymbolValue(char.ToUpperInvariant(roman[i]));
                // For IX read backward: X adds 10, then I, being below 10, subtracts 1, which
                // gives 9.
                if (value < previousValue)
                    result -= value;
                else
                {
                    result += value;
                    previousValue = value;
                }
            }
            return result;
        }

        public static List<int> GetAllRomanNumeralsOfLength(int length)
        {
            var numbers = new List<int>();
            for (int number = 1; number <= 3999; number++)
                if (ToRoman(number).Length == length)
                    numbers.Add(number);
            return numbers;
        }

        private static int SymbolValue(char symbol)
        {
            switch (symbol)
            {
                case 'I': return 1;
                case 'V': return 5;
                case 'X': return 10;
                case 'L': return 50;
                case 'C': return 100;
                case 'D': return 500;
                case 'M': return 1000;
                default: throw new ArgumentException("Not a roman numeral symbol: " + symbol);
            }
        }
    }
}
