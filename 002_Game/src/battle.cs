/*
 * Battle enums for roles, camps, win groups, player states, battle types, skills and game stages,
 * plus the BattlePlayerInfo protobuf-net message. Most values are written out explicitly, so
 * anything stored as an integer depends on these exact numbers.
 */
using System;

using ProtoBuf;

namespace Game
{
    // 角色类型
    public enum PlayerType
    {
        /// <summary>
        /// Numbering starts at 1, so default(PlayerType) is 0 and matches no role.
        /// </summary>
        Farmer  = 1,            // 农民
        Wolf    = 2,            // 狼人
        Seer    = 3,            // 预言家
        Witch   = 4,            // 女巫
        Hunter  = 5,            // 猎人
        Guard   = 6,            // 守卫
    }

    // 玩家阵营
    public enum PlayerRace
    {
        /// <summary>
        /// Casting a PlayerType here by number maps Farmer to Farm, Wolf to Wolf and Seer (3) to
        /// God, while Witch, Hunter and Guard (4 to 6) fall outside this enum.
        /// </summary>
        Farm = 1,               // 民
        Wolf = 2,               // 狼
        God  = 3,               // 神
    }

    // 胜负组
    public enum PlayerGroup
    {
        GoodMan  = 1,           // 好人
        Wolf     = 2,           // 狼人
    }

    public enum PlayerBattleState
    {
        Game_State       = 1,	// 游戏中
        Offline_State    = 2,	// 离线状态
        Leave_State      = 3,	// 退出游戏的玩家		
    }

    public enum BattleType
    {
        GodOrFarmer         = 1,        // 屠城
        KillAll             = 2,        // 屠边
    }

    public enum PlayerSkillType
    {
        /// <summary>
        /// Starts at 0, so default(PlayerSkillType) is Vote.
        /// </summary>
        Vote                = 0,
        Kill                = 1,
        Seer                = 2,
        Save                = 3,
        Drug                = 4,
        DeadKill            = 5,
        Defene              = 6,
        PoliceVote          = 7,
        Badge		        = 8,
    }

    /// <summary>
    /// A separate type from the BattlePlayerInfo nested in BattleSceneAsyncData; the two share no
    /// fields.
    /// </summary>
    [ProtoContract]
    public class BattlePlayerInfo
    {
        [ProtoMember(1)]
        public Guid guid;

        [ProtoMember(2)]
        public int icon;

        [ProtoMember(3)]
        public int ply_id;

        [ProtoMember(4)]
        public int pos;
    }

	//游戏阶段 php
	public enum LangRenSha_Stage
	{
		/// <summary>
		/// Stage_Null is -1, so default(LangRenSha_Stage) is Stage_Char_Random (0), not Stage_Null;
		/// the no-stage value must be assigned explicitly.
		/// </summary>
		Stage_Null	            = -1,	//不存在阶段
        Stage_Char_Random       = 0,	//角色分配
        Stage_Day_To_Night      = 1,	//白天转换夜晚阶段
        Stage_Night_Before      = 2,	//夜晚前阶段
        Stage_Night_After       = 3,	//夜晚后阶段
        Stage_Night_To_Day      = 4,	//黑夜转换白天阶段
        Stage_Police_Apply	    = 5,	//竞选警长开始
        Stage_Police_PK		    = 6,	//警长PK阶段
        Stage_Police_Vote	    = 7,	//警长投票阶段
        Stage_Police_Player	    = 8,	//选择警长玩家
        Stage_Kill_Result       = 9,	//当晚被杀玩家公布
        Stage_Dead_Talk         = 10,	//死亡玩家发言
        Stage_Dead_Skill        = 11,	//死亡玩家技能
        Stage_Talk_Order        = 12,	//发言顺序
        Stage_Player_Talk       = 13,	//玩家发言
        Stage_Player_Vote       = 14,	//玩家投票开始
        Stage_Vote_Result       = 15,	//投票结果公布
        Stage_Vote_Out    	    = 16,	//玩家颜料出局
        Stage_Kill_Self		    = 17,	//狼人自爆
        Stage_Police_Change     = 18,	//警长转警徽
        Stage_Police_Vote_Result= 19,	//警长投票结果
        Stage_Battle_End        = 20,	//游戏结束
        Stage_End_Talk          = 21,	//结束发言
        Stage_Exit              = 22,   //离开
	};
}
