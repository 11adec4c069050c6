using System;
using System.Text.RegularExpressions;

namespace GarvaVia
{
    /// <summary>
    /// Format checks of the values members type in. A null value fails every check.
    /// </summary>
    public static class ValidateUtil
    {
        public static bool IsEmail(string email)
        {
            return email != null && Regex.IsMatch(email, @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
        }

        /// <summary>
        /// A bank account number: exactly 11 digits, e.g. "12345678903".
        /// </summary>
        public static bool IsCardNumber(string cardNumber)
        {
            return cardNumber != null && Regex.IsMatch(cardNumber, "^[0-9]{11}$");
        }

        /// <summary>
        /// A 4-digit year from 1900 up to the current year.
        /// </summary>
        public static bool IsBirthYearCorrect(string year)
        {
            return year != null && Regex.IsMatch(year, "^[0-9]{4}$")
                && int.Parse(year) >= 1900 && int.Parse(year) <= DateTime.Now.Year;
        }

        /// <summary>
        /// At least 6 characters (LabelPasswordLengthRequirement).
        /// </summary>
        public static bool IsValidPassword(string password)
        {
            return password != null && password.Length >= 6;
        }
    }
}
