/*
 * A battle player that reports itself as the main player and otherwise defers creation, update and
 * destruction to BasePlayer.
 */
using UnityEngine;
using Game.Battles.Datas;
using Game.Commands;
using Game.Battles.Objects.CharActions;
using Game.Battles.Datas.Data;
using Game.Battles.Datas.Processes;
using Game.Battles.Input;
using Game.Battles.ObjEvents;
using Game.Effects;

namespace Game.Battles.Objects
{
    public class PlayerObj : BasePlayer
    {

        public PlayerObj()
        {
        }

        public override bool isMainPlayer
        {
            // Fixed to true for every instance of this class.
            get
            {
                return true;
            }
        }

        public override bool Create(Game.Battles.Datas.ObjectBattleAsyncData param)
        {
            PlayerBattleAsyncData playerData = param as PlayerBattleAsyncData;

            // Creation fails exactly when the base creation fails. The cast result plays no part
            // in success.
            if (!base.Create(param)) return false;

            return true;
        }

        public override void Destroy()
        {
            base.Destroy();
        }
        
        public override void Update(FrameTimer ft)
        {
            base.Update(ft);
        }

    }
}
