/*
 * Declares achievement data: an enum of achievement ids and one of achievement tiers, a
 * per-achievement progress entry, value and reward pairs describing each step, a definition
 * holding title, description and its steps, and a set of play counters. Every class is marked
 * Serializable so Unity can store it, and the classes hold data only, with no checking logic.
 */
using System;
using UnityEngine;
using Lordetra.Extensions;

namespace Lordetra.Archivement
{
    /// <summary>
    /// Count follows the last real id, so its value, 25, equals the number of achievements.
    /// </summary>
    public enum ARCHIVEMENT
    {
        WJPlayer,
        Ninety_nine,
        WJStreamer,
        RhythmGhost,
        WhyClear,
        RankCollector,
        PerfectPlay,
        RandomPlayer,
        FailMother,
        PointRich,
        AlsoWakgood,
        SoManyMinsu,
        OhMyEye,
        HideOnLordetra,
        Thats_It,
        SuperRepeat,
        HereIsItLink,
        Snail,
        Waksrada,
        HelpMe,
        ThankYou,
        Noooo,
        Hentai,
        GoodBye,
        AreYouThere,
        Count
    }

    /// <summary>
    /// Three tiers, so Count is 3.
    /// </summary>
    public enum ARCHIVE_RANK
    {
        Noob,
        Pro,
        Hacker,
        Count
    }

    [Serializable]
    internal class Clear
    {
        public string name;
        public ARCHIVEMENT id;
        public int currentLevel;

        public Clear(ARCHIVEMENT id)
        {
            // The name is the enum member's text, e.g. "Snail" for ARCHIVEMENT.Snail, and progress
            // starts at level 0.
            this.name = id.ToString();
            this.id = id;
            currentLevel = 0;
        }
    }

    /// <summary>
    /// 업적 조건 체크
    /// </summary>
    [Serializable]
    public class Condition
    {
        public int value;

        public int reward;

        public Condition(int value, int reward)
        {
            this.value = value;

            this.reward = reward;        
        }
    }

    [Serializable]
    public class ArchiveData
    {
        public string title;
        public ARCHIVEMENT id;
        public string description;

        /// <summary>
        /// Steps are kept in the order passed; with no conditions given, params yields a
        /// zero-length array.
        /// </summary>
        public Condition[] conditions;

        public ArchiveData(ARCHIVEMENT id, bool isHidden, string title, string description, params Condition[] conditions)
        {
            this.id = id;
            this.title = title;
            this.description = description;

            this.conditions = conditions;
        }
    }




    [Serializable]
    public class ArchiveCounter
    {
        public int ninetyNine;
        public int randomClear;
        public int fail;
        public int clearWakgood;
        public int clearMinsu;
        public int hiddenVga;
        public int fullCombo;
        public int repeat;
        public int slowSpeed;
        public int fastSpeed;

        /// <summary>
        /// Every counter starts at zero, the int default.
        /// </summary>
        public ArchiveCounter()
        {

        }
    }
}
