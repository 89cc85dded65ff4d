// Stand-in for the ArrayTools helper script (array shuffling), written for this project.
using UnityEngine;

public static class ArrayTools
{
    /// <summary>
    /// Shuffles the array in place (Fisher-Yates, drawing from UnityEngine.Random) and returns
    /// the same array, so callers may either ignore or assign the result.
    /// </summary>
    public static T[] Shuffle<T>(T[] array)
    {
        for (int i = array.Length - 1; i > 0; i--)
        {
            int j = Random.Range(0, i + 1);
            T swap = array[i];
            array[i] = array[j];
            array[j] = swap;
        }
        return array;
    }
}
