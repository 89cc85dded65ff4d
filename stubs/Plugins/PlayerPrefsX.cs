// Stand-in for the PlayerPrefsX script (PlayerPrefs extensions for bools and arrays), written for this project.
using System;
using System.Text;
using UnityEngine;

/// <summary>
/// Bools and bool/int arrays kept in PlayerPrefs. A bool is an int 1 or 0; a bool array is a
/// string of '1' and '0', one per element; an int array is its numbers separated by commas. An
/// empty array is stored as an empty string, so it is told apart from a missing key.
/// </summary>
public static class PlayerPrefsX
{
    public static void SetBool(string name, bool value)
    {
        PlayerPrefs.SetInt(name, value ? 1 : 0);
    }

    public static bool GetBool(string name)
    {
        return PlayerPrefs.GetInt(name, 0) == 1;
    }

    public static void SetBoolArray(string key, bool[] boolArray)
    {
        StringBuilder text = new StringBuilder(boolArray.Length);
        foreach (bool value in boolArray)
        {
            text.Append(value ? '1' : '0');
        }
        PlayerPrefs.SetString(key, text.ToString());
    }

    /// <summary>A missing or unreadable key gives an empty array.</summary>
    public static bool[] GetBoolArray(string key)
    {
        return GetBoolArray(key, false, 0);
    }

    /// <summary>A missing or unreadable key gives defaultSize elements set to defaultValue.</summary>
    public static bool[] GetBoolArray(string key, bool defaultValue, int defaultSize)
    {
        if (PlayerPrefs.HasKey(key))
        {
            string text = PlayerPrefs.GetString(key);
            bool[] values = new bool[text.Length];
            bool valid = true;
            for (int i = 0; i < text.Length && valid; i++)
            {
                valid = text[i] == '0' || text[i] == '1';
                values[i] = text[i] == '1';
            }
            if (valid)
            {
                return values;
            }
            Debug.LogError("PlayerPrefsX: " + key + " does not hold a bool array");
        }
        return Filled(defaultValue, defaultSize);
    }

    public static void SetIntArray(string key, int[] intArray)
    {
        string[] parts = new string[intArray.Length];
        for (int i = 0; i < intArray.Length; i++)
        {
            parts[i] = intArray[i].ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        PlayerPrefs.SetString(key, string.Join(",", parts));
    }

    /// <summary>A missing or unreadable key gives defaultSize elements set to defaultValue.</summary>
    public static int[] GetIntArray(string key, int defaultValue, int defaultSize)
    {
        if (PlayerPrefs.HasKey(key))
        {
            string text = PlayerPrefs.GetString(key);
            if (text.Length == 0)
            {
                return new int[0];
            }
            string[] parts = text.Split(',');
            int[] values = new int[parts.Length];
            bool valid = true;
            for (int i = 0; i < parts.Length && valid; i++)
            {
                valid = int.TryParse(parts[i], System.Globalization.NumberStyles.Integer,
                    System.Globalization.CultureInfo.InvariantCulture, out values[i]);
            }
            if (valid)
            {
                return values;
            }
            Debug.LogError("PlayerPrefsX: " + key + " does not hold an int array");
        }
        return Filled(defaultValue, defaultSize);
    }

    private static T[] Filled<T>(T value, int size)
    {
        T[] values = new T[Math.Max(size, 0)];
        for (int i = 0; i < values.Length; i++)
        {
            values[i] = value;
        }
        return values;
    }
}
