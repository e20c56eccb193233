/*
 * Loads a key-to-text table for one language the first time it is needed and looks texts up by
 * key. Language is read only at that moment, so later changes affect fonts but not loaded text.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace HDTextLanguage
{
    // 텍스트 테이블(Resources/Data/Text_언어)과 언어별 폰트.
    public class TextManager
    {
        private static TextManager _instance;
        private readonly Dictionary<string, string> m_vTextData = new Dictionary<string, string>();

        public string Language = "English";

        public static TextManager instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new TextManager();
                    _instance.LoadText();
                }
                return _instance;
            }
        }

        private void LoadText()
        {
            foreach (string[] row in GameData.TableLoader.ReadRows("Text_" + Language).Skip(1))
            {
                // The first column is the key and the second is the text. A literal backslash-n
                // becomes a line break, and a repeated key keeps the later row.
                m_vTextData[row[0]] = row[1].Replace("\\n", "\n");
            }
        }

        // 없는 키는 키 그대로 돌려준다.
        public string GetText(string key)
        {
            string text;
            return m_vTextData.TryGetValue(key, out text) ? text : key;
        }

        public void SetFont(UILabel label)
        {
            label.trueTypeFont = "Font_" + Language;
        }
    }
}
