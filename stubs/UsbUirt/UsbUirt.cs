// Stand-in for the UsbUirt library and the USB-UIRT device, which these machines lack: the
// Driver prints each code it is handed, with how it would be sent, instead of sending it.
using System;
using UsbUirt.Enums;

namespace UsbUirt.Enums
{
    public enum Emitter
    {
        All = 0,
        Internal = 1,
        Right = 2,
        Left = 3
    }

    public enum CodeFormat
    {
        Pronto
    }
}

namespace UsbUirt
{
    public class Driver : IDisposable
    {
        internal void Send(string code, Emitter emitter, CodeFormat format, int repeat, int wait)
        {
            Console.WriteLine("USB-UIRT: emitter " + emitter + ", format " + format + ", repeat " + repeat + ", wait " + wait + " ms, code " + code);
        }

        public void Dispose()
        {
        }
    }

    public class Transmitter
    {
        private readonly Driver driver;

        // The defaults are not kept: Program passes every setting to Transmit.
        public Transmitter(Driver driver, Emitter emitter, CodeFormat format, int repeat, int wait)
        {
            this.driver = driver;
        }

        public void Transmit(string code, Emitter emitter, CodeFormat format, int repeat, int wait)
        {
            driver.Send(code, emitter, format, repeat, wait);
        }
    }
}
