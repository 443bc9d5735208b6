// 替身：HSUF.Framework 的本地数据字典（恒生 HSUF 客户端框架，此处无法获得）。
// 从 UfcDictionary.txt 读入：每行 字典项<TAB>子项<TAB>说明，保持存储顺序。不引用任何 WPF 类型。
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace HSUF.Framework.Models.LocalStorage
{
    public class UfcDictionaryItem
    {
        public string SubEntry { get; set; }

        public string DictPrompt { get; set; }
    }

    public class UfcDictionary
    {
        private readonly List<KeyValuePair<string, UfcDictionaryItem>> items = new List<KeyValuePair<string, UfcDictionaryItem>>();

        public UfcDictionary(string path)
        {
            foreach (var line in File.ReadLines(path))
            {
                var parts = line.Split('\t');
                if (parts.Length < 3 || line.StartsWith("#"))
                    continue;
                items.Add(new KeyValuePair<string, UfcDictionaryItem>(parts[0],
                    new UfcDictionaryItem { SubEntry = parts[1], DictPrompt = parts[2] }));
            }
        }

        /// <summary>
        /// 取字典项下的一个子项，没有则为 null
        /// </summary>
        public UfcDictionaryItem GetSysDictionaryByDictEntry(string dictEntry, string subEntry)
        {
            return items.Where(p => p.Key == dictEntry && p.Value.SubEntry == subEntry).Select(p => p.Value).FirstOrDefault();
        }

        /// <summary>
        /// 取字典项下除 excludeSubEntries 以外的全部子项
        /// </summary>
        public List<UfcDictionaryItem> GetSysDictionaryByDictEntry(string dictEntry, string[] excludeSubEntries)
        {
            return items.Where(p => p.Key == dictEntry && !excludeSubEntries.Contains(p.Value.SubEntry)).Select(p => p.Value).ToList();
        }
    }
}
