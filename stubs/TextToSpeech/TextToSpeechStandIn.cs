// Stand-in for the outside text-to-speech service that KnowledgeHouseManager calls over HTTP: the
// token request (oauth/2.0/token) gets a token, the speech request (text2audio) with that token gets
// a blank clip. A test hands the service's hosts to it through the Unity stand-in's WWW.StandIns, so
// the code's own addresses stay and no request leaves the machine.
using System;
using System.Text;
using UnityEngine;

namespace TextToSpeech
{
    public sealed class TextToSpeechStandIn : IDisposable
    {
        public const string Token = "stand-in-token";

        private readonly string[] _hosts;

        /// <summary>
        /// Answers the requests for these hosts until disposed.
        /// </summary>
        public TextToSpeechStandIn(params string[] hosts)
        {
            _hosts = hosts;
            foreach (string host in hosts)
            {
                WWW.StandIns[host] = Answer;
            }
        }

        public void Dispose()
        {
            foreach (string host in _hosts)
            {
                WWW.StandIns.Remove(host);
            }
        }

        /// <summary>
        /// The token as JSON, the clip (one silent MPEG audio frame) for a request that carries the
        /// token, and the service's error JSON otherwise.
        /// </summary>
        private static byte[] Answer(string url, byte[] form)
        {
            string body = form == null ? string.Empty : Uri.UnescapeDataString(Encoding.UTF8.GetString(form));
            if (url.EndsWith("/oauth/2.0/token", StringComparison.Ordinal) && body.Contains("grant_type=client_credentials"))
            {
                return Encoding.UTF8.GetBytes("{\"access_token\":\"" + Token + "\",\"expires_in\":2592000}");
            }
            if (url.EndsWith("/text2audio", StringComparison.Ordinal) && body.Contains("tok=" + Token))
            {
                byte[] clip = new byte[417];
                clip[0] = 0xFF;
                clip[1] = 0xFB;
                clip[2] = 0x90;
                return clip;
            }
            return Encoding.UTF8.GetBytes("{\"err_no\":502,\"err_msg\":\"authentication failed.\"}");
        }
    }
}
