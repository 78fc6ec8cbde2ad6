// Stand-in for the Scut client library (ZyGames.Framework.Common.Serialization.ProtoBufUtils):
// protobuf encoding of message objects, handed on to protobuf-net.
using System.IO;
using ProtoBuf;
using ProtoBuf.Meta;

namespace ZyGames.Framework.Common.Serialization
{
    public static class ProtoBufUtils
    {
        /// <summary>Encodes obj as its runtime type (callers pass messages typed as object or T).</summary>
        public static byte[] Serialize(object obj)
        {
            if (obj == null)
                return new byte[0];
            using (MemoryStream ms = new MemoryStream())
            {
                RuntimeTypeModel.Default.Serialize(ms, obj);
                return ms.ToArray();
            }
        }

        /// <summary>The flag is taken for the callers' signature: the game's frames carry bare
        /// protobuf bodies, so the bytes are the same either way.</summary>
        public static byte[] Serialize(object obj, bool flag)
        {
            return Serialize(obj);
        }

        public static T Deserialize<T>(byte[] data)
        {
            using (MemoryStream ms = new MemoryStream(data ?? new byte[0]))
            {
                return Serializer.Deserialize<T>(ms);
            }
        }
    }
}
