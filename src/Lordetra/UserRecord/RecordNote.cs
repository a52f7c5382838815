using System;

namespace Lordetra.UserRecord
{
    /// <summary>
    /// 한 플레이의 판정별 노트 수, 콤보, 정확도와 점수.
    /// </summary>
    [Serializable]
    public struct RecordNote
    {
        /// <summary>
        /// Hit counts by judgement.
        /// </summary>
        public int perfect;
        public int great;
        public int good;
        public int bad;
        public int miss;

        public int highCombo;
        public int hitCount;

        /// <summary>
        /// A percentage with two decimals.
        /// </summary>
        public float rate;
        public int score;

        /// <summary>
        /// No judgement broke the combo. In plus mode Bad breaks it too.
        /// </summary>
        /// <param name="isPlusMode">플러스모드 체크</param>
        public bool IsFullCombo(bool isPlusMode)
        {
            return miss == 0 && (!isPlusMode || bad == 0);
        }

        /// <summary>
        /// Every judged note is Perfect.
        /// </summary>
        public bool IsPerfect()
        {
            return great == 0 && good == 0 && bad == 0 && miss == 0;
        }

        /// <summary>
        /// 업적 : nooo.. Exactly one judgement broke the combo. In plus mode Bad counts with Miss.
        /// </summary>
        /// <param name="isPlusMode">플러스모드 체크</param>
        public bool IsArchiveNooo(bool isPlusMode)
        {
            return (isPlusMode ? bad + miss : miss) == 1;
        }

        /// <summary>
        /// 차감 연산자 오버라이딩. Field by field.
        /// </summary>
        public static RecordNote operator -(RecordNote value, RecordNote target)
        {
            return new RecordNote()
            {
                perfect = value.perfect - target.perfect,
                great = value.great - target.great,
                good = value.good - target.good,
                bad = value.bad - target.bad,
                miss = value.miss - target.miss,
                highCombo = value.highCombo - target.highCombo,
                hitCount = value.hitCount - target.hitCount,
                rate = value.rate - target.rate,
                score = value.score - target.score
            };
        }
    }
}
