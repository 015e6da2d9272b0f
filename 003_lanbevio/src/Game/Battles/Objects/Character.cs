/*
 * Base for battle characters built on BaseObject. Each one owns a command set that is ticked every
 * frame after the base update. It can attach scaled effect instances under a transform through
 * ResourceMgr and remove them again. A Character converts to bool, so a destroyed one tests false
 * just like a missing one.
 */
using UnityEngine;
using Game.Battles.Datas;
using Game.Commands;
using Game.Battles.ObjEvents;
using Game.Effects;
using Game.Battles.Objects.StateMachine;
using Game.Battles.Datas.Data;
using Game.Battles.Objects.CharActions;

namespace Game.Battles.Objects
{
    public abstract class Character : BaseObject
    {
        public eBattleGroup battleGroup = eBattleGroup.Right;
        public enum eBattleGroup { Left,Right, }
        public enum eLiveState { Live,Deading, Dead, }

        public Invoker invoker = new Invoker();
        /// <summary>
        /// Commands are advanced only from Update, so they progress only while the character is
        /// being updated.
        /// </summary>
        public Game.Commands.CommandSet commandSet = new Game.Commands.CommandSet(null);



        protected Character()
        {
        }

        protected bool CreateModel(string name, Vector3 pos, Quaternion rot)
        {
            return true;
        }

        public override bool Create(Game.Battles.Datas.ObjectBattleAsyncData _data)
        {
            if (!base.Create(_data))
                return false;
            return true;
        }

        public virtual void FixedUpdate()
        {
        }

        public override void Update(FrameTimer ft)
        {
            base.Update(ft);

            // Ticked after the base update within each frame.
            commandSet.Update(ft);
        }

        public override void Destroy()
        {
            base.Destroy();
        }
        public UnityEngine.GameObject AddEffect(string prefab_name, UnityEngine.Transform parent_trans, bool isChild, float scale)
        {
            // A null or empty name returns null without touching ResourceMgr. Null also comes back
            // when instantiation fails, so callers must handle it.
            if (string.IsNullOrEmpty(prefab_name))
                return null;
            GameObject effect_obj = ResourceMgr.singleton.AddGameInstanceAsSubObject(prefab_name, parent_trans);
            if (effect_obj == null)
                return null;

            // This multiplies the prefab's own scale, so a prefab at scale 2 with a scale argument
            // of 0.5 ends at 1.
            effect_obj.transform.localScale = effect_obj.transform.localScale * scale;
            return effect_obj;
        }
        
        public void RemoveEffect(UnityEngine.GameObject obj)
        {
            // Does nothing when ResourceMgr no longer exists. The false argument is passed through
            // to DeleteInstance as it is.
            if (ResourceMgr.singleton != null)
                ResourceMgr.singleton.DeleteInstance(obj, false);
        }
        /// <summary>
        /// Lets code write if (character) to check both that the reference is set and that the
        /// character has not been destroyed.
        /// </summary>
        public static implicit operator bool (Character exists)
        {
            return exists != null && exists.hasDestroy == false;
        }
        
    }
}
