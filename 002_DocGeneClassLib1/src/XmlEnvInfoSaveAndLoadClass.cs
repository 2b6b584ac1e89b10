/*
 * Keeps one data-folder path in the static EnvDt and persists it as XML in OneSet\OneSetInfo.xml
 * under the user's Personal folder. EnvInitialize must run before EnvDt is read. It loads the file
 * when present; otherwise it asks for a folder with a dialog, writes the file and reads it back.
 * ReadEnv asks again whenever the stored path is empty. Read errors leave EnvDt as it was, and
 * write errors leave the file as it was.
 */
using System;
using System.Text;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace DocGeneClassLib1
{
  public  class XmlEnvInfoSaveAndLoadClass
    {

      /// <summary>
      /// Shared by every caller, and replaced by a new object on each successful deserialization.
      /// </summary>
      public static EnvData EnvDt = new EnvData();

      static string AppPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal); 

      const string DEF_FLD = "OneSet";
      const string DEF_FIL = "OneSetInfo.xml"; // 読み込んで書き込むパスとファイル   

      // データの型
      public class EnvData
      {
          public string XmlDataPath;
      }


      /// <summary>
      /// Static initializers run in text order, so AppPath is already set when this path is built.
      /// SaveEnv and ReadEnv both use it.
      /// </summary>
      static string SettingPath = AppPath + @"\OneSet\OneSetInfo.xml"; // 読み込んで書き込むパスとファイル 

      // XMLデータを読み込んで、足りない分を聞いてデフォルトを補充したデータを表示
      public static void EnvInitialize()
      {

          if (System.IO.File.Exists(SettingPath))
          { // 設定情報があったら読み込み表示
              ReadEnv();
          }
          else
          { // 設定情報が見つからなかったらダイアログを出して入力を求める
              // If the dialog is cancelled, SaveEnv writes no file and the following ReadEnv fails
              // to open it, so XmlDataPath stays an empty string.
              SaveEnv();
              ReadEnv();
          }
      }





      // 初めのXMLに保存 --------------------------------------------------------------------------
      static void SaveEnv()
      {

          // 入力させてEnvDtに代入
          FolderBrowserDialog fbd = new FolderBrowserDialog();
          fbd.Description = "データ保存用のフォルダを指定してください。";
          fbd.RootFolder = Environment.SpecialFolder.Desktop;
          fbd.ShowNewFolderButton = true;
          // Cancel sets XmlDataPath to an empty string and returns before any folder or file is
          // created.
          if (fbd.ShowDialog() == DialogResult.OK)
          {
              EnvDt.XmlDataPath = fbd.SelectedPath;
          }
          else
          {
              EnvDt.XmlDataPath = "";
              return;
          }

          StreamWriter w = null;
          try
          {
              // 設定情報があるパスにファイルがなかったらフォルダを作る
              if (!Directory.Exists(AppPath + @"\OneSet")) // 設定情報があるパスにファイルがなかったらフォルダを作る
              {
                  Directory.CreateDirectory(AppPath + @"\OneSet");
              }

              // Settings の名前空間を XMLのために開く
              w = new System.IO.StreamWriter(SettingPath, false, System.Text.Encoding.Default);
              // シリアル化
              XmlSerializer xmlSer = new XmlSerializer(typeof(EnvData));

              // 書き込み
              xmlSer.Serialize(w, EnvDt);
          }
          catch (Exception) // 書き込みエラーの時は、ファイルの更新なし
          {
          }
          finally
          {// 、書き込みを終了する
              // Closing the writer in finally flushes and releases the file whether or not
              // serialization succeeded.
              if (w != null)
                  w.Close();
          }

      }

      // XMLの読み込み ---------------------------------------------------------------------------
      static void ReadEnv()
      {

          StreamReader sr = null;
          try
          {
              // Settings の名前空間を XMLのために開く
              sr = new System.IO.StreamReader(SettingPath, System.Text.Encoding.Default);
              XmlSerializer xmlSer = new XmlSerializer(typeof(EnvData));
              // Encoding.Default matches the encoding SaveEnv writes with.
              EnvDt = (EnvData)xmlSer.Deserialize(sr);

              // A missing element deserializes as null, which becomes "". A stored empty path asks
              // for a folder again; the reader is closed first so that SaveEnv can write the file.
              if (EnvDt == null || EnvDt.XmlDataPath == "") { sr.Close(); sr = null; SaveEnv(); } // 項目が空なら入力を求める  
              else if (EnvDt.XmlDataPath == null) EnvDt.XmlDataPath = "";   // ヌルのとき空白に  

          }
          catch (Exception) // 読み込みエラーの時は、ファイルの更新なし
          {
              // After a read error EnvDt keeps its previous object, and only a null path is turned
              // into an empty string.
              if (EnvDt.XmlDataPath == null) EnvDt.XmlDataPath = "";   // ヌルのとき空白に
          }
          finally
          {// 、読み込みを終了する
              if (sr != null)
                  sr.Close();
          }

      }

  }
}
