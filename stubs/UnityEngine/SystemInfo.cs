// Stand-in for the Unity engine: SystemInfo (what is known of the device).
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
    public static class SystemInfo
    {
        static string s_DeviceUniqueIdentifier;

        /// <summary>
        /// A stable id for this machine: a SHA-1 (40 hex digits) of the OS's machine id, or of the machine and
        /// user name where there is none. The same machine gives the same id on every run.
        /// </summary>
        public static string deviceUniqueIdentifier
        {
            get
            {
                if (s_DeviceUniqueIdentifier == null)
                {
                    string source = null;
                    foreach (string path in new[] { "/etc/machine-id", "/var/lib/dbus/machine-id" })
                    {
                        try
                        {
                            if (File.Exists(path))
                                source = File.ReadAllText(path).Trim();
                        }
                        catch (Exception)
                        {
                        }
                        if (!string.IsNullOrEmpty(source))
                            break;
                    }
                    if (string.IsNullOrEmpty(source))
                        source = Environment.MachineName + "/" + Environment.UserName;
                    using (SHA1 sha = SHA1.Create())
                    {
                        byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes("device:" + source));
                        StringBuilder sb = new StringBuilder(hash.Length * 2);
                        foreach (byte b in hash)
                            sb.Append(b.ToString("x2"));
                        s_DeviceUniqueIdentifier = sb.ToString();
                    }
                }
                return s_DeviceUniqueIdentifier;
            }
        }
    }
}
