using System;
using Game.Data;

namespace Game
{
    /// <summary>
    /// A player known to the game server: its data and its guid.
    /// </summary>
    public abstract class BasePlayer
    {
        protected BasePlayer()
        {
        }

        public abstract PlayerInfo baseInfo { get; }

        public abstract Guid guid { get; }
    }
}
