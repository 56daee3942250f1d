/*
 * Collects player records into hero and opponent lists. The lists are created lazily, so an
 * instance with null lists behaves as empty.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class PlayerInfoList
{
    public List<PlayerInfo> hero_PiLst;
    public List<PlayerInfo> opponent_PiLst;


    
    /// <summary>
    /// Duplicates are not checked, so the same record can be added twice.
    /// </summary>
    public void AddHero(PlayerInfo p){
        if(hero_PiLst==null){
            hero_PiLst = new List<PlayerInfo>();
        }

        hero_PiLst.Add(p);
    }

    public void AddOpponent(PlayerInfo p){
        if(opponent_PiLst==null){
            opponent_PiLst = new List<PlayerInfo>();
        }

        opponent_PiLst.Add(p);
    }

    /// <summary>
    /// Returns 0 while the list is still null, so counting before any add needs no null check.
    /// </summary>
    public int HeroCount(){
        return hero_PiLst == null ? 0 : hero_PiLst.Count;
    }

    public int OpponentCount(){
        return opponent_PiLst == null ? 0 : opponent_PiLst.Count;
    }


}
