using System;
using System.Reflection;

namespace TorsaTec
{
    /// <summary>
    /// The JPK (SAF-T VAT) markers of an invoice: document type, procedures, GTU codes and the
    /// sensitive-goods flag. A marker is 1 when it applies and 0 otherwise.
    /// </summary>
    public class TJPKAttrib
    {
        public TJPKTypDok JPKTypDok { get; set; }
        public TJPKProc JPKProc { get; set; }
        /// <summary>
        /// Null when no line carries a GTU code.
        /// </summary>
        public TGTU GTU { get; set; }
        public byte TowarWrazliwy { get; set; }
    }

    /// <summary>
    /// Document type markers: FP (invoice to a receipt), WEW (internal document).
    /// </summary>
    public class TJPKTypDok
    {
        public byte FP { get; set; }
        public byte WEW { get; set; }
    }

    /// <summary>
    /// Procedure markers of a sales document.
    /// </summary>
    public class TJPKProc
    {
        public byte TP { get; set; }
        public byte MPP { get; set; }
        public byte EE { get; set; }
        public byte SW { get; set; }
        public byte B_SPV { get; set; }
        public byte B_SPV_DOSTAWA { get; set; }
        public byte B_MPV_PROWIZJA { get; set; }
        public byte TT_D { get; set; }
        public byte TT_WNT { get; set; }
        public byte I_42 { get; set; }
        public byte I_63 { get; set; }
        public byte MR_T { get; set; }
        public byte MR_UZ { get; set; }
    }

    /// <summary>
    /// The GTU goods-group codes GTU_01 to GTU_13. The indexer takes the code as "GTU_05" or
    /// "05"; any other code throws an ArgumentException.
    /// </summary>
    public class TGTU
    {
        public byte GTU_01 { get; set; }
        public byte GTU_02 { get; set; }
        public byte GTU_03 { get; set; }
        public byte GTU_04 { get; set; }
        public byte GTU_05 { get; set; }
        public byte GTU_06 { get; set; }
        public byte GTU_07 { get; set; }
        public byte GTU_08 { get; set; }
        public byte GTU_09 { get; set; }
        public byte GTU_10 { get; set; }
        public byte GTU_11 { get; set; }
        public byte GTU_12 { get; set; }
        public byte GTU_13 { get; set; }

        public byte this[string gtuCode]
        {
            get { return (byte)Kod(gtuCode).GetValue(this, null); }
            set { Kod(gtuCode).SetValue(this, value, null); }
        }

        private PropertyInfo Kod(string gtuCode)
        {
            string nazwa = gtuCode.Trim().ToUpper();
            if (!nazwa.StartsWith("GTU_"))
                nazwa = "GTU_" + nazwa;
            PropertyInfo pi = GetType().GetProperty(nazwa);
            if (pi == null || pi.PropertyType != typeof(byte))
                throw new ArgumentException("Nieznany kod GTU: " + gtuCode);
            return pi;
        }
    }
}
