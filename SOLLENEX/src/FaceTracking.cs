/*
 * Face tracking wrapper with two static callback slots and a native tracking pointer, disposed
 * through the IDisposable pattern.
 */
namespace SOLLENEX
{
	using System;
	using System.Runtime.ConstrainedExecution;
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;
	using System.Security;

	[ComVisible(false)]
	public class FaceTracking: IDisposable
	{
        /// <summary>
        /// Static fields, so a single handler of each kind is shared by every FaceTracking
        /// instance.
        /// </summary>
        static CallbackOnResult m_onResultHandler;
        static CallbackOnProcessed m_onProcessedHandler;

		private unsafe FaceTrackingCpp *m_faceTrackingCpp;
		
		public static void SetCallbackOnFaceAppear(CallbackOnResult handler)
		{
		}
		
		public static void SetCallbackOnProcessedImage(CallbackOnProcessed handler)
		{
		}
		
		[HandleProcessCorruptedStateExceptions, ReliabilityContract(Consistency.WillNotCorruptState, Cer.None)]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}
		
		public void Dispose()
		{
			this.Dispose(true);
			// Runs after Dispose(true) so finalization is skipped only once the instance has been
			// disposed.
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
		
		static FaceTracking()
		{
		}
	}
}
