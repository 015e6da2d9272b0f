using System;
using System.Collections.Generic;
using Game.Messages;

namespace Game
{
    public enum eNetQueueType
    {
        crossServer,
    }

    /// <summary>
    /// An end of the message traffic: senders call remote interfaces, receivers are the local objects
    /// the server calls. Calls made with Send wait in messageQueue for their result. It writes
    /// through the channel it hangs on (Prev); while there is none, sent calls wait for ReSendAll.
    /// The pool, the queue type and the two ints are taken for the callers' sake; nothing here needs
    /// them.
    /// </summary>
    public class NetQueueBaseObject : IMessageSink
    {
        public readonly RemotingTypeCatchMgr remotingTypes;
        public readonly MessageQueue messageQueue;
        readonly Dictionary<string, object> mRecivers = new Dictionary<string, object>();
        readonly List<string> mSenders = new List<string>();

        public NetQueueBaseObject(MemoryPool pool, RemotingTypeCatchMgr remotingTypes, eNetQueueType type, int a, int b)
        {
            this.remotingTypes = remotingTypes;
            messageQueue = new MessageQueue(this);
        }

        public IMessageSink Prev { get; set; }

        public void AddReciver(Type iface, object target)
        {
            mRecivers[iface.FullName] = target;
        }

        public IMessageSender AddSender(Type iface)
        {
            mSenders.Add(iface.FullName);
            return new Sender(this, iface.FullName);
        }

        public virtual bool Write(MessageCall msg)
        {
            return Prev != null && Prev.Write(msg);
        }

        public virtual void Recive(MessageCall msg)
        {
            if (!Handle(msg))
            {
                MyLog.LogWarning("no reciver for {0}.{1}", msg.iface, msg.method);
            }
        }

        /// <summary>
        /// A result goes to the waiting call of its interface, a call to the receiver of its interface
        /// (and its serial counts as received). False when neither is here.
        /// </summary>
        protected bool Handle(MessageCall msg)
        {
            object target;
            if (msg.kind == WireCodec.Result)
            {
                if (!mSenders.Contains(msg.iface))
                {
                    return false;
                }
                messageQueue.Done(msg.serial, msg.args[0]);
                return true;
            }
            if (!mRecivers.TryGetValue(msg.iface, out target))
            {
                return false;
            }
            if (msg.serial != 0)
            {
                messageQueue.nextReciveID = msg.serial + 1;
            }
            remotingTypes.Invoke(target, msg);
            return true;
        }

        class Sender : IMessageSender
        {
            readonly NetQueueBaseObject mOwner;
            readonly string mIface;

            public Sender(NetQueueBaseObject owner, string iface)
            {
                mOwner = owner;
                mIface = iface;
            }

            public MessageCall Make(string fun, object[] args)
            {
                return new MessageCall { kind = WireCodec.Call, iface = mIface, method = fun, args = args };
            }

            public IAsyncCall Send(string fun, object[] args)
            {
                MessageCall call = Make(fun, args);
                mOwner.messageQueue.Add(call);
                mOwner.Write(call);
                return call;
            }

            public void PostSend(string fun, object[] args)
            {
                mOwner.Write(Make(fun, args));
            }
        }
    }
}
