using System;
using System.Drawing.Imaging;

namespace SOLLENEX
{
    public class FaceHub : IDisposable
    {
        /// <summary>
        /// Static, so every FaceHub shares one handler, and each SetCallbackOnFaceAppear call
        /// replaces the previous one.
        /// </summary>
        static CallbackOnResult m_onResultHandler;
        unsafe public void LoadConfig() {
            SOLLENEX.Module1.ccj(SOLLENEX.Module1.cci());
        }
        unsafe public void StopAllCamera()
        {
            SOLLENEX.Module1.ccn(SOLLENEX.Module1.cci());
        }
        unsafe public void StartCamera()
        {
            SOLLENEX.Module1.ccm(SOLLENEX.Module1.cci());
        }
        public static void SetCallbackOnFaceAppear(CallbackOnResult handler)
        {
            m_onResultHandler = handler;
        }   
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                DisposeManaged();
            }
        }
        public void Dispose()
        {
            // Only the disposing path does cleanup; Dispose(false) does nothing.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void DisposeManaged()
        {

        }
    }       
}
