namespace InventoryManager
{
    /// <summary>
    /// Field names become the element names in the XML export.
    /// </summary>
    public class Product
    {
        public string varenummer;
        public string leverandor;
        public string varenavn;
        public int antallVarer;
        // mva i prosent
        public int mva;
        // pris per pakning, uten mva
        public double prisPaknType;
    }
}
