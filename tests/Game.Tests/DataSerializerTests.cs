using System;
using System.IO;
using ToolBox.Serialization;
using Xunit;

/// <summary>
/// The save job rests on DataSerializer: the articy variables in GameData must come back with
/// their exact types (articy's SetVariableByString needs them), the "remember me" profile must not
/// mix with the game's, and the cloud snapshot must restore the store (an empty one clears it).
/// </summary>
public class DataSerializerTests : IDisposable
{
    private readonly string oldPath = Environment.GetEnvironmentVariable("GAME_DATA_PATH");
    private readonly string folder = Path.Combine(Path.GetTempPath(), "DataSerializerTests_" + Guid.NewGuid().ToString("N"));

    public DataSerializerTests()
    {
        Environment.SetEnvironmentVariable("GAME_DATA_PATH", folder);
        DataSerializer.ChangeProfile(0);
    }

    public void Dispose()
    {
        DataSerializer.ChangeProfile(0);
        Environment.SetEnvironmentVariable("GAME_DATA_PATH", oldPath);
        foreach (string path in new[] { folder, folder + "_other" })
        {
            if (Directory.Exists(path))
            {
                Directory.Delete(path, true);
            }
        }
    }

    private static GameData SampleGame()
    {
        var data = new GameData { questTitle = "Titolo", questDescription = "Descrizione", currentFlowStartOnDialog = "Dlg_1" };
        data.articyVariables.Add("Chat.morgan_ChatAttiva", true);
        data.articyVariables.Add("Indicatori.alcol", 3);
        data.articyVariables.Add("Nomi.amica", "Bea");
        return data;
    }

    [Fact]
    public void ArticyVariablesComeBackWithTheirTypesFromTheSaveFile()
    {
        DataSerializer.Save<IData>("GameManager", SampleGame());

        // Another folder and back: the store is read again from the file.
        Environment.SetEnvironmentVariable("GAME_DATA_PATH", folder + "_other");
        Assert.False(DataSerializer.HasKey("GameManager"));
        Environment.SetEnvironmentVariable("GAME_DATA_PATH", folder);

        var loaded = Assert.IsType<GameData>(DataSerializer.Load<IData>("GameManager"));
        Assert.IsType<bool>(loaded.articyVariables["Chat.morgan_ChatAttiva"]);
        Assert.True((bool)loaded.articyVariables["Chat.morgan_ChatAttiva"]);
        Assert.IsType<int>(loaded.articyVariables["Indicatori.alcol"]);
        Assert.Equal(3, (int)loaded.articyVariables["Indicatori.alcol"]);
        Assert.IsType<string>(loaded.articyVariables["Nomi.amica"]);
        Assert.Equal("Bea", loaded.articyVariables["Nomi.amica"]);
        Assert.Equal("Titolo", loaded.questTitle);
        Assert.Equal("Dlg_1", loaded.currentFlowStartOnDialog);
        Assert.True(DataSerializer.TryLoad("GameManager", out GameData typed));
        Assert.Equal("Descrizione", typed.questDescription);
    }

    [Fact]
    public void ProfilesKeepTheirOwnKeys()
    {
        DataSerializer.Save("Save_Version", "1.0");
        DataSerializer.ChangeProfile(1);
        Assert.False(DataSerializer.HasKey("Save_Version"));
        DataSerializer.Save("remember", "mail@example.org");
        DataSerializer.ChangeProfile(0);

        Assert.False(DataSerializer.HasKey("remember"));
        Assert.Equal("1.0", DataSerializer.Load<string>("Save_Version"));
        DataSerializer.ChangeProfile(1);
        Assert.Equal("mail@example.org", DataSerializer.Load<string>("remember"));
    }

    [Fact]
    public void SnapshotRestoresTheStoreAndAnEmptyOneClearsIt()
    {
        DataSerializer.Save("Save_Version", "1.0");
        DataSerializer.Save<IData>("GameManager", SampleGame());
        byte[] snapshot = DataSerializer.GetSerializedData();

        DataSerializer.LoadFromExternal(new byte[] { });
        Assert.False(DataSerializer.HasKey("Save_Version"));
        Assert.False(DataSerializer.HasKey("GameManager"));

        DataSerializer.LoadFromExternal(snapshot);
        Assert.Equal("1.0", DataSerializer.Load<string>("Save_Version"));
        var loaded = Assert.IsType<GameData>(DataSerializer.Load<IData>("GameManager"));
        Assert.IsType<int>(loaded.articyVariables["Indicatori.alcol"]);
    }
}
