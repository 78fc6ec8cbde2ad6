// Stand-in for the Unity engine: WWW (files, file:// URLs and plain paths are read at once, a missing asset bundle as a
// blank one; http(s) is tried for real on a background thread and reports its error, unless a test has handed the host
// to a stand-in of its own) and WWWForm.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace UnityEngine
{
    public sealed class WWW : IDisposable
    {
        readonly string m_Url;
        volatile bool m_IsDone;
        volatile float m_Progress;
        byte[] m_Bytes;
        string m_Error;
        volatile bool m_Disposed;
        AssetBundle m_AssetBundle;
        bool m_AssetBundleMade;

        /// <summary>Hosts a test hands to an in-process stand-in of an outside service: a request for one is answered by
        /// its function (url, posted body) → response body, a null body being an error, and never leaves the machine.</summary>
        public static readonly Dictionary<string, Func<string, byte[], byte[]>> StandIns = new Dictionary<string, Func<string, byte[], byte[]>>(StringComparer.OrdinalIgnoreCase);

        public WWW(string url) : this(url, null, null)
        {
        }

        public WWW(string url, WWWForm form) : this(url, form == null ? null : form.data, form == null ? null : form.headers)
        {
        }

        WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            m_Url = url ?? string.Empty;
            string lower = m_Url.ToLowerInvariant();
            bool http = lower.StartsWith("http://", StringComparison.Ordinal) || lower.StartsWith("https://", StringComparison.Ordinal);
            Func<string, byte[], byte[]> standIn;
            if (http && StandIns.TryGetValue(new Uri(m_Url).Host, out standIn))
            {
                m_Bytes = standIn(m_Url, postData);
                m_Error = m_Bytes == null ? "404 Not Found" : null;
                m_Progress = 1f;
                m_IsDone = true;
            }
            else if (http)
            {
                Thread thread = new Thread(() => Download(postData, headers));
                thread.IsBackground = true;
                thread.Name = "WWW";
                thread.Start();
            }
            else
            {
                ReadFile();
            }
        }

        public string url
        {
            get { return m_Url; }
        }

        public bool isDone
        {
            get { return m_IsDone; }
        }

        public float progress
        {
            get { return m_Progress; }
        }

        /// <summary>Null when the request succeeded.</summary>
        public string error
        {
            get { return m_IsDone ? m_Error : null; }
        }

        public byte[] bytes
        {
            get
            {
                CheckDone();
                return m_Bytes ?? new byte[0];
            }
        }

        public string text
        {
            get
            {
                CheckDone();
                return TextAsset.DecodeText(m_Bytes);
            }
        }

        /// <summary>No real bundles exist here: a downloaded file (or a missing .ab) gives AssetBundle.CreateFromMemoryImmediate's
        /// bundle, named after the file, a failed request null.</summary>
        public AssetBundle assetBundle
        {
            get
            {
                CheckDone();
                if (!m_AssetBundleMade)
                {
                    m_AssetBundleMade = true;
                    if (m_Error == null && m_Bytes != null)
                    {
                        m_AssetBundle = AssetBundle.CreateFromMemoryImmediate(m_Bytes);
                        m_AssetBundle.name = Path.GetFileNameWithoutExtension(m_Url);
                    }
                }
                return m_AssetBundle;
            }
        }

        /// <summary>Sound isn't played here: a blank AudioClip placeholder once the data is in, null on error.</summary>
        public AudioClip GetAudioClip(bool threeD, bool stream)
        {
            CheckDone();
            if (m_Error != null)
                return null;
            AudioClip clip = (AudioClip)Activator.CreateInstance(typeof(AudioClip), true);
            clip.name = Path.GetFileNameWithoutExtension(m_Url);
            return clip;
        }

        public void Dispose()
        {
            // Dispose here only sets a flag that the download loop checks between 16 KB reads, so
            // a connect or read already waiting runs on and the request still ends with isDone
            // set, unlike Unity's Dispose, which aborts a download in progress.
            m_Disposed = true;
        }

        void CheckDone()
        {
            if (!m_IsDone)
                throw new UnityException("WWW is not ready downloading yet");
        }

        void ReadFile()
        {
            string path = m_Url;
            if (path.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
            {
                path = Uri.UnescapeDataString(path.Substring("file://".Length));
                while (path.StartsWith("//", StringComparison.Ordinal))
                    path = path.Substring(1);
            }
            try
            {
                m_Bytes = File.ReadAllBytes(path);
            }
            catch (Exception e)
            {
                bool missing = e is FileNotFoundException || e is DirectoryNotFoundException;
                // An asset bundle holds art, which isn't here: like art from Resources.Load, it reads as a blank one.
                if (missing && path.EndsWith(".ab", StringComparison.OrdinalIgnoreCase))
                    m_Bytes = new byte[0];
                else
                    m_Error = missing ? "Couldn't open file " + path : e.Message;
            }
            m_Progress = 1f;
            m_IsDone = true;
        }

        void Download(byte[] postData, Dictionary<string, string> headers)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(m_Url);
                request.Timeout = 30000;
                if (headers != null)
                    foreach (KeyValuePair<string, string> h in headers)
                    {
                        if (string.Equals(h.Key, "Content-Type", StringComparison.OrdinalIgnoreCase))
                            request.ContentType = h.Value;
                        else
                            request.Headers[h.Key] = h.Value;
                    }
                if (postData != null)
                {
                    request.Method = "POST";
                    request.ContentLength = postData.Length;
                    using (Stream s = request.GetRequestStream())
                        s.Write(postData, 0, postData.Length);
                }
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (Stream body = response.GetResponseStream())
                using (MemoryStream ms = new MemoryStream())
                {
                    byte[] buffer = new byte[16384];
                    long total = response.ContentLength;
                    int n;
                    while (!m_Disposed && (n = body.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        ms.Write(buffer, 0, n);
                        if (total > 0)
                            m_Progress = Math.Min(0.99f, ms.Length / (float)total);
                    }
                    m_Bytes = ms.ToArray();
                }
            }
            catch (WebException e)
            {
                HttpWebResponse response = e.Response as HttpWebResponse;
                m_Error = response != null ? (int)response.StatusCode + " " + response.StatusDescription : e.Message;
            }
            catch (Exception e)
            {
                m_Error = e.Message;
            }
            m_Progress = 1f;
            m_IsDone = true;
        }
    }

    public sealed class WWWForm
    {
        readonly StringBuilder m_Body = new StringBuilder();

        public void AddField(string fieldName, string value)
        {
            if (m_Body.Length > 0)
                m_Body.Append('&');
            m_Body.Append(Uri.EscapeDataString(fieldName ?? string.Empty)).Append('=').Append(Uri.EscapeDataString(value ?? string.Empty));
        }

        public Dictionary<string, string> headers
        {
            get
            {
                Dictionary<string, string> h = new Dictionary<string, string>();
                h["Content-Type"] = "application/x-www-form-urlencoded";
                return h;
            }
        }

        public byte[] data
        {
            get { return Encoding.UTF8.GetBytes(m_Body.ToString()); }
        }
    }
}
