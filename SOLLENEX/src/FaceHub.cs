/*
 * Wraps engine state reached through the pointer Module1.cci() returns: the constructor routes the
 * engine's face callback to a shared static handler, then loads config before starting the camera,
 * and the properties read and write flags through that pointer.
 */
using System;
using System.Drawing.Imaging;

namespace SOLLENEX
{
    public class FaceHub : IDisposable
    {
        /// <summary>
        /// Static, so one handler serves every FaceHub instance, and SetCallbackOnFaceAppear
        /// replaces it for all of them.
        /// </summary>
        static CallbackOnResult m_onResultHandler;

        /// <summary>
        /// Loads the engine's config and starts the camera; each face the engine finds goes to the
        /// handler set by SetCallbackOnFaceAppear.
        /// </summary>
        public FaceHub()
        {
            // The lambda reads m_onResultHandler at call time, so a handler set after construction
            // still gets results; with none set, results are dropped.
            SOLLENEX.Module1.onFaceAppear = (base64, rectStr) => m_onResultHandler?.Invoke(base64, rectStr);
            LoadConfig();
            StartCamera();
        }
        /// <summary>
        /// Nothing is cached; each get and set goes through the pointer from cci().
        /// </summary>
        unsafe public bool EnableDetect
        {
            get { return SOLLENEX.Module1.cci()->enableDetect; }
            set { SOLLENEX.Module1.cci()->enableDetect = value; }
        }
        unsafe public bool CheckFaceAngle
        {
            get { return SOLLENEX.Module1.cci()->checkFaceAngle; }
            set { SOLLENEX.Module1.cci()->checkFaceAngle = value; }
        }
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
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void DisposeManaged()
        {

        }
    }       
}
