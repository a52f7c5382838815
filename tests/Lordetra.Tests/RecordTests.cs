/*
 * Tests that drive Record through AddJudge, then check the ScoreBase that GetScoreBase returns,
 * its comparison and subtraction operators, the carry-over from the old save format, and the
 * ResultData instance and its Init. Each test builds its play with the Play helpers, so every
 * judgement is also the end-of-loop judgement unless a test calls AddJudge itself. The expected
 * counts, combos, rates, scores and ranks are fixed numbers worked out for each short sequence of
 * judgements.
 */
using Lordetra.OldUserRecord;
using Lordetra.UserRecord;
using Xunit;
using Record = Lordetra.UserRecord.Record;

public class RecordTests
{
    /// <summary>
    /// A play of the given judgements, each also its end-of-loop judgement.
    /// </summary>
    static Record Play(JUDGE cutJudge, int maxNote, int maxCombo, params JUDGE[] judges)
    {
        var record = new Record(cutJudge, maxNote, maxCombo);
        foreach (JUDGE judge in judges)
        {
            record.AddJudge(judge, judge);
        }
        return record;
    }

    static Record Play(JUDGE cutJudge, params JUDGE[] judges)
    {
        // Sets both the note count and the max combo to the number of judgements, so a play of
        // three judgements is scored as a three-note chart.
        return Play(cutJudge, judges.Length, judges.Length, judges);
    }

    [Fact]
    public void AddJudgeKeepsCountsComboRateAndScore()
    {
        Record record = Play(JUDGE.Miss, JUDGE.Perfect, JUDGE.Great, JUDGE.Good, JUDGE.Miss);

        Assert.Equal((1, 1, 1, 0, 1), (record.noteScore.perfect, record.noteScore.great, record.noteScore.good, record.noteScore.bad, record.noteScore.miss));
        // The closing Miss reaches the cut judgement and breaks the combo, so Combo ends at 0. The
        // run of Perfect, Great and Good stays recorded as the high combo of 3.
        Assert.Equal(0, record.Combo);
        Assert.Equal(3, record.noteScore.highCombo);
        Assert.Equal(52.5f, record.noteScore.rate, 2);
        Assert.Equal(183750, record.noteScore.score);
    }

    [Fact]
    public void GetScoreBaseGivesHitCountAndRank()
    {
        ScoreBase result = Play(JUDGE.Miss, JUDGE.Perfect, JUDGE.Great, JUDGE.Good, JUDGE.Miss).GetScoreBase();

        Assert.Equal(3, result.noteScore.hitCount);
        Assert.Equal(RANK.Noob, result.rank);
    }

    [Fact]
    public void JudgesFullComboPerfectAndNooo()
    {
        ScoreBase missed = Play(JUDGE.Miss, JUDGE.Perfect, JUDGE.Great, JUDGE.Bad, JUDGE.Miss).GetScoreBase();
        Assert.False(missed.IsFullCombo(false));
        Assert.True(missed.IsArchiveNooo(false));
        Assert.False(missed.IsArchiveNooo(true));
        Assert.False(missed.IsPerfect());

        ScoreBase perfect = Play(JUDGE.Miss, JUDGE.Perfect, JUDGE.Perfect).GetScoreBase();
        Assert.True(perfect.IsPerfect());
        Assert.True(perfect.IsFullCombo(true));
    }

    [Fact]
    public void ComparesAndSubtractsResults()
    {
        ScoreBase better = Play(JUDGE.Miss, JUDGE.Perfect, JUDGE.Perfect).GetScoreBase();
        better.rootFileName = "song";
        ScoreBase worse = Play(JUDGE.Miss, JUDGE.Perfect, JUDGE.Miss).GetScoreBase();

        // Two Perfects against a Perfect and a Miss, so the first result must rank above the
        // second under both operators.
        Assert.True(better > worse);
        Assert.True(worse < better);
        Assert.False(better < worse);

        // Counts, rate and score are subtracted. The asserts expect rank to fall back to Noob and
        // rootFileName to be empty, even though better has a file name.
        ScoreBase difference = better - worse;
        Assert.Equal(RANK.Noob, difference.rank);
        Assert.Equal(string.Empty, difference.rootFileName);
        Assert.Equal((1, -1, 1), (difference.noteScore.perfect, difference.noteScore.miss, difference.noteScore.hitCount));
        Assert.Equal(50f, difference.noteScore.rate, 2);
        Assert.Equal(175000, difference.noteScore.score);
    }

    [Fact]
    public void CarriesOldHighScoreOver()
    {
        var old = new OldHighScoreData.OldHighScoreRecord()
        {
            rank = RANK.Chicken,
            noteScore = new int[] { 5, 4, 3, 2, 1 },
            rate = 81.5f,
            score = 250000
        };

        // The old array is read in JUDGE order, so 5, 4, 3, 2, 1 become perfect, great, good, bad
        // and miss.
        var score = new ScoreBase("song", old);

        Assert.Equal("song", score.rootFileName);
        Assert.Equal(RANK.Chicken, score.rank);
        Assert.Equal((5, 4, 3, 2, 1), (score.noteScore.perfect, score.noteScore.great, score.noteScore.good, score.noteScore.bad, score.noteScore.miss));
        Assert.Equal(81.5f, score.noteScore.rate);
        Assert.Equal(250000, score.noteScore.score);
    }

