/*
 * Two index enums for rankings and battle statistics. Each ends in a Count member equal to the
 * number of real entries, usable to size arrays or bound loops.
 */
namespace Game
{
    public enum RankingType
    {
        Ranking_All_Win = 0,
        Ranking_Week_Win,
        Ranking_Week_Farmer_Win,
        Ranking_Week_God_Win,
        Ranking_Week_Wolf_Win,

        /// <summary>
        /// Equals 5, the number of ranking kinds above, because implicit values run from 0 to 4.
        /// </summary>
        RankingType_Count,
    }

    public enum BattleDataType
    {
        /// <summary>
        /// Values are implicit, so inserting a member renumbers every later one and raises the
        /// count; anything stored by number would then read the wrong statistic.
        /// </summary>
        Join_Game_All_Times = 0,
        Join_Game_Win_Times,
        Join_Game_Lose_Times,
        Join_Game_Win_Rate,

        Join_9_Game_Times,
        Join_9_Game_Rate,
        Join_12_Game_Times,
        Join_12_Game_Rate,

        GoodMan_Game_Win_Times,
        GoodMan_Game_Win_Rate,
        Wolf_Game_Win_Times,
        Wolf_Game_Win_Rate,

        Continuous_Win,
        Continuous_Max_Win,

        Inform_All_Times,

        Farmer_Win_Times,
        Farmer_Game_Times,
        Farmer_Win_Rate,
        Farmer_Last_One_Live,
        Farmer_Vote_All_Times,
        Farmer_Vote_Wolf,
        Farmer_Vote_Wolf_Rate,
        Farmer_Vote_Police_All_Times,
        Farmer_Vote_Police,
        Farmer_Vote_Police_Rate,

        Wolf_First_Kill_God,
        Wolf_Get_Police,
        Wolf_Get_Save,
        Wolf_Last_One_Live,
        Wolf_Win_Times,
        Wolf_Game_Times,
        Wolf_Win_Rate,

        Seer_Win_Times,
        Seer_Game_Times,
        Seer_Win_Rate,
        Seer_Get_Police,
        Seer_Get_Police_Rate,
        Seer_Check_Wolf,
        Seer_Check_All,
        Seer_Check_Wolf_Rate,
        Seer_Continuous_Check_Wolf,
        Seer_Last_Live,

        Witch_Win_Times,
        Witch_Game_Times,
        Witch_Win_Rate,
        Witch_Drug_Wolf,
        Witch_Drug_All,
        Witch_Drug_Wolf_Rate,
        Witch_Save_God,
        Witch_Save_All,
        Witch_Save_God_Rate,
        Witch_Last_Live,

        Hunter_Win_Times,
        Hunter_Game_Times,
        Hunter_Win_Rate,
        Hunter_Kill_Wolf,
        Hunter_Kill_All,
        Hunter_Kill_Wolf_Rate,
        Hunter_Kill_God,
        Hunter_Kill_God_Rate,

        Gruad_Win_Times,
        Gruad_Game_Times,
        Gruad_Win_Rate,
        Gruad_Defene_Save,
        Gruad_Defene_All,
        Gruad_Defene_Save_Rate,
        Gruad_Continuous_Defene_Save,
        Gruad_First_Defene_Save,

        /// <summary>
        /// These two come after the guard block, so their values are 68 and 69.
        /// </summary>
        Win_9_Game_Times,
        Win_12_Game_Times,

        /// <summary>
        /// Equals 70, since the members above take values 0 to 69.
        /// </summary>
        BattleDataType_Count,
    }
}
