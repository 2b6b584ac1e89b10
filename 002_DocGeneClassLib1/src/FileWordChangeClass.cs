/*
 * Replaces placeholder text inside a single .txt, .doc, .docx or .rtf file and saves it in place.
 * The two-dictionary WordChange overload merges the caller dictionaries into one table, with rows
 * 0 and 1 as two search strings, row 2 as their shared replacement and one column per entry. It
 * appends six built-in entries for the file's own path and names, then dispatches by extension.
 * Text files are rewritten line by line through txtWordChange, and the Word formats go through
 * docWordChange, which drives a hidden Word instance over COM. WordChange turns a helper result of
 * 0 into true.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices; // Marshal.ReleaseComObjectを使う
using System.Windows.Forms;
using Word = Microsoft.Office.Interop.Word; // 「Microsoft Word 10.0 Object Library」を参照しているので。

namespace DocGeneClassLib1
{
    public class FileWordChangeClass
    {

      // =========================================================
      // 引数位置の言葉を置き換えて保存する　テキスト・ワードファイル
      // =========================================================
      // ターゲットファイル名とディレクトリ名位置言葉｜リプレース後文章次の位置言葉リプレース後文章
      public bool WordChange(string targetFileAllPath, string dicFileAllPath)
      {
          bool ret = false;

          return ret;
      }

      // =========================================================
      // 引数位置の言葉を置き換えて保存する　テキスト・ワードファイル
      // =========================================================
      // ターゲットファイル名とディレクトリ名位置言葉｜リプレース後文章次の位置言葉リプレース後文章
      public bool WordChange(string targetFileAllPath, string[,] changeDic1 ,string[,] changeDic2)
      {
          bool ret = false;
          // changeDic1は、nullでもよい

          int Leng = 0;
          // Leng counts array elements, not entries: a string[3, n] dictionary has Length 3n, so
          // Leng / 3 below is the number of merged entries. Either dictionary may be null, but
          // when both are null the method returns false without touching the file.
          if (changeDic1 != null && changeDic2 != null) Leng = changeDic1.Length + changeDic2.Length;
          else
          {
              if (changeDic1 == null && changeDic2 == null) return ret; // 辞書がnullならリターン
              if (changeDic1 != null) Leng = changeDic1.Length;
              else Leng = changeDic2.Length;
          }

          // ファイル、ディレクトリ固有の置き換え辞書を作成
          string[,] dicSet = new string[3,6];
          // replaceDic keeps the [row, entry] layout and adds six spare columns for the built-in
          // entries. Example: changeDic1 with 2 entries (Length 6) and changeDic2 with 3 entries
          // (Length 9) give Leng 15, so there are 5 caller columns plus 6, which makes 11.
          string[,] replaceDic = new string[3, Leng / 3 + 6];

          int rp = 0;
          if (changeDic1 != null)
          {
              // changeDic1 fills columns 0 to rp-1 and changeDic2 continues at column rp, so
              // entries keep their given order. This order matters because each replacement sees
              // the text left by the earlier ones. In the example rp is 2 and changeDic2 lands in
              // columns 2 to 4.
              rp = changeDic1.Length / 3;
              for (int i = 0; i < rp; i++)
              {
                  for (int j = 0; j < 3; j++)
                  {
                      replaceDic[j, i] = changeDic1[j, i];
                  }
              }
          }

          if (changeDic2 != null)
          {
              for (int i = 0; i < changeDic2.Length / 3; i++)
              {
                  for (int j = 0; j < 3; j++)
                  {
                      replaceDic[j, i+rp] = changeDic2[j, i];
                  }
              }
          }

          // @@SFP@@はlocalfolderPath
          // @@SFNE@@は拡張子付きname
          // @@SFN@@は拡張子を取ったname

          // ファイル名の置き換えを追加
          dicSet[0, 0] = @"@@SFP@@"; dicSet[1, 0] = @"@@SFP@@"; dicSet[2, 0] = targetFileAllPath;
          // Each built-in entry uses the same token as both search strings. @@SFP@@ maps to the
          // whole targetFileAllPath as passed in, @@SFNE@@ to the file name with extension and
          // @@SFN@@ to the name without it. For C:\a\report.txt these are C:\a\report.txt,
          // report.txt and report.
          dicSet[0, 1] = @"@@SFNE@@"; dicSet[1, 1] = @"@@SFNE@@"; dicSet[2, 1] = System.IO.Path.GetFileName(targetFileAllPath);
          dicSet[0, 2] = @"@@SFN@@"; dicSet[1, 2] = @"@@SFN@@"; dicSet[2, 2] = System.IO.Path.GetFileNameWithoutExtension(targetFileAllPath);
          // Columns 3 to 5 repeat the three entries, with both tokens and values passed through
          // DelegateCommandClass.STF_convertToZenkaku. The converted spelling of each token is
          // therefore replaced as well, by the converted value.
          dicSet[0, 3] = DelegateCommandClass.STF_convertToZenkaku(dicSet[0, 0]);
          dicSet[1, 3] = DelegateCommandClass.STF_convertToZenkaku(dicSet[1, 0]);
          dicSet[2, 3] = DelegateCommandClass.STF_convertToZenkaku(dicSet[2, 0]);
          dicSet[0, 4] = DelegateCommandClass.STF_convertToZenkaku(dicSet[0, 1]);
          dicSet[1, 4] = DelegateCommandClass.STF_convertToZenkaku(dicSet[1, 1]);
          dicSet[2, 4] = DelegateCommandClass.STF_convertToZenkaku(dicSet[2, 1]);
          dicSet[0, 5] = DelegateCommandClass.STF_convertToZenkaku(dicSet[0, 2]);
          dicSet[1, 5] = DelegateCommandClass.STF_convertToZenkaku(dicSet[1, 2]);
          dicSet[2, 5] = DelegateCommandClass.STF_convertToZenkaku(dicSet[2, 2]);
  
          // dicSet.Length / 3 is 6, so the built-in entries fill columns Leng/3 to Leng/3 + 5,
          // exactly the spare space reserved above (columns 5 to 10 in the example). They run
          // after every caller entry, so a caller replacement that produces a token still gets
          // that token expanded.
          for (int i = 0; i < dicSet.Length / 3; i++)
          {
              for (int j = 0; j < 3; j++)
              {
                  replaceDic[j, i + Leng/3] = dicSet[j, i];
              }
          }

          // Lower-casing makes the match case-insensitive, so REPORT.DOCX takes the .docx branch.
          // A path without an extension gives an empty string and falls to default.
          string ext = System.IO.Path.GetExtension(targetFileAllPath).ToLower();

          // .doc, .docx and .rtf all go through Word. true comes back only when the chosen helper
          // returns 0.
          switch (ext) // 拡張子
          {
              case ".txt": // テキスト
                  ret = txtWordChange(targetFileAllPath, replaceDic) == 0;
                  break;

              case ".doc": // ワード
                  ret = docWordChange(targetFileAllPath, replaceDic) == 0;
                  break;

              case ".docx": // ワード
                  ret = docWordChange(targetFileAllPath, replaceDic) == 0;
                  break;

              case ".rtf": // ワード
                  ret = docWordChange(targetFileAllPath, replaceDic) == 0;
                  break;

              // Any other extension returns false and leaves the file untouched.
              default:
                  return ret;
          }

          return ret;
      }

      // RTFファイル文章置き換え ///////////////////////////////////////////////////////////////////////////
      int rtfWordChange(string targetFileAllPath, string[,] changeDic)
      {
        int ret = 0;

        using (rtfWordChangeForm rtfBox = new rtfWordChangeForm())
          {
            rtfBox.rtfBox.LoadFile(targetFileAllPath);

            for (int i = 0; i < changeDic.Length / 3; i++)
              {
                rtfBox.rtfBox.Text = rtfBox.rtfBox.Text.Replace(changeDic[0, i], changeDic[2, i]);
                rtfBox.rtfBox.Text = rtfBox.rtfBox.Text.Replace(changeDic[1, i], changeDic[2, i]);
              }
            rtfBox.rtfBox.SaveFile(targetFileAllPath);
          }

        return ret;
      }



        // テキストファイル文章置き換え ///////////////////////////////////////////////////////////////////////////
        int txtWordChange(string targetFileAllPath, string[,] changeDic)
        {
            // The whole file is read into txtList before the same path is reopened for writing,
            // because the writer truncates the file on open. Exceptions from reading or writing
            // are not caught here and reach the WordChange caller, so a normal return is always 0.
            int ret = 0;
            string targetLine = "";
            ArrayList txtList = new ArrayList();

            // The reader and the writer below both use Shift_JIS, so the file is written back in
            // the encoding it was read with.
            using (System.IO.StreamReader reader = new System.IO.StreamReader(targetFileAllPath, System.Text.Encoding.GetEncoding("Shift_JIS")))
            {
                // ファイルを行単位で読み込む
                while ((targetLine = reader.ReadLine()) != null)
                {
                    // In column order, each entry replaces every occurrence of row 0 and then of
                    // row 1 with row 2. A token split across a line break is not matched, since
                    // lines are handled one at a time. A null or empty search string makes
                    // String.Replace throw.
                    for (int i = 0; i < changeDic.Length / 3; i++)
                    {
                        targetLine = targetLine.Replace(changeDic[0, i], changeDic[2, i]);
                        targetLine = targetLine.Replace(changeDic[1, i], changeDic[2, i]);
                    }
                    txtList.Add(targetLine);
                }
            }

            for (int i = 0; i < txtList.Count; i++)
            {
            }

            // テキスト書き込み
            using (System.IO.StreamWriter writer = new System.IO.StreamWriter(targetFileAllPath, false, System.Text.Encoding.GetEncoding("Shift_JIS")))
            {
                // 配列の内容を行単位で出力する
                foreach (string line in txtList)
                {
                    // WriteLine ends every line, including the last, with Environment.NewLine, so
                    // the original line endings and a missing final newline are not kept.
                    writer.WriteLine(line);
                }
            }


            return ret;
        }

        // ワード文団置き換え //////////////////////////////////////////////////////////////////////////
        int docWordChange(string targetFileAllPath, string[,] changeDic)
        {
            // Opens the file in a hidden Word instance, runs a replace-all over the whole document
            // for both search strings of every entry, saves, then closes and releases Word in
            // finally. Returns 0 on success and -1 when any step throws; the finally block runs in
            // both cases.
            int ret = 0;

            Word::Application WordApp = null;
            Word::Document wordDoc = null;
            object unmissing = System.Type.Missing;
            object saveChanges = false;
            try // ワード文書の文言置換
            {
                //// Word起動
                WordApp = new Word.Application();
                WordApp.Application.Visible = false;
                WordApp.Application.DisplayAlerts = Word.WdAlertLevel.wdAlertsNone; // ドキュメントを開くときの警告を無効化
                object filePath = targetFileAllPath; 

                wordDoc = WordApp.Documents.Open(
                     ref filePath //対象ファイルパス  
                    , ref unmissing
                    , ref unmissing
                    , ref unmissing
                    , ref unmissing
                    , ref unmissing
                    , ref unmissing
                    , ref unmissing
                    , ref unmissing
                    , ref unmissing
                    , ref unmissing
                    , ref unmissing
                    , ref unmissing
                    , ref unmissing
                    , ref unmissing
                    , ref unmissing
                );

                // With a null dictionary the document is only opened and closed, nothing is saved,
                // and the result is still 0.
                if (changeDic != null)
                {
                    Word.Range cph = wordDoc.Content; // cphに文章（ドキュメント）全体を入れる
                    object replaceAll = Word.WdReplace.wdReplaceAll;
                    

                    for (int j = 0; j < changeDic.Length / 3; j++)
                    {
                        // i runs over rows 0 and 1, the two search strings, and row 2 is the
                        // replacement for both. Formatting on Find and Replacement is cleared on
                        // each pass, so only text is matched and written.
                        for (int i = 0; i < 2 ; i++)
                        {
                            cph.Find.ClearFormatting();

                            cph.Find.Forward = true;
                            cph.Find.Text = changeDic[i, j];
                            cph.Find.Replacement.ClearFormatting();
                            cph.Find.Replacement.Text = changeDic[2, j];

                            // wdFindContinue wraps the search around the range, and wdReplaceAll
                            // replaces every hit in one Execute call. The other Execute arguments
                            // are Missing, so the Find and Replacement properties set above decide
                            // what is replaced.
                            cph.Find.Wrap = Word.WdFindWrap.wdFindContinue;
                            cph.Find.Execute(ref unmissing //検索文字列
                                , ref unmissing          //大文字小文字を区別する
                                , ref unmissing          //全体一致する
                                , ref unmissing          //ワイルドカードを使用する
                                , ref unmissing          //同音異義語(日本語版では未使用)
                                , ref unmissing          //活用形(日本語版では未使用)
                                , ref unmissing          //検索方向
                                , ref unmissing          //折り返し
                                , ref unmissing          //書式
                                , ref unmissing          //置換文字列
                                , ref replaceAll         //全て置換する
                                , ref unmissing
                                , ref unmissing
                                , ref unmissing
                                , ref unmissing
                            );
                        }
                    }

                    // Save writes the replacements under the same path. The Close in finally
                    // passes saveChanges false, so an exception before this point leaves the file
                    // unchanged.
                    wordDoc.Save();
                }

            }
            catch
            {
                ret = -1;
            }
            finally
            {
                // Casting to Word._Document and Word._Application selects the Close and Quit
                // methods, whose names are shared with events on the interop types. The document
                // is closed before Word quits, and each COM object is released and its reference
                // nulled.
                if (wordDoc != null)
                {
                    ((Word._Document)wordDoc).Close(ref saveChanges, ref unmissing, ref unmissing);
                    Marshal.ReleaseComObject(wordDoc);
                    wordDoc = null;
                }

                if (WordApp != null)
                {
                    ((Word._Application)WordApp).Quit(ref saveChanges, ref unmissing, ref unmissing);
                    Marshal.ReleaseComObject(WordApp);
                    WordApp = null;
                }
            }
            return ret;
        }

    }
}