    [Fact]
    public void ResultDataIsTheLastMadeAndInitEmptiesIt()
    {
        // The first instance is thrown away. Instance must point at the most recently built
        // ResultData, not the first one.
        new ResultData();
        var result = new ResultData();
        Assert.Same(result, ResultData.Instance);

        result.Setup(Play(JUDGE.Miss, JUDGE.Perfect).GetScoreBase());
        result.rootFileName = "song";
        result.maxCombo = 1;
        // Init must undo both the Setup call and the fields set by hand afterward.
        result.Init();

        Assert.Equal(RANK.Noob, result.rank);
        Assert.Equal(string.Empty, result.rootFileName);
        Assert.Equal(default(RecordNote), result.noteScore);
        Assert.Equal(0, result.maxCombo);
    }

    [Fact]
    public void ComboBreaksAtAndPastCutJudgeAndHighComboStays()
    {
        JUDGE[] judges = { JUDGE.Perfect, JUDGE.Perfect, JUDGE.Bad, JUDGE.Perfect };

        Record cutAtBad = Play(JUDGE.Bad, judges);
        // With the cut at Bad, the Bad resets the combo: Perfect, Perfect gives 2, Bad gives 0,
        // then Perfect gives 1. High combo keeps 2. With the cut at Miss, the Bad is not a break,
        // so all four notes chain.
        Assert.Equal((1, 2), (cutAtBad.Combo, cutAtBad.noteScore.highCombo));

        Record cutAtMiss = Play(JUDGE.Miss, judges);
        Assert.Equal((4, 4), (cutAtMiss.Combo, cutAtMiss.noteScore.highCombo));
    }

    [Fact]
    public void NoEndJudgeChangesCountsAndComboOnly()
    {
        var record = new Record(JUDGE.Miss, 2, 2);
        // JUDGE.None as the end judgement counts the Perfect and adds to the combo, but leaves
        // rate and score at zero.
        record.AddJudge(JUDGE.Perfect, JUDGE.None);
        Assert.Equal((1, 1, 0f, 0), (record.noteScore.perfect, record.Combo, record.noteScore.rate, record.noteScore.score));

        // Only the one end-of-loop judgement counts toward the rate: Great alone is 70.00.
        record.AddJudge(JUDGE.Great, JUDGE.Great);
        Assert.Equal(70f, record.noteScore.rate, 2);
        Assert.Equal(122500, record.noteScore.score);
    }

    [Fact]
    public void RateIsRoundedToTwoDecimals()
    {
        // Good, Bad and Miss give 5 out of 30, which is 16.666...
        Record record = Play(JUDGE.Miss, JUDGE.Good, JUDGE.Bad, JUDGE.Miss);
        Assert.Equal(16.67f, record.noteScore.rate, 4);
    }

    [Fact]
    public void ScoreIsPinnedAtMaxComboAndNoNotesScoreZero()
    {
        // Four notes are claimed but max combo is 2. Two Perfects still give 350000.
        Assert.Equal(350000, Play(JUDGE.Miss, 4, 2, JUDGE.Perfect, JUDGE.Perfect).noteScore.score);
        // A zero note count must give a score of 0, whatever the judgement.
        Assert.Equal(0, Play(JUDGE.Miss, 0, 2, JUDGE.Great).noteScore.score);
    }

    [Fact]
    public void HitCountTakesBadOnlyWhenCutIsMiss()
    {
        // Hit count drops the Bad when the cut is at Bad, giving 1. At Miss it keeps it, giving 2.
        Assert.Equal(1, Play(JUDGE.Bad, JUDGE.Perfect, JUDGE.Bad).GetScoreBase().noteScore.hitCount);
        Assert.Equal(2, Play(JUDGE.Miss, JUDGE.Perfect, JUDGE.Bad).GetScoreBase().noteScore.hitCount);
    }

    [Theory]
    [InlineData(RANK.Kagae, JUDGE.Perfect)]
    [InlineData(RANK.Chicken, JUDGE.Perfect, JUDGE.Perfect, JUDGE.Perfect, JUDGE.Miss)]
    public void RankFollowsRateThresholds(RANK rank, params JUDGE[] judges)
    {
        Assert.Equal(rank, Play(JUDGE.Miss, judges).GetScoreBase().rank);
    }

    [Fact]
    public void FullComboAndNoooDependOnPlusMode()
    {
        // With no Miss, this play is a full combo outside plus mode. In plus mode its single Bad
        // breaks the full combo and counts as the one break for nooo.
        ScoreBase result = Play(JUDGE.Bad, JUDGE.Perfect, JUDGE.Bad, JUDGE.Perfect).GetScoreBase();

        Assert.True(result.IsFullCombo(false));
        Assert.False(result.IsFullCombo(true));
        Assert.True(result.IsArchiveNooo(true));
        Assert.False(result.IsArchiveNooo(false));
    }
}
