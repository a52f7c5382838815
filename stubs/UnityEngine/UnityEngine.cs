// A plain stand-in for the Unity engine, not the engine itself. It holds only the members that
// the scripts under src/ use, so that they build and run as a library outside Unity.
using System;

namespace UnityEngine
{
    public static class Mathf
    {
        /// <summary>
        /// Rounds to the nearest integer.
        /// </summary>
        public static int RoundToInt(float f)
        {
            return (int)Math.Round(f);
        }
    }

    public class RectTransform
    {
    }
}
