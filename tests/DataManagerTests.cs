/*
 * Checks how DataManager reads protobuf table files from the two DataConfig folders: a missing
 * table throws, a persistentDataPath copy beats the StreamingAssets one, a table once read stays
 * in memory, and a full config load reports LOAD_FAILED or LOAD_COMPLETED.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using rallavio;
using UnityEngine;
using ValnoZa;
using Xunit;

public class DataManagerTests
{
    /// <summary>
    /// Writes a table whose ids count from 1, so titles "first" and "second" get ids 1 and 2; the
    /// folder is created first.
    /// </summary>
    static void Write(string path, params string[] titles)
    {
        STATIC_HELP_INFO_ARRAY table = new STATIC_HELP_INFO_ARRAY();
        for (int i = 0; i < titles.Length; i++)
            table.items.Add(new STATIC_HELP_INFO { id = i + 1, helpTitle = titles[i] });
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        using (FileStream file = File.Create(path))
            ProtoBuf.Serializer.Serialize(file, table);
    }

    [Fact]
    public void MissingTableThrowsThenHotUpdateCopyIsReadAndKept()
    {
        // A name of its own: DataManager keeps every table it reads for the rest of the process.
        const string name = "tests_help_config";
        string updated = Application.persistentDataPath + "/DataConfig/" + name + ".bytes";
        string shipped = Application.streamingAssetsPath + "/DataConfig/" + name + ".bytes";
        try
        {
            // ThrowsAny accepts any IOException subclass, such as a file-not-found error; the
            // successful read afterwards also shows that the failure was not cached.
            Assert.ThrowsAny<IOException>(() => DataManager.Instance.ReadOneDataConfig<STATIC_HELP_INFO_ARRAY>(name));

            // The copy in persistentDataPath wins over the one in StreamingAssets.
            Write(shipped, "shipped");
            Write(updated, "first", "second");
            STATIC_HELP_INFO_ARRAY table = DataManager.Instance.ReadOneDataConfig<STATIC_HELP_INFO_ARRAY>(name);
            Assert.Equal(new[] { 1, 2 }, table.items.Select(row => row.id));
            Assert.Equal(new[] { "first", "second" }, table.items.Select(row => row.helpTitle));

            File.Delete(updated);
            File.Delete(shipped);
            // Both files are gone, so getting the same object back proves the table came from
            // memory.
            Assert.Same(table, DataManager.Instance.ReadOneDataConfig<STATIC_HELP_INFO_ARRAY>(name));
        }
        finally
        {
            if (File.Exists(updated))
                File.Delete(updated);
            if (File.Exists(shipped))
                File.Delete(shipped);
        }
    }

    [Fact]
    public void ConfigLoadWithATableMissingFailsAndALaterLoadCompletes()
    {
        // One of the tables the config load reads, in neither DataConfig folder for the first load.
        string[] copies = { Application.persistentDataPath + "/DataConfig/rallavio_actor_info.bytes", Application.streamingAssetsPath + "/DataConfig/rallavio_actor_info.bytes" };
        List<int> events = new List<int>();
        LVEEventHandler heard = evt => events.Add(evt.GetKey());
        DataManager.Instance.AddListener(ConfigEvent.LOAD_COMPLETED, this, heard);
        DataManager.Instance.AddListener(ConfigEvent.LOAD_FAILED, this, heard);
        try
        {
            // The copies are renamed rather than deleted, so they can be put back.
            foreach (string copy in copies.Where(File.Exists))
                File.Move(copy, copy + ".hidden");
            DataManager.Instance.loadConfig();
        }
        finally
        {
            // Restored in finally, so a throwing load cannot leave the table hidden for other
            // tests.
            foreach (string copy in copies.Where(copy => File.Exists(copy + ".hidden")))
                File.Move(copy + ".hidden", copy);
        }
        DataManager.Instance.loadConfig();
        DataManager.Instance.DetachListener(ConfigEvent.LOAD_COMPLETED, this, heard);
        DataManager.Instance.DetachListener(ConfigEvent.LOAD_FAILED, this, heard);
        // The listener records event keys in order: one failure while the table was hidden, then
        // one completion.
        Assert.Equal(new[] { ConfigEvent.LOAD_FAILED, ConfigEvent.LOAD_COMPLETED }, events);
    }
}
