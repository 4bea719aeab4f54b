using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on a reset engine with a new, empty data folder.</summary>
public abstract class GameTest : IDisposable
{
    protected readonly string dataPath = Directory.CreateTempSubdirectory("game-test").FullName;

    protected GameTest()
    {
        Engine.Reset();
        Application.persistentDataPath = dataPath;
    }

    public void Dispose()
    {
        Engine.Reset();
        Directory.Delete(dataPath, true);
    }

    /// <summary>A new object with a tag and the component the scene would give it.</summary>
    protected static T Make<T>(string tag = "Untagged") where T : Component, new()
    {
        return new GameObject(typeof(T).Name) { tag = tag }.AddComponent<T>();
    }

    /// <summary>A prefab: kept on an inactive shelf, so only its copies run.</summary>
    protected static T Prefab<T>(T component) where T : Component
    {
        var shelf = new GameObject("prefabs");
        shelf.SetActive(false);
        component.transform.SetParent(shelf.transform);
        return component;
    }

    protected static GameObject[] Tagged(string tag) => GameObject.FindGameObjectsWithTag(tag);

    protected static int[] SavedArray(string file = "player.fun")
    {
        using FileStream fs = File.OpenRead(Path.Combine(Application.persistentDataPath, file));
        return file_store.readArray(fs);
    }
}
