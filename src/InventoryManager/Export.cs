using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

using Excel = Microsoft.Office.Interop.Excel;

namespace InventoryManager
{
    class Export
    {

        /**
         * Eksportere lagerstatus til excel
         * 
         * Jeg tror koden er ganske selvforklarende, men det er likevel brukt noen linjer som kun er for pynt...
        */

        public void exportToExcel(List<Product> myProducts)
        {
            Excel.Application excelApp = new Excel.Application();
            excelApp.Workbooks.Add(Excel.XlSheetType.xlWorksheet);

            Excel.Worksheet workSheet = (Excel.Worksheet)excelApp.ActiveSheet;

            // The window stays hidden while cells are filled and is shown at the end.
            excelApp.Visible = false;
            // Row 3 is the header row; data starts at row 4, which the SUM ranges below assume.
            int row = 3;

            // Overskrift/tittel på arket:
            workSheet.Cells[1, 1].Font.Bold = true;
            workSheet.Cells[1, 1].Font.Size = 20;
            workSheet.Cells[1, 1].Font.Name = "Tahoma";
            workSheet.Cells[1, 1] = "InventoryManager";
            workSheet.Columns[1].ColumnWidth = 12;

            // headere i tabellen, skrives i fet skrift:
            workSheet.Cells[row, 1] = "Varenummer";
            workSheet.Cells[row, 2] = "Leverandør";
            workSheet.Cells[row, 3] = "Varenavn";
            workSheet.Cells[row, 4] = "Antall varer";
            workSheet.Cells[row, 5] = "MVA";
            workSheet.Cells[row, 6] = "Pris pakn.type";
            workSheet.Cells[row, 7] = "Pris /m MVA";
            workSheet.Cells[row,8] = "Sum pris /u MVA";
            workSheet.Cells[row,9] = "Sum pris /m MVA";

            workSheet.Cells[row, 1].Font.Bold = true;

            workSheet.Cells[row, 2].Font.Bold = true;

            workSheet.Cells[row, 3].Font.Bold = true;

            workSheet.Cells[row, 4].Font.Bold = true;

            workSheet.Cells[row, 5].Font.Bold = true;

            workSheet.Cells[row, 6].Font.Bold = true;

            workSheet.Cells[row, 7].Font.Bold = true;

            workSheet.Cells[row,8].Font.Bold = true;

            workSheet.Cells[row,9].Font.Bold = true;

            // gir cellebredde som passer til size på informasjonen
            workSheet.Columns[2].ColumnWidth = 30;
            workSheet.Columns[3].ColumnWidth = 45;
            workSheet.Columns[4].ColumnWidth = 15;
            workSheet.Columns[5].ColumnWidth = 15;
            workSheet.Columns[6].ColumnWidth = 15;
            workSheet.Columns[7].ColumnWidth = 15;
            workSheet.Columns[8].ColumnWidth = 15;
            workSheet.Columns[9].ColumnWidth = 15;

            // Kjør gjennom alle produktene, og skriv til excel-arket:
            foreach (Product p in myProducts)
            {
                // Kun skriv produkter med mer enn 0 varer på lager
                if (p.antallVarer > 0)
                {
                    // Incremented first, so the first product lands on row 4.
                    row++;
                    workSheet.Cells[row, 1] = p.varenummer;
                    workSheet.Cells[row, 2] = p.leverandor;
                    workSheet.Cells[row, 3] = p.varenavn;
                    workSheet.Cells[row, 4] = p.antallVarer;
                    workSheet.Cells[row, 5] = p.mva;
                    workSheet.Cells[row, 6] = p.prisPaknType;

                    // Pris /mMVA = (mva/100+1)*prisUtenMVA
                    workSheet.Cells[row, 7] = "=F" + row + "*((E" + row + "/100)+1)";
                    // pris/uMVA osv, osv=F*D
                    workSheet.Cells[row, 8] = "=D" + row + "*F" + row;
                    workSheet.Cells[row, 9] = "=D" + row + "*G" + row;
                }
            }
            
            // The sum row sits directly below the last product row; with no product in stock it is
            // row 4 and the range reads H4:H3.
            row++;
            
            // legg til raden med summerte verdier for kolonnene H og I:
            workSheet.Cells[row, 8].Font.Bold = true;
            workSheet.Cells[row, 8].Formula = "=SUM(H4:H"+(row-1)+")";
            
            workSheet.Cells[row, 9].Font.Bold = true;
            workSheet.Cells[row, 9].Formula = "=SUM(I4:I" + (row - 1) + ")";


            // Leaves two empty rows between the sum row and the timestamp.
            row = row + 3;
            // Legger til dato/tidspunkt på slutten
            workSheet.Cells[row, 1] = "Generert " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");

            excelApp.Visible = true;
        }

        /**
         * Eksportere alle produktene til InventoryManager.csv, feltene skilles med semikolon
        */

        public void exportToCSV(List<Product> myProducts)
        {
            // headere, de samme som i excel-arket:
            List<string> lines = new List<string>();
            // Column order here must match the fields joined below.
            lines.Add("Varenummer;Leverandør;Varenavn;Antall varer;MVA;Pris pakn.type");

            // alle produktene, også de med 0 varer på lager
            foreach (Product p in myProducts)
            {
                // Fields are joined unquoted; the price uses the current culture, unlike the
                // invariant parse in Program.
                lines.Add(p.varenummer + ";" + p.leverandor + ";" + p.varenavn + ";" + p.antallVarer + ";" + p.mva + ";" + p.prisPaknType);
            }

            // Relative path: written to the current directory, replacing any file already there.
            File.WriteAllLines("InventoryManager.csv", lines);
        }

        /**
         * Eksportere alle produktene til InventoryManager.xml, ett element per produkt
        */

        public void exportToXML(List<Product> myProducts)
        {
            // Public fields of Product become child elements named after the fields, so renaming
            // one changes the XML.
            XmlSerializer serializer = new XmlSerializer(typeof(List<Product>));
            using (StreamWriter writer = new StreamWriter("InventoryManager.xml"))
            {
                serializer.Serialize(writer, myProducts);
            }
        }
    }
}
