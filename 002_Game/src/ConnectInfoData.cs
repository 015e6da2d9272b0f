/*
 * Protobuf message naming a service type, a request guid and string key-value parameters.
 */
using ProtoBuf;
using System.Collections.Generic;
using System;

namespace Game
{
    //连接信息
    [ProtoContract]
    public class ConnectInfoData
    {
        [ProtoMember(1)]
        public string ServiceType;

        //用guid来表示请求ID
        [ProtoMember(2)]
        public Guid guid;

        /// <summary>
        /// Starts empty, so entries can be added without a null check.
        /// </summary>
        [ProtoMember(3)]
        public Dictionary<string, string> _params = new Dictionary<string, string>();

    }

}
