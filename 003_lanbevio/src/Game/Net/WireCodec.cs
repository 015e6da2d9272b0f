using System;
using System.Collections.Generic;
using System.IO;

namespace Game
{
    /// <summary>
    /// The wire, shared by the client and the server stand-in. A frame is an int32 length, then the
    /// kind byte, the uint serial, the interface and method names, an int32 count and the values,
    /// each a tag byte and its data. A call names its interface and method and carries its
    /// arguments; a result carries the serial and interface of the call it answers and the return
    /// value as its one value; a heartbeat carries nothing. A data contract travels as its type name
    /// and the bytes of Game.PublicSerializer.
    /// </summary>
    public static class WireCodec
    {
        public const byte Call = 0, Result = 1, Beat = 2;
        static readonly PublicSerializer serializer = new PublicSerializer();

        /// <summary>
        /// The frame without its length.
        /// </summary>
        public static byte[] Encode(MessageCall msg)
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            w.Write(msg.kind);
            w.Write(msg.serial);
            w.Write(msg.iface ?? string.Empty);
            w.Write(msg.method ?? string.Empty);
            object[] args = msg.args ?? ArrayPool<object>.zero;
            w.Write(args.Length);
            foreach (object arg in args)
            {
                WriteValue(w, arg);
            }
            return ms.ToArray();
        }

        public static void Write(Stream stream, MessageCall msg)
        {
            byte[] body = Encode(msg);
            byte[] frame = new byte[body.Length + 4];
            BitConverter.GetBytes(body.Length).CopyTo(frame, 0);
            body.CopyTo(frame, 4);
            stream.Write(frame, 0, frame.Length);
        }

        /// <summary>
        /// Reads one frame and returns it without its length; at the end of the stream it throws.
        /// </summary>
        public static byte[] ReadFrame(BinaryReader r)
        {
            int length = r.ReadInt32();
            byte[] body = r.ReadBytes(length);
            if (body.Length < length)
            {
                throw new EndOfStreamException();
            }
            return body;
        }

        /// <summary>
        /// Enum and contract types are looked up by name in types.
        /// </summary>
        public static MessageCall Decode(byte[] body, RemotingTypeCatchMgr types)
        {
            BinaryReader r = new BinaryReader(new MemoryStream(body));
            MessageCall msg = new MessageCall();
            msg.kind = r.ReadByte();
            msg.serial = r.ReadUInt32();
            msg.iface = r.ReadString();
            msg.method = r.ReadString();
            msg.args = new object[r.ReadInt32()];
            for (int i = 0; i < msg.args.Length; i++)
            {
                msg.args[i] = ReadValue(r, types);
            }
            return msg;
        }

        static void WriteValue(BinaryWriter w, object value)
        {
            if (value == null)
            {
                w.Write((byte)0);
            }
            else if (value.GetType().IsEnum)
            {
                w.Write((byte)1);
                w.Write(value.GetType().FullName);
                w.Write(Convert.ToInt32(value));
            }
            else if (value is bool)
            {
                w.Write((byte)2);
                w.Write((bool)value);
            }
            else if (value is int)
            {
                w.Write((byte)3);
                w.Write((int)value);
            }
            else if (value is uint)
            {
                w.Write((byte)4);
                w.Write((uint)value);
            }
            else if (value is string)
            {
                w.Write((byte)5);
                w.Write((string)value);
            }
            else if (value is Guid)
            {
                w.Write((byte)6);
                w.Write(((Guid)value).ToByteArray());
            }
            else if (value is DateTime)
            {
                w.Write((byte)7);
                w.Write(((DateTime)value).ToBinary());
            }
            else if (value is byte[])
            {
                w.Write((byte)8);
                w.Write(((byte[])value).Length);
                w.Write((byte[])value);
            }
            else if (value is Dictionary<string, string>)
            {
                Dictionary<string, string> dic = (Dictionary<string, string>)value;
                w.Write((byte)9);
                w.Write(dic.Count);
                foreach (KeyValuePair<string, string> pair in dic)
                {
                    w.Write(pair.Key);
                    w.Write(pair.Value);
                }
            }
            else if (value is List<int>)
            {
                List<int> list = (List<int>)value;
                w.Write((byte)11);
                w.Write(list.Count);
                foreach (int i in list)
                {
                    w.Write(i);
                }
            }
            else
            {
                MemoryStream ms = new MemoryStream();
                serializer.Serialize(ms, value);
                w.Write((byte)10);
                w.Write(value.GetType().FullName);
                w.Write((int)ms.Length);
                w.Write(ms.GetBuffer(), 0, (int)ms.Length);
            }
        }

        static object ReadValue(BinaryReader r, RemotingTypeCatchMgr types)
        {
            switch (r.ReadByte())
            {
                case 1:
                    Type enumType = types.Find(r.ReadString());
                    return Enum.ToObject(enumType, r.ReadInt32());
                case 2:
                    return r.ReadBoolean();
                case 3:
                    return r.ReadInt32();
                case 4:
                    return r.ReadUInt32();
                case 5:
                    return r.ReadString();
                case 6:
                    return new Guid(r.ReadBytes(16));
                case 7:
                    return DateTime.FromBinary(r.ReadInt64());
                case 8:
                    return r.ReadBytes(r.ReadInt32());
                case 9:
                    Dictionary<string, string> dic = new Dictionary<string, string>();
                    for (int n = r.ReadInt32(); n > 0; n--)
                    {
                        dic[r.ReadString()] = r.ReadString();
                    }
                    return dic;
                case 10:
                    Type contract = types.Find(r.ReadString());
                    return serializer.Deserialize(new MemoryStream(r.ReadBytes(r.ReadInt32())), null, contract);
                case 11:
                    List<int> list = new List<int>();
                    for (int n = r.ReadInt32(); n > 0; n--)
                    {
                        list.Add(r.ReadInt32());
                    }
                    return list;
                default:
                    return null;
            }
        }
    }
}
