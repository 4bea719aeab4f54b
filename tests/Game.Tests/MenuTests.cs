using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void PlayerDataSavesTheTextFieldToLoadData()
    {
        var data = Make<Player_data>();
        data.tf = Make<Text>();
        data.tf.text = "Ada";
        Engine.Step();
        data.Save();
        Assert.Equal("Ada", File.ReadAllText(Path.Combine(dataPath, "load.data")));
        data.tf.text = "Grace Hopper";
        Engine.Step();
        data.Save();
        Assert.Equal("Grace Hopper", File.ReadAllText(Path.Combine(dataPath, "load.data")));
    }
}
