using System;
using System.Collections.Generic;
using Game.Messages;

namespace Game.Messages
{
    /// <summary>
    /// A call sent to the server. OnResult fires on the main thread with the server's return value
    /// (null for a method that returns nothing).
    /// </summary>
    public interface IAsyncCall
    {
        event Action<object> OnResult;
    }
}

namespace Game
{
    /// <summary>
    /// One frame of the wire (WireCodec): a call of method on the remote interface iface with args, the
    /// result of the call with this serial and interface (the value in args[0]), or a heartbeat.
    /// </summary>
    public class MessageCall : IAsyncCall
    {
        public byte kind;
        public uint serial;
        public string iface;
        public string method;
        public object[] args;

        public event Action<object> OnResult;

        internal void SetResult(object ret)
        {
            if (OnResult != null)
            {
                OnResult(ret);
            }
        }
    }

    /// <summary>
    /// Calls one remote interface. Send keeps the call in the queue until its result comes back;
    /// PostSend expects no result; Make only builds the call.
    /// </summary>
    public interface IMessageSender
    {
        IAsyncCall Send(string fun, object[] args);
        void PostSend(string fun, object[] args);
        MessageCall Make(string fun, object[] args);
    }

    /// <summary>
    /// Takes the frames arriving from the connection and writes its own through Prev, the channel it
    /// hangs on; Write is false when there is no open connection.
    /// </summary>
    public interface IMessageSink
    {
        IMessageSink Prev { get; set; }
        void Recive(MessageCall msg);
        bool Write(MessageCall msg);
    }

    /// <summary>
    /// The unanswered calls of a net object, in serial order, and the serial of the next call
    /// expected from the server.
    /// </summary>
    public class MessageQueue
    {
        readonly IMessageSink mOwner;
        readonly List<MessageCall> mWait = new List<MessageCall>();
        uint mNextSend = 1;
        public uint nextReciveID = 1;

        public MessageQueue(IMessageSink owner)
        {
            mOwner = owner;
        }

        public bool hasMessage
        {
            get
            {
                return mWait.Count > 0;
            }
        }

        internal void Add(MessageCall call)
        {
            call.serial = mNextSend++;
            mWait.Add(call);
        }

        internal void Done(uint serial, object ret)
        {
            int i = mWait.FindIndex(c => c.serial == serial);
            if (i >= 0)
            {
                MessageCall call = mWait[i];
                mWait.RemoveAt(i);
                call.SetResult(ret);
            }
        }

        /// <summary>
        /// serialNumber is the next serial the server expects. The unanswered calls are sent again;
        /// this fails when the server expects a serial never sent here, or when it already had an
        /// unanswered call, whose result is lost then.
        /// </summary>
        public bool ReSendAll(uint serialNumber)
        {
            if (serialNumber > mNextSend || (mWait.Count > 0 && mWait[0].serial < serialNumber))
            {
                return false;
            }
            foreach (MessageCall call in mWait)
            {
                mOwner.Write(call);
            }
            return true;
        }
    }
}
