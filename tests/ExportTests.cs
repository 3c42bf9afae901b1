/*
 * Runs Program.Main end to end with console input and output redirected, feeding two products, the
 * second with nothing in stock. Excel results are checked in captured output, and csv and xml
 * results in files written to the working directory.
 */
using System;
using System.IO;
using Xunit;

namespace InventoryManager.Tests
{
    public class ExportTests
    {
        // to varer, den andre med 0 på lager
        const string varer = "1001;Tine;Melk;12;15;20\n1002;Q;Yoghurt;0;25;10\n";

        static string run(string format)
        {
            // Deletes the last run's file so file checks can't pass on stale output.
            File.Delete("InventoryManager." + format);
            StringWriter output = new StringWriter();
            Console.SetIn(new StringReader(varer));
            Console.SetOut(output);
            Program.Main(new[] { format });
            return output.ToString();
        }

        [Fact]
        public void excelWritesInStockRowsFormulasAndSum()
        {
            string sheet = run("excel");
            // Melk is on sheet row 4, so the formulas reference row 4: gross price F4*(E4/100+1),
            // then the line totals without and with mva.
            Assert.Contains("\n1001\tTine\tMelk\t12\t15\t20\t=F4*((E4/100)+1)\t=D4*F4\t=D4*G4\n", sheet);
            Assert.DoesNotContain("Yoghurt", sheet);
            // The sums span H4:H4 because the zero-stock product gets no row.
            Assert.Contains("\t=SUM(H4:H4)\t=SUM(I4:I4)\n", sheet);
        }

        [Fact]
        public void csvWritesHeaderAndEveryProduct()
        {
            run("csv");
            Assert.Equal(new[] { "Varenummer;Leverandør;Varenavn;Antall varer;MVA;Pris pakn.type", "1001;Tine;Melk;12;15;20", "1002;Q;Yoghurt;0;25;10" },
                File.ReadAllLines("InventoryManager.csv"));
        }

        [Fact]
        public void xmlHoldsBothProducts()
        {
            run("xml");
            string xml = File.ReadAllText("InventoryManager.xml");
            Assert.Contains("<varenummer>1001</varenummer>", xml);
            Assert.Contains("<prisPaknType>20</prisPaknType>", xml);
            Assert.Contains("<varenavn>Yoghurt</varenavn>", xml);
            Assert.Contains("<antallVarer>0</antallVarer>", xml);
        }

        [Fact]
        public void withoutFormatOnlyUsageIsPrinted()
        {
            Assert.StartsWith("Bruk:", run("pdf"));
        }
    }
}
