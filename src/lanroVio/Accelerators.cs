using System.Collections;
using System.Windows.Forms;

namespace lanroVio
{
    /// <summary>Działania wywoływane klawiszami skrótów w formularzach.</summary>
    public enum Accelerators
    {
        Unspecified,
        Search,
        Delete,
        Insert,
        Edit,
        Print,
        Filter,
        Exit,
        InsertDict,
        Save,
        Refresh,
        SpecialFunct
    }

    /// <summary>
    /// Klawisz skrótu jako klucz tablicy Parametry.accelHash. Formularze sprawdzają
    /// ContainsKey(new AcceleratorKey(e.KeyData)), a odczytują accelHash[e.KeyData] (gołe Keys),
    /// więc klucz ma ten sam skrót co opakowane Keys i jest równy zarówno AcceleratorKey, jak i Keys.
    /// </summary>
    public class AcceleratorKey
    {
        private readonly Keys _keyData;

        public AcceleratorKey(Keys keyData)
        {
            _keyData = keyData;
        }

        public override bool Equals(object obj)
        {
            if (obj is AcceleratorKey)
                return ((AcceleratorKey)obj)._keyData == _keyData;
            if (obj is Keys)
                return (Keys)obj == _keyData;
            return false;
        }

        public override int GetHashCode()
        {
            return _keyData.GetHashCode();
        }

        public override string ToString()
        {
            return _keyData.ToString();
        }
    }

    /// <summary>Parametry wspólne programu: tablica klawiszy skrótów.</summary>
    public static class Parametry
    {
        /// <summary>
        /// Klawisze skrótów (klucz AcceleratorKey, wartość Accelerators). Porównanie kluczy idzie
        /// przez AcceleratorKey.Equals, dzięki czemu odczyt gołym Keys trafia w ten sam wpis.
        /// </summary>
        public static Hashtable accelHash = new Hashtable(new AcceleratorComparer());

        static Parametry()
        {
            accelHash.Add(new AcceleratorKey(Keys.F2), Accelerators.Search);
            accelHash.Add(new AcceleratorKey(Keys.F3), Accelerators.Filter);
            accelHash.Add(new AcceleratorKey(Keys.F4), Accelerators.Edit);
            accelHash.Add(new AcceleratorKey(Keys.F5), Accelerators.InsertDict);
            accelHash.Add(new AcceleratorKey(Keys.F6), Accelerators.Refresh);
            accelHash.Add(new AcceleratorKey(Keys.F8), Accelerators.SpecialFunct);
            accelHash.Add(new AcceleratorKey(Keys.Insert), Accelerators.Insert);
            // Ctrl+Delete, bo formularze (KeyPreview) zjadają klawisze z tablicy, a sam Delete
            // jest potrzebny w polach tekstowych.
            accelHash.Add(new AcceleratorKey(Keys.Control | Keys.Delete), Accelerators.Delete);
            accelHash.Add(new AcceleratorKey(Keys.Control | Keys.P), Accelerators.Print);
            accelHash.Add(new AcceleratorKey(Keys.Control | Keys.S), Accelerators.Save);
            accelHash.Add(new AcceleratorKey(Keys.Escape), Accelerators.Exit);
        }

        /// <summary>Porównuje klucze tak, by Keys i AcceleratorKey z tym samym klawiszem były równe.</summary>
        private class AcceleratorComparer : IEqualityComparer
        {
            public new bool Equals(object x, object y)
            {
                if (x is AcceleratorKey)
                    return x.Equals(y);
                if (y is AcceleratorKey)
                    return y.Equals(x);
                return object.Equals(x, y);
            }

            public int GetHashCode(object obj)
            {
                return obj.GetHashCode();
            }
        }
    }
}
