/*
 * Holds a player's score for one chart and builds it up during play. ScoreBase carries the file
 * name, rank and note tallies, compares and subtracts records by score, and forwards full-combo,
 * perfect and achievement checks to its note tally. Record is built with a cut judgment and note
 * counts, and AddJudge takes each note's judgment to update combo, accuracy rate and score.
 * GetScoreBase then derives hit count and rank from a copy. ResultData keeps the last constructed
 * instance in a static property, and Init resets it to an empty Noob record.
 */
using System;
using UnityEngine;
using Lordetra.Extensions;

namespace Lordetra.UserRecord
{
    /// <summary>
    /// 유저의 기록 데이터의 베이스.<br/>
    /// 기본적인 변수들로 구성.
    /// </summary>
    [Serializable]
    public class ScoreBase
    {
        public string rootFileName;

        public RANK rank;

        public RecordNote noteScore;

        /// <summary>
        /// 초기화. 데이터가 없는 베이스형태
        /// </summary>
        public ScoreBase()
        {
            rootFileName = string.Empty;
            rank = RANK.None;
            noteScore = new();
        }

        /// <summary>
        /// Builds a record from an older high-score entry, taking its rank, converted note counts,
        /// rate and score.
        /// </summary>
        public ScoreBase(string rootFileName, OldUserRecord.OldHighScoreData.OldHighScoreRecord old)
        {
            this.rootFileName = rootFileName;
            rank = old.rank;

            noteScore.Convert(old.noteScore);
            noteScore.rate = old.rate;
            noteScore.score = old.score;
        }

        /// <summary>
        /// 기록의 데이터 복사
        /// </summary>
        /// <returns></returns>
        public ScoreBase GetCopy()
        {
            return new ScoreBase()
            {
                rootFileName = this.rootFileName,
                rank = this.rank,
                noteScore = this.noteScore
            };
        }

        /// <summary>
        /// Overwrites every field with the values from value; ResultData.Init uses this to reset
        /// the shared instance.
        /// </summary>
        public void Setup(ScoreBase value)
        {
            rootFileName = value.rootFileName;
            rank = value.rank;
            noteScore = value.noteScore;
        }

        /// <summary>
        /// 풀콤보 여부
        /// </summary>
        /// <param name="isPlusMode">플러스모드 체크</param>
        public bool IsFullCombo(bool isPlusMode)
        {
            return noteScore.IsFullCombo(isPlusMode);
        }

        public bool IsPerfect()
        {
            return noteScore.IsPerfect();
        }

        /// <summary>
        /// 업적 : nooo.. 판정여부
        /// </summary>
        /// <param name="isPlusMode">플러스모드 체크</param>
        public bool IsArchiveNooo(bool isPlusMode)
        {
            return noteScore.IsArchiveNooo(isPlusMode);
        }

        #region 연산자 오버라이딩
        /// <summary>
        /// Both comparison operators look only at the score and ignore rate, rank and note counts,
        /// so 300000 &gt; 250000 holds regardless of accuracy.
        /// </summary>
        public static bool operator <(ScoreBase value, ScoreBase target)
        {
            return value.noteScore.score < target.noteScore.score;
        }

        public static bool operator >(ScoreBase value, ScoreBase target)
        {
            return value.noteScore.score > target.noteScore.score;
        }

        /// <summary>
        /// 차감 연산자 오버라이딩
        /// </summary>
        /// <param name="value">차감 값</param>
        /// <param name="target">차감 대상</param>
        /// <returns>차감 결과</returns>
        public static ScoreBase operator -(ScoreBase value, ScoreBase target)
        {
            // The difference gets rank Noob and an empty file name. Note counts are subtracted by
            // the note tally's own operator, then rate and score are set to their plain
            // differences, e.g. rate 95.5 minus 90.0 gives 5.5.
            ScoreBase output = new ScoreBase()
            {
                rank = RANK.Noob,
                noteScore = value.noteScore - target.noteScore
            };

            output.noteScore.rate = value.noteScore.rate - target.noteScore.rate;
            output.noteScore.score = value.noteScore.score - target.noteScore.score;

            return output;
        }
        #endregion
    }

    /// <summary>
    /// 유저의 기록 데이터.
    /// </summary>
    public class Record : ScoreBase
    {
        /// <summary>
        /// Score ceiling for a full play; each note's share is this value divided by MAX_NOTE.
        /// </summary>
        static readonly double MAX_SCORE = 350000;

        private readonly double[] JUDGE_PER_SCORE;

        /// <summary>
        /// 루프 끝에서 판정한 노트 수
        /// </summary>
        private readonly int MAX_NOTE;
        /// <summary>
        /// 기본 노트 수
        /// </summary>
        private readonly int MAX_COMBO;

        /// <summary>
        /// Rate points per judgment in JUDGE order: Perfect 10, Great 7, Good 4, Bad 1, Miss 0. The
        /// same values, times 0.1, scale each note's score share.
        /// </summary>
        static readonly int[] JUDGE_PER_RATE = { 10, 7, 4, 1, 0 };

        private int ratePoint;

        private double scorePoint;

        /// <summary>
        /// Judgments equal to or worse than this one break the combo.
        /// </summary>
        private JUDGE cutJudge;

        private int endHitCount;

        public int Combo { get; private set; }

