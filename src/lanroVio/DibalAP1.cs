/*
 * Drives a serial-port scale through one shared SerialPort: the constructor configures and opens
 * it, SendENQ checks that the scale is ready, GetWeight requests and parses one reading, and
 * CloseCOMPort releases the port. Because of the one-second timeouts, a silent scale ends in a
 * caught exception, so these methods report false instead of throwing.
 */
using System;
using System.Globalization;
using System.IO.Ports;
using System.Text;

namespace lanroVio
{
    /// <summary>
    /// Waga Dibal na porcie szeregowym (9600 8N1). Wymiana: ENQ (0x05) -> ACK (0x06) gdy waga gotowa;
    /// DC1 (0x11) -> STX, status ('S' waga stabilna, 'U' brak stabilnej wagi), masa w kg w sześciu
    /// znakach ("01.250"), ETX. Błąd otwarcia portu jest połykany: ComPortOpened mówi, czy port działa.
    /// </summary>
    public class DibalAP1
    {
        private const byte ENQ = 0x05, ACK = 0x06, DC1 = 0x11, STX = 0x02, ETX = 0x03;
        private SerialPort sPort = new SerialPort();

        public struct WeightInfo
        {
            public bool state;
            public decimal weight;
        }

        public DibalAP1(string comPort)
        {
            try
            {
                sPort.PortName = comPort;
                sPort.BaudRate = 9600;
                sPort.Parity = Parity.None;
                sPort.DataBits = 8;
                sPort.StopBits = StopBits.One;
                // Each blocking ReadByte below gives up after one second with a TimeoutException.
                sPort.ReadTimeout = 1000;
                sPort.WriteTimeout = 1000;
                sPort.Open();
                sPort.DiscardInBuffer();
            }
            catch
            { }
        }

        public bool ComPortOpened { get { return sPort.IsOpen; } }

        public bool SendENQ()
        {
            try
            {
                // Clears stale bytes so the single byte read next is the reply to this ENQ.
                sPort.DiscardInBuffer();
                sPort.Write(new byte[] { ENQ }, 0, 1);
                return sPort.ReadByte() == ACK;
            }
            catch
            {
                return false;
            }
        }

        public WeightInfo GetWeight()
        {
            WeightInfo wi = new WeightInfo();
            try
            {
                sPort.Write(new byte[] { DC1 }, 0, 1);
                // Skips bytes until the frame start; if STX never arrives, ReadByte times out and
                // the catch reports state false.
                while (sPort.ReadByte() != STX) { }
                StringBuilder odp = new StringBuilder();
                int b;
                while ((b = sPort.ReadByte()) != ETX)
                    odp.Append((char)b);
                string s = odp.ToString();
                // For "S01.250" the length is 7, the status is 'S' and "01.250" parses to 1.250,
                // so state is true; for "U01.250" TryParse is skipped, so weight stays 0 and state
                // is false.
                wi.state = s.Length == 7 && s[0] == 'S' && decimal.TryParse(s.Substring(1), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out wi.weight);
            }
            catch
            {
                wi.state = false;
            }
            return wi;
        }

        public void CloseCOMPort()
        {
            sPort.Close();
        }
    }
}
