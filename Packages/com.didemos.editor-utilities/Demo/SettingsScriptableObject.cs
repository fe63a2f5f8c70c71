using UnityEngine;

/// <summary> Sample scriptable object class to demo editor utilities. </summary>
public class SettingsScriptableObject : ScriptableObject
{
    /// <summary>
    /// SerializeField lets Unity save and show these private fields.
    /// </summary>
    [SerializeField]
    private string _setting;

    [SerializeField]
    private int _anotherSetting;

    [SerializeField]
    private float _andAnotherSetting;

    /// <summary>
    /// Without Serializable, Unity would skip _subSetting when saving the asset.
    /// </summary>
    [System.Serializable]
    private struct SubSetting
    {
        public string name;
        public int value;
    }

    [SerializeField]
    private SubSetting _subSetting;

    /// <summary> Updates the serialized value </summary>
    /// <remarks> Changes will not be automatically serialized. </remarks>
    public void UpdateSetting(string newSetting)
    {
        _setting = newSetting;
    }
}
