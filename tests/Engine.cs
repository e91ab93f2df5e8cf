/*
 * Test helpers: Log redirects Console.Out to a StringWriter, returning every Debug.Log line the
 * action writes and restoring the writer even if it throws. Parallel runs are off because the
 * tests share static state, Console.Out among it; NewSound adds the AudioSource before
 * SoundManagerScript, whose Awake looks it up.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Engine
{
    public static string Log(Action action)
    {
        TextWriter output = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(output);
        }
        return log.ToString();
    }

    public static T Add<T>(string name) where T : Component, new()
    {
        return new GameObject(name).AddComponent<T>();
    }

    public static AdsManager NewAds(bool unityInitialised)
    {
        AdsManager.instance = null;
        Advertisement.isInitialized = unityInitialised;
        return Add<AdsManager>("Ads Manager");
    }

    public static void NewSound()
    {
        GameObject sound = new GameObject("Sound Manager");
        sound.AddComponent<AudioSource>();
        sound.AddComponent<SoundManagerScript>();
    }
}
