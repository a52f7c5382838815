using Lordetra.UserRecord;

namespace Lordetra.Extensions
{
    public static class RecordNoteExtensions
    {
        /// <summary>
        /// Sets the hit counts from the old format's array, indexed by JUDGE.
        /// </summary>
        public static void Convert(this ref RecordNote note, int[] noteScore)
        {
            note.perfect = noteScore[(int)JUDGE.Perfect];
            note.great = noteScore[(int)JUDGE.Great];
            note.good = noteScore[(int)JUDGE.Good];
            note.bad = noteScore[(int)JUDGE.Bad];
            note.miss = noteScore[(int)JUDGE.Miss];
        }
    }
}
