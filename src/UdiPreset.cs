using System;

namespace PritaVan
{
    /// <summary>
    /// A named group of users or messages. The value holds the items one after another, each
    /// padded to the item length of its type, as PresetItemLayout.getAllItems builds it.
    /// </summary>
    public class UdiPreset
    {
        public string name;
        public string value;
        public DateTime date;

        public UdiPreset(string name, string value, DateTime date)
        {
            this.name = name;
            this.value = value;
            this.date = date;
        }

        public UdiPreset(UdiPreset preset) : this(preset.name, preset.value, preset.date)
        {
        }

        public string[] GetItems(PresetType type)
        {
            int itemLength;
            switch (type)
            {
                case PresetType.User:
                    itemLength = Common.UserMaxStringLength;
                    break;
                case PresetType.Message:
                    itemLength = Common.MessageMaxStringLength;
                    break;
                case PresetType.none:
                default:
                    throw new ArgumentOutOfRangeException("type");
            }

            // A shorter last piece is still an item.
            string[] items = new string[(value.Length + itemLength - 1) / itemLength];
            for (int i = 0; i < items.Length; i++)
            {
                items[i] = value.Substring(i * itemLength, Math.Min(itemLength, value.Length - i * itemLength));
            }
            return items;
        }

        public int GetNumOfItems(PresetType type)
        {
            return GetItems(type).Length;
        }
    }
}
