using System;

namespace Garvidor.Enterprise.Business
{
    /// <summary>
    /// One setting of the remote configuration dump (UserServices.LoadConfig): its name and its text value.
    /// </summary>
    [Serializable]
    public class ConfigItem
    {
        public ConfigItem()
        {
        }

        public ConfigItem(string key, string value)
        {
            Key = key;
            Value = value;
        }

        public string Key { get; set; }

        public string Value { get; set; }
    }
}
