/*
 * Reads tab-separated text tables from Resources and turns each data row into an object of a given
 * type by setting the public fields named in the header row. ReadRows splits the file into rows,
 * Load maps columns to fields, and Parse converts each cell by field type.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

namespace GameData
{
    // 데이터 테이블(Resources/Data/이름.txt): 탭으로 나눈 줄, 첫 줄은 필드 이름, 배열 필드는 '|'로 나눈다.
    public static class TableLoader
    {
        public static List<string[]> ReadRows(string name)
        {
            var rows = new List<string[]>();
            TextAsset asset = Resources.Load<TextAsset>("Data/" + name);
            foreach (string line in asset.text.Split('\n'))
            {
                // Trims the carriage return left by Windows line endings and skips blank lines, so
                // a trailing newline adds no row.
                string row = line.TrimEnd('\r');
                if (row.Length > 0)
                    rows.Add(row.Split('\t'));
            }
            return rows;
        }

        public static List<T> Load<T>(string name)
        {
            List<string[]> rows = ReadRows(name);
            // Column order comes from the header row, so cell j of every row goes to the field
            // named in column j.
            FieldInfo[] fields = Array.ConvertAll(rows[0], column => typeof(T).GetField(column));
            var list = new List<T>();
            for (int i = 1; i < rows.Count; i++)
            {
                object item = Activator.CreateInstance(typeof(T));
                for (int j = 0; j < fields.Length; j++)
                {
                    fields[j].SetValue(item, Parse(fields[j].FieldType, rows[i][j]));
                }
                list.Add((T)item);
            }
            return list;
        }

        private static object Parse(Type type, string text)
        {
            // Arrays recurse per element, so "1|2|3" for an int[] field becomes {1, 2, 3}.
            if (type.IsArray)
            {
                string[] parts = text.Split('|');
                Array array = Array.CreateInstance(type.GetElementType(), parts.Length);
                for (int i = 0; i < parts.Length; i++)
                    array.SetValue(Parse(type.GetElementType(), parts[i]), i);
                return array;
            }
            if (type.IsEnum)
                return Enum.Parse(type, text);
            // Enums parse by name, and other types use invariant culture, so decimals use a dot.
            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }
    }
}
