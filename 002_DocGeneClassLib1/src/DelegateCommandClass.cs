/*
 * Static hooks through which SelectTreeForm's buttons reach SettingForm, which assigns them in its
 * constructor, plus a helper that converts a string to full-width characters.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace DocGeneClassLib1
{
    // SelectTreeFormのボタンがメインダイアログに送るコマンド。ダイアログが設定する
    public static class DelegateCommandClass
    {
        public static Action<TreeNodeCollection> STF_getCheckedTNCol;
        public static Action<string> STF_setOutputPath;

        // 全角に変換
        public static string STF_convertToZenkaku(string str)
        {
            return Strings.StrConv(str, VbStrConv.Wide, 0x411);
        }
    }
}
