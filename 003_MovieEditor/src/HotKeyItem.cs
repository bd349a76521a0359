/*
 * Describes one editor hotkey and keeps three forms of the same key in step. The packed code used
 * in EditorLayer's table is key << 3 plus Ctrl, Alt and Shift bits. The Windows-style code has the
 * key in the low 16 bits and modifier flags in the high 16. The third form is display text. The
 * private flag struct holds the decoded key and modifiers and converts between these forms;
 * SetHotKeyFlag, SetWindowsKeyCode and GenerateDescription each load it from one form and refresh
 * the others. ToString yields the tab-separated line that EditorLayer saves and reloads.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Drawing.Imaging;
using System.Numerics;
using System.Windows.Threading;
using System.Windows.Controls;
using sysIO = System.IO;


namespace MovieEditor
{
    public class HotKeyItem
    {
        public HotKeyItem()
        {
        }

        private string m_strName = string.Empty;
        public string Name 
        { 
            get { return m_strName; }
            set { m_strName = value; }
        }

        private string m_strEnglishName = string.Empty;
        public string EnglishName 
        {
            get { return m_strEnglishName; }
            set { m_strEnglishName = value; }
        }

        private string m_strDescription = string.Empty;
        public string Description
        {
            get { return m_strDescription; }
            set { m_strDescription = value; }
        }

        private EnumHotKeyType m_hotKeyType;

        /// <summary>
        /// Packed code: key &lt;&lt; 3, then Ctrl, Alt and Shift in bits 2, 1 and 0.
        /// </summary>
        private int m_nHotKey;
        public int HotKey
        {
            get { return m_nHotKey; }
            set { m_nHotKey = value; }
        }

        /// <summary>
        /// A second packed code mapped to the same action. Values of 0 or less mean none and are
        /// not added to the table.
        /// </summary>
        private int m_nHotKeyCombination;
        public int HotKeyCombination
        {
            get { return m_nHotKeyCombination; }
            set { m_nHotKeyCombination = value; }
        }

        public EnumHotKeyType HotKeyType
        {
            get { return m_hotKeyType; }
            set { m_hotKeyType = value; }
        }

        /// <summary>
        /// Key in the low 16 bits. In the high 16 bits, bit 0 is Alt, bit 1 is Ctrl and bit 2 is
        /// Shift.
        /// </summary>
        private uint m_uWindowsKeyCode;
        public uint WindowsHotKey
        {
            get { return m_uWindowsKeyCode; }
            set { m_uWindowsKeyCode = value; }
        }

        private struct HotKeyFlag
        {
            public bool bCtrl;
            public bool bAlt;
            public bool bShift;
            public int  nKey;

            /// <summary>
            /// Inverse of GetFlag. For 525: bit 0 gives Shift, bit 1 gives no Alt, bit 2 gives
            /// Ctrl, and the key is 525 &gt;&gt; 3 = 65.
            /// </summary>
            public void SetFlag(int nFlag)
            {
                bShift = ((nFlag & 0x1) > 0);
                nFlag >>= 1;
                bAlt = ((nFlag & 0x1) > 0);
                nFlag >>= 1;
                bCtrl = ((nFlag & 0x1) > 0);

                nFlag >>= 1;
                nKey = nFlag;
            }
            public int GetFlag()
            {
                int nFlag = nKey;
                nFlag = nFlag << 1;
                if (bCtrl) 
                    nFlag = nFlag + 1;

                nFlag = nFlag << 1;
                if (bAlt)
                    nFlag = nFlag + 1;

                nFlag = nFlag << 1;
                if(bShift)
                    nFlag = nFlag + 1;

                return nFlag;               
            }
            /// <summary>
            /// Example: 0x00060041 gives key 0x41 and flags 6, meaning Ctrl and Shift without Alt.
            /// Bits above bit 2 of the high half are dropped.
            /// </summary>
            public void SetWindowsKeyCode(uint uKeyCode)
            {
                nKey = (int)(uKeyCode & 0x0000ffff);
                uint uFlag = (uKeyCode & 0xffff0000) >> 16;
                bShift = ((uFlag & 0x00000004) > 0);
                bAlt = ((uFlag & 0x00000001) > 0);
                bCtrl = ((uFlag & 0x00000002) > 0);
            }
            public uint GetWindowsKeyCode()
            {
                uint uWindowsKeyCode = (uint)nKey;
                uint uCtrl = (bCtrl ? (uint)1 : (uint)0);
                uint uAlt = (bAlt ? (uint)1 : (uint)0);
                uint uShift = (bShift ? (uint)1 : (uint)0);
                uWindowsKeyCode += ((((uShift << 2) + (uCtrl << 1) + uAlt) << 16));
                return uWindowsKeyCode;
            }
            /// <summary>
            /// Modifiers appear in Ctrl, Shift, Alt order, and the key is named by its Keys enum
            /// value, e.g. key 65 with Ctrl gives "Ctrl + A". A value with no enum name prints as a
            /// number.
            /// </summary>
            public string GetDescription()
            {
                string strDes = "";
                if (bCtrl)
                    strDes += "Ctrl + ";
                if (bShift)
                    strDes += "Shift + ";
                if (bAlt)
                    strDes += "Alt + ";
                strDes += ((System.Windows.Forms.Keys)nKey).ToString();
                return strDes;
            }
        }
        HotKeyFlag m_HotKeyFlag;
        public void SetHotKeyFlag(bool bCtrl, bool bAlt, bool bShift, int nKey)
        {
            m_HotKeyFlag.bAlt = bAlt;
            m_HotKeyFlag.bCtrl = bCtrl;
            m_HotKeyFlag.bShift = bShift;
            m_HotKeyFlag.nKey = nKey;

            // Example: Ctrl with key 65 packs to 524; an existing combination of 300 would then
            // become 525.
            m_nHotKey = m_HotKeyFlag.GetFlag();
            // A nonzero combination that differs from the new key is reset to the new packed value
            // with the Shift bit set on it.
            if (m_nHotKeyCombination > 0 && m_nHotKeyCombination != m_HotKeyFlag.GetFlag())
                m_nHotKeyCombination = m_HotKeyFlag.GetFlag() | 1;
            m_strDescription = m_HotKeyFlag.GetDescription();
            m_uWindowsKeyCode = m_HotKeyFlag.GetWindowsKeyCode();
        }

        public void SetWindowsKeyCode(uint uKeyCode)
        {
            m_HotKeyFlag.SetWindowsKeyCode(uKeyCode);
            m_nHotKey = m_HotKeyFlag.GetFlag();
            m_strDescription = m_HotKeyFlag.GetDescription();
            m_uWindowsKeyCode = m_HotKeyFlag.GetWindowsKeyCode();
            // The input is rebuilt from the decoded fields and compared. Any high-half bit other
            // than the three modifier flags makes the two differ and shows a message; the item
            // keeps the decoded values either way.
            if (uKeyCode != m_uWindowsKeyCode)
                System.Windows.Forms.MessageBox.Show("keycode计算错误！");
        }

        /// <summary>
        /// Refreshes only the decoded flags and the description from HotKey; WindowsHotKey is left
        /// unchanged.
        /// </summary>
        public void GenerateDescription()
        {
            m_HotKeyFlag.SetFlag(m_nHotKey);
            m_strDescription = m_HotKeyFlag.GetDescription();
        }

        /// <summary>
        /// Copies the stored values directly, including WindowsHotKey, and rebuilds only the flags
        /// and description from HotKey.
        /// </summary>
        public HotKeyItem Clone()
        {
            HotKeyItem pNewItem = new HotKeyItem();
            pNewItem.Name = this.Name;
            pNewItem.EnglishName = this.EnglishName;
            pNewItem.HotKeyType = this.HotKeyType;
            pNewItem.HotKey = this.HotKey;
            pNewItem.WindowsHotKey = this.WindowsHotKey;
            pNewItem.HotKeyCombination = HotKeyCombination;
            pNewItem.GenerateDescription();
            return pNewItem;
        }

        /// <summary>
        /// Field order matches the columns EditorLayer.InitHotKey parses. The action is written by
        /// enum name so that Enum.Parse can read it back.
        /// </summary>
        public override string ToString()
        {
            return ("" + m_strName + '\t' + m_strEnglishName + '\t'
                + m_hotKeyType.ToString() + '\t' + m_nHotKey.ToString() + '\t' + m_nHotKeyCombination.ToString());
        }
    }
}
