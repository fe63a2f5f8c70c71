/*
 * Applies two setting lines in turn to one settings object and checks each time that _setting
 * holds just the latest text while the other fields stay 0 or empty.
 */
using UnityEngine;
using Xunit;

public class DemoTests
{
    [Fact]
    public void UpdateSettingChangesTheSerializedSetting()
    {
        var settings = ScriptableObject.CreateInstance<SettingsScriptableObject>();
        foreach (var text in new[] { "Shadows: soft", "Bloom: on" })
        {
            settings.UpdateSetting(text);
            Assert.Equal("{\"_setting\":\"" + text + "\",\"_anotherSetting\":0,\"_andAnotherSetting\":0,\"_subSetting\":{\"name\":\"\",\"value\":0}}", JsonUtility.ToJson(settings));
        }
    }
}
