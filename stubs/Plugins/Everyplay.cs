// Stand-in for the Everyplay gameplay-recording plugin (Everyplay and its EveryplayTest component), written for this project.
using UnityEngine;

/// <summary>Keeps a recording flag; nothing is captured, and replaying only logs.</summary>
public static class Everyplay
{
    private static bool recording;
    private static bool hasRecording;

    public static void StartRecording()
    {
        recording = true;
        Debug.Log("Everyplay: recording started");
    }

    public static void StopRecording()
    {
        if (recording)
        {
            hasRecording = true;
        }
        recording = false;
        Debug.Log("Everyplay: recording stopped");
    }

    public static void PlayLastRecording()
    {
        Debug.Log(hasRecording ? "Everyplay: playing the last recording" : "Everyplay: no recording to play");
    }
}

/// <summary>The plugin's test component; empty here.</summary>
public class EveryplayTest : MonoBehaviour
{
}
