// 替身：HSUCF.Communication 的 T2 打包器/解包器（恒生 T2 通信库，此处无法获得）。
// 自写的简单格式：若干命名字段、若干行值，序列化进 PackerBuffer，解包器按字段名逐行读回。
// 不引用任何 WPF 类型。
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace HSUCF.Communication
{
    /// <summary>
    /// 请求打包接口（字段类型以字符代码给出）
    /// </summary>
    public interface IT2Packer
    {
        void AddField(string name, int type, int width, int scale, int value);
        void AddField(string name, int type, int width, int scale, double value);
        void AddField(string name, int type, int width, char value);
        void AddField(string name, int type, int width, string value);
        void AddField(string name, int type, byte[] value);
    }

    public interface IT2UnPacker
    {
        string GetStr(string name);
        char GetChar(string name);
        int GetInt(string name);
        double GetDouble(string name, double defaultValue);
    }

    public class T2Packer : IT2Packer, IDisposable
    {
        private readonly List<string> names = new List<string>();
        private readonly List<List<object>> rows = new List<List<object>>();

        public byte[] PackerBuffer { get; private set; }

        public void BeginPack()
        {
            names.Clear();
            rows.Clear();
            PackerBuffer = null;
        }

        public void AddFieldStr(string name, int width)
        {
            names.Add(name);
        }

        /// <summary>
        /// 按字段顺序填值，一行填满后换下一行
        /// </summary>
        public void AddValue(string value)
        {
            if (rows.Count == 0 || rows[rows.Count - 1].Count == names.Count)
                rows.Add(new List<object>());
            rows[rows.Count - 1].Add(value);
        }

        public void AddField(string name, int type, int width, int scale, int value)
        {
            AddSingle(name, value.ToString(CultureInfo.InvariantCulture));
        }

        public void AddField(string name, int type, int width, int scale, double value)
        {
            AddSingle(name, value.ToString("R", CultureInfo.InvariantCulture));
        }

        public void AddField(string name, int type, int width, char value)
        {
            AddSingle(name, value == '\0' ? "" : value.ToString());
        }

        public void AddField(string name, int type, int width, string value)
        {
            AddSingle(name, value);
        }

        public void AddField(string name, int type, byte[] value)
        {
            AddSingle(name, value);
        }

        // 请求式打包：字段与值一并加入第一行
        private void AddSingle(string name, object value)
        {
            names.Add(name);
            if (rows.Count == 0)
                rows.Add(new List<object>());
            rows[0].Add(value);
        }

        public void EndPack()
        {
            using (var stream = new MemoryStream())
            using (var writer = new BinaryWriter(stream))
            {
                writer.Write(names.Count);
                foreach (var name in names)
                    writer.Write(name);
                writer.Write(rows.Count);
                foreach (var row in rows)
                {
                    for (int i = 0; i < names.Count; i++)
                    {
                        object value = i < row.Count ? row[i] : null;
                        var bytes = value as byte[];
                        if (bytes != null)
                        {
                            writer.Write((byte)2);
                            writer.Write(bytes.Length);
                            writer.Write(bytes);
                        }
                        else if (value != null)
                        {
                            writer.Write((byte)1);
                            writer.Write((string)value);
                        }
                        else
                        {
                            writer.Write((byte)0);
                        }
                    }
                }
                writer.Flush();
                PackerBuffer = stream.ToArray();
            }
        }

        public void Dispose()
        {
        }
    }

    public class T2UnPacker : IT2UnPacker
    {
        private readonly List<string> names = new List<string>();
        private readonly List<object[]> rows = new List<object[]>();
        private int current;

        public T2UnPacker(byte[] buffer)
        {
            using (var reader = new BinaryReader(new MemoryStream(buffer)))
            {
                int fieldCount = reader.ReadInt32();
                for (int i = 0; i < fieldCount; i++)
                    names.Add(reader.ReadString());
                int rowCount = reader.ReadInt32();
                for (int r = 0; r < rowCount; r++)
                {
                    var row = new object[fieldCount];
                    for (int i = 0; i < fieldCount; i++)
                    {
                        byte kind = reader.ReadByte();
                        if (kind == 2)
                            row[i] = reader.ReadBytes(reader.ReadInt32());
                        else if (kind == 1)
                            row[i] = reader.ReadString();
                    }
                    rows.Add(row);
                }
            }
        }

        /// <summary>
        /// 当前行已越过最后一行
        /// </summary>
        public bool EOF { get { return current >= rows.Count; } }

        public void Next()
        {
            current++;
        }

        private object Get(string name)
        {
            int index = names.IndexOf(name);
            return index < 0 || EOF ? null : rows[current][index];
        }

        public string GetStr(string name)
        {
            return Get(name) as string;
        }

        public char GetChar(string name)
        {
            string value = GetStr(name);
            return string.IsNullOrEmpty(value) ? '\0' : value[0];
        }

        public int GetInt(string name)
        {
            int value;
            return int.TryParse(GetStr(name), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        public double GetDouble(string name, double defaultValue)
        {
            double value;
            return double.TryParse(GetStr(name), NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        public byte[] GetRaw(string name)
        {
            return Get(name) as byte[];
        }
    }
}
