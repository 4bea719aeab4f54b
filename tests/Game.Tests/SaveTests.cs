/*
 * Checks the two save stores: file_store's five-int static array kept in player.fun and
 * File_system's three-int array kept in Game_data.data. Files are read back through SavedArray and
 * compared with the in-memory arrays.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class SaveTests : GameTest
{
    [Fact]
    public void SaveStoreStartsAFileAndAdvancesTheLevel()
    {
        // Making a file_store and stepping once creates a 24-byte player.fun whose values read
        // back as 3, 3, 6, 0, 0.
        Make<file_store>();
        Engine.Step();
        byte[] bytes = File.ReadAllBytes(Path.Combine(dataPath, "player.fun"));
        Assert.Equal(24, bytes.Length);
        Assert.Equal(new[] { 3, 3, 6, 0, 0 }, SavedArray());

        // save_data raises element 0 by one and lifts element 1 to at least that value: 3,3
        // becomes 4,4 and 4,5 becomes 5,5. An element 0 of 6 is written as 3, with element 1 left
        // at 5.
        file_store.save_data();
        Assert.Equal(new[] { 4, 4, 6, 0, 0 }, file_store.ar);
        file_store.ar = new[] { 4, 5, 6, 30, 1 };
        file_store.save_data();
        file_store.load_data();
        Assert.Equal(new[] { 5, 5, 6, 30, 1 }, file_store.ar);
        file_store.ar[0] = 6;
        file_store.save_data();
        Assert.Equal(new[] { 3, 5, 6, 30, 1 }, SavedArray());
    }

    [Fact]
    public void SaveChangesKeepsCoinsAndDeathsAndACutFileLeavesThemLoaded()
    {
        file_store.ar = new[] { 4, 4, 6, 0, 0 };
        file_store.createFile();
        file_store.ar[3] = 20;
        file_store.ar[4] = 2;
        // savechanges stores the new values in elements 3 and 4 without moving element 0, unlike
        // save_data.
        file_store.savechanges();
        file_store.load_data();
        Assert.Equal(new[] { 4, 4, 6, 20, 2 }, file_store.ar);

        string path = Path.Combine(dataPath, "player.fun");
        // A file cut to 10 bytes, and then a 4-byte file, both fail to load. SavedArray gives null
        // and load_data leaves the in-memory array as it was.
        File.WriteAllBytes(path, File.ReadAllBytes(path)[..10]);
        file_store.load_data();
        Assert.Null(SavedArray());
        Assert.Equal(new[] { 4, 4, 6, 20, 2 }, file_store.ar);
        File.WriteAllBytes(path, new byte[] { 255, 255, 255, 255 });
        file_store.load_data();
        Assert.Null(SavedArray());
        Assert.Equal(new[] { 4, 4, 6, 20, 2 }, file_store.ar);
    }

    [Fact]
    public void GameDataStoreStartsAtOneOneZeroAndKeepsChanges()
    {
        // With the array null, Load_data creates Game_data.data holding 1, 1, 0. The third value
        // then round-trips through Save_data and Load_data.
        File_system.a = null;
        File_system.Load_data();
        Assert.Equal(new[] { 1, 1, 0 }, SavedArray("Game_data.data"));

        File_system.a[2] = 7;
        File_system.Save_data();
        File_system.a = null;
        File_system.Load_data();
        Assert.Equal(new[] { 1, 1, 7 }, File_system.a);
    }
}
