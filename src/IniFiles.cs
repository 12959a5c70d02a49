using System;
using System.Collections.Generic;
using System.IO;


namespace    DH_LED_Player
{
    public class IniFiles                                   //INI配置文件读写（[节] 键=值 文本文件）
    {
        private string FileName;                            //配置文件全路径

        public IniFiles(string AFileName)
        {
            FileName = Path.GetFullPath(AFileName);
        }

        public string ReadString(string Section, string Ident, string Default)
        {
            List<string> lines = ReadLines();
            int index = FindIdent(lines, Section, Ident);
            if (index < 0) return Default;                  //文件、节或键不存在时返回缺省值
            return lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
        }

        public int ReadInteger(string Section, string Ident, int Default)
        {
            int value;
            if (int.TryParse(ReadString(Section, Ident, ""), out value)) return value;
            return Default;
        }

        public void WriteString(string Section, string Ident, string Value)
        {
            List<string> lines = ReadLines();
            int index = FindIdent(lines, Section, Ident);
            if (index >= 0) lines[index] = Ident + "=" + Value;     //替换已有的键
            else
            {
                int start = FindSection(lines, Section);
                if (start < 0)                                      //新建节
                {
                    lines.Add("[" + Section + "]");
                    start = lines.Count - 1;
                }
                int end = start + 1;
                while (end < lines.Count && !lines[end].Trim().StartsWith("[")) end++;
                while (end > start + 1 && lines[end - 1].Trim() == "") end--;
                lines.Insert(end, Ident + "=" + Value);             //节末尾加入新键
            }
            File.WriteAllLines(FileName, lines.ToArray());
        }

        public void WriteInteger(string Section, string Ident, int Value)
        {
            WriteString(Section, Ident, Value.ToString());
        }

        private List<string> ReadLines()
        {
            if (!File.Exists(FileName)) return new List<string>();
            return new List<string>(File.ReadAllLines(FileName));
        }

        private int FindSection(List<string> lines, string Section)
        {
            for (int i = 0; i < lines.Count; i++)
                if (string.Equals(lines[i].Trim(), "[" + Section + "]", StringComparison.OrdinalIgnoreCase)) return i;
            return -1;
        }

        private int FindIdent(List<string> lines, string Section, string Ident)
        {
            int start = FindSection(lines, Section);
            if (start < 0) return -1;
            for (int i = start + 1; i < lines.Count && !lines[i].Trim().StartsWith("["); i++)
            {
                int pos = lines[i].IndexOf('=');
                if (pos > 0 && string.Equals(lines[i].Substring(0, pos).Trim(), Ident, StringComparison.OrdinalIgnoreCase)) return i;
            }
            return -1;
        }
    }
}
