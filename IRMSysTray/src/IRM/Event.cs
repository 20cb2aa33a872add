using System;
using System.Windows.Forms;

namespace IRM {
  /// <summary>
  /// Reports errors: every exception goes to the error output, and to the user when asked.
  /// </summary>
  public class Event {

    public static void Log(Exception exc, bool show) {

      Console.Error.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + exc.ToString());

      if( show ) {

        MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }
  }
}
