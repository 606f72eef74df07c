// Stand-in for the face recognizer, which can't be had here. Its embedding is small but real: the
// face shrunk to a 16x16 grey thumbnail, less its mean and scaled to unit length. Two faces are
// compared by the cosine of their embeddings, given as a percent.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;

namespace FaceAccess
{
    public class RecognizeResult
    {
        /// <summary>The nearest person, "" when nobody is known.</summary>
        public string personID = "";
        public int percent;
    }

    /// <summary>
    /// Recognizes faces against the samples under saveDir: saveDir/personID/X.jpg, each with its
    /// embedding X.bin beside it. The avatar and the visit snapshots (appear/) are no samples.
    /// </summary>
    public class Recognizer
    {
        private const int Side = 16;
        private readonly string m_saveDir;
        private List<KeyValuePair<string, float[]>> m_embeddings = new List<KeyValuePair<string, float[]>>();

        public Recognizer(string saveDir)
        {
            m_saveDir = saveDir;
        }

        private static float[] Embed(Bitmap image)
        {
            var v = new float[Side * Side];
            using (var small = new Bitmap(image, Side, Side))
            {
                for (int i = 0; i < v.Length; i++)
                {
                    Color c = small.GetPixel(i % Side, i / Side);
                    v[i] = c.R * 0.299f + c.G * 0.587f + c.B * 0.114f;
                }
            }
            float mean = v.Average();
            double norm = Math.Sqrt(v.Sum(x => (x - mean) * (x - mean)));
            return v.Select(x => norm > 0 ? (float)((x - mean) / norm) : 0f).ToArray();
        }

        public RecognizeResult Recognize(Bitmap image)
        {
            float[] face = Embed(image);
            var result = new RecognizeResult();
            foreach (var sample in m_embeddings)
            {
                double cosine = face.Zip(sample.Value, (a, b) => (double)a * b).Sum();
                int percent = (int)Math.Round(Math.Max(0, cosine) * 100);
                if (percent > result.percent)
                {
                    result.personID = sample.Key;
                    result.percent = percent;
                }
            }
            return result;
        }

        /// <summary>
        /// Reads every embedding under saveDir, each for the person whose folder holds it.
        /// </summary>
        public void LoadEmbedding()
        {
            var embeddings = new List<KeyValuePair<string, float[]>>();
            if (Directory.Exists(m_saveDir))
            {
                foreach (string dir in Directory.GetDirectories(m_saveDir))
                {
                    foreach (string file in Directory.GetFiles(dir, "*.bin"))
                    {
                        byte[] bytes = File.ReadAllBytes(file);
                        var v = new float[bytes.Length / sizeof(float)];
                        Buffer.BlockCopy(bytes, 0, v, 0, v.Length * sizeof(float));
                        embeddings.Add(new KeyValuePair<string, float[]>(Path.GetFileName(dir), v));
                    }
                }
            }
            m_embeddings = embeddings;
        }

        /// <summary>
        /// Writes X.bin for each sample X.jpg under dir, then reloads the embeddings.
        /// </summary>
        public void CreateIndex(string dir)
        {
            foreach (string file in Directory.GetFiles(dir, "*.jpg", SearchOption.AllDirectories))
            {
                if (Path.GetFileName(file) == "avatar.jpg" || Path.GetFileName(Path.GetDirectoryName(file)) == "appear")
                {
                    continue;
                }
                float[] v;
                using (var image = new Bitmap(file))
                {
                    v = Embed(image);
                }
                var bytes = new byte[v.Length * sizeof(float)];
                Buffer.BlockCopy(v, 0, bytes, 0, bytes.Length);
                File.WriteAllBytes(Path.ChangeExtension(file, ".bin"), bytes);
            }
            LoadEmbedding();
        }
    }
}
