using System;

namespace Lordetra.OldUserRecord
{
    /// <summary>
    /// 이전 저장 형식의 최고 기록.
    /// </summary>
    public class OldHighScoreData
    {
        [Serializable]
        public class OldHighScoreRecord
        {
            public RANK rank;

            /// <summary>
            /// Hit counts, one per judgement, indexed by JUDGE from Perfect to Miss.
            /// </summary>
            public int[] noteScore;

            public float rate;
            public int score;
        }
    }
}
