/*
 * Reads semicolon-separated product lines from standard input into Product objects, then passes
 * the whole list to one Export method chosen by the first argument. A bad or missing argument
 * prints usage before any input is read.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace InventoryManager
{
    class Program
    {

        /**
         * Leser varene fra standard input (se README) og eksporterer dem til excel, csv eller xml
        */

        public static void Main(string[] args)
        {
            string format = args.Length > 0 ? args[0] : "";
            if (format != "excel" && format != "csv" && format != "xml")
            {
                Console.WriteLine("Bruk: InventoryManager excel|csv|xml < varer.txt");
                return;
            }

            List<Product> myProducts = new List<Product>();
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                // Fields are taken by position: fewer than six throw, extra ones are ignored, and
                // the price uses invariant culture so 20.5 parses with a dot on any locale.
                string[] felt = line.Split(';');
                myProducts.Add(new Product
                {
                    varenummer = felt[0],
                    leverandor = felt[1],
                    varenavn = felt[2],
                    antallVarer = int.Parse(felt[3]),
                    mva = int.Parse(felt[4]),
                    prisPaknType = double.Parse(felt[5], CultureInfo.InvariantCulture)
                });
            }

            Export export = new Export();
            if (format == "excel") export.exportToExcel(myProducts);
            if (format == "csv") export.exportToCSV(myProducts);
            if (format == "xml") export.exportToXML(myProducts);
        }
    }
}
