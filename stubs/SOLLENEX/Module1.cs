// Stand-in for the native half of the SOLLENEX engine, which can't be had here. It keeps the
// engine's state, and its camera is the folder camera/ in the working directory: while the camera
// is started, each image file dropped there is taken as a frame and removed; with detection on,
// the frame is handed on as a face (base64 of the image and its rect as "x,y,width,height").
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace SOLLENEX
{
    [StructLayout(LayoutKind.Sequential)]
    public struct FaceHubCpp
    {
        public bool enableDetect;
        public bool checkFaceAngle;
        public bool cameraStarted;
    }

    [StructLayout(LayoutKind.Sequential, Size = 32)]
    public struct FaceDetectorCpp
    {
        private long _dummy;
    }

    [StructLayout(LayoutKind.Sequential, Size = 32)]
    public struct FaceTrackingCpp
    {
        private long _dummy;
    }

    internal static unsafe class Module1
    {
        public const string CameraFolder = "camera";

        private static FaceHubCpp* m_engine;
        private static Timer m_camera;
        private static readonly object m_reading = new object();

        /// <summary>Where the engine hands each face it finds.</summary>
        internal static CallbackOnResult onFaceAppear;

        /// <summary>The engine instance, made on first use.</summary>
        internal static FaceHubCpp* cci()
        {
            if (m_engine == null)
            {
                m_engine = (FaceHubCpp*)Marshal.AllocHGlobal(sizeof(FaceHubCpp));
                *m_engine = new FaceHubCpp();
            }
            return m_engine;
        }

        /// <summary>
        /// Loads the engine's config: enableDetect and checkAngle from config.ini in the working
        /// directory (detection on when it is not set), and makes the camera folder ready.
        /// </summary>
        internal static void ccj(FaceHubCpp* engine)
        {
            engine->enableDetect = ReadConfig("enableDetect", true);
            engine->checkFaceAngle = ReadConfig("checkAngle", false);
            Directory.CreateDirectory(CameraFolder);
        }

        private static bool ReadConfig(string key, bool defaultValue)
        {
            if (File.Exists("config.ini"))
            {
                foreach (string line in File.ReadAllLines("config.ini"))
                {
                    string[] pair = line.Split(new[] { '=' }, 2);
                    if (pair.Length == 2 && pair[0].Trim().Equals(key, StringComparison.OrdinalIgnoreCase))
                    {
                        return bool.TryParse(pair[1].Trim(), out bool value) ? value : pair[1].Trim() == "1";
                    }
                }
            }
            return defaultValue;
        }

        /// <summary>Starts the camera.</summary>
        internal static void ccm(FaceHubCpp* engine)
        {
            engine->cameraStarted = true;
            if (m_camera == null)
            {
                m_camera = new Timer(_ => ReadFrames(), null, 0, 200);
            }
        }

        /// <summary>Stops all cameras.</summary>
        internal static void ccn(FaceHubCpp* engine)
        {
            engine->cameraStarted = false;
            m_camera?.Dispose();
            m_camera = null;
        }

        private static void ReadFrames()
        {
            // A frame still being handed on when the timer ticks again is not read twice.
            if (!Directory.Exists(CameraFolder) || !Monitor.TryEnter(m_reading))
            {
                return;
            }
            try
            {
                ReadFrameFiles();
            }
            finally
            {
                Monitor.Exit(m_reading);
            }
        }

        private static void ReadFrameFiles()
        {
            foreach (string file in Directory.GetFiles(CameraFolder))
            {
                if (!m_engine->cameraStarted)
                {
                    return;
                }
                byte[] bytes;
                Size size;
                try
                {
                    bytes = File.ReadAllBytes(file);
                    using (var image = Image.FromStream(new MemoryStream(bytes)))
                    {
                        size = image.Size;
                    }
                }
                catch (Exception)
                {
                    // Not an image, or still being written: tried again on the next frame.
                    continue;
                }
                File.Delete(file);
                if (m_engine->enableDetect)
                {
                    onFaceAppear?.Invoke(Convert.ToBase64String(bytes), "0,0," + size.Width + "," + size.Height);
                }
            }
        }

        internal static void* @new(ulong size)
        {
            return (void*)Marshal.AllocHGlobal((IntPtr)(long)size);
        }

        internal static void delete(void* p, ulong size)
        {
            Marshal.FreeHGlobal((IntPtr)p);
        }

        internal static void delete(FaceDetectorCpp* p)
        {
            Marshal.FreeHGlobal((IntPtr)p);
        }

        /// <summary>Constructs the face detector in the memory given.</summary>
        internal static FaceDetectorCpp* eta(FaceDetectorCpp* p)
        {
            *p = new FaceDetectorCpp();
            return p;
        }
    }
}
