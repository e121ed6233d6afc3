/*
 * Wraps a native driver interface pointer that the constructor creates through DriverModule.
 * OpenInterface and CloseInterface call the driver and track an opened flag, which EnsureOpened
 * checks before opening. Both dispose paths end in releaseDriverMem, which removes the native
 * interface.
 */
using System;
using System.Runtime.InteropServices;

namespace TeldeRo
{
    public class GalmerexSpruceApi : IDisposable
    {
        public unsafe GalmerexSpruceApi()
        {
            m_Driver = DriverModule.CreateCDriverInterface();
        }
        ~GalmerexSpruceApi()
        {
            Dispose(false);
        }
        private void releaseDriverManagedMem()
        {
            releaseDriverMem();
        }
        private unsafe void releaseDriverMem()
        {
            if (m_Driver != null)
                DriverModule.RemoveCDriverInterface(m_Driver, 1);

            // Nulling the pointer makes a repeated Dispose skip RemoveCDriverInterface.
            m_Driver = null;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool OpenInterface()
        {
            bool success = false;

            // A nonzero result counts as success; failure leaves m_bOpened unchanged.
            success = (0 != DriverModule.OpenDriver(m_Driver));
            if (success == true)
                m_bOpened = true;

            return success;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool CloseInterface()
        {
            // The flag is cleared even if CloseDriver fails.
            m_bOpened = false;

            return (0 != DriverModule.CloseDriver(m_Driver));
        }
        public void EnsureOpened()
        {
            // An open failure is ignored, so the next call retries.
            if (m_bOpened == false)
                OpenInterface();
        }
        bool m_bOpened = false;
        unsafe CDriverInterface* m_Driver = null;
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing == true)
                releaseDriverManagedMem();
            else
            {
                releaseDriverMem();
            }
        }
        public void Dispose()
        {
            // Do not change this code.  Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);
            // The finalizer is skipped because the native interface is already removed.
            GC.SuppressFinalize(this);
        }
    };

}
