// Stand-in for the native driver module: it only keeps an open flag in unmanaged memory and
// reaches no device.
using System.Runtime.InteropServices;

namespace TeldeRo
{
    public struct CDriverInterface
    {
        public bool m_bOpen;
    }

    public static unsafe class DriverModule
    {
        public static CDriverInterface* CreateCDriverInterface()
        {
            CDriverInterface* driver = (CDriverInterface*)Marshal.AllocHGlobal(sizeof(CDriverInterface));
            driver->m_bOpen = false;
            return driver;
        }

        public static int OpenDriver(CDriverInterface* driver)
        {
            if (driver == null)
                return 0;

            driver->m_bOpen = true;
            return 1;
        }

        public static int CloseDriver(CDriverInterface* driver)
        {
            if (driver == null || driver->m_bOpen == false)
                return 0;

            driver->m_bOpen = false;
            return 1;
        }

        public static void RemoveCDriverInterface(CDriverInterface* driver, int flags)
        {
            Marshal.FreeHGlobal((System.IntPtr)driver);
        }
    }
}
