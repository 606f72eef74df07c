/*
 * Wraps a native detector object on the unmanaged heap and releases it through IDisposable. The
 * constructor allocates a 32-byte block, passes it to Module1.eta and keeps the returned pointer.
 * Dispose later deletes that pointer.
 */
namespace SOLLENEX
{
	using System;
	using System.Runtime.ConstrainedExecution;
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;
	using System.Security;
	
	[ComVisible(false)]
	public class FaceDetector: IDisposable
	{
		public unsafe FaceDetectorCpp *m_faceDetector;
		
		public unsafe FaceDetector()
		{
			FaceDetectorCpp *memory = (FaceDetectorCpp*)Module1.@new(32uL);
			// Stays false if Module1.eta throws, so the finally block frees the 32-byte allocation
			// rather than leaking it.
			bool constructed = false;
			FaceDetectorCpp *result;
			try
			{
				if (memory != null)
				{
					result = Module1.eta(memory);
				}
				else
				{
					result = null;
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					Module1.delete((void *)memory, 32uL);
				}
			}
			this.m_faceDetector = result;
			// Keeps this instance reachable until the native pointer has been stored.
			GC.KeepAlive(this);
		}

		unsafe void __dtor_m_faceDetector()
		{
			if (this.m_faceDetector != null)
			{
				Module1.delete(this.m_faceDetector);
				// Clearing the pointer makes a second Dispose call skip the delete.
				this.m_faceDetector = null;
			}
		}
		
		[HandleProcessCorruptedStateExceptions, ReliabilityContract(Consistency.WillNotCorruptState, Cer.None)]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// When disposing is false, nothing is freed.
			if (disposing)
			{
				this.__dtor_m_faceDetector();
			}
		}
		
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
