using System;
using System.Collections.Generic;
using System.Reflection;

namespace Game
{
    /// <summary>
    /// The remote interfaces (the interfaces of namespace Game.NetObject) and the types of their
    /// arguments and results, by full name: calls name their interface, and enum and contract values
    /// their type.
    /// </summary>
    public class RemotingTypeCatchMgr
    {
        readonly Dictionary<string, Type> mTypes = new Dictionary<string, Type>();

        public void RegAssembly(Assembly assembly)
        {
            foreach (Type iface in assembly.GetTypes())
            {
                if (!iface.IsInterface || iface.Namespace != "Game.NetObject")
                {
                    continue;
                }
                mTypes[iface.FullName] = iface;
                foreach (MethodInfo method in iface.GetMethods())
                {
                    mTypes[method.ReturnType.FullName] = method.ReturnType;
                    foreach (ParameterInfo p in method.GetParameters())
                    {
                        mTypes[p.ParameterType.FullName] = p.ParameterType;
                    }
                }
            }
        }

        public Type Find(string name)
        {
            return mTypes[name];
        }

        /// <summary>
        /// Runs the call msg on target, which implements msg's interface, and returns the result.
        /// </summary>
        public object Invoke(object target, MessageCall msg)
        {
            return Find(msg.iface).GetMethod(msg.method).Invoke(target, msg.args);
        }
    }

    public class GameRemotingTypeMgr : RemotingTypeCatchMgr, ISingleton
    {
        public static GameRemotingTypeMgr singleton { get; private set; }

        public GameRemotingTypeMgr()
        {
            singleton = this;
        }

        public void ClearSingleton()
        {
            singleton = null;
        }
    }

    /// <summary>
    /// Carries calls to another server inside a call to this one: MakeSend packs a call into a buffer
    /// under a new guid, and Result hands the packed result that comes back under that guid to the
    /// call's OnResult.
    /// </summary>
    public class TranseSenderHelper
    {
        public struct MsgSendInfo
        {
            public Guid guid;
            public SysBuffer buff;
        }

        readonly RemotingTypeCatchMgr mTypes;
        readonly Dictionary<Guid, MessageCall> mWait = new Dictionary<Guid, MessageCall>();

        public TranseSenderHelper(RemotingTypeCatchMgr types)
        {
            mTypes = types;
        }

        public MsgSendInfo MakeSend(MessageCall call)
        {
            MsgSendInfo info = new MsgSendInfo { guid = Guid.NewGuid(), buff = new SysBuffer { data = WireCodec.Encode(call) } };
            mWait[info.guid] = call;
            return info;
        }

        /// <summary>
        /// owner is the player the result came to.
        /// </summary>
        public void Result(object owner, Guid guid, SysBuffer buff)
        {
            MessageCall call;
            if (mWait.TryGetValue(guid, out call))
            {
                mWait.Remove(guid);
                call.SetResult(WireCodec.Decode(buff.data, mTypes).args[0]);
            }
        }
    }
}
