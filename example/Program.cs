// Plays the engine's part: each argument is one note's judgement (Perfect, Great, Good, Bad or
// Miss), also taken as its end-of-loop judgement. The play is scored and its result printed.
using System;
using Lordetra.UserRecord;

var record = new Record(JUDGE.Miss, args.Length, args.Length);
foreach (string arg in args)
{
    if (!Enum.TryParse(arg, true, out JUDGE judge) || judge <= JUDGE.None || judge >= JUDGE.Count)
    {
        Console.Error.WriteLine($"not a judgement: {arg} (Perfect, Great, Good, Bad or Miss)");
        return 1;
    }
    record.AddJudge(judge, judge);
}

ScoreBase result = record.GetScoreBase();
RecordNote note = result.noteScore;
Console.WriteLine($"perfect {note.perfect}, great {note.great}, good {note.good}, bad {note.bad}, miss {note.miss}");
Console.WriteLine($"high combo {note.highCombo}, hit count {note.hitCount}");
Console.WriteLine($"rate {note.rate}, score {note.score}, rank {result.rank}");
Console.WriteLine($"full combo {result.IsFullCombo(false)}, perfect {result.IsPerfect()}, nooo {result.IsArchiveNooo(false)}");
return 0;
