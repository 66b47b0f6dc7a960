/*
 * Stateless static helpers for the scripts: character and string utilities, XML entity decoding,
 * today's date as text, and lookups of the temp folder and a translated window name. The two
 * lookups write +/- debug markers around their work.
 */
using Fusion.Scripting.Insight;
using System;
using System.Windows.Forms;


namespace Fusion.Scripting.Insight {
  public static class General {
    /// <summary>
    /// Only the ASCII ranges A-Z and a-z count, so accented letters and digits return false.
    /// </summary>
    public static bool IsAlpha(char myAscii) {
      bool  returnVal = false;
      if (myAscii >= 'A' && myAscii <= 'Z') {
        returnVal = true;
      } else if (myAscii >= 'a' && myAscii <= 'z') {
        returnVal = true;
      }
      
      return returnVal;
    }

    public static string UnEncodeXMLStr(string value)
    {
      // Only the five predefined XML entities are decoded; numeric references such as &#39; are
      // left as they are.
      return  value.Replace("&amp;","&").Replace("&lt;","<").Replace("&gt;",">").Replace("&quot;","\"").Replace("&apos;","'");
    }


    public static string GetTmpFilePath(FusionSystem system)
    {
       INSIGHTCommon.kSystem.OutputDebugStringA( "+GetTmpFilePath" ); 
       string strPath = system.UserAppTempFolder; 
       INSIGHTCommon.kSystem.OutputDebugStringA( "-GetTmpFilePath:" + strPath ); 
       return strPath; 
    }
    public static bool SimpleMessage( string message ) { 
      System.Windows.Forms.MessageBox.Show( message ); 
      return true; 
    }
    public static string GetTaskWindowName(FusionSystem system) {
      INSIGHTCommon.kSystem.OutputDebugStringA( "+GetTaskWindowName" ); 

      // The translation file is loaded on every call and disposed once the string has been read.
      ResourceStrings localResourceStrings = new ResourceStrings();
      string strTranslationFile = system.ApplicationFolder+ "UserStrings.txt"; 
      localResourceStrings.LoadTranslations(strTranslationFile);
      string result = localResourceStrings.GetString(21328,20,101);
      localResourceStrings.Dispose();
      INSIGHTCommon.kSystem.OutputDebugStringA( "-GetTaskWindowName:"+result ); 

      return result;
    }

    public static string GetSystemDate() {
      DateTime today = DateTime.Now;   
      return today.ToString("yyyy-MM-dd");
    }

    public static string GetIntAsSizedStr(int size, char fill) {
      string result = new String(fill, size);
      return result;
    }

    /// <summary>
    /// Repeats only the first character of charUsed, e.g. size 3 with "xy" gives "xxx"; for size 0
    /// or less an empty string is returned.
    /// </summary>
    public static string GetSizedStrField(int size, string charUsed) {
      string result = "";
      for (int c = 1; c <= size; c++) {
        result += charUsed[0].ToString(); 
      }
      return result;
    }

    /// <summary>
    /// Counts occurrences of ch rather than fields: "a,b,c" with ',' gives 2.
    /// </summary>
    public static int CountDelimitedFields(string str, char ch) {
      int count = 0;
      foreach (char q in str) {
        if (q == ch) {
          count ++;
        }
      }

      return count;
    }

    public static int kstring_ErrNotFound = -1;
  }
}
