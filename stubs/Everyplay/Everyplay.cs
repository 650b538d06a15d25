// Stands in for the Everyplay SDK's device checks: there is no recorder here, so replays are
// unsupported until a test says otherwise; the core count is the host's.
using System;
using UnityEngine;

public static class Everyplay
{
    public static bool supported, recordingSupported;
    public static int processorCount = Environment.ProcessorCount;

    static Everyplay()
    {
        Time.Resetting += () => { supported = recordingSupported = false; processorCount = Environment.ProcessorCount; };
    }

    public static bool IsSupported() { return supported; }

    public static bool IsRecordingSupported() { return recordingSupported; }

    public static bool IsSingleCoreDevice() { return processorCount == 1; }
}