        /// <summary>
        /// 기록 초기화.
        /// </summary>
        public Record(JUDGE cutJudge, int maxNote, int maxCombo)
        {
            MAX_NOTE = maxNote;
            MAX_COMBO = maxCombo;

            Combo = 0;
            ratePoint = 0;
            scorePoint = 0;

            // A non-positive note count yields a zero share and avoids dividing by zero. With 100
            // notes the share is 3500, so Perfect gives 3500, Great about 2450, Good 1400, Bad 350
            // and Miss 0.
            double perScore = MAX_NOTE <= 0 ? 0 : MAX_SCORE / MAX_NOTE;
            JUDGE_PER_SCORE = new double[(int)JUDGE.Count];
            for(int i = 0; i < JUDGE_PER_SCORE.Length; i++)
            {
                JUDGE_PER_SCORE[i] = perScore * (JUDGE_PER_RATE[i] * 0.1f);
            }

            this.cutJudge = cutJudge;
        }

        /// <summary>
        /// 판정 추가. 노트별로 지정해서 체크.
        /// </summary>
        /// <param name="judge">노트판정 결과</param>
        /// <param name="endJudge">루프판정 기록</param>
        public void AddJudge(JUDGE judge, JUDGE endJudge)
        {
            switch (judge)
            {
                case JUDGE.Perfect:
                    noteScore.perfect++;
                    break;
                case JUDGE.Great:
                    noteScore.great++;
                    break;
                case JUDGE.Good:
                    noteScore.good++;
                    break;
                case JUDGE.Bad:
                    noteScore.bad++;
                    break;
                case JUDGE.Miss:
                    noteScore.miss++;
                    break;
            }

            // JUDGE values grow from Perfect to Miss. With cutJudge Bad, both Bad and Miss reset
            // the combo, while Perfect through Good extend it.
            if (judge >= cutJudge) Combo = 0;
            else Combo++;

            if (noteScore.highCombo < Combo)
                noteScore.highCombo = Combo;

            // Rate and score move only on notes that carry a loop-end judgment; notes without one
            // still update tallies and combo.
            if (endJudge != JUDGE.None)
            {
                endHitCount++;
                ratePoint += JUDGE_PER_RATE[(int)endJudge];
                float rateMax = endHitCount * JUDGE_PER_RATE[(int)JUDGE.Perfect];
                // Accuracy becomes a percent with two decimals. After a Perfect and a Great, 17
                // points over a maximum of 20 gives 0.85; times 10000 that is 8500, which is
                // rounded and scaled to 85.00.
                noteScore.rate = Mathf.RoundToInt(ratePoint / rateMax * 10000) * 0.01f;

                scorePoint += JUDGE_PER_SCORE[(int)endJudge];
                // Once the perfect count reaches MAX_COMBO, the score snaps to the full 350000,
                // absorbing rounding in the per-note shares.
                if(noteScore.perfect >= MAX_COMBO)
                {
                    scorePoint = MAX_SCORE;
                }

                noteScore.score = Mathf.RoundToInt((float)scorePoint);
            }
        }

        /// <summary>
        /// 기록 데이터의 베이스 데이터 추출
        /// </summary>
        /// <returns></returns>
        public ScoreBase GetScoreBase()
        {
            var output = GetCopy();

            //총 획득 점수
            output.noteScore.hitCount = output.noteScore.perfect + output.noteScore.great + output.noteScore.good;
            // Bad counts as a hit only when the cut judgment is Miss, the one value above Bad,
            // which is the case where Bad does not break the combo.
            if(cutJudge > JUDGE.Bad)
            {
                output.noteScore.hitCount += output.noteScore.bad;
            }

            // noob, chick, pro, bob, hacker, kagae
            output.rank = RANK.Noob;
            // The rank index is the first threshold the rate stays below. A rate of 85.0 gives
            // index 1, Chicken; 99.9 gives Hacker; exactly 100 gives Kagae.
            float[] gradeValue = new float[6] { 75, 86, 91, 97, 100, 200 };
            for (int i = 0; i < gradeValue.Length; i++)
            {
                if(output.noteScore.rate < gradeValue[i])
                {
                    output.rank = (RANK)i;
                    break;
                }
            }

            return output;
        }
    }

    /// <summary>
    /// 결과 데이터
    /// </summary>
    public class ResultData : ScoreBase
    {
        #region instance
        /// <summary>
        /// Points at the most recently constructed ResultData, since each constructor call
        /// overwrites it.
        /// </summary>
        public static ResultData Instance { get; private set; }
        #endregion

        /// <summary>
        /// 총 콤보
        /// </summary>
        public int maxCombo;

        /// <summary>
        /// 결과 데이터 초기화.<br/>
        /// instance는 최초 한번만 실행돼야 될수도 있어서<br/>
        /// 편하게 오버라이딩.
        /// </summary>
        public ResultData()
        {
            Instance = this;
        }

        /// <summary>
        /// 결과데이터 초기화. 빈 상태로 만듬
        /// </summary>
        public void Init()
        {
            // Resets through a fresh base so the file name and note tallies clear, with rank Noob
            // instead of None.
            ScoreBase data = new ScoreBase();
            data.rank = RANK.Noob;
            Setup(data);

            maxCombo = 0;
        }
    }
}
