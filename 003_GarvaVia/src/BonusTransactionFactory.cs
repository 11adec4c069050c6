/*
 * Factory for bonus-transaction collections. Create hands out a new OptimizedObservableCollection
 * of BonusTransaction.
 */
using System.Collections.Generic;
using GarvaVia.Helpers;
using GalaSoft.MvvmLight.Ioc;

namespace GarvaVia
{
    public class BonusTransactionFactory
    {
        private static List<string> _title = new List<string>() { "Utbetalt bonus", "Monter Lillestrom", "Dekk1 Kalbakken", "Mondena Fliser Oslo" };
        private static List<string> _date = new List<string>() { "09.06.2015", "06.05.2015", "23.04.2015", "18.04.2015" };
        private static List<string> _purchase = new List<string>() { "0,00", "5988,84", "0,00", "9911,60" };
        private static List<float> _bonus = new List<float>() { -100.00f, 239.00f, 55.00f, -100.00f, 0.00f, 396.00f, 46.00f }; 

        /// <summary>
        /// Each call returns a fresh, empty collection, so a caller can fill it without affecting
        /// any other caller.
        /// </summary>
        public static OptimizedObservableCollection<BonusTransaction> Create()
        {
            return new OptimizedObservableCollection<BonusTransaction>();

        }
    }
}
