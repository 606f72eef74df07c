/*
 * Tests the face pipeline outside any form. A picture dropped into the camera folder must reach
 * the static face callback as a 120 by 120 base64 crop, but only while detection is enabled and
 * the camera is started. A second test checks that the detector survives repeated construction and
 * a double dispose.
 */
using System.Collections.Concurrent;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using SOLLENEX;
using WelsaTro;
using Xunit;

namespace Tests
{
    public class EngineTests
    {
        public EngineTests()
        {
            TestEnv.Start();
        }

        internal static void Drop(string name)
        {
            TestEnv.Face(1).Save("frame.tmp", ImageFormat.Jpeg);
            // Saving elsewhere and then moving makes the file appear in the camera folder only
            // once it is fully written.
            File.Move("frame.tmp", Path.Combine("camera", name));
        }

        [Fact]
        public void FaceHub_HandsDroppedImagesOn_OnlyWhileDetectingAndStarted()
        {
            var faces = new BlockingCollection<string>();
            FaceHub.SetCallbackOnFaceAppear((base64, rect) => faces.Add(base64));
            var hub = new FaceHub();
            try
            {
                Drop("a.jpg");
                Assert.True(faces.TryTake(out string face, 5000));
                Assert.Equal(new Size(120, 120), TGMTimage.Base64ToImage(face).Size);
                // A handled frame is expected to be removed from the camera folder.
                Assert.False(File.Exists("camera/a.jpg"));

                hub.EnableDetect = false;
                Drop("b.jpg");
                Assert.False(faces.TryTake(out face, 1500));

                hub.EnableDetect = true;
                hub.StopAllCamera();
                Drop("c.jpg");
                Assert.False(faces.TryTake(out face, 1500));
                // While stopped, the frame must stay in the folder untouched.
                Assert.True(File.Exists("camera/c.jpg"));

                hub.StartCamera();
                // Restarting is expected to pick up the frame left behind while stopped.
                Assert.True(faces.TryTake(out face, 5000));
            }
            finally
            {
                hub.StopAllCamera();
                // The callback is static, so it is cleared to keep later tests from feeding this
                // collection.
                FaceHub.SetCallbackOnFaceAppear(null);
            }
        }

        [Fact]
        public void FaceDetector_ConstructsAndDisposesTwice()
        {
            for (int i = 0; i < 2; i++)
            {
                var detector = new FaceDetector();
                detector.Dispose();
                detector.Dispose();
            }
        }
    }
}
